/*
 * Top, middle or bottom placement; Top is the zero default.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.Structures;

public enum VerticalAlignment
{
    Top,
    Middle,
    Bottom
}
