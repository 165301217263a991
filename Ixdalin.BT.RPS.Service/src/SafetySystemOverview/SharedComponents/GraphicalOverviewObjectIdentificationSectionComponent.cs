/*
 * Draws a labeled strip of identifiers: a fixed-height title, a thin divider line, then a
 * fixed-height row with one centered text for each entry in the given array. Each entry's width
 * and its left and right padding come from the shared graphical overview properties, so the
 * strip's spacing follows those values. An empty array leaves the row empty.
 */
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public class GraphicalOverviewObjectIdentificationSectionComponent<T> : IComponent
    {
        private IGraphicalOverviewSharedProperties _graphicalOverviewSharedProperties;
        private readonly T[] _objectIdentification;
        private readonly string _sectionTitle;
        private const float HorizontalDivisorLine = 0.5f;
        private const float HorizontalDivisorLineVerticalPadding = 5f;
        private const float InformationTextRowHeight = 20f;

        public GraphicalOverviewObjectIdentificationSectionComponent(IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties, T[] objectIdentification, string sectionTitle)
        {
            _graphicalOverviewSharedProperties = graphicalOverviewSharedProperties;
            _objectIdentification = objectIdentification;
            _sectionTitle = sectionTitle;
        }
        
        public void Compose(IContainer container)
        {
            container.Column(column =>
            {
                // The title and identifier rows are both 20 units high; the divider sits between
                // them with 5 units of padding above and below.
                column.Item().Height(InformationTextRowHeight).Text(_sectionTitle)
                    .FontFamily(IxdalinFontsStyle.IxdalinSubHeaderFont).FontSize(IxdalinFontsStyle.IxdalinSubHeaderFontSize);
                column.Item().PaddingVertical(HorizontalDivisorLineVerticalPadding).LineHorizontal(HorizontalDivisorLine).LineColor("#bdbdbd");
                column.Item().Height(InformationTextRowHeight).Row(AddObjectIdentification);
            });
        }

        private void AddObjectIdentification(RowDescriptor row)
        {
            foreach (var objectIdentification in _objectIdentification)
            {
                // ConstantItem gives each entry the same width, so entries sit at regular
                // intervals, and the padding is applied inside that width on both sides.
                row.ConstantItem(_graphicalOverviewSharedProperties.AvailableSpaceForEachObject).PaddingLeft(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages).PaddingRight(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages)
                    .AlignCenter().Text(objectIdentification).FontFamily(IxdalinFontsStyle.IxdalinParagraphFont).FontSize(IxdalinFontsStyle.IxdalinParagraphFontSize);
            }
        }
    }
}
