namespace Ixdalin.BT.PDFGenerator
{
    /// <summary>
    /// Gives the encoded bytes of an icon file by its name.
    /// </summary>
    public interface IIconProvider
    {
        byte[] GetIcon(string iconName);
    }
}
