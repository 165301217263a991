/*
 * Draws a table of network switches and their ports. Each switch gets a number cell and a
 * description cell that span all of its rows. Each group of up to eight ports then gets three
 * sub-rows listing port numbers, connected line numbers and line types, with short groups padded
 * by empty ports. SetElementData must store a SwitchOverviewTableElement before Compose. Two
 * static counters shared by the builder methods choose each cell's background colour through
 * GetRowBackgroundColor.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using System.Collections.Generic;
using System.Linq;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using RPSSwitch = Ixdalin.BT.RPS.Domain.Export.Switch;
using RPSPort = Ixdalin.BT.RPS.Domain.Export.Port;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.SummaryOverview
{
    internal class SwitchOverviewTableComponent : IComponent, IElementData
    {
        /// <summary>
        /// Printed in place of a zero port or line number and an empty line type, which covers
        /// padding ports whose values are zero or empty.
        /// </summary>
        private readonly string EmptyValue = "-";
        /// <summary>
        /// Static, so these counters belong to the type and keep their values between Compose calls
        /// and between instances. The port counter only grows, while the switch counter is
        /// overwritten with each switch's Number.
        /// </summary>
        private static int _portInformationRowNumber = 0;
        private static int _switchInformationRowNumber = 0;
        /// <summary>
        /// These counts must agree with the header: 3 fixed columns plus 8 port columns make 11
        /// columns, and the port-information header spans 9 of them.
        /// </summary>
        private const int DescriptionColumnWidth = 4;
        private const int SubHeaderColumnWidth = 2;
        private const int NumberOfSubHeaders = 3;
        private const float HorizontalPadding = 7;
        private const float TopPadding = 15;
        private const int NumberOfPortsPerRow = 8;
        private SwitchOverviewTableElement SwitchOverviewTableElement { get; set; }

        public void SetElementData(BasePageElement pageElement)
        {
            // The ?? throw covers both a null argument and an element of another type, since 'as'
            // yields null for either.
            SwitchOverviewTableElement = pageElement as SwitchOverviewTableElement ?? throw new NullPageElementException("Element is null or empty.");
        }

        public void Compose(IContainer container)
        {
            // With no element stored, nothing is drawn.
            if (SwitchOverviewTableElement == null) return;

            container.PaddingTop(TopPadding).PaddingBottom(TopPadding).PaddingLeft(HorizontalPadding)
                .PaddingRight(HorizontalPadding).AlignMiddle().BorderColor("#FFFFFF").Table(table =>
                {
                    SetColumnsWidth(table);
                    SetTableHeaderText(table);
                    SetTableContent(table);
                });
        }

        private void SetColumnsWidth(TableDescriptor table)
        {
            // Weights 1, 4, 2 and eight 1s sum to 15. On a 150-point wide table, that gives the
            // number column 10, the description 40, the sub-header 20 and each port column 10.
            table.ColumnsDefinition(columns =>
            {
                columns.RelativeColumn();
                columns.RelativeColumn(DescriptionColumnWidth);
                columns.RelativeColumn(SubHeaderColumnWidth);
                for (var i = 0; i < NumberOfPortsPerRow; i++)
                {
                    columns.RelativeColumn();
                }
            });
        }

        private void SetTableHeaderText(TableDescriptor table)
        {
            // Number, Description, then one Port Information cell across the sub-header and port
            // columns; QuestPDF repeats the header on each page the table spans.
            table.Header(header =>
            {
                AddContentToHeaderCell(header, Localization.Message.Number);
                AddContentToHeaderCell(header, Localization.Message.Description);
                AddContentToHeaderCellWithCustomizedStyle(header, Localization.Message.PortInformation);
            });
        }

        private void SetTableContent(TableDescriptor table)
        {
            foreach (var networkSwitch in SwitchOverviewTableElement.Switches)
            {
                // This number sets the background colour of the switch's two spanning cells.
                _switchInformationRowNumber = networkSwitch.Number;

                // The result sets how many eight-port slices are drawn and, times three, how many
                // rows the number and description cells span.
                var numberOfTableRowsToAdd = SafetySystemOverviewCommonProperties.DivideUp(networkSwitch.Ports.Length, NumberOfPortsPerRow);

                // These two cells are added first so they take the first two columns of all the
                // switch's sub-rows; each later sub-row then needs exactly nine cells.
                AddContentToSwitchInformationCell(table, networkSwitch.Number.ToString(), numberOfTableRowsToAdd);
                AddContentToSwitchInformationCell(table, networkSwitch.Description, numberOfTableRowsToAdd);

                for (var i = 1; i <= numberOfTableRowsToAdd; i++)
                {
                    // Slice i covers ports 8*(i-1) to 8*i-1; for 10 ports, the second slice holds
                    // ports 8 and 9.
                    var portInformation = networkSwitch.Ports.Skip(NumberOfPortsPerRow * (i - 1)).Take(NumberOfPortsPerRow).ToList();

                    // Padding a short slice to eight keeps every sub-row at nine cells; with
                    // fewer, the next sub-row's cells would be placed into the current row's empty
                    // slots.
                    if (!IsSwitchPortInformationRowCompleted(portInformation))
                    {
                        portInformation = CreateEmptyPortForMissingPortsInformation(portInformation);
                    }

                    // Incremented before each of the three sub-rows, so each sub-row passes its
                    // own number to the background colour lookup.
                    _portInformationRowNumber++;
                    CreateSwitchPortNumberInformationRow(table, portInformation);

                    _portInformationRowNumber++;
                    CreateSwitchLineNumberInformationRow(table, portInformation);

                    _portInformationRowNumber++;
                    CreateSwitchLineTypeInformationRow(table, portInformation);
                }
            }
        }
        /// <summary>
        /// Each of the three row builders writes one sub-header cell followed by one cell per port
        /// in the slice, nine cells in all.
        /// </summary>
        private void CreateSwitchLineTypeInformationRow(TableDescriptor table, List<RPSPort> switchElementSwitchPortInformation)
        {
            AddContentToSubHeaderCell(table, Localization.Message.LineType);
            foreach (var switchPortInformation in switchElementSwitchPortInformation)
            {
                AddContentToPortInformationCell(table, string.IsNullOrEmpty(switchPortInformation.LineType) ? EmptyValue : switchPortInformation.LineType);
            }
        }

        private void CreateSwitchLineNumberInformationRow(TableDescriptor table, List<RPSPort> switchElementSwitchPortInformation)
        {
            AddContentToSubHeaderCell(table, Localization.Message.LineNumber);
            foreach (var switchPortInformation in switchElementSwitchPortInformation)
            {
                AddContentToPortInformationCell(table, switchPortInformation.ConnectedToNetLineNumber == 0 ? EmptyValue : switchPortInformation.ConnectedToNetLineNumber.ToString());
            }
        }

        private void CreateSwitchPortNumberInformationRow(TableDescriptor table, List<RPSPort> switchElementSwitchPortInformation)
        {
            AddContentToSubHeaderCell(table, Localization.Message.PortNumber);
            foreach (var switchPortInformation in switchElementSwitchPortInformation)
            {
                AddContentToPortInformationCell(table, switchPortInformation.PortNumber == 0 ? EmptyValue : switchPortInformation.PortNumber.ToString());
            }
        }

        private IContainer DefaultHeaderCellStyle(IContainer container)
        {
            // Header and sub-header cells share a fixed dark background and white border; data
            // cells take their background from a row number instead.
            return container.MinHeight(SafetySystemOverviewCommonProperties.TableHeaderHeight).Background("#525F6B").Border(SafetySystemOverviewCommonProperties.TableBorderThickness).BorderColor("#ffffff").PaddingLeft(SafetySystemOverviewCommonProperties.CellLeftPadding);
        }

        private IContainer DefaultCellStyle(IContainer container, int rowNumber)
        {
            var currentBackgroundColor = SafetySystemOverviewCommonProperties.GetRowBackgroundColor(rowNumber);
            return container.MinHeight(SafetySystemOverviewCommonProperties.TableRowHeight).Background(currentBackgroundColor).Border(SafetySystemOverviewCommonProperties.TableBorderThickness).BorderColor("#ffffff").PaddingLeft(SafetySystemOverviewCommonProperties.CellLeftPadding);
        }

        private void AddContentToHeaderCell(TableCellDescriptor header, string text)
        {
            header.Cell().Element(container =>
            {
                return DefaultHeaderCellStyle(container);
            }).Text(text)
                .Style(SafetySystemOverviewCommonProperties.TableHeaderTextStyle);
        }
        private void AddContentToHeaderCellWithCustomizedStyle(TableCellDescriptor header, string text)
        {
            // A span of 9 covers the sub-header column plus the eight port columns, which is
            // NumberOfPortsPerRow + 1.
            header.Cell().ColumnSpan(9).Element(container =>
            {
                return DefaultHeaderCellStyle(container);
            }).AlignCenter().Text(text)
                .Style(SafetySystemOverviewCommonProperties.TableHeaderTextStyle);
        }

        private void AddContentToSubHeaderCell(TableDescriptor table, string text)
        {
            table.Cell().Element(container =>
            {
                return DefaultHeaderCellStyle(container);
            }).Text(text)
                .Style(SafetySystemOverviewCommonProperties.TableHeaderTextStyle);
        }

        private void AddContentToPortInformationCell(TableDescriptor table, string text)
        {
            table.Cell().Element(container =>
            {
                // Uses the counter as it stands when the cell is added, so all port cells of one
                // sub-row share a colour.
                return DefaultCellStyle(container, _portInformationRowNumber);
            }).AlignCenter()
                .Text(text)
                .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
        }

        private void AddContentToSwitchInformationCell(TableDescriptor table, string text, int numberOfRowsNeeded)
        {
            // Spans three rows per slice, so a switch with 2 slices spans 6 rows; the cast to uint
            // takes the slice count as non-negative.
            table.Cell().RowSpan((uint)(NumberOfSubHeaders * numberOfRowsNeeded))
                .Element(container =>
                {
                    // The colour follows the switch number rather than the port counter, so the
                    // spanning cells can differ in shade from the port rows beside them.
                    return DefaultCellStyle(container, _switchInformationRowNumber);
                }).AlignMiddle()
                .Text(text)
                .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
        }

        private bool IsSwitchPortInformationRowCompleted(List<RPSPort> portInformation)
        {
            // Take(8) caps the slice, so the only incomplete case is a slice shorter than eight.
            return portInformation.Count == NumberOfPortsPerRow;
        }

        private List<RPSPort> CreateEmptyPortForMissingPortsInformation(List<RPSPort> portInformation)
        {
            // Adds new RPSPort objects to the same list it returns, from its current count up to
            // eight; a list of 5 gets 3 more.
            for (var j = portInformation.Count; j < NumberOfPortsPerRow; j++)
            {
                portInformation.Add(new RPSPort());
            }

            return portInformation;
        }
    }
}
