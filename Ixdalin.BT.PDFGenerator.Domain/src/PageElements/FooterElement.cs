
/*
 * Footer element with a message and alignment; by default it shows page numbers and is not hidden
 * on page one.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.PageElements;

public class FooterElement: BasePageElement
{
    public string FooterMessage { get; set; }
    public Ixdalin.BT.PDFGenerator.Domain.Structures.HorizontalAlignment MessageAlignment { get; set; }
    public bool HiddenOnFirstPage { get; set; } = false;
    public bool ShowPageNumber { get; set; } = true;
}
