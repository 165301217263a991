/*
 * Page element with no data of its own beyond the base flag.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.PageElements;

public class EmptyLineElement : BasePageElement
{
}
