using System.Globalization;
using System.Text.RegularExpressions;
using Ixdalin.ST.RPS.CrossCutting;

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

        /// <summary>
        /// The text without leading and trailing blanks; empty for null.
        /// </summary>
        public static string TrimSafe(this string value)
        {
            return CBasicHelperClass.SafeTrim(value);
        }

        /// <summary>
        /// The text with each run of blanks collapsed to one (see <see cref="TextHelper.TrimExcessSpaces"/>).
        /// </summary>
        public static string TrimExcessSpaces(this string value)
        {
            return TextHelper.TrimExcessSpaces(value);
        }

        /// <summary>
        /// The threshold a display text names (the first number in it, with a point or a comma
        /// as decimal separator, e.g. "10,5 V" gives 10.5); 0 when it holds none.
        /// </summary>
        public static float GetThresholdValue(this string value)
        {
            Match match = Regex.Match(value ?? string.Empty, @"[-+]?\d+([.,]\d+)?");
            return match.Success && float.TryParse(match.Value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out float result) ? result : 0f;
        }

        public static string FormatInvariant(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
