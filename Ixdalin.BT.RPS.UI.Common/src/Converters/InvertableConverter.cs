/*
 * Shared helpers for visibility converters: they read an optional direction from the converter
 * parameter and map a boolean condition to a Visibility value according to that direction.
 */
namespace Ixdalin.BT.RPS.UI.Common.Converters
{
    using System;
    using System.Windows;

    internal static class InvertableConverter
    {
        internal static InvertableConverterDirection GetDirection(object parameter)
        {
            var invertableConverterDirection = InvertableConverterDirection.Normal;

            if (parameter is not null && parameter is string strParameter)
            {
                // The parse is case-insensitive, and a failed parse leaves the default Normal; a
                // numeric string such as "1" parses to Inverted.
                Enum.TryParse(strParameter, true, out invertableConverterDirection);
            }

            return invertableConverterDirection;
        }

        internal static Visibility GetVisibilityFromCondition(bool conditionFulfilled, InvertableConverterDirection direction)
        {
            // The Hide variants use Hidden, which keeps the element's layout space, while the
            // others use Collapsed; an undefined enum value collapses the element.
            return direction switch
            {
                InvertableConverterDirection.Normal => conditionFulfilled ? Visibility.Visible : Visibility.Collapsed,
                InvertableConverterDirection.NormalHide =>
                    conditionFulfilled ? Visibility.Visible : Visibility.Hidden,
                InvertableConverterDirection.Inverted => conditionFulfilled ? Visibility.Collapsed : Visibility.Visible,
                InvertableConverterDirection.InvertedHide =>
                    conditionFulfilled ? Visibility.Hidden : Visibility.Visible,
                _ => Visibility.Collapsed
            };
        }
    }
}
