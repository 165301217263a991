/*
 * Opens font files embedded in this assembly as manifest resources.
 */
using System.IO;

namespace Ixdalin.BT.PDFGenerator.Domain.Assets.Fonts;

public static class IxdalinFontHandler
{
    const string FontNamespace = "Ixdalin.BT.PDFGenerator.Domain.Assets.Fonts.";
    
    public static Stream GetFontStream(string fontFileName)
    {
        var assembly = System.Reflection.Assembly.GetExecutingAssembly();
        
        // Yields null if no embedded resource carries this exact name.
        return assembly.GetManifestResourceStream($"{FontNamespace}{fontFileName}");
    }
}
