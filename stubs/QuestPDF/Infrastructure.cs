// Stand-in for QuestPDF (the library is not served): the public types that 003 and 048 use,
// written from their callers. Layout and drawing live in Layout.cs and Document.cs.
using System;
using QuestPDF.Elements;

namespace QuestPDF.Infrastructure
{
    public readonly struct Size
    {
        public float Width { get; }
        public float Height { get; }

        public Size(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public static Size Zero => new Size(0, 0);
    }

    /// <summary>A slot that takes one child element; the fluent extensions fill it.</summary>
    public interface IContainer
    {
    }

    public interface IComponent
    {
        void Compose(IContainer container);
    }

    public interface IDocument
    {
        DocumentMetadata GetMetadata();
        void Compose(IDocumentContainer container);
    }

    public interface IDocumentContainer
    {
    }

    public class DocumentMetadata
    {
        public string Title { get; set; }
        public string Author { get; set; }
        public string Subject { get; set; }
        public string Keywords { get; set; }
        public string Creator { get; set; }

        /// <summary>Generation stops with an exception past this number of pages.</summary>
        public int DocumentLayoutExceptionThreshold { get; set; } = 250;

        public static DocumentMetadata Default => new DocumentMetadata();
    }

    public enum ImageScaling
    {
        FitWidth,
        FitHeight,
        FitArea,
        Resize
    }

    /// <summary>Text properties; a null property is taken from the enclosing style.</summary>
    public class TextStyle
    {
        internal string FontFamily;
        internal float? Size;
        internal string Color;
        internal float? LineHeight;
        internal bool? Bold;
        internal bool? WrapAnywhere;

        public static TextStyle Default => new TextStyle();

        internal TextStyle Clone() => (TextStyle)MemberwiseClone();

        /// <summary>A copy of this style with the properties set in <paramref name="other"/> on top.</summary>
        internal TextStyle Override(TextStyle other)
        {
            var result = Clone();
            if (other == null) return result;
            result.FontFamily = other.FontFamily ?? FontFamily;
            result.Size = other.Size ?? Size;
            result.Color = other.Color ?? Color;
            result.LineHeight = other.LineHeight ?? LineHeight;
            result.Bold = other.Bold ?? Bold;
            result.WrapAnywhere = other.WrapAnywhere ?? WrapAnywhere;
            return result;
        }
    }

    public interface IDynamicComponent<TState> where TState : struct
    {
        TState State { get; set; }
        DynamicComponentComposeResult Compose(DynamicContext context);
    }

    public class DynamicComponentComposeResult
    {
        public IDynamicElement Content { get; set; }
        public bool HasMoreContent { get; set; }
    }
}

namespace QuestPDF.Elements
{
    using QuestPDF.Drawing;
    using QuestPDF.Infrastructure;
    using SkiaSharp;

    public delegate void DrawOnCanvas(SKCanvas canvas, Size size);

    /// <summary>Content built by a dynamic component, measured when it is created.</summary>
    public interface IDynamicElement
    {
        Size Size { get; }
    }

    public class DynamicContext
    {
        public int PageNumber { get; internal set; }
        public int TotalPages { get; internal set; }
        public Size AvailableSize { get; internal set; }

        public IDynamicElement CreateElement(Action<IContainer> content)
        {
            var container = new Container();
            content(container);
            var plan = container.Measure(AvailableSize);
            var size = plan.Kind == SpaceKind.Wrap ? AvailableSize : new Size(plan.Width, plan.Height);
            return new DynamicElement(container, size);
        }
    }
}
