/*
 * Selects how InvertableConverter maps a condition to a Visibility value.
 */
namespace Ixdalin.BT.RPS.UI.Common.Converters
{
    public enum InvertableConverterDirection
    {
        Normal,
        Inverted,
        NormalHide,
        InvertedHide
    }
}
