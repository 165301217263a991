/*
 * Builds a culture with year-month-day short dates and 24-hour long times that carry a UTC offset.
 */
using System.Globalization;

namespace BRATEZA.PanelConfig.Common.CultureRelated
{
    public class PanelViewCultures
    {
        /// <summary>
        /// Each read builds a new instance, so one caller's changes don't affect another's.
        /// </summary>
        public static CultureInfo DefaultCulture => new CultureInfo(string.Empty)
        {
            DateTimeFormat =
            {
                ShortDatePattern = "yyyy-MM-dd",
                LongTimePattern = "HH:mm:ss zzz"
            }
        };
    }
}
