// Stand-in for QuestPDF (the library is not served): a plain layout engine. Every element is
// measured against the space it is offered, then drawn into it on a SkiaSharp canvas; columns,
// tables and dynamic components carry on onto the next page when they do not fit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuestPDF.Elements;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace QuestPDF.Drawing
{
    internal enum SpaceKind { Wrap, Partial, Full }

    internal struct SpacePlan
    {
        public SpaceKind Kind;
        public float Width;
        public float Height;

        public static SpacePlan Wrap => new SpacePlan { Kind = SpaceKind.Wrap };
        public static SpacePlan Full(float w, float h) => new SpacePlan { Kind = SpaceKind.Full, Width = w, Height = h };
        public static SpacePlan Partial(float w, float h) => new SpacePlan { Kind = SpaceKind.Partial, Width = w, Height = h };
        public SpacePlan With(float w, float h) => new SpacePlan { Kind = Kind, Width = w, Height = h };
    }

    /// <summary>What the drawing pass needs: the page canvas and the page numbers.</summary>
    internal static class RenderContext
    {
        [ThreadStatic] public static SKCanvas Canvas;
        [ThreadStatic] public static int PageNumber;
        [ThreadStatic] public static int TotalPages;

        public static void DrawAt(Element element, float x, float y, Size size)
        {
            if (element == null) return;
            Canvas.Save();
            Canvas.Translate(x, y);
            element.Draw(size);
            Canvas.Restore();
        }
    }

    internal abstract class Element
    {
        internal abstract SpacePlan Measure(Size available);
        internal abstract void Draw(Size available);
    }

    internal class Empty : Element
    {
        internal override SpacePlan Measure(Size available) => SpacePlan.Full(0, 0);
        internal override void Draw(Size available) { }
    }

    /// <summary>A slot for one child; wrappers (padding, border...) are containers themselves.</summary>
    internal class Container : Element, IContainer
    {
        internal Element Child;

        internal T SetChild<T>(T element) where T : Element
        {
            Child = element;
            return element;
        }

        internal override SpacePlan Measure(Size available) =>
            Child?.Measure(available) ?? SpacePlan.Full(0, 0);

        internal override void Draw(Size available) => Child?.Draw(available);
    }

    internal class DynamicElement : Container, IDynamicElement
    {
        public Size Size { get; }

        public DynamicElement(Element content, Size size)
        {
            Child = content;
            Size = size;
        }
    }

    internal class Padding : Container
    {
        public float Left, Top, Right, Bottom;

        private Size Inner(Size s) => new Size(s.Width - Left - Right, s.Height - Top - Bottom);

        internal override SpacePlan Measure(Size available)
        {
            var inner = Inner(available);
            if (inner.Width < 0 || inner.Height < 0) return SpacePlan.Wrap;
            var plan = base.Measure(inner);
            if (plan.Kind == SpaceKind.Wrap) return plan;
            return plan.With(Math.Max(0, plan.Width + Left + Right), Math.Max(0, plan.Height + Top + Bottom));
        }

        internal override void Draw(Size available) => RenderContext.DrawAt(Child, Left, Top, Inner(available));
    }

    internal class Constrained : Container
    {
        public float? MinWidth, MaxWidth, MinHeight, MaxHeight;

        private Size Inner(Size s) =>
            new Size(Math.Min(MaxWidth ?? s.Width, s.Width), Math.Min(MaxHeight ?? s.Height, s.Height));

        internal override SpacePlan Measure(Size available)
        {
            if (MinWidth > available.Width + 0.001f || MinHeight > available.Height + 0.001f) return SpacePlan.Wrap;
            var plan = base.Measure(Inner(available));
            if (plan.Kind == SpaceKind.Wrap) return plan;
            var width = Math.Max(MinWidth ?? 0, Math.Min(plan.Width, MaxWidth ?? plan.Width));
            var height = Math.Max(MinHeight ?? 0, Math.Min(plan.Height, MaxHeight ?? plan.Height));
            return plan.With(width, height);
        }

        internal override void Draw(Size available) => base.Draw(Inner(available));
    }

    internal class Alignment : Container
    {
        public float? Horizontal, Vertical; // 0 start, 0.5 middle, 1 end

        internal override SpacePlan Measure(Size available) => base.Measure(available);

        internal override void Draw(Size available)
        {
            var plan = base.Measure(available);
            if (plan.Kind == SpaceKind.Wrap) return;
            var width = Horizontal.HasValue ? plan.Width : available.Width;
            var height = Vertical.HasValue ? plan.Height : available.Height;
            var x = (available.Width - width) * (Horizontal ?? 0);
            var y = (available.Height - height) * (Vertical ?? 0);
            RenderContext.DrawAt(Child, x, y, new Size(width, height));
        }
    }

    internal class Extend : Container
    {
        public bool Vertical, Horizontal;

        internal override SpacePlan Measure(Size available)
        {
            var plan = base.Measure(available);
            if (plan.Kind == SpaceKind.Wrap) return plan;
            return plan.With(Horizontal ? available.Width : plan.Width, Vertical ? available.Height : plan.Height);
        }
    }

    internal class MinimalBox : Container
    {
        internal override void Draw(Size available)
        {
            var plan = base.Measure(available);
            if (plan.Kind != SpaceKind.Wrap) base.Draw(new Size(plan.Width, plan.Height));
        }
    }

    internal class EnsureSpace : Container
    {
        public float MinHeight;

        internal override SpacePlan Measure(Size available)
        {
            var plan = base.Measure(available);
            return plan.Kind == SpaceKind.Partial && available.Height < MinHeight ? SpacePlan.Wrap : plan;
        }
    }

    internal class RotateLeft : Container
    {
        internal override SpacePlan Measure(Size available)
        {
            var plan = base.Measure(new Size(available.Height, available.Width));
            return plan.Kind == SpaceKind.Wrap ? plan : plan.With(plan.Height, plan.Width);
        }

        internal override void Draw(Size available)
        {
            var canvas = RenderContext.Canvas;
            canvas.Save();
            canvas.Translate(0, available.Height);
            canvas.RotateDegrees(-90);
            base.Draw(new Size(available.Height, available.Width));
            canvas.Restore();
        }
    }

    internal class Border : Container
    {
        public float Left, Top, Right, Bottom;
        public string Color = "#000000";

        internal override void Draw(Size available)
        {
            base.Draw(available);
            using var paint = new SKPaint { Color = SKColor.Parse(Color), Style = SKPaintStyle.Fill };
            var canvas = RenderContext.Canvas;
            if (Top > 0) canvas.DrawRect(new SKRect(-Left / 2, -Top / 2, available.Width + Right / 2, Top / 2), paint);
            if (Bottom > 0) canvas.DrawRect(new SKRect(-Left / 2, available.Height - Bottom / 2, available.Width + Right / 2, available.Height + Bottom / 2), paint);
            if (Left > 0) canvas.DrawRect(new SKRect(-Left / 2, -Top / 2, Left / 2, available.Height + Bottom / 2), paint);
            if (Right > 0) canvas.DrawRect(new SKRect(available.Width - Right / 2, -Top / 2, available.Width + Right / 2, available.Height + Bottom / 2), paint);
        }
    }

    internal class Background : Container
    {
        public string Color;

        internal override void Draw(Size available)
        {
            using (var paint = new SKPaint { Color = SKColor.Parse(Color), Style = SKPaintStyle.Fill })
                RenderContext.Canvas.DrawRect(new SKRect(0, 0, available.Width, available.Height), paint);
            base.Draw(available);
        }
    }

    internal class Line : Element
    {
        public float Thickness;
        public string Color = "#000000";

        internal override SpacePlan Measure(Size available) =>
            Thickness > available.Height ? SpacePlan.Wrap : SpacePlan.Full(0, Thickness);

        internal override void Draw(Size available)
        {
            using var paint = new SKPaint { Color = SKColor.Parse(Color), Style = SKPaintStyle.Fill };
            RenderContext.Canvas.DrawRect(new SKRect(0, 0, available.Width, Thickness), paint);
        }
    }

    internal class CanvasElement : Element
    {
        public DrawOnCanvas Handler;

        internal override SpacePlan Measure(Size available) =>
            available.Width < 0 || available.Height < 0 ? SpacePlan.Wrap : SpacePlan.Full(available.Width, available.Height);

        internal override void Draw(Size available) => Handler(RenderContext.Canvas, available);
    }

    internal class ImageElement : Element
    {
        public SKImage Image;
        public ImageScaling Scaling;

        private float Aspect => Image == null ? 1 : (float)Image.Width / Image.Height;

        internal override SpacePlan Measure(Size available)
        {
            if (Image == null) return SpacePlan.Full(0, 0);
            switch (Scaling)
            {
                case ImageScaling.FitHeight:
                    var w = available.Height * Aspect;
                    return w > available.Width + 0.001f ? SpacePlan.Wrap : SpacePlan.Full(w, available.Height);
                case ImageScaling.FitArea:
                    var scale = Math.Min(available.Width / Image.Width, available.Height / Image.Height);
                    return SpacePlan.Full(Image.Width * scale, Image.Height * scale);
                case ImageScaling.Resize:
                    return SpacePlan.Full(available.Width, available.Height);
                default:
                    var h = available.Width / Aspect;
                    return h > available.Height + 0.001f ? SpacePlan.Wrap : SpacePlan.Full(available.Width, h);
            }
        }

        internal override void Draw(Size available)
        {
            if (Image == null) return;
            var plan = Measure(available);
            var w = plan.Kind == SpaceKind.Wrap ? available.Width : plan.Width;
            var h = plan.Kind == SpaceKind.Wrap ? available.Height : plan.Height;
            RenderContext.Canvas.DrawImage(Image, new SKRect(0, 0, w, h));
        }
    }

    internal class ColumnElement : Element
    {
        public readonly List<Container> Items = new List<Container>();
        public float Spacing;
        private int _current;

        private SpacePlan Layout(Size available, bool draw)
        {
            float y = 0, width = 0;
            for (var i = _current; i < Items.Count; i++)
            {
                if (i > _current) y += Spacing;
                var space = new Size(available.Width, Math.Max(0, available.Height - y));
                var plan = y > available.Height ? SpacePlan.Wrap : Items[i].Measure(space);
                if (plan.Kind == SpaceKind.Wrap)
                {
                    if (i == _current) return SpacePlan.Wrap;
                    if (draw) _current = i;
                    return SpacePlan.Partial(width, y - Spacing);
                }
                if (draw) RenderContext.DrawAt(Items[i], 0, y, new Size(available.Width, plan.Height));
                width = Math.Max(width, plan.Width);
                y += plan.Height;
                if (plan.Kind == SpaceKind.Partial)
                {
                    if (draw) _current = i;
                    return SpacePlan.Partial(width, y);
                }
            }
            if (draw) _current = 0;
            return SpacePlan.Full(width, y);
        }

        internal override SpacePlan Measure(Size available) => Layout(available, false);
        internal override void Draw(Size available) => Layout(available, true);
    }

    internal class RowElement : Element
    {
        internal class Item
        {
            public Container Content = new Container();
            public float? Constant;
            public float Relative;
            public bool Auto;
        }

        public readonly List<Item> Items = new List<Item>();
        public float Spacing;

        private float[] Widths(Size available)
        {
            var widths = new float[Items.Count];
            float fixedWidth = Spacing * Math.Max(0, Items.Count - 1), relative = 0;
            for (var i = 0; i < Items.Count; i++)
            {
                var item = Items[i];
                if (item.Constant.HasValue) widths[i] = item.Constant.Value;
                else if (item.Auto)
                {
                    var plan = item.Content.Measure(new Size(available.Width, available.Height));
                    widths[i] = plan.Kind == SpaceKind.Wrap ? 0 : plan.Width;
                }
                else { relative += item.Relative; continue; }
                fixedWidth += widths[i];
            }
            var perUnit = relative > 0 ? Math.Max(0, available.Width - fixedWidth) / relative : 0;
            for (var i = 0; i < Items.Count; i++)
                if (!Items[i].Constant.HasValue && !Items[i].Auto) widths[i] = Items[i].Relative * perUnit;
            return widths;
        }

        internal override SpacePlan Measure(Size available)
        {
            var widths = Widths(available);
            float height = 0, width = Spacing * Math.Max(0, Items.Count - 1);
            var partial = false;
            for (var i = 0; i < Items.Count; i++)
            {
                var plan = Items[i].Content.Measure(new Size(widths[i], available.Height));
                if (plan.Kind == SpaceKind.Wrap) return SpacePlan.Wrap;
                partial |= plan.Kind == SpaceKind.Partial;
                height = Math.Max(height, plan.Height);
                width += widths[i];
            }
            return partial ? SpacePlan.Partial(width, height) : SpacePlan.Full(width, height);
        }

        internal override void Draw(Size available)
        {
            var widths = Widths(available);
            float x = 0;
            for (var i = 0; i < Items.Count; i++)
            {
                RenderContext.DrawAt(Items[i].Content, x, 0, new Size(widths[i], available.Height));
                x += widths[i] + Spacing;
            }
        }
    }

    internal class LayersElement : Element
    {
        public readonly List<(Container Content, bool Primary)> Layers = new List<(Container, bool)>();

        private Element Primary => Layers.FirstOrDefault(l => l.Primary).Content;

        internal override SpacePlan Measure(Size available) =>
            Primary?.Measure(available) ?? SpacePlan.Full(0, 0);

        internal override void Draw(Size available)
        {
            foreach (var layer in Layers)
                RenderContext.DrawAt(layer.Content, 0, 0, available);
        }
    }

    internal class DecorationElement : Element
    {
        public readonly Container Before = new Container();
        public readonly Container Content = new Container();
        public readonly Container After = new Container();

        private (SpacePlan before, SpacePlan content, SpacePlan after) Plans(Size available)
        {
            var before = Before.Measure(available);
            var after = After.Measure(available);
            var content = Content.Measure(new Size(available.Width, available.Height - before.Height - after.Height));
            return (before, content, after);
        }

        internal override SpacePlan Measure(Size available)
        {
            var (before, content, after) = Plans(available);
            if (before.Kind != SpaceKind.Full || after.Kind != SpaceKind.Full || content.Kind == SpaceKind.Wrap)
                return SpacePlan.Wrap;
            var width = Math.Max(before.Width, Math.Max(content.Width, after.Width));
            return content.With(width, before.Height + content.Height + after.Height);
        }

        internal override void Draw(Size available)
        {
            var (before, content, after) = Plans(available);
            RenderContext.DrawAt(Before, 0, 0, new Size(available.Width, before.Height));
            RenderContext.DrawAt(Content, 0, before.Height, new Size(available.Width, content.Height));
            RenderContext.DrawAt(After, 0, before.Height + content.Height, new Size(available.Width, after.Height));
        }
    }

    internal class DynamicHost : Element
    {
        /// <summary>
        /// Only dynamic components whose state is an int can be hosted in this stub. QuestPDF hosts
        /// a dynamic component with any struct state.
        /// </summary>
        public IDynamicComponent<int> Component;
        private bool _done;

        private DynamicComponentComposeResult Compose(Size available, bool keepState)
        {
            var state = Component.State;
            var context = new DynamicContext
            {
                PageNumber = RenderContext.PageNumber,
                TotalPages = RenderContext.TotalPages,
                AvailableSize = available
            };
            var result = Component.Compose(context);
            if (!keepState) Component.State = state;
            return result;
        }

        internal override SpacePlan Measure(Size available)
        {
            if (_done || Component == null) return SpacePlan.Full(0, 0);
            var result = Compose(available, false);
            var plan = (result.Content as Element)?.Measure(available) ?? SpacePlan.Full(0, 0);
            if (plan.Kind == SpaceKind.Wrap) return plan;
            return result.HasMoreContent ? SpacePlan.Partial(plan.Width, plan.Height) : SpacePlan.Full(plan.Width, plan.Height);
        }

        internal override void Draw(Size available)
        {
            if (_done || Component == null) return;
            var result = Compose(available, true);
            (result.Content as Element)?.Draw(available);
            _done = !result.HasMoreContent;
        }
    }

    /// <summary>Grid items are laid out as rows of relative items, <c>columns</c> units wide.</summary>
    internal class GridElement : Element
    {
        public int Columns = 12;
        public readonly List<(int Span, Container Content)> Items = new List<(int, Container)>();
        private ColumnElement _built;

        private ColumnElement Built()
        {
            if (_built != null) return _built;
            _built = new ColumnElement();
            RowElement row = null;
            var used = 0;
            foreach (var (span, content) in Items)
            {
                if (row == null || used + span > Columns)
                {
                    if (row != null && used < Columns) row.Items.Add(new RowElement.Item { Relative = Columns - used });
                    row = new RowElement();
                    var rowContainer = new Container { Child = row };
                    _built.Items.Add(rowContainer);
                    used = 0;
                }
                row.Items.Add(new RowElement.Item { Relative = span, Content = content });
                used += span;
            }
            if (row != null && used < Columns) row.Items.Add(new RowElement.Item { Relative = Columns - used });
            return _built;
        }

        internal override SpacePlan Measure(Size available) => Built().Measure(available);
        internal override void Draw(Size available) => Built().Draw(available);
    }

    internal class TableElement : Element
    {
        internal class Cell : Container
        {
            public int? Row, Column;
            public int RowSpan = 1, ColumnSpan = 1;
        }

        public readonly List<(float? Constant, float Relative)> ColumnsDefinition = new List<(float?, float)>();
        public readonly List<Cell> HeaderCells = new List<Cell>();
        public readonly List<Cell> Cells = new List<Cell>();
        private int _currentRow;
        private bool _placed;

        private static void Place(List<Cell> cells, int columns)
        {
            var taken = new HashSet<(int, int)>();
            int row = 1, column = 1;
            foreach (var cell in cells)
            {
                if (cell.Row.HasValue || cell.Column.HasValue)
                {
                    cell.Row ??= row;
                    cell.Column ??= 1;
                }
                else
                {
                    while (taken.Contains((row, column)) || column + cell.ColumnSpan - 1 > columns && column > 1)
                    {
                        column++;
                        if (column > columns) { column = 1; row++; }
                    }
                    cell.Row = row;
                    cell.Column = column;
                }
                for (var r = 0; r < cell.RowSpan; r++)
                    for (var c = 0; c < cell.ColumnSpan; c++)
                        taken.Add((cell.Row.Value + r, cell.Column.Value + c));
                row = cell.Row.Value;
                column = cell.Column.Value + cell.ColumnSpan;
                if (column > columns) { column = 1; row++; }
            }
        }

        private float[] ColumnWidths(float width)
        {
            var fixedWidth = ColumnsDefinition.Sum(c => c.Constant ?? 0);
            var relative = ColumnsDefinition.Where(c => !c.Constant.HasValue).Sum(c => c.Relative);
            var perUnit = relative > 0 ? Math.Max(0, width - fixedWidth) / relative : 0;
            return ColumnsDefinition.Select(c => c.Constant ?? c.Relative * perUnit).ToArray();
        }

        private static float SpanWidth(float[] widths, Cell cell) =>
            widths.Skip(cell.Column.Value - 1).Take(cell.ColumnSpan).Sum();

        /// <summary>Heights of rows 1..n; a spanning cell stretches the last row it covers.</summary>
        private static float[] RowHeights(List<Cell> cells, float[] widths, float maxHeight, out bool wrap)
        {
            wrap = false;
            var rows = cells.Count == 0 ? 0 : cells.Max(c => c.Row.Value + c.RowSpan - 1);
            var heights = new float[rows + 1];
            foreach (var cell in cells.OrderBy(c => c.RowSpan))
            {
                var plan = cell.Measure(new Size(SpanWidth(widths, cell), maxHeight));
                if (plan.Kind == SpaceKind.Wrap) { wrap = true; continue; }
                var last = cell.Row.Value + cell.RowSpan - 1;
                var covered = 0f;
                for (var r = cell.Row.Value; r <= last; r++) covered += heights[r];
                if (plan.Height > covered) heights[last] += plan.Height - covered;
            }
            return heights;
        }

        private void EnsurePlaced()
        {
            if (_placed) return;
            Place(HeaderCells, ColumnsDefinition.Count);
            Place(Cells, ColumnsDefinition.Count);
            _placed = true;
        }

        /// <summary>First row after the block of rows that start at <paramref name="row"/> and are joined by row spans.</summary>
        private int BlockEnd(int row)
        {
            var end = row + 1;
            for (var r = row; r < end; r++)
                foreach (var cell in Cells.Where(c => c.Row.Value == r))
                    end = Math.Max(end, cell.Row.Value + cell.RowSpan);
            return end;
        }

        private SpacePlan Layout(Size available, bool draw)
        {
            EnsurePlaced();
            var widths = ColumnWidths(available.Width);
            var headerHeights = RowHeights(HeaderCells, widths, available.Height, out var headerWrap);
            var headerHeight = headerHeights.Sum();
            if (headerWrap || headerHeight > available.Height) return SpacePlan.Wrap;
            var heights = RowHeights(Cells, widths, available.Height - headerHeight, out _);
            var lastRow = heights.Length - 1;
            var start = Math.Max(1, _currentRow);
            var row = start;
            var height = headerHeight;
            while (row <= lastRow)
            {
                var end = BlockEnd(row);
                var blockHeight = 0f;
                for (var r = row; r < end && r <= lastRow; r++) blockHeight += heights[r];
                if (height + blockHeight > available.Height + 0.01f) break;
                height += blockHeight;
                row = end;
            }
            if (row == start && start <= lastRow) return SpacePlan.Wrap;
            var width = widths.Sum();
            if (draw)
            {
                DrawCells(HeaderCells, widths, headerHeights, 1, 0);
                DrawCells(Cells.Where(c => c.Row.Value >= start && c.Row.Value < row), widths, heights, start, headerHeight);
                _currentRow = row > lastRow ? 0 : row;
            }
            return row > lastRow ? SpacePlan.Full(width, height) : SpacePlan.Partial(width, height);
        }

        private static void DrawCells(IEnumerable<Cell> cells, float[] widths, float[] heights, int firstRow, float top)
        {
            foreach (var cell in cells)
            {
                var x = widths.Take(cell.Column.Value - 1).Sum();
                var y = top;
                for (var r = firstRow; r < cell.Row.Value; r++) y += heights[r];
                var h = 0f;
                for (var r = cell.Row.Value; r < cell.Row.Value + cell.RowSpan && r < heights.Length; r++) h += heights[r];
                RenderContext.DrawAt(cell, x, y, new Size(SpanWidth(widths, cell), h));
            }
        }

        internal override SpacePlan Measure(Size available) => Layout(available, false);
        internal override void Draw(Size available) => Layout(available, true);
    }

    /// <summary>Fonts registered under a custom family name; other names fall back to the system default.</summary>
    public static class FontManager
    {
        private static readonly Dictionary<string, SKTypeface> Fonts = new Dictionary<string, SKTypeface>();

        /// <summary>
        /// Each family name holds one typeface here, and registering again under the same name
        /// replaces the earlier one. QuestPDF keeps every typeface registered under a name and
        /// chooses among them by weight and style.
        /// </summary>
        public static void RegisterFontWithCustomName(string name, Stream stream)
        {
            lock (Fonts)
                Fonts[name] = SKTypeface.FromStream(stream);
        }

        /// <summary>
        /// The lookup takes only the family name, so weight and style (such as the Bold property of
        /// TextStyle) play no part in which typeface is returned. QuestPDF matches a registered
        /// typeface by weight and style as well.
        /// </summary>
        internal static SKTypeface Get(string family)
        {
            lock (Fonts)
                if (family != null && Fonts.TryGetValue(family, out var typeface)) return typeface;
            return (family == null ? null : SKTypeface.FromFamilyName(family)) ?? SKTypeface.Default;
        }
    }
}
