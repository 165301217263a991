/*
 * Builds a small measured element that shows a remote indicator below a device icon. A canvas
 * layer draws a short vertical line down from the top edge. The primary layer places the indicator
 * icon and its acronym in the right-hand part of a row. The line's x position uses the same 45
 * percent share that the row gives the icon column, so the line lands over the icon's centre.
 */
using Ixdalin.BT.PDFGenerator.QuestPDF.Helpers;
using QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using SkiaSharp;
using System.IO;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring
{
    internal class LsnDeviceRemoteIndicatorComponent
    {
        private const float PercentageOfAvailableSpaceForRI = 0.45f;
        private const int RemoteIndicatorMaxLength = 3;
        internal static IDynamicElement CreateRemoteIndicatorElement(DynamicContext context, string iconName)
        {
            return context.CreateElement(content =>
            {
                content.Layers(layer =>
                {
                    layer.Layer().Canvas(new DrawOnCanvas((canvas, space) =>
                    {
                        var paint = new SKPaint
                        {
                            Color = SKColors.Black,
                            StrokeWidth = 1f,
                            IsStroke = true
                        };

                        // Centre of the right 45 percent of the width; for example, with width 20:
                        // 20 - (20 × 0.45) / 2 = 15.5, midway between 11 and 20.
                        float RIPositionX = space.Width - ((space.Width * PercentageOfAvailableSpaceForRI) / 2);
                        canvas.DrawLine(RIPositionX, 0, RIPositionX, 5, paint);
                    }));

                    layer.PrimaryLayer().Column(column =>
                    {
                        // This 5-point gap matches the line, which runs from y 0 to 5, so the line
                        // bridges the gap down to the icon.
                        column.Item().PaddingTop(5);
                        column.Item().Row(remoteIndicatorRow =>
                        {
                            remoteIndicatorRow.RelativeItem(0.55f);
                            remoteIndicatorRow.RelativeItem(PercentageOfAvailableSpaceForRI).Column(remoteIndicatorColumn =>
                            {
                                remoteIndicatorColumn.Item()
                                    .Border(.5f)
                                    .Padding(2)
                                    .Image(ImageConverter.ImageToByteArrayConverter(Path.Combine(SafetySystemOverviewCommonProperties.ResourcesPath, iconName)));
                                // Acronyms longer than three characters are cut to their first
                                // three; for example, ABCD becomes ABC.
                                remoteIndicatorColumn.Item().AlignCenter().Text(Localization.Message.RemoteIndicatorAcronym.Length <= RemoteIndicatorMaxLength ? Localization.Message.RemoteIndicatorAcronym : Localization.Message.RemoteIndicatorAcronym.Substring(0, RemoteIndicatorMaxLength))
                                    .FontSize(6);
                            });
                        });
                    });
                });
            });
        }

    }
}
