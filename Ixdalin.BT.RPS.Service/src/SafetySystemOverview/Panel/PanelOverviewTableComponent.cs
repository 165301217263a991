/*
 * Renders a panel overview table element as a three-column QuestPDF table of slot, type and
 * description. SetElementData must be called first, because Compose and its helpers read the
 * stored element. A null element, or one of another type, makes SetElementData throw
 * NullPageElementException. Compose defines the columns, adds one header row, then adds three
 * cells for each content entry, colored by row index through the shared properties.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.Panel
{
    public class PanelOverviewTableComponent : IComponent, IElementData
    {
        public PanelOverviewTableElement PanelModuleOverviewTableElement { get; set; }
        
        public void SetElementData(BasePageElement pageElement)
        {
            PanelModuleOverviewTableElement = pageElement as PanelOverviewTableElement ?? throw new NullPageElementException("Domain cover page element is null or empty. If this element is not needed consider to delete it from domain.");
        }
        
        public void Compose(IContainer container)
        {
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
                // The slot and type columns have fixed widths of 50 and 95 units; the description
                // column takes whatever width remains.
                columns.ConstantColumn(50);
                columns.ConstantColumn(95);
                columns.RelativeColumn();
            });
        }
        
        private void SetTableHeaderText(TableDescriptor table)
        {
            table.Header(header =>
            {
                // Header cells are added in column order, and the content cells below must keep
                // that same order.
                CreateHeaderCell(header, PanelModuleOverviewTableElement.SlotNumberHeader);
                CreateHeaderCell(header, PanelModuleOverviewTableElement.TypeHeader);
                CreateHeaderCell(header, PanelModuleOverviewTableElement.DescriptionHeader);
            });
        }
        
        private void CreateHeaderCell(TableCellDescriptor header, string cellText)
        {
            header.Cell()
                .MinHeight(SafetySystemOverviewCommonProperties.TableHeaderHeight)
                .Background("#525F6B")
                .Border(SafetySystemOverviewCommonProperties.TableBorderThickness)
                .BorderColor("#ffffff")
                .PaddingLeft(SafetySystemOverviewCommonProperties.CellLeftPadding)
                .AlignMiddle()
                .Text(cellText)
                .Style(SafetySystemOverviewCommonProperties.TableHeaderTextStyle);
        }

        private void SetTableContent(TableDescriptor table)
        {
            var rowNumber = 0;
            // QuestPDF fills cells left to right and starts a new row after every three cells, so
            // each entry must add exactly three cells. rowNumber starts at 0 for the panel row and
            // picks that row's background color.
            foreach (var row in PanelModuleOverviewTableElement.PanelModuleOverviewContents)
            {
                var rowColor = SafetySystemOverviewCommonProperties.GetRowBackgroundColor(rowNumber);
                CreateRowCell(table, row.SlotNumber.ToString(), rowColor);
                CreateRowCell(table, row.Type, rowColor);
                CreateRowCell(table, row.Description, rowColor);
                rowNumber++;
            }
        }
        
        private void CreateRowCell(TableDescriptor table, string cellText, string rowColor)
        {
            table.Cell()
                .MinHeight(SafetySystemOverviewCommonProperties.TableRowHeight)
                .Background(rowColor)
                .Border(SafetySystemOverviewCommonProperties.TableBorderThickness)
                .BorderColor("#ffffff")
                .PaddingLeft(SafetySystemOverviewCommonProperties.CellLeftPadding)
                .AlignMiddle()
                .Text(cellText)
                .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
        }
    }
}
