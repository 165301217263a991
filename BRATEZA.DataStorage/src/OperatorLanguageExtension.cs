/*
 * Converts between the Languages and OperatorLanguage enums through one shared static table of
 * fifteen pairs. Lookups run in both directions. Any value absent from the table, English
 * included, falls back to English.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.DataStorage
{
    public static class OperatorLanguageExtension
    {
        /// <summary>
        /// Keyed by Languages, so the forward lookup is a hash lookup while the reverse lookup has
        /// to scan the values.
        /// </summary>
        private static readonly Dictionary<Languages, OperatorLanguage> _languages = new Dictionary<Languages, OperatorLanguage>
        {
            { Languages.Spanish, OperatorLanguage.Spanish },
            { Languages.Swedish, OperatorLanguage.Swedish },
            { Languages.French, OperatorLanguage.French },
            { Languages.German, OperatorLanguage.German },
            { Languages.Italian, OperatorLanguage.Italian },
            { Languages.Greek, OperatorLanguage.Greek },
            { Languages.Polish, OperatorLanguage.Polish },
            { Languages.Portuguese, OperatorLanguage.Portuguese },
            { Languages.Russian, OperatorLanguage.Russian },
            { Languages.Czech, OperatorLanguage.Czech },
            { Languages.Danish, OperatorLanguage.Danish },
            { Languages.Dutch, OperatorLanguage.Dutch },
            { Languages.Hungarian, OperatorLanguage.Hungarian },
            { Languages.Turkish, OperatorLanguage.Turkish },
            { Languages.Romanian, OperatorLanguage.Romanian }
        };

        public static OperatorLanguage ToOperatorLanguage(this Languages language)
        {
            // For example, Languages.German returns OperatorLanguage.German, and
            // Languages.English, which is not in the table, returns OperatorLanguage.English.
            return _languages.TryGetValue(language, out OperatorLanguage operatorLanguage) ? operatorLanguage : OperatorLanguage.English;
        }

        public static Languages ToLanguages(this OperatorLanguage operatorLanguage)
        {
            // ContainsValue and First each scan the entries. If two keys ever shared one value,
            // the key enumerated first would be returned.
            return _languages.ContainsValue(operatorLanguage) ? _languages.First(c => c.Value == operatorLanguage).Key : Languages.English;
        }

    }
}
