/*
 * Maps identifier codes to localized text. The static constructor loads a translations XML file
 * beside the assembly into a map of identifier to language to text. GetText first renames a few
 * special identifiers, then tries the requested language, then the default language, and finally
 * returns the identifier with its MP_ prefix group stripped. If loading failed, the map stays null
 * and every non-empty identifier goes straight to that last fallback. Failures are reported
 * through Log.WriteError, which writes each distinct message only once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Ixdalin.CynoVel.MagicPanel.IDTextProvider
{
    [ComVisible(false)]
    public static class TextProvider
    {
        private const string defaultTranslationsFilename = "translations.xml";
    
        /// <summary>
        /// Null after a failed load, which GetText treats as "use the default text".
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> enumMap;
        private static string defaultLanguage;
    
        static TextProvider()
        {
            InitWithFile(defaultTranslationsFilename);
        }
    
        /// <summary>
        /// A relative name is resolved against the folder of the executing assembly's CodeBase,
        /// with the URI converted to a local path. Any exception here resets the map to null, sets
        /// the default language to en-GB and logs the error. That covers a missing file, bad XML or
        /// a duplicate key from ParseTranslations.
        /// </summary>
        internal static void InitWithFile(string filename)
        {
            try
            {
                if (!Path.IsPathRooted(filename))
                {
                    var assemblyFile = new System.Uri(Assembly.GetExecutingAssembly().CodeBase);
                    filename = Path.Combine(Path.GetDirectoryName(assemblyFile.LocalPath), filename);
                }
                var translations = Translations.LoadFromFile(filename);
                enumMap = ParseTranslations(translations);
                defaultLanguage = string.IsNullOrEmpty(translations.defaultLang) ? "en-GB" : translations.defaultLang;
            }
            catch (Exception ex)
            {
                enumMap = null;
                defaultLanguage = "en-GB";
                Log.WriteError("Failed to load \"" + filename + "\"\r\n" + ex.ToString());
            }
        }
    
        private static Dictionary<string, Dictionary<string, string>> ParseTranslations(Translations translations)
        {
            // ToDictionary throws on a duplicate or null id, or on a duplicate lang within one
            // item. Absent item or text elements yield empty maps.
            return (translations.item ?? new Item[0]).ToDictionary(item => item.id, item => (item.text ?? new Text[0]).ToDictionary(text => text.lang, text => text.Value));
        }
    
        public static string DefaultLanguage { get { return defaultLanguage; } }
    
        internal static string DefaultTranslationsFilename { get { return defaultTranslationsFilename; } }
    
        public static string GetText(string identifier, string language, int siNumber, int siSubNumber)
        {
            string result;
            if (string.IsNullOrEmpty(identifier))
            {
                result = "";
            }
            else if (enumMap == null)
            {
                result = GetDefaultText(identifier);
            }
            else
            {
                // The rename happens before the lookup, so a missing renamed id is logged and
                // defaulted under its new name.
                identifier = HandleSpecialCases(identifier, siNumber, siSubNumber);
                Dictionary<string, string> langMap;
                if (enumMap.TryGetValue(identifier, out langMap))
                {
                    result = GetText(identifier, langMap, language);
                }
                else
                {
                    result = GetDefaultText(identifier);
                    Log.WriteError("Identifier \"" + identifier + "\" not found!");
                }
            }
            return result;
        }
    
        private static string HandleSpecialCases(string identifier, int siNumber, int siSubNumber)
        {
            // For example, ("MP_SI_POINT", any, 0) becomes "MP_SI_ZONE", and ("MP_SI_TRANSFER",
            // 60000, any) becomes "MP_SI_TRANSFER2".
            if (siSubNumber == 0 && "MP_SI_POINT".Equals(identifier))
            {
                identifier = "MP_SI_ZONE";
            }
            else if (siNumber >= 60000 && "MP_SI_TRANSFER".Equals(identifier))
            {
                identifier = "MP_SI_TRANSFER2";
            }
            return identifier;
        }
    
        private static string GetText(string identifier, Dictionary<string, string> langMap, string language)
        {
            // Null becomes "" so that TryGetValue does not throw on a null key.
            language = language ?? "";
            string result;
            if (!langMap.TryGetValue(language, out result))
            {
                Log.WriteError("Language \"" + language + "\" not found for identifier \"" + identifier + "\"!");
                // defaultLanguage is never null here: it is either en-GB or a non-empty file
                // value.
                if (!langMap.TryGetValue(defaultLanguage, out result))
                {
                    Log.WriteError("Default language \"" + defaultLanguage + "\" not found for identifier \"" + identifier + "\"!");
                    result = GetDefaultText(identifier);
                }
            }
            return result;
        }
    
        private static string GetDefaultText(string identifier)
        {
            // MP_SI_ and MP_ET_ are both 6 characters long, and MP_ADT_ and MP_ACT_ are both 7. So
            // "MP_ET_FIRE" becomes "FIRE" and "MP_ACT_RESET" becomes "RESET", while other MP_
            // identifiers stay unchanged.
            if (identifier.StartsWith("MP_"))
            {
                if (identifier.StartsWith("MP_SI_") || identifier.StartsWith("MP_ET_"))
                {
                    identifier = identifier.Substring("MP_SI_".Length);
                }
                else if (identifier.StartsWith("MP_ADT_") || identifier.StartsWith("MP_ACT_"))
                {
                    identifier = identifier.Substring("MP_ADT_".Length);
                }
            }
            return identifier;
        }
    }
}
