// Stand-in for QuestPDF (the library is not served): text blocks made of styled spans, broken
// into lines at spaces (or anywhere when a word is wider than the line) and drawn with SkiaSharp.
using System;
using System.Collections.Generic;
using System.Linq;
using QuestPDF.Drawing;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace QuestPDF.Fluent
{
    public class TextSpanDescriptor
    {
        internal TextStyle Style = TextStyle.Default;
        internal string Text;
        internal Func<string> Dynamic;
    }

    public class TextDescriptor
    {
        internal readonly List<TextSpanDescriptor> Spans = new List<TextSpanDescriptor>();
        internal TextStyle DefaultStyle = TextStyle.Default;
        internal float Alignment;

        public TextSpanDescriptor Span(string text)
        {
            var span = new TextSpanDescriptor { Text = text ?? string.Empty };
            Spans.Add(span);
            return span;
        }

        public TextSpanDescriptor Line(string text) => Span((text ?? string.Empty) + "\n");

        public TextSpanDescriptor EmptyLine() => Span("\n");

        public TextSpanDescriptor CurrentPageNumber() => AddDynamic(() => RenderContext.PageNumber.ToString());

        public TextSpanDescriptor TotalPages() => AddDynamic(() => RenderContext.TotalPages.ToString());

        private TextSpanDescriptor AddDynamic(Func<string> text)
        {
            var span = new TextSpanDescriptor { Dynamic = text };
            Spans.Add(span);
            return span;
        }

        public void DefaultTextStyle(TextStyle style) => DefaultStyle = DefaultStyle.Override(style);
        public void AlignLeft() => Alignment = 0;
        public void AlignCenter() => Alignment = 0.5f;
        public void AlignRight() => Alignment = 1;
    }

    public static class TextSpanDescriptorExtensions
    {
        private static TextSpanDescriptor With(TextSpanDescriptor span, TextStyle style)
        {
            span.Style = span.Style.Override(style);
            return span;
        }

        public static TextSpanDescriptor Style(this TextSpanDescriptor span, TextStyle style) => With(span, style);
        public static TextSpanDescriptor FontFamily(this TextSpanDescriptor span, string family) => With(span, TextStyle.Default.FontFamily(family));
        public static TextSpanDescriptor FontSize(this TextSpanDescriptor span, float size) => With(span, TextStyle.Default.FontSize(size));
        public static TextSpanDescriptor FontColor(this TextSpanDescriptor span, string color) => With(span, TextStyle.Default.FontColor(color));
        public static TextSpanDescriptor LineHeight(this TextSpanDescriptor span, float factor) => With(span, TextStyle.Default.LineHeight(factor));
        public static TextSpanDescriptor Bold(this TextSpanDescriptor span) => With(span, TextStyle.Default.Bold());
        /// <summary>
        /// SemiBold sets the same bold flag as Bold in this stub, so semi-bold text draws exactly
        /// like bold text, whereas QuestPDF sets the semi-bold font weight (600).
        /// </summary>
        public static TextSpanDescriptor SemiBold(this TextSpanDescriptor span) => With(span, TextStyle.Default.SemiBold());
        /// <summary>
        /// The WrapAnywhere flag is stored but never read when lines are laid out, so this stub
        /// still breaks lines at spaces and cuts only a word wider than the whole line, whereas
        /// QuestPDF with WrapAnywhere breaks text at any character.
        /// </summary>
        public static TextSpanDescriptor WrapAnywhere(this TextSpanDescriptor span) => With(span, new TextStyle { WrapAnywhere = true });
    }

    public static class TextStyleExtensions
    {
        private static TextStyle With(TextStyle style, Action<TextStyle> change)
        {
            var copy = (style ?? TextStyle.Default).Clone();
            change(copy);
            return copy;
        }

        public static TextStyle FontFamily(this TextStyle style, string family) => With(style, s => s.FontFamily = family);
        public static TextStyle FontSize(this TextStyle style, float size) => With(style, s => s.Size = size);
        public static TextStyle FontColor(this TextStyle style, string color) => With(style, s => s.Color = color);
        public static TextStyle LineHeight(this TextStyle style, float factor) => With(style, s => s.LineHeight = factor);
        public static TextStyle Bold(this TextStyle style) => With(style, s => s.Bold = true);
        public static TextStyle SemiBold(this TextStyle style) => With(style, s => s.Bold = true);
    }
}

namespace QuestPDF.Drawing
{
    using QuestPDF.Fluent;

    internal class TextBlock : Element
    {
        private const float DefaultFontSize = 12;
        private readonly TextDescriptor _text;

        private class Run
        {
            public string Text;
            public SKFont Font;
            public SKPaint Paint;
            public float Width;
        }

        private class TextLine
        {
            public readonly List<Run> Runs = new List<Run>();
            public float Width;
            public float Height;
            public float Ascent;
        }

        public TextBlock(TextDescriptor text) => _text = text;

        private List<TextLine> Lines(float maxWidth)
        {
            var lines = new List<TextLine>();
            var line = new TextLine();
            lines.Add(line);
            foreach (var span in _text.Spans)
            {
                var style = _text.DefaultStyle.Override(span.Style);
                var size = style.Size ?? DefaultFontSize;
                var font = new SKFont(FontManager.Get(style.FontFamily), size) { Embolden = style.Bold == true };
                var paint = new SKPaint { Color = SKColor.Parse(style.Color ?? "#000000"), IsAntialias = true };
                var lineHeight = size * 1.2f * (style.LineHeight ?? 1);
                var text = span.Dynamic != null ? span.Dynamic() : span.Text;

                void Add(string piece)
                {
                    var width = font.MeasureText(piece);
                    line.Runs.Add(new Run { Text = piece, Font = font, Paint = paint, Width = width });
                    line.Width += width;
                    line.Height = Math.Max(line.Height, lineHeight);
                    line.Ascent = Math.Max(line.Ascent, -font.Metrics.Ascent + (lineHeight - size * 1.2f) / 2);
                }

                void NewLine()
                {
                    line.Height = Math.Max(line.Height, lineHeight);
                    line = new TextLine();
                    lines.Add(line);
                }

                var paragraphs = text.Split('\n');
                for (var p = 0; p < paragraphs.Length; p++)
                {
                    if (p > 0) NewLine();
                    foreach (var word in SplitWords(paragraphs[p]))
                    {
                        var width = font.MeasureText(word);
                        if (line.Width + width > maxWidth + 0.01f && line.Runs.Count > 0 && word.Trim().Length > 0)
                            NewLine();
                        var piece = line.Runs.Count == 0 ? word.TrimStart() : word;
                        // A word wider than the whole line is cut wherever it must be.
                        while (piece.Length > 1 && font.MeasureText(piece) > maxWidth + 0.01f && line.Runs.Count == 0)
                        {
                            var cut = piece.Length - 1;
                            while (cut > 1 && font.MeasureText(piece.Substring(0, cut)) > maxWidth) cut--;
                            Add(piece.Substring(0, cut));
                            NewLine();
                            piece = piece.Substring(cut);
                        }
                        if (piece.Length > 0) Add(piece);
                    }
                    if (paragraphs[p].Length == 0) line.Height = Math.Max(line.Height, lineHeight);
                }
            }
            if (line.Runs.Count == 0 && lines.Count > 1 && line.Height == 0) lines.Remove(line);
            return lines;
        }

        private static IEnumerable<string> SplitWords(string text)
        {
            var start = 0;
            for (var i = 1; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == ' ')
                {
                    yield return text.Substring(start, i - start);
                    start = i;
                }
            }
        }

        internal override SpacePlan Measure(Size available)
        {
            if (available.Width < 0) return SpacePlan.Wrap;
            var lines = Lines(available.Width);
            var height = lines.Sum(l => l.Height);
            // A text block taller than the space left gives Wrap here, so the whole block moves on
            // and is never split, whereas QuestPDF renders the lines that fit and continues the
            // rest in the next space (a partial render).
            if (height > available.Height + 0.01f) return SpacePlan.Wrap;
            return SpacePlan.Full(lines.Count == 0 ? 0 : lines.Max(l => l.Width), height);
        }

        internal override void Draw(Size available)
        {
            float y = 0;
            foreach (var line in Lines(available.Width))
            {
                var x = (available.Width - line.Width) * _text.Alignment;
                foreach (var run in line.Runs)
                {
                    RenderContext.Canvas.DrawText(run.Text, x, y + line.Ascent, run.Font, run.Paint);
                    x += run.Width;
                }
                y += line.Height;
            }
        }
    }
}
