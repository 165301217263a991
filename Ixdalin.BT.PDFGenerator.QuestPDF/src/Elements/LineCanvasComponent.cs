/*
 * Draws one straight black line on a QuestPDF canvas, from the element's start coordinates to its
 * end coordinates. The element is stored by SetElementData, and Compose throws
 * NullComponentException if none is held. This includes the case where the element given was not a
 * LineElement.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Elements
{
    public class LineCanvasComponent : IComponent, IElementData
    {
        /// <summary>
        /// This stroke width is used for every line this component draws.
        /// </summary>
        private const float StrokeLineWidth = 1.0f;

        private LineElement LineElement { get; set; }

        public void Compose(IContainer container)
        {
            if (LineElement == null) throw new NullComponentException("Header component is null or empty. If this element is not needed consider to delete it.");

            SKPaint paint = new SKPaint()
            {
                Color = SKColors.Black,
                StrokeWidth = StrokeLineWidth,
                IsStroke = true
            };

            // The four coordinates are passed to DrawLine as given, and the size supplied by the
            // canvas is not used.
            container.Canvas((canvas, size) =>
            {
                canvas.DrawLine(LineElement.StartPositionX, LineElement.StartPositionY, LineElement.EndPositionX, LineElement.EndPositionY, paint);
            });
        }

        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement == null) throw new NullPageElementException("Domain line canvas element is null or empty. If this element is not needed consider to delete it from domain.");

            // The as cast yields null for a non-line element, and Compose then reports that null.
            LineElement = pageElement as LineElement;
        }
    }
}
