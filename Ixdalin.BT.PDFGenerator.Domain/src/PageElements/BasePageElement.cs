/*
 * Base for page elements; IsDynamicElement defaults to false.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.PageElements;

public class BasePageElement
{
    public bool IsDynamicElement { get; set; } = false;
}
