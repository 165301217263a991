/*
 * Turns a language name into a tag backed by a culture. Parse normalizes and checks the text, and
 * two tags compare by culture name without regard to case, so "en-us" and "EN_US" give equal tags.
 */
using System;
using System.Globalization;

namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    /// <summary>
    /// A language name such as "en-US" (language, optional region), checked against the known
    /// cultures when parsed.
    /// </summary>
    public sealed class LanguageTag : IEquatable<LanguageTag>
    {
        private LanguageTag(CultureInfo culture)
        {
            Culture = culture;
        }

        public CultureInfo Culture { get; }

        public string Language => Culture.TwoLetterISOLanguageName;

        public static LanguageTag Parse(string language)
        {
            if (string.IsNullOrWhiteSpace(language))
            {
                throw new ArgumentException("A language tag is required.", nameof(language));
            }

            try
            {
                // Trimming and turning '_' into '-' lets " de_CH " resolve to the culture de-CH.
                // An unknown name makes GetCultureInfo throw, and that is rethrown below as an
                // ArgumentException.
                return new LanguageTag(CultureInfo.GetCultureInfo(language.Trim().Replace('_', '-')));
            }
            catch (CultureNotFoundException exception)
            {
                throw new ArgumentException($"'{language}' is no language tag.", nameof(language), exception);
            }
        }

        public bool Equals(LanguageTag other) => other != null && string.Equals(Culture.Name, other.Culture.Name, StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object obj) => Equals(obj as LanguageTag);

        /// <summary>
        /// Hashes the same case-insensitive name that Equals compares, so equal tags land in one
        /// dictionary slot.
        /// </summary>
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Culture.Name);

        public override string ToString() => Culture.Name;
    }
}
