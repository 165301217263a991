/*
 * SmartFormat extension registered under the name "L" that writes the string from the Message
 * resources for the current UI culture, keyed by the value or by the formatter options.
 */
using Localization;
using SmartFormat.Core.Extensions;
using System.Globalization;

namespace Ixdalin.ST.RPS.CrossCutting.Localization
{
    public class LocalizationFormatter : IFormatter
    {
        public string[] Names { get; set; } = new string[] { "L" };

        public string Name { get; set; } = "L";

        public bool CanAutoDetect { get; set; }

        public bool TryEvaluateFormat(IFormattingInfo formattingInfo)
        {
            string localizationKey = default;

            // Only strings and integer primitives supply a key; a value of 42 gives the key "42",
            // while a double or null gives none.
            if (formattingInfo.CurrentValue is string || formattingInfo.CurrentValue is sbyte
                || formattingInfo.CurrentValue is byte || formattingInfo.CurrentValue is short
                || formattingInfo.CurrentValue is ushort || formattingInfo.CurrentValue is int
                || formattingInfo.CurrentValue is uint || formattingInfo.CurrentValue is long
                || formattingInfo.CurrentValue is ulong)
            {
                localizationKey = formattingInfo.CurrentValue.ToString();
            }

            // Non-blank formatter options override any key taken from the value, so a fixed
            // resource name can be given in the placeholder itself.
            if (!string.IsNullOrWhiteSpace(formattingInfo.FormatterOptions))
            {
                localizationKey = formattingInfo.FormatterOptions;
            }

            // Returning false tells SmartFormat this formatter did not handle the placeholder, so
            // it can try other formatters.
            if (localizationKey == null)
            {
                return false;
            }

            formattingInfo.Write(Message.ResourceManager.GetString(localizationKey, CultureInfo.CurrentUICulture));

            return true;
        }
    }
}
