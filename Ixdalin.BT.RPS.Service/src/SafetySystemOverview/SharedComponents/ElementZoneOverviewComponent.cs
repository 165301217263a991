/*
 * Abstract base for components that draw a zone overview table of element children. Subclasses
 * supply SetElementData and Compose. The protected helpers each fill one cell of the four-column
 * table set up by SetColumnsWidth, so cells must be added in column order: element information,
 * zone, graphic representation, properties. The graphic and properties helpers fall back to an
 * empty cell of fixed height when a child has no properties, which keeps rows as tall as the drawn
 * graphic cell.
 */
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.RPS.Domain.Export;
using Localization;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public abstract class ElementZoneOverviewComponent : IComponent, IElementData
    {
        /// <summary>
        /// Maps a module CTN to its wiring detail image. AddContentToGraphicRepresentationCell
        /// accepts only the CTNs listed here, because the indexer throws KeyNotFoundException for
        /// any other key.
        /// </summary>
        private static readonly Dictionary<string, string> _elementNodeImagePath = new()
        {
            { "FLM-420/4-CON-S/D", "LSN-Wiring-4CON-Element-Detail.png" },
            { "FLM-420-NAC", "LSN-Wiring-NAC-Element-Detail.png" },
            { "CZM 0004 A", "LSN-Wiring-CZM-Element-Detail.png" },
            { "NZM 0002 A", "LSN-Wiring-NZM-Element-Detail.png" },
        };

        private readonly IIconProvider _iconProvider;
        private const string BorderColor = "#525F6B";
        private const string ElementNodeImagePath = "ElementNode.png";
        /// <summary>
        /// Shared by the graphic cell and CreateEmptyCell, so an empty row is as tall as a drawn
        /// one.
        /// </summary>
        internal const float GraphicRepresentationCellHeight = 85;
        private const float ElementInformationCellWidth = 2.5f;
        private const float ZoneCellWidth = 1f;
        private const float GraphicRepresentationCellWidth = 4f;
        private const float TitleCellWidth = 1.8f;
        private const float LabelCellWidth = 2.7f;
        private const float TableLineBorderWidth = 1;
        protected const int DeviceInformationCellPadding = 5;
        protected const int DevicePropertyTitleCellWidth = 100;
        
        public abstract void SetElementData(BasePageElement pageElement);

        public abstract void Compose(IContainer container);
        
        public ElementZoneOverviewComponent(IIconProvider iconProvider)
        {
            _iconProvider = iconProvider;
        }
        
        protected void AddContentToZoneCell(TableDescriptor table, ElementChild elementChild)
        {
            table.Cell().Element(ElementZoneCell).Text(text =>
            {
                text.Span(Message.Zone + " ").Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
                // Produces text such as "Zone 3", from the localized word followed by the child's
                // port.
                text.Span(elementChild.Port.ToString()).Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
            });
        }
        
        protected void AddContentToGraphicRepresentationCell(TableDescriptor table, ElementChild elementChild, string moduleCtn)
        {
            // A child with no properties gets a blank cell at graphic height instead of a drawing.
            if (!elementChild.Properties.Any())
            {
                CreateEmptyCell(table);
                return;
            }
            
            var graphicRepresentationComponent = new ZoneOverviewGraphicRepresentationComponent(_iconProvider);
            // Expects the first property to hold the detector type and the second a count that
            // converts to int. Fewer than two properties makes the index throw, and a non-numeric
            // count makes Convert throw FormatException.
            graphicRepresentationComponent.SetElementData(new ZoneOverviewGraphicRepresentationElement
            {
                DetectorType = elementChild.Properties[0].Value,
                NumberOfDetectors = Convert.ToInt32(elementChild.Properties[1].Value),
                ImagePath = _elementNodeImagePath[moduleCtn]
            });
            table.Cell().AlignMiddle().Element(e =>
            {
                // The fixed height gives the nested graphic component a bounded area to draw in.
                e.Height(GraphicRepresentationCellHeight).Component(graphicRepresentationComponent);
            });
        }

        protected void AddContentToPropertiesCell(TableDescriptor table, ElementChild elementChild)
        {
            if (!elementChild.Properties.Any())
            {
                CreateEmptyCell(table);
                return;
            }

            // Nested two-column table: each label is right-aligned with a colon in a fixed
            // 100-unit column. Each value sits in the remaining width, padded by 5 units and
            // allowed to wrap at any character. A null value prints as an empty string.
            table.Cell().AlignMiddle().Table(tableProperties =>
            {
                tableProperties.ColumnsDefinition(columns =>
                {
                    columns.ConstantColumn(DevicePropertyTitleCellWidth);
                    columns.RelativeColumn();
                });
                
                foreach (var elementProperty in elementChild.Properties)
                {
                    tableProperties.Cell().AlignRight().Text($"{elementProperty.Label}:")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
                    tableProperties.Cell().PaddingLeft(DeviceInformationCellPadding).Text(elementProperty.Value ?? "").WrapAnywhere()
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
                }
            });
        }
        
        protected void CreateEmptyCell(TableDescriptor table)
        {
            // The fixed height, not the empty text line, sets this cell's size, so it lines up
            // with graphic cells in other rows.
            table.Cell().Element(ElementTextCell).Height(GraphicRepresentationCellHeight).Text(text =>
            {
                text.Line(string.Empty);
            });
        }

        protected static void SetColumnsWidth(TableDescriptor table)
        {
            table.ColumnsDefinition(columns =>
            {
                columns.RelativeColumn(ElementInformationCellWidth);
                columns.RelativeColumn(ZoneCellWidth);
                columns.RelativeColumn(GraphicRepresentationCellWidth);
                // Relative widths 2.5, 1, 4 and 4.5 (title plus label) add up to 12, so the
                // graphic column, for example, gets 4/12, a third of the table width.
                columns.RelativeColumn(TitleCellWidth + LabelCellWidth);
            });
        }
        
        protected IContainer ElementInformationCell(IContainer container)
        {
            // Information cells use the same bordered, centered style as zone cells, plus a filled
            // background.
            return container.Border(TableLineBorderWidth).BorderColor(BorderColor).Background("#DFDFE2").ShowOnce().AlignCenter().AlignMiddle();
        }

        protected IContainer ElementZoneCell(IContainer container)
        {
            return container.Border(TableLineBorderWidth).BorderColor(BorderColor).ShowOnce().AlignCenter().AlignMiddle();
        }

        protected IContainer ElementTextCell(IContainer container)
        {
            return container.ShowOnce().AlignMiddle();
        }
    }
}
