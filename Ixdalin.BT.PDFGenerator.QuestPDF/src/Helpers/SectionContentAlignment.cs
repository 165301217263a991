/*
 * Wraps a section's container in alignment decorators taken from the section's content settings,
 * and returns the innermost container, where the caller places the section content. Vertical
 * alignment is applied first, then horizontal alignment is applied to its result. Unknown enum
 * values fall back to top and left.
 */
using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.PDFGenerator.Domain.Structures;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Helpers
{
    public class SectionContentAlignment
    {
        /// <summary>
        /// For example, Middle with Right yields container.AlignMiddle().AlignRight(), which
        /// centres the content vertically against the right edge.
        /// </summary>
        public IContainer SectionContentAlign(IContainer containerToBeAlign,
            BaseReportPageSection baseReportPageSection)
        {
            // Each Align call returns a new child container, so the chain continues from the
            // returned value rather than from the input.
            var verticalAlignedElements =
                SectionContainerVerticalAlignment(containerToBeAlign, baseReportPageSection.ContentVerticalAlignment);
            return SectionContainerHorizontalAlignment(verticalAlignedElements,
                                baseReportPageSection.ContentHorizontalAlignment);
        }

        private static IContainer SectionContainerVerticalAlignment(IContainer containerToBeAlign,
                                                                    VerticalAlignment contentVerticalAlignment)
        {
            switch (contentVerticalAlignment)
            {
                case VerticalAlignment.Top:
                    return containerToBeAlign.AlignTop();
                case VerticalAlignment.Middle:
                    return containerToBeAlign.AlignMiddle();
                case VerticalAlignment.Bottom:
                    return containerToBeAlign.AlignBottom();
                default:
                    return containerToBeAlign.AlignTop();
            }
        }

        private static IContainer SectionContainerHorizontalAlignment(IContainer containerToBeAlign,
                                                                HorizontalAlignment contentHorizontalAlignment)
        {
            switch (contentHorizontalAlignment)
            {
                case HorizontalAlignment.Left:
                    return containerToBeAlign.AlignLeft();
                case HorizontalAlignment.Center:
                    return containerToBeAlign.AlignCenter();
                case HorizontalAlignment.Right:
                    return containerToBeAlign.AlignRight();
                default:
                    return containerToBeAlign.AlignLeft();
            }
        }
    }
}
