/*
 * Ten font styles: five weights, each upright or italic; the zero default is IxdalinSansBlack.
 */
namespace Ixdalin.BT.PDFGenerator.Domain.Structures;

public enum IxdalinFontStyle
{
    IxdalinSansBlack,
    IxdalinSansBlackItalic,
    IxdalinSansBold,
    IxdalinSansBoldItalic,
    IxdalinSansLight,
    IxdalinSansLightItalic,
    IxdalinSansMedium,
    IxdalinSansMediumItalic,
    IxdalinSansRegular,
    IxdalinSansRegularItalic
}
