/*
 * Renders a domain paragraph element as one text span, styled with the registered paragraph font
 * and size from IxdalinFontsStyle. It then hands the element's alignment to ComponentAlignment.
 * SetElementData stores the element. Compose throws NullComponentException when none is held,
 * including when the element passed in was not a ParagraphElement, since the as cast then yields
 * null.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using Ixdalin.BT.PDFGenerator.QuestPDF.Helpers;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Elements
{
    public class ParagraphComponent : IComponent, IElementData
    {
        private ParagraphElement ParagraphElement { get; set; }

        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement == null) throw new NullPageElementException("Domain paragraph element is null or empty. If this element is not needed consider to delete it from domain.");

            ParagraphElement = pageElement as ParagraphElement;
        }

        public void Compose(IContainer container)
        {
            if (ParagraphElement == null) throw new NullComponentException("Header component is null or empty. If this element is not needed consider to delete it.");
                        
            container.Text(text =>
            {
                // The font family is looked up by its registered name, so SetIxdalinParagraphFont
                // must have run before any paragraph is rendered.
                text.Span(ParagraphElement.TextMessage)
                    .Style(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinParagraphFont).FontSize(IxdalinFontsStyle.IxdalinParagraphFontSize));

                // The alignment is applied through the text descriptor after the span has been
                // added, using the element's Alignment value.
                ComponentAlignment.SetTextAlignment(text, ParagraphElement.Alignment);                
            });
        }                
    }
}
