/*
 * Draws a detector zone as a horizontal line on a SkiaSharp canvas inside a QuestPDF container: a
 * start line, the detector icon, a middle section and a resistor icon. The middle section depends
 * on NumberOfDetectors. More than two adds a dotted break and a second icon, two adds a second
 * icon on an unbroken line, and fewer adds a plain line. Each drawing step draws at
 * CurrentXPosition and then advances it, so the order of steps in Compose fixes the layout.
 * Segment lengths are fractions of the canvas width minus a 30 right padding, sized so the
 * resistor lands at the same x in every case.
 */
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public class ZoneOverviewGraphicRepresentationComponent : IComponent, IElementData
    {
        private readonly IIconProvider _iconProvider;
        private const string LineColor = "#525F6B";
        private const string ResistorImage = "Resistor.png";
        private const float RightPadding = 30;
        private const float SpaceBetweenDots = 5;
        private const float PaintStrokeWidth = 1;
        private const float ElementWidth = 20;
        private const float IconPadding = 2; 
        private ZoneOverviewGraphicRepresentationElement ZoneOverviewGraphicRepresentationElement { get; set; }
        
        /// <summary>
        /// Running x position for the next drawn item. It starts at 0 and each drawing step adds
        /// its width.
        /// </summary>
        private float CurrentXPosition { get; set; }
        private float YPosition { get; set; }
        private float StartLineSize { get; set; }
        private float EndLineSize { get; set; }
        private float CompleteMiddleLineSize { get; set; }
        private float BrokenMiddleLineSize { get; set; }

        public ZoneOverviewGraphicRepresentationComponent(IIconProvider iconProvider)
        {
            _iconProvider = iconProvider;
        }

        public void SetElementData(BasePageElement pageElement)
        {
            ZoneOverviewGraphicRepresentationElement = pageElement as ZoneOverviewGraphicRepresentationElement ?? throw new NullPageElementException(
                "Domain zone overview graphic representation element is null or empty. If this element is not needed consider to delete it from domain.");
        }

        public void Compose(IContainer container)
        {
            container.Canvas(new DrawOnCanvas((canvas, space) =>
            {
                // IsStroke is assigned before Style, so Style decides and the paint strokes:
                // rectangles and dots are drawn as outlines.
                var paint = new SKPaint
                {
                    Color = SKColor.Parse(LineColor),
                    IsStroke = false,
                    StrokeWidth = PaintStrokeWidth,
                    IsAntialias = true,
                    Style = SKPaintStyle.Stroke
                };
                // All sizes are computed from the space given to this draw before anything is
                // drawn.
                SetYPosition(space);
                SetStartLineSize(space);
                SetEndLineSize(space);
                SetBrokenMiddleLineSize(space);
                SetCompleteMiddleLineSize(space);
                
                DrawLine(canvas, paint, StartLineSize);
                DrawElementIcon(canvas, paint);

                if (ZoneOverviewGraphicRepresentationElement.NumberOfDetectors > 2)
                {
                    DrawLine(canvas, paint, BrokenMiddleLineSize);
                
                    // Leaves a gap before the first dot; each dot then advances another 5.
                    SetCurrentXPosition(SpaceBetweenDots);

                    DrawDot(canvas, paint);
                    DrawDot(canvas, paint);
                    DrawDot(canvas, paint);

                    DrawLine(canvas, paint, BrokenMiddleLineSize);
                    DrawElementIcon(canvas, paint);

                    DrawLine(canvas, paint, EndLineSize);
                }
                else if (ZoneOverviewGraphicRepresentationElement.NumberOfDetectors > 1)
                {
                    // Spans the same 60 as the dotted case (broken line, gap and dots, broken
                    // line). In the example the second icon again starts at x 200 and the resistor
                    // at 300.
                    DrawLine(canvas, paint, (2 * BrokenMiddleLineSize) + ElementWidth);
                    DrawElementIcon(canvas, paint);
                    DrawLine(canvas, paint, EndLineSize);
                }
                else
                {
                    // CompleteMiddleLineSize (80 in the example) plus the end line (80) reaches x
                    // 300 as well. This branch also runs for zero detectors, after the first icon
                    // is already drawn.
                    DrawLine(canvas, paint, CompleteMiddleLineSize + EndLineSize); 
                }

                DrawResistorIcon(canvas, paint);
            }));
        }

        private void DrawResistorIcon(SKCanvas canvas, SKPaint paint)
        {
            // The resistor is the last item drawn, so it does not advance CurrentXPosition.
            using var icon = SKImage.FromEncodedData(_iconProvider.GetIcon(ResistorImage));
            // Half height comes from the icon's pixel height: 40 pixels gives a ratio of 0.5 and
            // 10 + 20 * 0.5 = 20, so the box is 40 tall.
            var iconRatio = ElementWidth / icon.Height;
            var iconHalfHeight = 10 + (ElementWidth * iconRatio); 
            DrawRectangleAroundIcon(canvas, paint, iconHalfHeight);
            canvas.DrawImage(
                icon,
                new SKRect(
                    CurrentXPosition + IconPadding,
                    YPosition - iconHalfHeight + IconPadding,
                    CurrentXPosition + ElementWidth - IconPadding,
                    YPosition + iconHalfHeight - IconPadding));
        }

        private void DrawLine(SKCanvas canvas, SKPaint paint, float lineWidth)
        {
            canvas.DrawLine(CurrentXPosition, YPosition, CurrentXPosition + lineWidth, YPosition, paint);
            SetCurrentXPosition(lineWidth);
        }

        private void DrawDot(SKCanvas canvas, SKPaint paint)
        {
            const float raiusSize = 1f;
            canvas.DrawCircle(CurrentXPosition, YPosition, raiusSize, paint);
            SetCurrentXPosition(SpaceBetweenDots);
        }
        
        private void DrawElementIcon(SKCanvas canvas, SKPaint paint)
        {
            using var icon = SKImage.FromEncodedData(_iconProvider.GetIcon(ZoneOverviewGraphicRepresentationElement.ImagePath));
            // Keeps the icon's aspect ratio at width 20: a 100 x 50 image gives a half height of
            // 5, i.e. a 20 x 10 box centred on the line.
            var iconHalfHeight = (ElementWidth * icon.Height / icon.Width) / 2;
            DrawRectangleAroundIcon(canvas, paint, iconHalfHeight);
            // The image sits inside the box, inset by IconPadding on every side.
            canvas.DrawImage(
                icon,
                new SKRect(
                    CurrentXPosition + IconPadding,
                    YPosition - iconHalfHeight + IconPadding,
                    CurrentXPosition + ElementWidth - IconPadding,
                    YPosition + iconHalfHeight - IconPadding));
            SetCurrentXPosition(ElementWidth);
        }

        private void DrawRectangleAroundIcon(SKCanvas canvas, SKPaint paint, float iconHalfHeight)
        {
            // This DrawRect overload takes x, y, width and height, so the box is ElementWidth wide
            // and starts half a height above the line.
            canvas.DrawRect(CurrentXPosition, YPosition - iconHalfHeight, ElementWidth, 2 * iconHalfHeight, paint);
        }

        private void SetCurrentXPosition(float valueToAdd)
        {
            CurrentXPosition = CurrentXPosition + valueToAdd;
        }

        private void SetBrokenMiddleLineSize(Size availableSpace)
        {
            const float miniFilledLineRatio = 0.05f;
            // 5% of the padded width, e.g. 20 for 400.
            BrokenMiddleLineSize = (availableSpace.Width - RightPadding) * miniFilledLineRatio;
        }

        private void SetCompleteMiddleLineSize(Size availableSpace)
        {
            const float spaceForDots = 4 * SpaceBetweenDots;
            const float fullFilledLineRatio = 0.1f;
            // Equals two broken lines, plus the dots area (gap and dots, 20), plus one icon: 40 +
            // 20 + 20 = 80 for 400, which is the span the multi-detector middle section covers.
            CompleteMiddleLineSize = ((availableSpace.Width - RightPadding) * fullFilledLineRatio) + spaceForDots + ElementWidth;
        }

        private void SetEndLineSize(Size availableSpace)
        {
            const float endFilledLineRatio = 0.2f;
            EndLineSize = (availableSpace.Width - RightPadding) * endFilledLineRatio;
        }

        private void SetStartLineSize(Size availableSpace)
        {
            const float startFilledLineRatio = 0.3f;
            StartLineSize = (availableSpace.Width - RightPadding) * startFilledLineRatio;
        }

        private void SetYPosition(Size availableSpace)
        {
            // The line runs through the vertical centre of the given space.
            YPosition = availableSpace.Height / 2;
        }
    }
}
