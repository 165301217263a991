/*
 * Translates the domain HorizontalAlignment into QuestPDF text alignment on a text descriptor. Any
 * value other than Center or Right, unknown enum values included, aligns left.
 */
using Ixdalin.BT.PDFGenerator.Domain.Structures;
using QuestPDF.Fluent;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Helpers
{
    public static class ComponentAlignment
    {
        public static void SetTextAlignment(TextDescriptor text, HorizontalAlignment elementAlignment)
        {
            switch (elementAlignment)
            {
                case HorizontalAlignment.Center:
                    text.AlignCenter();
                    break;
                case HorizontalAlignment.Right:
                    text.AlignRight();
                    break;
                case HorizontalAlignment.Left:
                    text.AlignLeft();
                    break;
                default:
                    text.AlignLeft();
                    break;
            }
        }
    }
}
