// Stand-in for QuestPDF (the library is not served): the fluent calls 003 and 048 make. Each one
// puts a layout element (Layout.cs) into the container it is called on.
using System;
using QuestPDF.Drawing;
using QuestPDF.Elements;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace QuestPDF.Fluent
{
    public class ColumnDescriptor
    {
        internal readonly ColumnElement Column = new ColumnElement();

        public void Spacing(float value) => Column.Spacing = value;

        public IContainer Item()
        {
            var container = new Container();
            Column.Items.Add(container);
            return container;
        }
    }

    public class RowDescriptor
    {
        internal readonly RowElement Row = new RowElement();

        public void Spacing(float value) => Row.Spacing = value;

        private IContainer Add(RowElement.Item item)
        {
            Row.Items.Add(item);
            return item.Content;
        }

        public IContainer RelativeItem(float size = 1) => Add(new RowElement.Item { Relative = size });
        public IContainer ConstantItem(float size) => Add(new RowElement.Item { Constant = size });
        public IContainer AutoItem() => Add(new RowElement.Item { Auto = true });
    }

    public class GridDescriptor
    {
        internal readonly GridElement Grid = new GridElement();

        public void Columns(int value = 12) => Grid.Columns = value;

        public IContainer Item(int columns = 1)
        {
            var container = new Container();
            Grid.Items.Add((columns, container));
            return container;
        }
    }

    public class LayersDescriptor
    {
        internal readonly LayersElement Layers = new LayersElement();

        private IContainer Add(bool primary)
        {
            var container = new Container();
            Layers.Layers.Add((container, primary));
            return container;
        }

        public IContainer Layer() => Add(false);
        public IContainer PrimaryLayer() => Add(true);
    }

    public class DecorationDescriptor
    {
        internal readonly DecorationElement Decoration = new DecorationElement();

        public IContainer Before() => Decoration.Before;
        public IContainer Content() => Decoration.Content;
        public IContainer After() => Decoration.After;
    }

    public interface ITableCellContainer : IContainer
    {
    }

    internal class TableCell : TableElement.Cell, ITableCellContainer
    {
    }

    public class TableColumnsDefinitionDescriptor
    {
        internal TableElement Table;

        public void ConstantColumn(float width) => Table.ColumnsDefinition.Add((width, 0));
        public void RelativeColumn(float size = 1) => Table.ColumnsDefinition.Add((null, size));
    }

    public class TableCellDescriptor
    {
        internal System.Collections.Generic.List<TableElement.Cell> Cells;

        public ITableCellContainer Cell()
        {
            var cell = new TableCell();
            Cells.Add(cell);
            return cell;
        }
    }

    public class TableDescriptor
    {
        internal readonly TableElement Table = new TableElement();

        public void ColumnsDefinition(Action<TableColumnsDefinitionDescriptor> handler) =>
            handler(new TableColumnsDefinitionDescriptor { Table = Table });

        public void Header(Action<TableCellDescriptor> handler) =>
            handler(new TableCellDescriptor { Cells = Table.HeaderCells });

        public ITableCellContainer Cell() => new TableCellDescriptor { Cells = Table.Cells }.Cell();
    }

    public static class TableExtensions
    {
        public static void Table(this IContainer container, Action<TableDescriptor> handler)
        {
            var descriptor = new TableDescriptor();
            handler(descriptor);
            Set(container, descriptor.Table);
        }

        public static ITableCellContainer Row(this ITableCellContainer cell, uint value) { ((TableElement.Cell)cell).Row = (int)value; return cell; }
        public static ITableCellContainer Column(this ITableCellContainer cell, uint value) { ((TableElement.Cell)cell).Column = (int)value; return cell; }
        public static ITableCellContainer RowSpan(this ITableCellContainer cell, uint value) { ((TableElement.Cell)cell).RowSpan = (int)Math.Max(1, value); return cell; }
        public static ITableCellContainer ColumnSpan(this ITableCellContainer cell, uint value) { ((TableElement.Cell)cell).ColumnSpan = (int)Math.Max(1, value); return cell; }

        internal static T Set<T>(IContainer container, T element) where T : Element => ((Container)container).SetChild(element);
    }

    public static class ElementExtensions
    {
        private static T Set<T>(IContainer container, T element) where T : Element => TableExtensions.Set(container, element);

        public static void Column(this IContainer container, Action<ColumnDescriptor> handler)
        {
            var descriptor = new ColumnDescriptor();
            handler(descriptor);
            Set(container, descriptor.Column);
        }

        public static void Row(this IContainer container, Action<RowDescriptor> handler)
        {
            var descriptor = new RowDescriptor();
            handler(descriptor);
            Set(container, descriptor.Row);
        }

        public static void Grid(this IContainer container, Action<GridDescriptor> handler)
        {
            var descriptor = new GridDescriptor();
            handler(descriptor);
            Set(container, descriptor.Grid);
        }

        public static void Layers(this IContainer container, Action<LayersDescriptor> handler)
        {
            var descriptor = new LayersDescriptor();
            handler(descriptor);
            Set(container, descriptor.Layers);
        }

        public static void Decoration(this IContainer container, Action<DecorationDescriptor> handler)
        {
            var descriptor = new DecorationDescriptor();
            handler(descriptor);
            Set(container, descriptor.Decoration);
        }

        public static void Component(this IContainer container, IComponent component)
        {
            var content = Set(container, new Container());
            component?.Compose(content);
        }

        public static void Dynamic(this IContainer container, IDynamicComponent<int> component) =>
            Set(container, new DynamicHost { Component = component });

        public static void Element(this IContainer container, IDynamicElement element) =>
            Set(container, new Container { Child = (Element)element });

        public static void Element(this IContainer container, Action<IContainer> handler) => handler(container);

        public static IContainer Element(this IContainer container, Func<IContainer, IContainer> handler) => handler(container);

        public static void Canvas(this IContainer container, DrawOnCanvas handler) =>
            Set(container, new CanvasElement { Handler = handler });

        public static void Image(this IContainer container, byte[] imageData, ImageScaling scaling = ImageScaling.FitWidth) =>
            Set(container, new Drawing.ImageElement { Image = imageData == null ? null : SKImage.FromEncodedData(imageData), Scaling = scaling });

        public static TextSpanDescriptor Text(this IContainer container, object text, TextStyle style = null)
        {
            TextSpanDescriptor span = null;
            container.Text(t => span = t.Span(text?.ToString()).Style(style));
            return span;
        }

        public static void Text(this IContainer container, Action<TextDescriptor> content)
        {
            var descriptor = new TextDescriptor();
            content(descriptor);
            Set(container, new TextBlock(descriptor));
        }

        public static IContainer LineHorizontal(this IContainer container, float size)
        {
            Set(container, new Line { Thickness = size });
            return container;
        }

        /// <summary>
        /// A color given to a container whose child is not a Line is dropped without an error; in
        /// QuestPDF, LineColor is called on the line descriptor that LineHorizontal returns.
        /// </summary>
        public static void LineColor(this IContainer container, string color)
        {
            if (((Container)container).Child is Line line) line.Color = color;
        }

        private static IContainer Padding(IContainer container, float left, float top, float right, float bottom) =>
            Set(container, new Drawing.Padding { Left = left, Top = top, Right = right, Bottom = bottom });

        public static IContainer Padding(this IContainer container, float value) => Padding(container, value, value, value, value);
        public static IContainer PaddingHorizontal(this IContainer container, float value) => Padding(container, value, 0, value, 0);
        public static IContainer PaddingVertical(this IContainer container, float value) => Padding(container, 0, value, 0, value);
        public static IContainer PaddingLeft(this IContainer container, float value) => Padding(container, value, 0, 0, 0);
        public static IContainer PaddingRight(this IContainer container, float value) => Padding(container, 0, 0, value, 0);
        public static IContainer PaddingTop(this IContainer container, float value) => Padding(container, 0, value, 0, 0);
        public static IContainer PaddingBottom(this IContainer container, float value) => Padding(container, 0, 0, 0, value);

        public static IContainer Width(this IContainer container, float value) => Set(container, new Constrained { MinWidth = value, MaxWidth = value });
        public static IContainer MaxWidth(this IContainer container, float value) => Set(container, new Constrained { MaxWidth = value });
        public static IContainer Height(this IContainer container, float value) => Set(container, new Constrained { MinHeight = value, MaxHeight = value });
        public static IContainer MinHeight(this IContainer container, float value) => Set(container, new Constrained { MinHeight = value });
        public static IContainer MaxHeight(this IContainer container, float value) => Set(container, new Constrained { MaxHeight = value });

        public static IContainer AlignLeft(this IContainer container) => Set(container, new Alignment { Horizontal = 0 });
        public static IContainer AlignCenter(this IContainer container) => Set(container, new Alignment { Horizontal = 0.5f });
        public static IContainer AlignRight(this IContainer container) => Set(container, new Alignment { Horizontal = 1 });
        public static IContainer AlignTop(this IContainer container) => Set(container, new Alignment { Vertical = 0 });
        public static IContainer AlignMiddle(this IContainer container) => Set(container, new Alignment { Vertical = 0.5f });
        public static IContainer AlignBottom(this IContainer container) => Set(container, new Alignment { Vertical = 1 });

        public static IContainer ExtendVertical(this IContainer container) => Set(container, new Extend { Vertical = true });
        public static IContainer MinimalBox(this IContainer container) => Set(container, new MinimalBox());
        public static IContainer EnsureSpace(this IContainer container, float minHeight) => Set(container, new EnsureSpace { MinHeight = minHeight });
        public static IContainer RotateLeft(this IContainer container) => Set(container, new RotateLeft());

        /// <summary>Shown on every page it falls on; content here is never split, so nothing repeats.</summary>
        public static IContainer ShowOnce(this IContainer container) => container;

        public static IContainer Border(this IContainer container, float value) =>
            Set(container, new Drawing.Border { Left = value, Top = value, Right = value, Bottom = value });

        public static IContainer BorderTop(this IContainer container, float value) => Set(container, new Drawing.Border { Top = value });

        /// <summary>
        /// Takes effect only when the container is itself a Border element, as Border or BorderTop
        /// return; on any other container the color is dropped, whereas QuestPDF adds a border
        /// element to carry it.
        /// </summary>
        public static IContainer BorderColor(this IContainer container, string color)
        {
            if (container is Drawing.Border border) border.Color = color;
            return container;
        }

        public static IContainer Background(this IContainer container, string color) => Set(container, new Drawing.Background { Color = color });
    }
}
