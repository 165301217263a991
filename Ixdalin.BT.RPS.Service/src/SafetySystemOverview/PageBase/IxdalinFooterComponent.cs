/*
 * Draws the page footer from an IxdalinFooterElement: a thin top rule across the full width, then
 * a row with the message on the left and the date text right-aligned. SetElementData must run
 * before Compose, because Compose reads the element it stores, and a null argument throws
 * NullPageElementException. Nothing is drawn on the first report page unless HideOnFirstPage is
 * turned off.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Helpers;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.PageBase
{
    public class IxdalinFooterComponent : IComponent, IElementData
    {
        private const float TextSize = 6.5f;
        private const float BorderTopSize = 0.7f;
        private const string TextColor = "#535F6B";

        private const int PaddingFromBorder = 13;
        private const int DateColumnWidth = 75;
        
        public IxdalinFooterElement IxdalinFooterElement { get; set; }

        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement == null)
            {
                throw new NullPageElementException("Domain footer element is null or empty. If this element is not needed consider to delete it from domain.");
            }
            
            IxdalinFooterElement = pageElement as IxdalinFooterElement;
        }

        public void Compose(IContainer container)
        {
            // Returning early leaves the footer area empty. The first page is judged by
            // SafetySystemOverviewCommonProperties.IsReportFirstPage from the shared
            // PagesCounter.PageCounter value, not by QuestPDF's own page number.
            if (IxdalinFooterElement.HideOnFirstPage && SafetySystemOverviewCommonProperties.IsReportFirstPage(PagesCounter.PageCounter))
            {
                return;
            }
            var textStyle = TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinParagraphFont)
                .FontColor(TextColor)
                .FontSize(TextSize);
            
            container.Column(column =>
            {
                column.Item().Row(row =>
                {
                    row.RelativeItem().BorderTop(BorderTopSize);
                });
                
                // The relative message column takes whatever width the fixed 75-point date column
                // leaves, so a long message wraps instead of pushing the date past the right edge.
                column.Item().PaddingTop(PaddingFromBorder).Row(row => 
                {
                    row.RelativeItem().Text(IxdalinFooterElement.Message).Style(textStyle);
                    row.ConstantItem(DateColumnWidth).AlignRight().Text(IxdalinFooterElement.Date).Style(textStyle);
                });
            });
        }
    }
}
