/*
 * Renders a domain image element as a QuestPDF image, either at a fixed width or scaled to fit the
 * area. SetElementData must run before Compose, because Compose throws when no image element is
 * held.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Elements
{
    public class ImageComponent : IComponent, IElementData
    {
        private ImageElement ImageElement { get; set; }

        public void Compose(IContainer container)
        {
            if (ImageElement == null) throw new NullComponentException("Image component is null or empty. If this element is not needed consider to delete it.");

            // A width of 0 means no fixed width, so the image is scaled to fit the container. Any
            // other value narrows the container to that width before the image is placed.
            if(ImageElement.Width == 0)
            {
                container.Image(ImageElement.Image, ImageScaling.FitArea);
            } else container.Width(ImageElement.Width).Image(ImageElement.Image);
        }

        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement == null) throw new NullPageElementException("Domain image element is null or empty. If this element is not needed consider to delete it from domain.");

            // The as cast yields null for an element that is not an image, so a wrong type passes
            // here and fails in Compose instead.
            ImageElement = pageElement as ImageElement;
        }            
    }
}
