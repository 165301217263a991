/*
 * Renders a report cover page with QuestPDF from a CoverPageElement. SetElementData has to run
 * before Compose, because every builder method reads images and text from the stored element.
 * Compose paints a grey background layer under a column. The column holds the header first: a thin
 * graphic strip, then a white band with the title text and a logo. Below it sits the content row,
 * split into a panel image half and a half with a customer, system, date and author table.
 */
using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using TextStyle = QuestPDF.Infrastructure.TextStyle;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.CoverPage
{
    /// <summary>
    /// Represents the cover page component.
    /// </summary>
    public class CoverPageComponent : IComponent, IElementData
    {
        /// <summary>
        /// Filled by SetElementData; the builder methods dereference it without checks, so it must
        /// be set before Compose.
        /// </summary>
        public CoverPageElement CoverPageElement { get; set; }
        /// <summary>
        /// Layout sizes in QuestPDF points; the panel image is capped at 280 high even when its
        /// half of the row is taller.
        /// </summary>
        private const int PanelImageMaxHeight = 280;
        private const int HeaderPadding = 25;
        private const int ContentPadding = 40;
        private const int ContentSpacing = 16;
        private const int HeaderLogoHeight = 28;
        private const int HeaderFontSize = 22;
        private const int SubTitleFontSize = 14;
        private const int ContentFontSize = 12;
        private const int ContentInfoTableLabelSize = 75;

        /// <summary>
        /// Set the cover page element's data from domain.
        /// </summary>
        /// <param name="pageElement"></param>
        /// <exception cref="NullPageElementException"></exception>
        public void SetElementData(BasePageElement pageElement)
        {
            // A null argument throws; any other element is stored through an 'as' cast to
            // CoverPageElement.
            if (pageElement is null) throw new NullPageElementException("Domain cover page element is null or empty. If this element is not needed consider to delete it from domain.");
            CoverPageElement = pageElement as CoverPageElement;
        }

        public void Compose(IContainer container)
        {
            container.Layers(layers =>
            {
                // The first layer is drawn beneath the primary layer, so this grey fills the whole
                // area behind the header and content.
                layers.Layer().Background("#BFC0C2");

                // The primary layer carries the real content and sets the size of the layered
                // element; the header is added before the content so it sits at the top of the
                // column.
                layers.PrimaryLayer().Column(column =>
                {
                    BuildCoverPageHeader(column);
                    BuildCoverPageContent(column);
                });
            });
        }

        private void BuildCoverPageHeader(ColumnDescriptor column)
        {
            BuildHeaderSupergraphicImage(column);
            BuildHeaderContent(column);
        }

        private void BuildHeaderContent(ColumnDescriptor column)
        {
            // White band split into two equal relative items: the two-line title on the left and
            // the logo, right-aligned and capped at 28 high, on the right.
            column.Item().Background("#ffffff").AlignMiddle().Row(row =>
            {
                row.RelativeItem(1).AlignMiddle().Padding(HeaderPadding).Text(text =>
                {
                    // Line ends with a line break, so the documentation title and the fire
                    // detection subtitle stand on two lines at the same size but in different
                    // fonts.
                    text.Line(Localization.Message.SystemDocumentation)
                        .Style(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinHeaderFont).FontSize(HeaderFontSize));
                    text.Span(Localization.Message.FireDetectionSystem)
                        .Style(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinSubHeaderFont).FontSize(HeaderFontSize));
                });

                //Building logo's at the header
                row.RelativeItem(1).AlignRight().AlignMiddle().Padding(HeaderPadding).MaxHeight(HeaderLogoHeight)
                        .Image(CoverPageElement.IxdalinLogoImage, ImageScaling.FitHeight);
            });
        }

        private void BuildHeaderSupergraphicImage(ColumnDescriptor column)
        {
            // A 13-point strip across the top; Resize stretches the graphic to fill the strip's
            // width and height without keeping its aspect ratio.
            column.Item().MaxHeight(13).Row(row =>
            {
                row.RelativeItem(1).AlignMiddle().Height(13).Image(CoverPageElement.SuperGraphicImage, ImageScaling.Resize);
            });
        }

        private void BuildCoverPageContent(ColumnDescriptor column)
        {
            // ExtendVertical makes this row take the height left below the header, so the
            // AlignMiddle calls in both halves center their content in that space.
            column.Item().ExtendVertical().Row(row =>
            {
                BuildPanelImageSection(row);

                BuildPanelInformationSection(row);
            });
        }

        private void BuildPanelImageSection(RowDescriptor row)
        {
            // Both halves use weight 6, so the row splits 6:6 into equal widths; FitHeight scales
            // the panel image to the available height up to 280 points, keeping its aspect ratio.
            row.RelativeItem(6).ExtendVertical().AlignCenter().AlignMiddle().MaxHeight(PanelImageMaxHeight)
                .Image(CoverPageElement.PanelImage, ImageScaling.FitHeight);
        }
        private void BuildPanelInformationSection(RowDescriptor row)
        {
            // The 40-point left padding separates the information block from the panel image
            // beside it.
            row.RelativeItem(6).AlignMiddle().PaddingLeft(ContentPadding)
                .Column(subColumn =>
                {
                    subColumn.Spacing(ContentSpacing);
                    subColumn.Item().Text(Localization.Message.FireDetectionSystem).Style(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinHeaderFont).FontSize(SubTitleFontSize));
                    subColumn.Item().Table(table =>
                    {
                        table.ColumnsDefinition(columns =>
                        {
                            // A fixed 75-point label column, with the value column taking the rest
                            // of the width.
                            columns.ConstantColumn(ContentInfoTableLabelSize);
                            columns.RelativeColumn();
                        });

                        // Each call adds one label cell and one value cell, which fills exactly
                        // one row of the two-column table, so the call order is the row order.
                        BuildPanelInformationDetails(table, Localization.Message.Customer, CoverPageElement.CustomerName);
                        BuildPanelInformationDetails(table, Localization.Message.System, CoverPageElement.SystemName);
                        // The date is written as a four-digit year, month and day joined by
                        // hyphens.
                        BuildPanelInformationDetails(table, Localization.Message.Date, CoverPageElement.ReportDate.ToString("yyyy-MM-dd"));
                        BuildPanelInformationDetails(table, Localization.Message.Author, CoverPageElement.AuthorName);
                    });
                });
        }

        /// <summary>
        /// Writes the label with " :" appended in the sub-header font and the value in the
        /// paragraph font, both at size 12, as two consecutive table cells.
        /// </summary>
        private static void BuildPanelInformationDetails(TableDescriptor table, string label, string value)
        {
            table.Cell().Text(text =>
            {
                text.Span($"{label} :").Style(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinSubHeaderFont).FontSize(ContentFontSize));
            });
            
            table.Cell().Text(text =>
            {
                text.Span(value).Style(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinParagraphFont).FontSize(ContentFontSize));
            });
        }
    }
}
