/*
 * Image element holding raw image bytes and a width that defaults to zero.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.PageElements;

public class ImageElement : BasePageElement
{
    public byte[] Image { get; set; }
    public int Width { get; set; } = 0;
}
