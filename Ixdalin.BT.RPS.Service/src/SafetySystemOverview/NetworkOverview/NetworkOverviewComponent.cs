/*
 * Renders the network overview table into a PDF page with QuestPDF. SetElementData must first
 * receive a NetworkOverviewTableElement; Compose then defines twelve relative column widths,
 * writes one header row from the element's header strings and adds one row per content entry. Each
 * row adds six text cells and then one centred cell per net interface. QuestPDF places cells left
 * to right, so a row lines up only when its entry carries six interfaces, which is what the page
 * building the content fills in. Interface line numbers are shown as text, with a dash for a
 * missing value.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.RPS.Domain.Export;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview
{
    public class NetworkOverviewComponent : IComponent, IElementData
    {
        /// <summary>
        /// Relative widths: QuestPDF splits the table width in proportion to these values. The
        /// twelve columns total 39.6 units, so the label column gets 8.5 / 39.6, about 21%.
        /// </summary>
        private const float PnaRsnColumnWidth = 3f;
        private const float TypeColumnWidth = 6.5f;
        private const float LabelColumnWidth = 8.5f;
        private const float GroupColumnWidth = 2.8f;
        private const float ScopeColumnWidth = 2.8f;
        private const float IpColumnWidth = 4f;
        private const float CanColumnWidth = 2f;
        private const float EthernetColumnWidth = 2f;
        
        private const float HorizontalPadding = 7f;
        private const float TopPadding = 15f;

        public NetworkOverviewTableElement TableElement { get; set; }

        public void SetElementData(BasePageElement pageElement)
        {
            // The 'as' cast yields null both for null and for any other element type, so both
            // cases throw here instead of leaving the table unset.
            TableElement = pageElement as NetworkOverviewTableElement ?? throw new NullPageElementException(
                "Element is null or empty.");
        }

        public void Compose(IContainer container)
        {
            // If SetElementData never ran, nothing is drawn and the container stays empty.
            if (TableElement == null)
            {
                return;
            }

            container
                .PaddingTop(TopPadding)
                .PaddingLeft(HorizontalPadding)
                .PaddingRight(HorizontalPadding)
                .AlignMiddle()
                .BorderColor("#FFFFFF")
                .Table(
                    table =>
                    {
                        // Columns must be defined before any cell is added. The header and content
                        // cells then fill these twelve columns in order.
                        SetColumnsWidth(table);
                        SetTableHeaderText(table);
                        SetTableContent(table);
                    });
        }

        private static void SetColumnsWidth(TableDescriptor table)
        {
            table.ColumnsDefinition(columns =>
            {
                columns.RelativeColumn(PnaRsnColumnWidth);
                columns.RelativeColumn(TypeColumnWidth);
                columns.RelativeColumn(LabelColumnWidth);
                columns.RelativeColumn(GroupColumnWidth);
                columns.RelativeColumn(ScopeColumnWidth);
                columns.RelativeColumn(IpColumnWidth);
                columns.RelativeColumn(CanColumnWidth);
                // Two CAN columns and four Ethernet columns follow, one for each of the six
                // interface cells a content row adds.
                columns.RelativeColumn(CanColumnWidth);
                columns.RelativeColumn(EthernetColumnWidth);
                columns.RelativeColumn(EthernetColumnWidth);
                columns.RelativeColumn(EthernetColumnWidth);
                columns.RelativeColumn(EthernetColumnWidth);
            });
        }

        private void SetTableHeaderText(TableDescriptor table)
        {
            table.Header(header =>
            {
                CreateHeaderCell(header, TableElement.PnaRsnHeader);
                CreateHeaderCell(header, TableElement.TypeHeader);
                CreateHeaderCell(header, TableElement.LabelHeader);
                CreateHeaderCell(header, TableElement.GroupHeader);
                CreateHeaderCell(header, TableElement.ScopeHeader);
                CreateHeaderCell(header, TableElement.IpAddressHeader);
                CreateHeaderCell(header, TableElement.Can1Header);
                CreateHeaderCell(header, TableElement.Can2Header);
                CreateHeaderCell(header, TableElement.Eth1Header);
                CreateHeaderCell(header, TableElement.Eth2Header);
                CreateHeaderCell(header, TableElement.Eth3Header);
                CreateHeaderCell(header, TableElement.Eth4Header);
            });
        }

        private void SetTableContent(TableDescriptor table)
        {
            var currentRow = 0;
            foreach (var property in TableElement.Content)
            {
                // The colour depends only on the row index, so all cells of one row share it.
                var backgroundColor = SafetySystemOverviewCommonProperties.GetRowBackgroundColor(currentRow);
                CreateRowCell(table, property.PnaRsn, backgroundColor, false);
                CreateRowCell(table, property.NodeType, backgroundColor, false);
                CreateRowCell(table, property.Label, backgroundColor, false);
                CreateRowCell(table, property.Group, backgroundColor, false);
                CreateRowCell(table, property.Scope, backgroundColor, false);
                CreateRowCell(table, property.IpAddress, backgroundColor, false);

                // Adds one centred cell per interface. For the row to end in the twelfth column,
                // this loop must add exactly six cells.
                foreach (var netInterface in property.NetInterface)
                {
                    CreateRowCell(table, NetInterfaceToString(netInterface.ConnectedToNetLineNumber), backgroundColor, true);
                }

                currentRow++;
            }
        }

        private static void CreateHeaderCell(TableCellDescriptor header, string cellText)
        {
            const int minimumCellHeight = 17;
            const int leftPadding = 5;
            const float borderSize = 0.7f;

            header.Cell()
                .MinHeight(minimumCellHeight)
                .Background("#525F6B")
                .Border(borderSize)
                .BorderColor("#ffffff")
                .PaddingLeft(leftPadding)
                .AlignMiddle()
                .Text(cellText)
                .Style(SafetySystemOverviewCommonProperties.TableHeaderTextStyle);
        }

        private static void CreateRowCell(TableDescriptor table, string cellText, string rowColor, bool centerText)
        {
            const int minimumCellHeight = 15;
            const int leftPadding = 5;
            const float borderSize = 0.7f;
            
            var cellContainer = table
                .Cell()
                .MinHeight(minimumCellHeight)
                .Background(rowColor)
                .Border(borderSize)
                .BorderColor("#ffffff")
                .PaddingLeft(leftPadding)
                .AlignMiddle();

            if (centerText)
            {
                cellContainer = cellContainer.AlignCenter();
            }

            cellContainer.Text(cellText)
                .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
        }

        /// <summary>
        /// Maps a line number to cell text: null gives "-", 0 gives an empty cell, and any other
        /// value gives its digits, e.g. 3 gives "3".
        /// </summary>
        private static string NetInterfaceToString(int? value)
        {
            if (!value.HasValue)
            {
                return "-";
            }

            return value != 0 ? value.ToString() : string.Empty;
        }
    }
}
