/*
 * Renders one PanelLedOverviewTableElement as a four-column QuestPDF table with logo image,
 * function, address and description columns. SetElementData stores the element and must run before
 * Compose. Compose then defines the columns, adds the header cells and adds four cells for each
 * content row. Logo names are turned into images through the injected IIconProvider, and row
 * backgrounds come from SafetySystemOverviewCommonProperties by row index.
 */
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using System;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.Panel
{
    public class PanelLedOverviewTableComponent : IComponent, IElementData
    {
        private readonly IIconProvider _iconProvider;
        
        private const int LogoColumnWidth = 35;
        private const int FunctionColumnWidth = 95;
        private const int AddressColumnWidth = 65;

        private const int HeaderCellHeight = 17;
        private const int RowCellHeight = 15;
        private const int CellPadding = 5;
        private const float CellBorderSize = 0.7f;
        private const string CellBorderColor = "#ffffff";
        private const string HeaderBackgroundColor = "#525F6B";

        public PanelLedOverviewTableElement PanelLedModuleOverviewTableElement { get; set; }

        public PanelLedOverviewTableComponent(IIconProvider iconProvider)
        {
            _iconProvider = iconProvider;
        }

        public void SetElementData(BasePageElement pageElement)
        {
            // The as-cast combined with ?? throws NullPageElementException both for null and for
            // an element of another type.
            PanelLedModuleOverviewTableElement = pageElement as PanelLedOverviewTableElement ??
                                                 throw new NullPageElementException(
                                                     "Domain Panel LED overview page element is null or empty. If this element is not needed consider to delete it from domain.");
        }

        public void Compose(IContainer container)
        {
            // Columns must be defined before cells are added. QuestPDF places body cells left to
            // right in the four defined columns, so every row must add exactly four cells or later
            // rows shift.
            container.BorderColor("#FFFFFF").Table(table =>
            {
                SetColumnsWidth(table);
                SetTableHeaderText(table);
                SetTableContent(table);
            });
        }

        private void SetColumnsWidth(TableDescriptor table)
        {
            table.ColumnsDefinition(columns =>
            {
                // The logo, function and address columns have fixed widths of 35, 95 and 65
                // points, and the description column takes the remaining table width.
                columns.ConstantColumn(LogoColumnWidth);
                columns.ConstantColumn(FunctionColumnWidth);
                columns.ConstantColumn(AddressColumnWidth);
                columns.RelativeColumn();
            });
        }

        private void SetTableHeaderText(TableDescriptor table)
        {
            table.Header(header =>
            {
                CreateHeaderCell(header, PanelLedModuleOverviewTableElement.LogoHeader);
                CreateHeaderCell(header, PanelLedModuleOverviewTableElement.FunctionHeader);
                
                CreateHeaderCell(header, PanelLedModuleOverviewTableElement.AddressHeader);
                CreateHeaderCell(header, PanelLedModuleOverviewTableElement.DescriptionHeader);
            });
        }
        
        private void CreateHeaderCell(TableCellDescriptor header, string cellText)
        {
            header.Cell().MinHeight(HeaderCellHeight)
                .Background(HeaderBackgroundColor)
                .Border(CellBorderSize)
                .BorderColor(CellBorderColor)
                .PaddingLeft(CellPadding)
                .AlignMiddle()
                .Text(cellText)
                .Style(SafetySystemOverviewCommonProperties.TableHeaderTextStyle);
        }

        private void SetTableContent(TableDescriptor table)
        {
            var index = 0;
            // index counts rows from 0 and selects the background colour for each row, so all four
            // cells of a row share one colour.
            foreach (var panelContent in PanelLedModuleOverviewTableElement.PanelLedOverviewContents)
            {
                var rowColor = SafetySystemOverviewCommonProperties.GetRowBackgroundColor(index);
                
                CreateImageRowCell(table, panelContent.Logo, rowColor);
                CreateRowCell(table, panelContent.Function, rowColor);
                
                // Joining addresses with a newline puts a function key's two addresses on separate
                // lines, which makes that row taller than RowCellHeight.
                CreateRowCell(table, string.Join(Environment.NewLine, panelContent.Addresses), rowColor);
                CreateRowCell(table, panelContent.Description, rowColor);
                
                index++;
            }
        }

        private void CreateImageRowCell(TableDescriptor table, string imageName, string rowColor)
        {
            var cell = table.Cell().MinHeight(RowCellHeight)
                .Border(CellBorderSize)
                .BorderColor(CellBorderColor)
                .Background(rowColor);
            
            // An empty or null logo name still adds a cell. This keeps the four-cells-per-row
            // order and still draws the row background and border.
            if (string.IsNullOrEmpty(imageName))
            {
                cell.AlignTop().Text(string.Empty);
                return;
            }
            
            // With a logo, the cell is fixed at 15 by 35 points and the icon is scaled to fit the
            // 15-point height.
            cell.Height(RowCellHeight)
                .Width(LogoColumnWidth)
                .AlignTop()
                .Image(_iconProvider.GetIcon(imageName), ImageScaling.FitHeight);
        }

        private void CreateRowCell(TableDescriptor table, string cellText, string rowColor)
        {
            table.Cell()
                .MinHeight(RowCellHeight)
                .Border(CellBorderSize)
                .BorderColor(CellBorderColor)
                .Background(rowColor)
                .PaddingLeft(CellPadding)
                .AlignTop()
                .Text(cellText)
                .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
        }
    }
}
