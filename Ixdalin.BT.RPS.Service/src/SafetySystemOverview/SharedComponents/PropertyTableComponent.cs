/*
 * Renders a two-column name/value table with QuestPDF from a PropertyTableElement handed over by
 * SetElementData. Compose sets the column widths, adds one header cell spanning both columns, and
 * then adds two cells per property, name first and value second. Each row's colour comes from its
 * index.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public class PropertyTableComponent : IComponent, IElementData
    {
        private const int NumberOfSpanColumns = 2;
        private const float TitleColumnWidth = 3;
        private const float LabelColumnWidth = 6.6f;

        public PropertyTableElement InformationTableElement { get; set; }

        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement == null)
            {
                throw new NullPageElementException("Information table page element is null or empty. If this element is not needed consider to delete it from domain.");
            }
            // A non-null element of another type passes the null check but leaves this property
            // null, so Compose then draws nothing.
            var informationTableElement = pageElement as PropertyTableElement;
            InformationTableElement = informationTableElement;
        }

        public void Compose(IContainer container)
        {
            if (InformationTableElement == null)
            {
                return;
            }

            container
                .BorderColor("#FFFFFF")
                .Table(table =>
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
                // Name and value split the width 3 : 6.6, about 31% and 69%.
                columns.RelativeColumn(TitleColumnWidth);
                columns.RelativeColumn(LabelColumnWidth);
            });
        }

        private void SetTableHeaderText(TableDescriptor table)
        {
            const int minimumCellHeight = 17;
            const int leftPadding = 5;
            const float borderSize = 0.7f;

            // Spanning both columns makes the header a single full-width row, so the first name
            // cell starts on the next row.
            table.Cell()
                .ColumnSpan(NumberOfSpanColumns)
                .MinHeight(minimumCellHeight)
                .Background("#525F6B")
                .Border(borderSize)
                .BorderColor("#ffffff")
                .PaddingLeft(leftPadding)
                .AlignMiddle()
                .Text(InformationTableElement.TableHeader)
                .Style(SafetySystemOverviewCommonProperties.TableHeaderTextStyle);
        }

        private void SetTableContent(TableDescriptor table)
        {
            var currentRow = 0;
            foreach (var property in InformationTableElement.TableRowsContent)
            {
                var backgroundColor = SafetySystemOverviewCommonProperties.GetRowBackgroundColor(currentRow);
                // Name then value fill exactly the two columns, so each property takes one row.
                CreateRowCell(table, property.Name, backgroundColor);
                CreateRowCell(table, property.Value, backgroundColor);

                currentRow++;
            }
        }

        private void CreateRowCell(TableDescriptor table, string cellText, string rowColor)
        {
            const int minimumCellHeight = 15;
            const int leftPadding = 5;
            const float borderSize = 0.7f;

            table.Cell()
                .MinHeight(minimumCellHeight)
                .Background(rowColor)
                .Border(borderSize)
                .BorderColor("#ffffff")
                .PaddingLeft(leftPadding)
                .AlignMiddle()
                .Text(cellText)
                .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
        }
    }
}
