/*
 * Left, right or center placement; Left is the zero default value.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.Structures;

public enum HorizontalAlignment
{
    Left,
    Right,
    Center
}
