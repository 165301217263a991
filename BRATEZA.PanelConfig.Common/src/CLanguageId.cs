/*
 * Supplies fixed language identifier strings through static read-only properties, so callers can
 * name a language without repeating the literal text. Each getter returns the same upper-case
 * string literal on every call, and no property has a setter, so the values cannot be changed at
 * run time.
 */
namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class is used for holding the Language Identifiers.
    /// </summary>
    public class CLanguageId
    {
        /// <summary>
        /// Two-letter codes, plus region forms written with a hyphen, such as EN-US.
        /// </summary>
        public static string EN
        {
            get
            {
                // The code is upper case, so an ordinal, case-sensitive comparison with "en" would
                // not match; callers that take user input need a case-insensitive comparison.
                return "EN";
            }
        }

        //// Locale Changes
        public static string FR
        {
            get
            {
                // Like every code here, this is a plain string and is not checked against any
                // culture list.
                return "FR";
            }
        }

        public static string ES
        {
            get
            {
                return "ES";
            }
        }

        public static string IT
        {
            get
            {
                return "IT";
            }
        }
        /// <summary>
        /// Returns "SV", the Swedish language identifier.
        /// </summary>
        public static string SV
        {
            get
            {
                return "SV";
            }
        }
        public static string RU
        {
            get
            {
                return "RU";
            }
        }
        public static string EL
        {
            get
            {
                return "EL";
            }
        }
        public static string PL
        {
            get
            {
                return "PL";
            }
        }
        public static string PT
        {
            get
            {
                return "PT";
            }
        }
        public static string NL
        {
            get
            {
                return "NL";
            }
        }
        public static string TR
        {
            get
            {
                return "TR";
            }
        }
        public static string CS
        {
            get
            {
                return "CS";
            }
        }
        public static string HU
        {
            get
            {
                return "HU";
            }
        }
        public static string DA
        {
            get
            {
                return "DA";
            }
        }
        public static string DE
        {
            get
            {
                // Declaration order carries no meaning, since each property stands alone and none
                // refers to another.
                return "DE";
            }
        }
        /// <summary>
        /// Region variants use a hyphen, not an underscore.
        /// </summary>
        public static string EN_US
        {
            get
            {
                // An exact comparison of "EN-US" with the EN value fails, so a caller wanting any
                // English variant must test both.
                return "EN-US";
            }
        }
        public static string RO
        {
            get
            {
                return "RO";
            }
        }
        public static string PT_BR
        {
            get
            {
                // PT-BR and PT are separate values, so matching PT does not cover this regional
                // form.
                return "PT-BR";
            }
        }
    }
}
