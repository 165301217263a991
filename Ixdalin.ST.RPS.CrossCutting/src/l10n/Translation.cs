/*
 * Collects catalogs keyed by language name and translates a text in three steps. The text passes
 * through the hooks in the order they were added, is looked up in the catalog of the current UI
 * culture or its two-letter language, and is formatted with the arguments when there are any.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    /// <summary>
    /// Looks texts up in the catalog of the current UI culture (then of its parent language);
    /// hooks can rewrite the source first. Catalogs are added by the parts that own the texts.
    /// </summary>
    public class Translation : ITranslation
    {
        private readonly ConcurrentDictionary<string, ICatalog> _catalogs =
            new ConcurrentDictionary<string, ICatalog>(System.StringComparer.OrdinalIgnoreCase);

        private readonly List<ITranslationHook> _hooks = new List<ITranslationHook>();

        public void AddCatalog(ICatalog catalog)
        {
            // A second catalog for the same tag is merged into the stored one rather than
            // replacing it.
            _catalogs.AddOrUpdate(catalog.GetLanguageTag().ToString(), catalog, (key, existing) =>
            {
                existing.MergeCatalog(catalog);
                return existing;
            });
        }

        public void AddHook(ITranslationHook hook)
        {
            _hooks.Add(hook);
        }

        public string GetString(ITranslatable source, params object[] args)
        {
            return GetString(source?.GetTranslateCandidate(), args);
        }

        public string GetString(string source, params object[] args)
        {
            if (source == null)
            {
                return null;
            }

            string text = _hooks.Aggregate(source, (current, hook) => hook.PreTranslate(current, args));
            CultureInfo culture = CultureInfo.CurrentUICulture;

            // For the UI culture de-CH, the key "de-CH" is tried first, then "de". An untranslated
            // text stays as the hooks left it.
            if ((_catalogs.TryGetValue(culture.Name, out ICatalog catalog) || _catalogs.TryGetValue(culture.TwoLetterISOLanguageName, out catalog))
                && catalog.TryGet(text, out string translated))
            {
                text = translated;
            }

            // Without arguments the text is returned unformatted, so braces in it need no
            // escaping.
            return args == null || args.Length == 0 ? text : string.Format(culture, text, args);
        }
    }
}
