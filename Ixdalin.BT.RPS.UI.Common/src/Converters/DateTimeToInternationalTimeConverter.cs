/*
 * Formats a DateTime as year-month-day followed by 24-hour hours and minutes, in the form
 * yyyy-MM-dd HH:mm.
 */
namespace Ixdalin.BT.RPS.UI.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class DateTimeToInternationalTimeConverter : IValueConverter
    {
        private const int HoursInDay = 24;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime date))
            {
                return null;
            }

            // The separators are quoted literals, so culture settings cannot replace '-' or ':';
            // input that is not a DateTime returns null.
            return $"{date:yyyy'-'MM'-'dd HH':'mm}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new InvalidOperationException();
        }
    }
}
