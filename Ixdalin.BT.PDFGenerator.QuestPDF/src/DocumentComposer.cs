/*
 * Turns a domain Report into a QuestPDF document. Each report page becomes one A4 landscape page
 * with margins, an optional report-wide header, a body and a footer. The body holds a row of
 * sections, grouped into columns and sized from the usable page height, and/or a plain list of
 * elements. Every element is turned into a component by the shared ElementDrawStrategy. Compose
 * resets the static PagesCounter and increments it inside each page callback; the header and
 * footer components read it to tell whether they are on the first page.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.Domain.Structures;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Helpers;
using QuestPDF.Drawing;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.PDFGenerator.QuestPDF
{
    public class DocumentComposer : IDocument
    {
        private readonly ElementDrawStrategy _elementDrawStrategy;
        /// <summary>
        /// These heights cap the rendered header and footer and are also subtracted from the page
        /// height when sizing sections, so both uses change together.
        /// </summary>
        private const int MaxHeaderHeight = 60;
        private const int MaxFooterHeight = 30;
        private const int OneHundredPercent = 100;
        /// <summary>
        /// Becomes the layout exception threshold, but only when the report has metadata.
        /// </summary>
        private int MaxNumberOfPages;

        private Report Report { get; }

        public DocumentComposer(Report report,ElementDrawStrategy elementDrawStrategy,int maxNumberOfPages)
        {
            Report = report;
            _elementDrawStrategy = elementDrawStrategy;
            MaxNumberOfPages = maxNumberOfPages;
        }

        public DocumentMetadata GetMetadata()
        {
            // Null metadata falls back to DocumentMetadata.Default as a whole, including its
            // threshold; otherwise each null text field becomes an empty string.
            return Report.Metadata is null? DocumentMetadata.Default:new DocumentMetadata
            {
                DocumentLayoutExceptionThreshold = MaxNumberOfPages,
                Author = Report.Metadata.Author ?? string.Empty,
                Title = Report.Metadata.Title ?? string.Empty,
                Creator = Report.Metadata.Creator ?? string.Empty,
                Subject = Report.Metadata.Subject ?? string.Empty,
                Keywords = Report.Metadata.Keywords ?? string.Empty
            };
        }

        public void Compose(IDocumentContainer container)
        {
            if (Report.Pages == null) return;
            // The counter is static and keeps its value between documents, so it is zeroed before
            // the first page is counted.
            PagesCounter.ResetPageCounter();
            foreach (var reportPage in Report.Pages)
            {
                container.Page(page =>
                {
                    // Incremented before the header and footer are built, so the components
                    // composed for the first report page see a count of 1.
                    PagesCounter.AddNewPageToCounter();
                    page.Size(PageSizes.A4.Landscape());
                    SetPageMargins(page, reportPage);
                    AddHeaderToPage(page);
                    page.Content().Column(column =>
                    {
                        ComposePageContent(reportPage, column);
                    });
                    AddFooterToPage(page, reportPage);
                });
            }
        }

        private void AddHeaderToPage(PageDescriptor page)
        {
            if (Report.Header != null)
                page.Header().MaxHeight(MaxHeaderHeight).Component(_elementDrawStrategy.GetElement(Report.Header));
        }

        private void AddFooterToPage(PageDescriptor page, BaseReportPage reportPage)
        {
            // The page's own footer takes precedence, and the report-wide footer is used only when
            // the page has none, so at most one footer is added.
            if (reportPage.FooterElement != null)
                page.Footer().MaxHeight(MaxFooterHeight).Component(_elementDrawStrategy.GetElement(reportPage.FooterElement));
            if (Report.Footer != null && reportPage.FooterElement == null)
                page.Footer().MaxHeight(MaxFooterHeight).Component(_elementDrawStrategy.GetElement(Report.Footer));
        }

        private void ComposePageContent(BaseReportPage reportPage, ColumnDescriptor column)
        {
            if (reportPage.ReportPageSections != null)
            {
                // Gives the vertical margin total used to shrink section heights. When only the
                // uniform Margin is set, it counts twice; for example, Margin 20 gives 40.
                // Otherwise Top plus Bottom is used, and lifted nullable addition gives null when
                // either is unset, which becomes 0 below. For example, Top 30 with no Bottom gives
                // 0.
                var verticalSpacingSum =
                    (reportPage.Margin.HasValue && !reportPage.TopMargin.HasValue && !reportPage.BottomMargin.HasValue &&
                     !reportPage.LeftMargin.HasValue && !reportPage.RightMargin.HasValue)
                        ? reportPage.Margin * 2 : (reportPage.TopMargin + reportPage.BottomMargin);

                ComposePageSections(column, reportPage, verticalSpacingSum ?? 0);
            }

            // Sections and loose elements can both be present: the sections become one row item,
            // and the elements follow as further column items below it.
            if (reportPage.PageElements != null)
            {
                ComposePageElements(column, reportPage.PageElements);
            }
        }

        private void ComposePageElements(ColumnDescriptor column, List<BasePageElement> pageElements)
        {
            // Dynamic elements are wrapped as IDynamicComponent<int>; the others are plain
            // components. An unregistered element type throws from the strategy.
            foreach (var pageElement in pageElements)
            {
                if (pageElement.IsDynamicElement)
                {
                    column.Item().Dynamic(_elementDrawStrategy.GetDynamicElement(pageElement));
                }
                else
                    column.Item().Component(_elementDrawStrategy.GetElement(pageElement));
            }
        }

        private void ComposePageSections(ColumnDescriptor column,
            BaseReportPage reportPage, float marginsSum)
        {
            // Gives the height available to sections: the landscape A4 height minus the reserved
            // header and footer heights, the page's VerticalSpacing and the vertical margins. For
            // example, VerticalSpacing 10 with margins 40 gives the page height minus 140.
            var pageHeight = PageSizes.A4.Landscape().Height - (MaxHeaderHeight + MaxFooterHeight + reportPage.VerticalSpacing) -  marginsSum;
            column.Item().Row(row =>
            {
                // Sections that share a ColumnGroupNr form one column of the row, and groups
                // appear in the order of their first section.
                var sections = reportPage.ReportPageSections.GroupBy(a => a.ColumnGroupNr);

                foreach (var sectionGroup in sections)
                {
                    // Only the group's first section sets the column's relative width. For
                    // example, groups with 1 and 2 get one third and two thirds of the row.
                    var nrColumnsUsed = sectionGroup.First().NumberOfColumns;
                    if (sectionGroup.Count() > 1)
                    {
                        SectionMultiColumnsPerPage(row, sectionGroup, nrColumnsUsed, pageHeight, reportPage.VerticalSpacing,
                            reportPage.HorizontalSpacing);
                    }
                    else
                    {
                        OneColumnSectionPerPage(row, sectionGroup, nrColumnsUsed, pageHeight, reportPage.VerticalSpacing,
                            reportPage.HorizontalSpacing);
                    }
                }
            });
        }

        private void SectionMultiColumnsPerPage(RowDescriptor row,
            IGrouping<int, BaseReportPageSection> groupedSection,
            int nrColumnsUsed,
            float pageHeight, float verticalSpacing, float horizontalSpacing)
        {
            var sectionContentAlignment = new SectionContentAlignment();
            row.RelativeItem(nrColumnsUsed).PaddingHorizontal(horizontalSpacing).PaddingVertical(verticalSpacing).Grid(grid =>
               {
                   // Sections are stacked top to bottom by RowNumber, not by list order.
                   foreach (var pageSection in groupedSection.OrderBy(a => a.RowNumber))
                   {
                       // The clamped percentage is written back into the section object itself.
                       pageSection.HeightOfUsageInPercentage = ValidateHeightOfUsageInPercentage(pageSection.HeightOfUsageInPercentage);
                       grid.Columns(nrColumnsUsed);                           
                       // Each item spans every grid column, so each section takes a full grid row.
                       // Its height is its share of pageHeight; for example, 50 percent of 400
                       // gives 200.
                       var containerHeight = grid.Item(nrColumnsUsed).Height((pageSection.HeightOfUsageInPercentage / (float)OneHundredPercent) * pageHeight);
                       var columAligned = sectionContentAlignment.SectionContentAlign(containerHeight, pageSection);
                       columAligned.Column(columnStack =>
                       {
                           ComposePageElements(columnStack, pageSection.PageElements);
                       });
                   }
               });
        }

        private void OneColumnSectionPerPage(RowDescriptor row,
            IGrouping<int, BaseReportPageSection> groupedSection,
            int nrColumnsUsed,
            float pageHeight, float verticalSpacing, float horizontalSpacing)
        {
            var sectionContentAlignment = new SectionContentAlignment();
            // A lone section takes the full pageHeight, whatever its HeightOfUsageInPercentage
            // says.
            var containerHeight = row.RelativeItem(nrColumnsUsed).PaddingHorizontal(horizontalSpacing).PaddingVertical(verticalSpacing).Height(pageHeight);
            var columAligned = sectionContentAlignment.SectionContentAlign(containerHeight, groupedSection.First());

            columAligned.Column(columnStack =>
            {
                ComposePageElements(columnStack, groupedSection.First().PageElements);
            });
        }

        /// <summary>
        /// Clamps the percentage to 0..100; for example, 150 becomes 100 and -5 becomes 0.
        /// </summary>
        private int ValidateHeightOfUsageInPercentage(int heightOfUsageInPercentage)
        {
            if (heightOfUsageInPercentage > OneHundredPercent)
            {
                return OneHundredPercent;
            }
            else if (heightOfUsageInPercentage < 0)
            {
                return 0;
            }
            return heightOfUsageInPercentage;           
        }

        private static void SetPageMargins(PageDescriptor page, BaseReportPage reportPage)
        {
            // Setting any side margin switches to per-side mode: the uniform Margin is ignored,
            // and unset sides are not touched here. With no side margin set, the uniform Margin,
            // or else 0, applies to every side.
            if (!reportPage.TopMargin.HasValue && !reportPage.BottomMargin.HasValue && !reportPage.LeftMargin.HasValue &&
                !reportPage.RightMargin.HasValue)
            {
                if (reportPage.Margin.HasValue)
                {
                    page.Margin(reportPage.Margin.Value);
                }
                else
                    page.Margin(0);
            }
            else
            {
                if(reportPage.TopMargin.HasValue)
                    page.MarginTop(reportPage.TopMargin.Value);
                if(reportPage.BottomMargin.HasValue)
                    page.MarginBottom(reportPage.BottomMargin.Value);
                if (reportPage.LeftMargin.HasValue)
                    page.MarginLeft(reportPage.LeftMargin.Value);
                if (reportPage.RightMargin.HasValue)
                    page.MarginRight(reportPage.RightMargin.Value);
            }
        }
    }
}
