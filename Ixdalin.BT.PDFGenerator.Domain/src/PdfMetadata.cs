/*
 * Holds the document's descriptive text properties; each string stays null until it is assigned.
 */
namespace Ixdalin.BT.PDFGenerator.Domain;

public class PdfMetadata
{
    public string Author { get; set; }
    public string Creator { get; set; }
    public string Keywords { get; set; }
    public string Title { get; set; }
    public string Subject { get; set; }
}
