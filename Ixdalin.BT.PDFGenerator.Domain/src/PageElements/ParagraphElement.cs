
/*
 * Paragraph element holding a text message and its horizontal alignment.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.PageElements;

public class ParagraphElement : BasePageElement
{
    public string TextMessage { get; set; }
    public Ixdalin.BT.PDFGenerator.Domain.Structures.HorizontalAlignment Alignment { get; set; }
}
