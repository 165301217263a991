/*
 * Draws a footer row: a message column that fills the remaining width and, optionally, a
 * fixed-width column with the current page number, both under a top border line. SetElementData
 * supplies the footer element. Compose then checks it and reads the static page counter, and draws
 * nothing when the footer is flagged hidden on the first page and the counter is 1.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using Ixdalin.BT.PDFGenerator.QuestPDF.Helpers;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Elements
{
    public class FooterComponent : IComponent, IElementData
    {
        private FooterElement FooterElement { get; set; }
        private const float BorderLineWidth = 1;
        /// <summary>
        /// Gives the width of the page-number column in points; the message column takes whatever
        /// width is left.
        /// </summary>
        private const int PageNumberColumnWidth = 50;
        public void Compose(IContainer container)
        {
            // Returning here leaves the container empty, so the reserved footer area stays blank.
            if (!ValidateProperties()) return;

                container
                .Row(row =>
                {
                    row.RelativeItem().BorderTop(BorderLineWidth).AlignMiddle().Text(text =>
                    {
                        text.Span(FooterElement.FooterMessage).FontFamily(IxdalinFontsStyle.IxdalinParagraphFont).FontSize(IxdalinFontsStyle.IxdalinParagraphFontSize);
                        ComponentAlignment.SetTextAlignment(text,FooterElement.MessageAlignment);
                    });   
                    if (FooterElement.ShowPageNumber)
                    {
                        row.ConstantItem(PageNumberColumnWidth).BorderTop(BorderLineWidth).AlignMiddle()
                            .Text(text =>
                            {
                                text.AlignLeft();
                                // The library fills in CurrentPageNumber at render time for each
                                // physical page, independently of the composition-time
                                // PagesCounter.
                                text.CurrentPageNumber();
                                text.DefaultTextStyle(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinParagraphFont)
                                    .FontSize(IxdalinFontsStyle.IxdalinParagraphFontSize));
                            });
                    }                               
                });
        }

        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement is null)
                throw new NullPageElementException(
                    "Domain footer element is null or empty. If this element is not needed consider to delete it from domain.");
            // For a non-footer element the as cast leaves the property null, and Compose then
            // throws.
            FooterElement = pageElement as FooterElement;
        }

        private bool ValidateProperties()
        {
            if (FooterElement is null)
                throw new NullComponentException(
                    "Header component is null or empty. If this element is not needed consider to delete it.");
            if (FooterElement.HiddenOnFirstPage && PagesCounter.PageCounter==1)
                return false;
            return true;
        }
    }
}
