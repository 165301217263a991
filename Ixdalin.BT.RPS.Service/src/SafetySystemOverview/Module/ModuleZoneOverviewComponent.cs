/*
 * Renders a ModuleZonesOverview as a table. After SetElementData stores the element, Compose sets
 * the columns and adds one module information cell spanning all zone rows. It then adds, for each
 * zone, the zone, graphic and properties cells through inherited helpers. The layout matches the
 * device zone table, but the information cell shows module type and slot and uses only horizontal
 * padding, with no height limits.
 */
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.Module
{
    public class ModuleZoneOverviewComponent : ElementZoneOverviewComponent
    {
        private ModuleZonesOverview ModuleZonesOverviewElement { get; set; }

        public ModuleZoneOverviewComponent(IIconProvider iconProvider) : base(iconProvider)
        {
        }

        /// <summary>
        /// A null element and an element of another type both fail the as cast and raise
        /// NullPageElementException.
        /// </summary>
        public override void SetElementData(BasePageElement pageElement)
        {
            ModuleZonesOverviewElement = pageElement as ModuleZonesOverview
                ?? throw new NullPageElementException(
                    "Domain module properties overview element is null or empty. If this element is not needed consider to delete it from domain.");
        }

        public override void Compose(IContainer container)
        {
            container
                .ExtendVertical()
                .AlignMiddle()
                .Table(table =>
                {
                    SetColumnsWidth(table);
                    AddContentToModuleInformationCell(table);

                    // Zones must not be null, because both this loop and the row span read it
                    // directly. Each pass appends that zone's cells beside the spanning
                    // information cell.
                    foreach (var zone in ModuleZonesOverviewElement.Zones)
                    {
                        AddContentToZoneCell(table, zone);

                        AddContentToGraphicRepresentationCell(table, zone, ModuleZonesOverviewElement.Ctn);

                        AddContentToPropertiesCell(table, zone);
                    }
                });
        }

        private void AddContentToModuleInformationCell(TableDescriptor table)
        {
            // One spanned row per zone; for example, four zones make the module cell cover four
            // rows.
            uint numberOfElementsProtectedByDevice = (uint)ModuleZonesOverviewElement.Zones.Length;
            table
                .Cell()
                .RowSpan(numberOfElementsProtectedByDevice)
                .Element(ElementInformationCell)
                .PaddingLeft(5)
                .PaddingRight(5)
                .Text(text =>
                {
                    text.Span($"{Localization.Message.ModuleType}: ")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle)
                        .SemiBold();

                    text.Span($"{ModuleZonesOverviewElement.Ctn}")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);

                    text.EmptyLine();

                    text.Span($"{Localization.Message.Slot}: ")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle)
                        .SemiBold();

                    text.Span($"{ModuleZonesOverviewElement.Slot}")
                        .Style(SafetySystemOverviewCommonProperties.TableRowTextStyle);
                });
        }
    }
}
