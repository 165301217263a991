using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    /// <summary>
    /// in-memory store for localized resources
    /// </summary>
    public class MemoryCatalog : ICatalog
    {
        /// <summary>
        /// Parsed once at construction, so an invalid language text fails when the catalog is
        /// created.
        /// </summary>
        private readonly LanguageTag _language;
        /// <summary>
        /// The dictionary passed in is used as is, so callers holding it see every later change.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _dictionary;

        public MemoryCatalog(string language, ConcurrentDictionary<string, string> dictionary)
        {
            _language = LanguageTag.Parse(language);
            _dictionary = dictionary;
        }

        public LanguageTag GetLanguageTag()
        {
            return _language;
        }

        /// <summary>
        /// Method should return an IDictionary&lt;string, string&gt; objects, or 
        /// inheritors, that contains all keys and values of translations.
        /// </summary>
        public IDictionary<string, string> GetCatalogData()
        {
            // Returns the live dictionary; writes through it change this catalog.
            return _dictionary;
        }
        /// <summary>
        /// Method should try retrieve the translations for the particular source string from the ICatalog.
        /// </summary>
        /// <returns>returns true if translation is found, otherwise return false</returns>
        public bool TryGet(string source, out string translated)
        {
            // Throws for a null source, as the concurrent dictionary does.
            return _dictionary.TryGetValue(source, out translated);
        }

        /// <summary>
        /// Method should return true if the source string is translatable in this ICatalog, otherwise false.
        /// </summary>
        public bool Contains(string source)
        {
            return _dictionary.ContainsKey(source);
        }

        /// <summary>
        /// Method should add the translations of a different ICatalog into the current ICatalog. Implementation
        /// should make sure that if there are duplicate translations that exists on the source ICatalog, these
        /// translations are be overwritten by those available in sourceCatalog.
        /// </summary>
        public void MergeCatalog(ICatalog sourceCatalog)
        {
            CatalogHelper.MergeCatalog(this, sourceCatalog);
        }

        public void AddOrUpdate(string source, string translated)
        {
            // Both the add and update paths yield the same value, so the last writer wins.
            _dictionary.AddOrUpdate(source, s => translated, (s, s1) => translated);
        }

        /// <summary>
        /// Method should clone copy of the current ICatalog.
        /// </summary>
        public ICatalog Clone()
        {
            // Round-trips the language through its string form so both Clone paths parse the tag
            // the same way.
            return Clone(_language.ToString());
        }

        /// <summary>
        /// Method should clone copy of the current ICatalog, but represents the provided language parameter instead
        /// </summary>
        public ICatalog Clone(string language)
        {
            // The clone gets its own copy of the entries, so later edits to either catalog stay
            // apart.
            return new MemoryCatalog(language, new ConcurrentDictionary<string, string>(_dictionary));
        }
    }
}
