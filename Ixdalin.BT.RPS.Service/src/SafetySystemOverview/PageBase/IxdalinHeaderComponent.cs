/*
 * Draws the page header from an IxdalinHeaderElement in two stacked rows. The first is a
 * 13-point-high supergraphic image strip; the second is a grey band holding "Title | SubTitle"
 * beside a white box showing "current page | total pages". SetElementData must be called before
 * Compose, which reads the stored element, and a null argument throws NullPageElementException. As
 * with the footer, HideOnFirstPage (true by default) suppresses the whole header on the first
 * report page.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Helpers;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using System;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.PageBase
{
    public class IxdalinHeaderComponent : IComponent, IElementData
    {
        private const int HeaderTitleTextSize = 11;
        private const int HeaderHeight = 30;
        private const int HeaderPageNumberLeftPadding = 20;
        private const int HeaderTextLeftPadding = 35;
        private const int HeaderTextRightPadding = 20;

        public IxdalinHeaderElement IxdalinHeaderElement { get; set; }

        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement == null)
            {
                throw new NullPageElementException("Domain footer element is null or empty. If this element is not needed consider to delete it from domain.");
            }
            
            IxdalinHeaderElement = pageElement as IxdalinHeaderElement;
        }
        
        public void Compose(IContainer container)
        {
            if (IxdalinHeaderElement.HideOnFirstPage && SafetySystemOverviewCommonProperties.IsReportFirstPage(PagesCounter.PageCounter))
            {
                return;
            }
            
            // Negative left and right padding of 20 lets both rows extend 20 points past each side
            // of the container, so the image and the grey band are wider than the content area.
            container.PaddingLeft(-HeaderPageNumberLeftPadding).PaddingRight(-HeaderPageNumberLeftPadding).Column(column =>
            {
                column.Item().Row(row =>
                {
                    // ImageScaling.Resize stretches the image to the full row width and the
                    // 13-point height, regardless of its aspect ratio.
                    row.RelativeItem().AlignMiddle().Height(13).Image(IxdalinHeaderElement.SupergraphicImage, ImageScaling.Resize);
                });
                
                column.Item().Row(row =>
                {
                    // The relative item fills the width left over after the auto-sized page-number
                    // box, so the title band narrows as the page numbers get longer.
                    row.RelativeItem()
                        .Background("#EFEFF0")
                        .Height(HeaderHeight)
                        .PaddingLeft(HeaderTextLeftPadding)
                        .AlignMiddle()
                        .Text(text =>
                        {
                            text.Span(IxdalinHeaderElement.Title).FontFamily(IxdalinFontsStyle.IxdalinHeaderFont).FontSize(HeaderTitleTextSize);
                            text.Span(" | ").FontFamily(IxdalinFontsStyle.IxdalinHeaderFont).FontSize(10);
                            text.Span(IxdalinHeaderElement.SubTitle).FontFamily(IxdalinFontsStyle.IxdalinSubHeaderFont).FontSize(10);
                        });

                    row.AutoItem()
                        .Background(Colors.White)
                        .PaddingRight(HeaderTextRightPadding)
                        .PaddingLeft(HeaderTextRightPadding)
                        .AlignRight()
                        .AlignMiddle()
                        .Text(text =>
                        {
                            // CurrentPageNumber and TotalPages are QuestPDF placeholders filled in
                            // at render time, so page 3 of 12 prints as "3 | 12".
                            text.CurrentPageNumber().FontFamily(IxdalinFontsStyle.IxdalinSubHeaderFont).FontSize(10);
                            text.Span(" | ").FontFamily(IxdalinFontsStyle.IxdalinHeaderFont).FontSize(10).Bold();
                            text.TotalPages().FontFamily(IxdalinFontsStyle.IxdalinHeaderFont).FontSize(10);
                        });
                });
            });
        }
    }
}
