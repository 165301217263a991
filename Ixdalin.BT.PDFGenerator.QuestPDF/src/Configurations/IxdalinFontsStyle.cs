/*
 * Registers three font files with QuestPDF's FontManager under fixed custom names, and exposes
 * those names and three font sizes for styling text. Each Set method gets a font file stream from
 * IxdalinFontHandler, throws NullIxdalinFontException if the stream is null, and registers it
 * under the matching name property. Text styled with one of these names relies on the matching Set
 * method having run first.
 */
using Ixdalin.BT.PDFGenerator.Domain.Assets.Fonts;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using QuestPDF.Drawing;
using System.IO;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Configurations
{
    public static class IxdalinFontsStyle
    {
        /// <summary>
        /// The sizes step down from header (14) to subheader (12) to paragraph (11).
        /// </summary>
        public static readonly int IxdalinHeaderFontSize = 14;
        public static readonly int IxdalinSubHeaderFontSize = 12;
        public static readonly int IxdalinParagraphFontSize = 11;

        /// <summary>
        /// nameof gives the property's own name, e.g. "IxdalinHeaderFont", which stays fixed
        /// across calls.
        /// </summary>
        public static string IxdalinHeaderFont => nameof(IxdalinHeaderFont);
        public static string IxdalinSubHeaderFont => nameof(IxdalinSubHeaderFont);
        public static string IxdalinParagraphFont => nameof(IxdalinParagraphFont);

        public static void SetIxdalinHeaderFont()
        {
            Stream fontContent = IxdalinFontHandler.GetFontStream("IxdalinSans-Black.ttf");
            // The null check gives an exception that carries the missing file name, so the failure
            // does not happen later inside font registration.
            if (fontContent == null) throw new NullIxdalinFontException("IxdalinSans-Black.ttf");

            FontManager.RegisterFontWithCustomName(IxdalinHeaderFont, fontContent);
        }

        public static void SetIxdalinSubHeaderFont()
        {
            Stream fontContent = IxdalinFontHandler.GetFontStream("IxdalinSans-Medium.ttf");
            if (fontContent == null) throw new NullIxdalinFontException("IxdalinSans-Medium.ttf");

            FontManager.RegisterFontWithCustomName(IxdalinSubHeaderFont, fontContent);
        }

        public static void SetIxdalinParagraphFont()
        {
            Stream fontContent = IxdalinFontHandler.GetFontStream("IxdalinSans-Regular.ttf");
            if (fontContent == null) throw new NullIxdalinFontException("IxdalinSans-Regular.ttf");

            FontManager.RegisterFontWithCustomName(IxdalinParagraphFont, fontContent);
        }
    }
}
