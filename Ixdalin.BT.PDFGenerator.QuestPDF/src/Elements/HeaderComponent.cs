/*
 * Draws the report header as a row that holds the header text and, when two columns are
 * configured, an image column of equal width. SetElementData stores the element and accepts only 1
 * or 2 columns. Compose skips drawing when the header is hidden on the first page and the static
 * page counter reads 1.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using Ixdalin.BT.PDFGenerator.QuestPDF.Helpers;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Elements
{
    public class HeaderComponent :IComponent,IElementData
    {   
        private HeaderElement HeaderElement { get; set; }
        public void Compose(IContainer container)
        {
            // Reached if SetElementData was never called.
            if (HeaderElement is null)
                throw new NullComponentException(
                    "Header component is null or empty. If this element is not needed consider to delete it.");

            if(HeaderElement.HideOnFirstPage && PagesCounter.PageCounter==1)
                return;

            container.Row(row =>
            {
                row.RelativeItem().Text(text =>
                {
                    text.Span(HeaderElement.HeaderText).FontFamily(IxdalinFontsStyle.IxdalinHeaderFont).FontSize(IxdalinFontsStyle.IxdalinHeaderFontSize);
                    ComponentAlignment.SetTextAlignment(text,HeaderElement.Alignment);
                });
                if (HeaderElement.NumberOfColumns == 2)
                {
                    // ImageArray holds the image bytes. FitArea scales the image to fit both the
                    // column width and the header height cap set by the composer.
                    row.RelativeItem().Image(HeaderElement.ImageArray, ImageScaling.FitArea);
                }
            });
        }

        public void SetElementData(BasePageElement pageElement)
        {          
            if (pageElement is null)
                throw new NullPageElementException(
                    "Domain header element is null or empty. If this element is not needed consider to delete it from domain.");
            HeaderElement = pageElement as HeaderElement;

            // Values outside 1..2 are rejected here, so Compose only sees 1 or 2.
            if (HeaderElement.NumberOfColumns<1 || HeaderElement.NumberOfColumns>2)
            {
                throw new NotExpectedPropertyValuesException("The number of columns defined for Header are out of range. Please define 2 or 1 columns if you want to have logo image or not respectively.");
            } 
        }
    }
}
