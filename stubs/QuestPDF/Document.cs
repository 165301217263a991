// Stand-in for QuestPDF (the library is not served): pages and PDF output. The document is
// composed twice: once on a canvas that draws nothing, to count the pages, then into the PDF.
using System;
using System.Collections.Generic;
using System.IO;
using QuestPDF.Drawing;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace QuestPDF.Helpers
{
    public class PageSize
    {
        public float Width { get; }
        public float Height { get; }

        public PageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }
    }

    public static class PageSizes
    {
        public static PageSize A4 => new PageSize(595.4f, 842);
    }

    public static class PageSizeExtensions
    {
        public static PageSize Landscape(this PageSize size) => new PageSize(size.Height, size.Width);
    }

    public static class Colors
    {
        public const string White = "#FFFFFF";
    }
}

namespace QuestPDF.Fluent
{
    using QuestPDF.Helpers;

    public class PageDescriptor
    {
        internal PageSize PageSize = PageSizes.A4;
        internal float Left, Top, Right, Bottom;
        internal readonly Container HeaderSlot = new Container();
        internal readonly Container ContentSlot = new Container();
        internal readonly Container FooterSlot = new Container();

        public void Size(PageSize size) => PageSize = size;
        public void Margin(float value) => Left = Top = Right = Bottom = value;
        public void MarginLeft(float value) => Left = value;
        public void MarginTop(float value) => Top = value;
        public void MarginRight(float value) => Right = value;
        public void MarginBottom(float value) => Bottom = value;
        public IContainer Header() => HeaderSlot;
        public IContainer Content() => ContentSlot;
        public IContainer Footer() => FooterSlot;
    }

    internal class DocumentContainer : IDocumentContainer
    {
        internal readonly List<PageDescriptor> Pages = new List<PageDescriptor>();
    }

    public static class DocumentContainerExtensions
    {
        public static void Page(this IDocumentContainer container, Action<PageDescriptor> handler)
        {
            var page = new PageDescriptor();
            handler(page);
            ((DocumentContainer)container).Pages.Add(page);
        }
    }

    public static class GenerateExtensions
    {
        public static void GeneratePdf(this IDocument document, Stream stream)
        {
            var metadata = document.GetMetadata() ?? DocumentMetadata.Default;
            var totalPages = Render(document, metadata, null, 0);

            var pdfMetadata = new SKDocumentPdfMetadata
            {
                Title = metadata.Title,
                Author = metadata.Author,
                Subject = metadata.Subject,
                Keywords = metadata.Keywords,
                Creator = metadata.Creator,
                Producer = metadata.Creator
            };
            using var pdf = SKDocument.CreatePdf(stream, pdfMetadata);
            Render(document, metadata, pdf, totalPages);
            pdf.Close();
        }

        /// <summary>Lays the document out page by page; draws into <paramref name="pdf"/> when given. Returns the page count.</summary>
        private static int Render(IDocument document, DocumentMetadata metadata, SKDocument pdf, int totalPages)
        {
            var container = new DocumentContainer();
            document.Compose(container);
            var pageNumber = 0;
            foreach (var page in container.Pages)
            {
                SpacePlan content;
                do
                {
                    // Past the threshold this stub throws InvalidOperationException, where
                    // QuestPDF throws its DocumentLayoutException.
                    if (++pageNumber > metadata.DocumentLayoutExceptionThreshold)
                        throw new InvalidOperationException(
                            $"The document exceeds {metadata.DocumentLayoutExceptionThreshold} pages; some content may not fit on any page.");
                    var width = page.PageSize.Width;
                    var height = page.PageSize.Height;
                    var canvas = pdf?.BeginPage(width, height) ?? new SKNoDrawCanvas((int)width, (int)height);
                    RenderContext.Canvas = canvas;
                    RenderContext.PageNumber = pageNumber;
                    RenderContext.TotalPages = totalPages;

                    var inner = new Size(width - page.Left - page.Right, height - page.Top - page.Bottom);
                    var header = page.HeaderSlot.Measure(inner);
                    var headerHeight = header.Kind == SpaceKind.Wrap ? 0 : header.Height;
                    var footer = page.FooterSlot.Measure(new Size(inner.Width, inner.Height - headerHeight));
                    var footerHeight = footer.Kind == SpaceKind.Wrap ? 0 : footer.Height;
                    var contentSize = new Size(inner.Width, inner.Height - headerHeight - footerHeight);
                    content = page.ContentSlot.Measure(contentSize);

                    if (header.Kind != SpaceKind.Wrap)
                        RenderContext.DrawAt(page.HeaderSlot, page.Left, page.Top, new Size(inner.Width, headerHeight));
                    // Content that fits on no page at all is drawn as far as it goes, then left.
                    RenderContext.DrawAt(page.ContentSlot, page.Left, page.Top + headerHeight, contentSize);
                    if (footer.Kind != SpaceKind.Wrap)
                        RenderContext.DrawAt(page.FooterSlot, page.Left, page.Top + inner.Height - footerHeight, new Size(inner.Width, footerHeight));

                    if (pdf != null) pdf.EndPage();
                    else canvas.Dispose();
                } while (content.Kind == SpaceKind.Partial);
            }
            return pageNumber;
        }
    }
}
