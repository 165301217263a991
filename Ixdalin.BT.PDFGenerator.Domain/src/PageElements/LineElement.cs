/*
 * Straight line element given by start and end X and Y coordinates as floats.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.PageElements;

public class LineElement : BasePageElement
{
    public float StartPositionX { get; set; }
    public float EndPositionX { get; set; }
    public float StartPositionY { get; set; }
    public float EndPositionY { get; set; }
}
