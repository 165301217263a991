/*
 * Lays out the devices of one LSN bus port as a column of measured elements. Each device gets an
 * icon, an optional remote indicator below it, and text with its CTN, loop position, address and
 * label. Elements are created and yielded until the next one would exceed the available height.
 * That check includes the connector height already recorded in LsnWiringSharedProperties. For stub
 * topology, the running column height and the last element's height are written back to that
 * shared state as each element is yielded.
 */
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring
{
    internal static class LsnDeviceComponent
    {
        private static readonly string ElementBackgroundColor = "#FFFFFF";
        private static readonly string RemoteIndicatorIconName = "LSN-Wiring-FAA-420-RI.png";
        private const float ElementIconWidth = 20;
        private const float TypeStyleFontSize = 8;
        private const float InfoStyleFontSize = 6;
        private const float TextStyleLineHeight = 0.9f;
        private const float SpaceBetweenIconAndInfo = 10;

        /// <summary>
        /// Starts at index state of the port's device list and runs to the list's end. state must
        /// lie between zero and the list's count, and busPortNumber must be a key, or
        /// Enumerable.Range or the dictionary indexer throws. Because this is an iterator, nothing
        /// is measured and no shared state is set until the caller enumerates it.
        /// </summary>
        internal static IEnumerable<(Domain.Export.Device lsnDevice,  IDynamicElement deviceElement)> CreateDeviceElementsForColumn(
            DynamicContext context,
            IIconProvider iconProvider,
            float columnsSize, 
            int busPortNumber,
            int state, 
            IDictionary<int, IEnumerable<Domain.Export.Device>> lsnBusElementsByBusPortNumber,
            string topology)
        {
            float totalHeight = LsnWiringSharedProperties.ConnectorsTotalHeight;
            foreach (int i in Enumerable.Range(state, lsnBusElementsByBusPortNumber[busPortNumber].Count() - state))
            {
                Domain.Export.Device lsnDevice = lsnBusElementsByBusPortNumber[busPortNumber].ElementAt(i);
                // The icon name is derived from the CTN, with slashes turned into hyphens and
                // trailing whitespace trimmed; for example, CTN "AB/C " gives LSN-Wiring-AB-C.png.
                string elementIconName = $"LSN-Wiring-{lsnDevice.CTN.Replace('/', '-').TrimEnd()}.png";
                var deviceElement = context.CreateElement(content =>
                {
                    content
                        .MaxWidth(columnsSize)
                        .PaddingTop(5)
                        .PaddingBottom(5)
                        .Row(row =>
                        {
                            row.ConstantItem(ElementIconWidth).AlignMiddle().Column(column =>
                            {
                                column.Item()
                                .Background(ElementBackgroundColor)
                                .Border(.5f)
                                .Padding(2)
                                .Image(iconProvider.GetIcon(elementIconName));

                                if (lsnDevice.RemoteIndicator)
                                    column.Item().Element(LsnDeviceRemoteIndicatorComponent.CreateRemoteIndicatorElement(context, RemoteIndicatorIconName));
                            });

                            row.Spacing(SpaceBetweenIconAndInfo);
                            row.RelativeItem().AlignMiddle().Text(text =>
                            {
                                text.Line(lsnDevice.CTN)
                                .Style(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinHeaderFont).FontSize(TypeStyleFontSize).LineHeight(TextStyleLineHeight));
                                text.DefaultTextStyle(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinParagraphFont).FontSize(InfoStyleFontSize).LineHeight(TextStyleLineHeight));
                                text.Line($"{Localization.Message.LoopPosition}: {lsnDevice.ComAddress}");
                                text.Span($"{Localization.Message.Address}: {lsnDevice.Group}.{lsnDevice.SubAddress}");

                                if (!string.IsNullOrWhiteSpace(lsnDevice.Label))
                                {
                                    text.EmptyLine();
                                    text.Span(lsnDevice.Label).WrapAnywhere();
                                }
                            });
                        });
                });

                // Heights are rounded to three decimals before comparing, so float noise does not
                // drop an element that fits exactly. Example: with 500 available, 100 of
                // connectors and elements of 120 each, running totals of 220, 340 and 460 fit,
                // then 580 breaks. Three devices are yielded and the fourth is not.
                if (Math.Round(totalHeight + deviceElement.Size.Height, 3) > Math.Round(context.AvailableSize.Height, 3))
                    break;

                totalHeight += deviceElement.Size.Height;

                // Updated for each fitted element, so after enumeration these hold the column
                // height up to and including the last yielded device, and that device's own
                // height.
                if (topology.Equals("TOPOT_STUB"))
                {
                    LsnWiringSharedProperties.SetStubLastColumnHeight(totalHeight);
                    LsnWiringSharedProperties.SetStubLastElementHeight(deviceElement.Size.Height);
                }

                yield return (lsnDevice: lsnDevice, deviceElement: deviceElement);
            }
        }

    }
}
