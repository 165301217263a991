/*
 * Draws the system overview as a four-column table. SetElementData stores a
 * SystemOverviewTableElement. Compose then builds the column widths, a header row from the
 * element's header strings and one row per content entry. Cells are appended in reading order, so
 * each entry's four fields and the four headers are added in the same column sequence. Row
 * backgrounds come from the shared row colour helper, indexed by row.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview
{
    public class SystemOverviewTableComponent : IComponent, IElementData
    {
        private const float AbbreviationColumnWidth = 2.4f;
        private const float DescriptionColumnWidth = 5f;
        private const float AddressColumnWidth = 2f;
        private const float LabelColumnWidth = 8f;

        public SystemOverviewTableElement SystemOverviewTableElement { get; set; }

        /// <summary>
        /// Only a null element throws. A non-null element of another type leaves the property null,
        /// and Compose then draws nothing.
        /// </summary>
        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement == null)
            {
                throw new NullPageElementException("Domain cover page element is null or empty. If this element is not needed consider to delete it from domain.");
            }

            SystemOverviewTableElement = pageElement as SystemOverviewTableElement;
        }

        public void Compose(IContainer container)
        {
            if (SystemOverviewTableElement is null)
                return;

            container
                .BorderColor("#FFFFFF")
                .Table(table =>
                {
                    SetColumnsWidth(table);
                    SetTableHeaderText(table);
                    SetTableContent(table);
                });
        }

        private static void SetColumnsWidth(TableDescriptor table)
        {
            // The relative widths 2.4 : 5 : 2 : 8 share 17.4 parts; for example, on 174 points
            // they give 24, 50, 20 and 80.
            table.ColumnsDefinition(columns =>
            {
                columns.RelativeColumn(AbbreviationColumnWidth);
                columns.RelativeColumn(DescriptionColumnWidth);
                columns.RelativeColumn(AddressColumnWidth);
                columns.RelativeColumn(LabelColumnWidth);
            });
        }

        private void SetTableHeaderText(TableDescriptor table)
        {
            // QuestPDF repeats table header cells on each page the table spans.
            table.Header(header =>
            {
                CreateHeaderCell(header, SystemOverviewTableElement.AbbreviationHeader);
                CreateHeaderCell(header, SystemOverviewTableElement.DescriptionHeader);
                CreateHeaderCell(header, SystemOverviewTableElement.AddressHeader);
                CreateHeaderCell(header, SystemOverviewTableElement.LabelHeader);
            });
        }

        private void SetTableContent(TableDescriptor table)
        {
            // The counter starts at zero and rises once per content entry, so the colour helper
            // sees 0, 1, 2 and so on. SystemOverviewContents must not be null, because the loop
            // reads it directly.
            int rowCounter = 0;

            foreach (var systemOverviewTableContent in SystemOverviewTableElement.SystemOverviewContents)
            {
                var rowColor = SafetySystemOverviewCommonProperties.GetRowBackgroundColor(rowCounter);

                CreateRowCell(table, systemOverviewTableContent.Abbreviation, rowColor);
                CreateRowCell(table, systemOverviewTableContent.Description, rowColor);
                CreateRowCell(table, systemOverviewTableContent.Address, rowColor);
                CreateRowCell(table, systemOverviewTableContent.Label, rowColor);

                rowCounter++;
            }

        }

        /// <summary>
        /// Header cells use a fixed fill colour and white borders, with the shared header height,
        /// left padding and header text style.
        /// </summary>
        private void CreateHeaderCell(TableCellDescriptor header, string cellText)
        {
            header.Cell()
                .MinHeight(SafetySystemOverviewCommonProperties.TableHeaderHeight)
                .Background("#525F6B")
                .Border(SafetySystemOverviewCommonProperties.TableBorderThickness).BorderColor("#ffffff")
                .PaddingLeft(SafetySystemOverviewCommonProperties.CellLeftPadding)
                .AlignMiddle()
                .Text(cellText)
                .Style(SafetySystemOverviewCommonProperties.TableHeaderTextStyle);
        }

        /// <summary>
        /// Body cells share the header's border and padding but take the row's colour, the shared
        /// row height and the row text style.
        /// </summary>
        private void CreateRowCell(TableDescriptor table, string cellText, string rowColor)
        {
            table.Cell()
                .MinHeight(SafetySystemOverviewCommonProperties.TableRowHeight)
                .Background(rowColor)
                .Border(SafetySystemOverviewCommonProperties.TableBorderThickness).BorderColor("#ffffff")
                .PaddingLeft(SafetySystemOverviewCommonProperties.CellLeftPadding)
                .AlignMiddle()
                .Text(cellText)
                .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
        }
    }
}
