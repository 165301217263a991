/*
 * Renders the LSN bus parameter table with QuestPDF. SetElementData stores the page element, and
 * Compose then builds a two-column table inside a 50-point left margin. The table has a header
 * that spans both columns and one label/value row per bus property, with an indented row for each
 * element family. Each row's background colour comes from a counter field that only grows and is
 * not reset between Compose calls.
 */
using System;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Localization;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring;

public class LsnBusOverviewTableComponent : IComponent, IElementData
{
    /// <summary>
    /// Row index passed to GetRowBackgroundColor. It is incremented once per row, so a row's colour
    /// depends on its position across every row added by this instance.
    /// </summary>
    private int _rowNumber;
    public LsnBusOverviewTableElement LsnBusOverviewTableElement { get; set; }

    public void SetElementData(BasePageElement pageElement)
    {
        // Only a null argument is rejected; an element of another type passes this check.
        if (pageElement == null)
        {
            throw new NullPageElementException(
                $"Domain cover page element is null or empty. If this element is not needed consider to delete it from domain.");
        }

        // The as cast yields null for any other element type, and Compose then renders nothing.
        LsnBusOverviewTableElement = pageElement as LsnBusOverviewTableElement;
    }

    public void Compose(IContainer container)
    {
        // Nothing is drawn when SetElementData was never called or its cast failed.
        if (LsnBusOverviewTableElement == null)
        {
            return;
        }

        container.PaddingLeft(50)
            .BorderColor("#FFFFFF")
            .Table(table =>
            {
                // Columns are defined first, so the header's ColumnSpan(2) and the two cells added
                // per row fall onto the two columns.
                SetColumnDefinition(table);
                SetTableHeaderText(table);
                SetTableRowContent(table);
            });
    }

    private void SetTableHeaderText(TableDescriptor table)
    {
        table.Header(header =>
        {
            // The header is a single cell spanning both columns, with the title upper-cased.
            header.Cell()
                .ColumnSpan(2)
                .MinHeight(SafetySystemOverviewCommonProperties.TableHeaderHeight)
                .Background("#525F6B")
                .Border(SafetySystemOverviewCommonProperties.TableBorderThickness)
                .BorderColor("#ffffff")
                .PaddingLeft(SafetySystemOverviewCommonProperties.CellLeftPadding)
                .AlignMiddle()
                .Text(Message.BusParameter.ToUpper(), SafetySystemOverviewCommonProperties.TableHeaderTextStyle);
        });
    }

    private void SetTableRowContent(TableDescriptor table)
    {
        // Rows appear in this fixed order, and each call adds exactly two cells, which fill one
        // table row.
        AddContentToTable(table, Message.LsnBusLabel, LsnBusOverviewTableElement.LsnBusLabel);
        AddContentToTable(table, Message.LsnOperatingMode, LsnBusOverviewTableElement.LsnOperatingMode);
        AddContentToTable(table, Message.BusType, LsnBusOverviewTableElement.BusType);
        // NumberOfElements is an int?, and ToString on an empty nullable returns an empty string,
        // so a missing count shows as a blank cell.
        AddContentToTable(table, Message.NumberOfElements, LsnBusOverviewTableElement.NumberOfElements.ToString());
        foreach (LsnBusNumberElementPerFamily element in LsnBusOverviewTableElement.LsnBusNumberElementPerFamily)
        {
            // Family rows add 15 points of left padding to the label cell only, so they read as
            // sub-items of the element count.
            AddContentToTable(table, element.ElementTypeLabel, element.NumberOfElements.ToString(), 15);
        }

        AddContentToTable(table, Message.RedundancyWithModule,
            LsnBusOverviewTableElement.RedundancyWithModule.ToString());
    }

    private void AddContentToTable(TableDescriptor table, string rowHeader, string rowLabel, int paddingLeft = 0)
    {
        // The post-increment gives the first row 0 and the next row 1. The colour is computed
        // once, so both cells of a row share it.
        string backgroundColor = SafetySystemOverviewCommonProperties.GetRowBackgroundColor(_rowNumber++);

        table.Cell()
            .MinHeight(SafetySystemOverviewCommonProperties.TableRowHeight)
            .Background(backgroundColor)
            .Border(SafetySystemOverviewCommonProperties.TableBorderThickness)
            .BorderColor("#ffffff")
            .PaddingLeft(SafetySystemOverviewCommonProperties.CellLeftPadding + paddingLeft)
            .AlignMiddle()
            .Text(rowHeader, SafetySystemOverviewCommonProperties.TableRowTextStyle);
        table.Cell()
            .MinHeight(SafetySystemOverviewCommonProperties.TableRowHeight)
            .Background(backgroundColor)
            .Border(SafetySystemOverviewCommonProperties.TableBorderThickness)
            .BorderColor("#ffffff")
            .PaddingLeft(SafetySystemOverviewCommonProperties.CellLeftPadding)
            .AlignMiddle()
            .Text(rowLabel, SafetySystemOverviewCommonProperties.TableRowTextStyle);
    }

    private void SetColumnDefinition(TableDescriptor table)
    {
        table.ColumnsDefinition(columns =>
        {
            // Two relative columns of equal weight split the width in half; for example, 500
            // points minus the 50-point padding leaves 225 per column.
            columns.RelativeColumn(6);
            columns.RelativeColumn(6);
        });
    }
}
