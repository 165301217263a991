using System.Globalization;

namespace BRATEZA.PanelConfig.Common.Helper
{
    /// <summary>
    /// Culture-independent conversions of the texts stored in a configuration.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// The number the text holds; 0 when it holds none.
        /// </summary>
        public static int ToInt32(this string value)
        {
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) ? result : 0;
        }

        public static string FormatInvariant(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
