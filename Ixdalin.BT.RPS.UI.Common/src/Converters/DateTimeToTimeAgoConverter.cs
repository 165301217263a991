/*
 * Turns a DateTime into a localized relative age string, using hours below one day and whole days
 * from then on.
 */
namespace Ixdalin.BT.RPS.UI.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using global::Localization;

    public class DateTimeToTimeAgoConverter : IValueConverter
    {
        private const int HoursInDay = 24;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime date))
            {
                return null;
            }

            // The value is subtracted from UtcNow, so it is expected in UTC; the cast truncates,
            // so 1.9 hours counts as 1.
            var hoursDifference = (int)DateTime.UtcNow.Subtract(date).TotalHours;

            // This branch also catches future times, whose difference is negative.
            if (hoursDifference < 1)
            {
                return Message.LessThanOneHour;
            }

            if (hoursDifference < HoursInDay)
            {
                var durationUnit = hoursDifference == 1 ? Message.HourAgo : Message.HoursAgo;

                return $"{hoursDifference} {durationUnit}";
            }
            else
            {
                // Integer division truncates: 47 hours gives 1 day, while 48 hours gives 2 days.
                var daysDifference = hoursDifference / HoursInDay;
                var durationUnit = daysDifference == 1 ? Message.DayAgo : Message.DaysAgo;

                return $"{daysDifference} {durationUnit}";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new InvalidOperationException();
        }
    }
}
