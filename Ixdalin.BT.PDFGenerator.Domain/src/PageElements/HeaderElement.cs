
/*
 * Header element with optional image bytes, header text and alignment, spanning one column unless
 * set otherwise.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.PageElements;

public class HeaderElement : BasePageElement
{
    public int NumberOfColumns { get; set; } = 1;
    public byte[] ImageArray { get; set; }
    public string HeaderText { get; set; }
    public Ixdalin.BT.PDFGenerator.Domain.Structures.HorizontalAlignment Alignment { get; set; }
    public bool HideOnFirstPage { get; set; } = false;
}
