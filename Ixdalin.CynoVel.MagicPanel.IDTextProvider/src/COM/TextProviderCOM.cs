/*
 * Exposes the text lookup to COM clients under a fixed ProgId and class GUID. TextProviderCOM
 * implements ITextProvider and passes every call unchanged to the static TextProvider.GetText.
 */
using System.Runtime.InteropServices;

namespace Ixdalin.CynoVel.MagicPanel.IDTextProvider.COM
{
    [ComVisible(true)]
    [ProgId("Ixdalin.CynoVel.MagicPanel.IDTextProvider")]
    [Guid("03A2776B-59DF-4EFF-BFD6-D23DDB3462B6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TextProviderCOM : ITextProvider
    {
        public string GetText(string identifier, string language, int siNumber, int siSubNumber)
        {
            return TextProvider.GetText(identifier, language, siNumber, siSubNumber); 
        }
    }
    
    /// <summary>
    /// Being a dual interface, it lets clients call GetText either through the vtable or late-bound
    /// through IDispatch.
    /// </summary>
    [ComVisible(true)]
    [Guid("3049FF35-E1CF-44BA-8921-7940239F1677")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITextProvider
    {
        string GetText(string identifier, string language, int siNumber, int siSubNumber);
    }
}
