using System.Globalization;
using System.Text;

namespace Ixdalin.ST.RPS.CrossCutting
{
    public static class StringExtension
    {
        /// <summary>
        /// string.Format with the current culture, as an extension of the format text.
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }

        public static string Format(string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }

        /// <summary>
        /// Lower-case words joined by the separator: "LegacyUIFeatureFlag" with '-' gives
        /// "legacy-ui-feature-flag".
        /// </summary>
        public static string ToSnakeCase(this string text, char separator)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            var result = new StringBuilder(text.Length + 8);

            for (int i = 0; i < text.Length; i++)
            {
                char current = text[i];

                if (i > 0 && char.IsUpper(current)
                    && (char.IsLower(text[i - 1]) || char.IsDigit(text[i - 1])
                        || (char.IsUpper(text[i - 1]) && i + 1 < text.Length && char.IsLower(text[i + 1]))))
                {
                    result.Append(separator);
                }

                result.Append(char.ToLowerInvariant(current));
            }

            return result.ToString();
        }

        /// <summary>
        /// The text with its first letter in upper case; the rest stays as it is.
        /// </summary>
        public static string ToSentenceCase(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return char.ToUpper(text[0], CultureInfo.CurrentCulture) + text.Substring(1);
        }
    }
}
