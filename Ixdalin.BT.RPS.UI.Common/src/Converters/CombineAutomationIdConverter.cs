/*
 * Builds a combined automation id by using the converter parameter as a composite format pattern
 * and filling it with the bound values.
 */
namespace Ixdalin.BT.RPS.UI.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Data;

    public class CombineAutomationIdConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns an empty string when there are no values or when the parameter is not a
            // string.
            if (values is null || !values.Any() || !(parameter is string pattern))
            {
                return string.Empty;
            }

            // Each element contributes its AutomationId, a null value becomes the text "null", and
            // anything else uses ToString; for example, pattern "{0}_{1}" with a button whose id
            // is Ok and the number 3 gives "Ok_3".
            var patternValues = values
                .Select(value => value is FrameworkElement frameworkElement
                    ? frameworkElement.GetValue(AutomationProperties.AutomationIdProperty) as string
                    : value is null
                        ? "null"
                        : value.ToString())
                .ToArray();

            // string.Format throws FormatException if the pattern refers to more placeholders than
            // there are values.
            return string.Format(pattern, patternValues);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
