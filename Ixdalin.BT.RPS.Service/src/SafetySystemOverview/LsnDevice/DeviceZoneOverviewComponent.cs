/*
 * Renders a DeviceZonesOverview as a table. SetElementData must run first to store the element.
 * Compose then sets the columns, adds one device information cell and, for each zone, the zone,
 * graphic and properties cells through helpers inherited from ElementZoneOverviewComponent. The
 * device cell spans as many rows as there are zones, so it sits beside all of them. SetElementData
 * rejects any element that is not a DeviceZonesOverview.
 */
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnDevice
{
    public class DeviceZoneOverviewComponent : ElementZoneOverviewComponent
    {
        private DeviceZonesOverview DeviceZonesOverviewElement { get; set; }

        public DeviceZoneOverviewComponent(IIconProvider iconProvider) : base(iconProvider)
        {
        }

        /// <summary>
        /// Throws NullPageElementException both for null and for an element of another type,
        /// because the as cast yields null in either case.
        /// </summary>
        public override void SetElementData(BasePageElement pageElement)
        {
            DeviceZonesOverviewElement = pageElement as DeviceZonesOverview
                ?? throw new NullPageElementException(
                    "Domain device properties overview element is null or empty. If this element is not needed consider to delete it from domain.");
        }

        public override void Compose(IContainer container)
        {
            container
                .ExtendVertical()
                .AlignMiddle()
                .Table(table =>
                {
                    SetColumnsWidth(table);
                    AddContentToDeviceInformationCell(table);

                    // Cells are appended in order, so each pass fills that zone's cells next to
                    // the spanning information cell. Zones must not be null, because this loop and
                    // the row span both read it directly.
                    foreach (var zone in DeviceZonesOverviewElement.Zones)
                    {
                        AddContentToZoneCell(table, zone);

                        AddContentToGraphicRepresentationCell(table, zone, DeviceZonesOverviewElement.Ctn);

                        AddContentToPropertiesCell(table, zone);
                    }
                });
        }

        private void AddContentToDeviceInformationCell(TableDescriptor table)
        {
            // The row span equals the zone count; for example, three zones make the cell cover
            // three rows. The cell is kept between 170 and 510 points high, with its text centred
            // vertically.
            uint numberOfElementsProtectedByDevice = (uint)DeviceZonesOverviewElement.Zones.Length;
            table
                .Cell()
                .RowSpan(numberOfElementsProtectedByDevice)
                .Element(ElementInformationCell)
                .Padding(5)
                .MinHeight(170)
                .MaxHeight(510)
                .AlignMiddle()
                .Text(text =>
                {
                    // Writes four caption and value pairs: LSN device with the CTN, address with
                    // the group, communication address, and label. Each has a semibold caption,
                    // and an empty line separates the pairs.
                    text.Span($"{Localization.Message.LsnDevice}: ")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle)
                        .SemiBold();

                    text.Span($"{DeviceZonesOverviewElement.Ctn}")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);

                    text.EmptyLine();

                    text.Span($"{Localization.Message.Address}: ")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle)
                        .SemiBold();

                    text.Span($"{DeviceZonesOverviewElement.Address}")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);

                    text.EmptyLine();

                    text.Span($"{Localization.Message.CommunicationAddress}: ")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle)
                        .SemiBold();

                    text.Span($"{DeviceZonesOverviewElement.CommunicationAddress}")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);

                    text.EmptyLine();

                    text.Span($"{Localization.Message.Label}: ")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle)
                        .SemiBold();

                    text.Span($"{DeviceZonesOverviewElement.Label}")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
                });
        }
    }
}
