/*
 * A translation catalog keyed by source string, offering lookup through TryGet or Contains, edits
 * through AddOrUpdate or by merging another catalog, and cloning, with one Clone overload that
 * takes a language string.
 */
using System.Collections.Generic;

namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    public interface ICatalog
    {
        LanguageTag GetLanguageTag();

        IDictionary<string, string> GetCatalogData();

        bool TryGet(string source, out string translated);

        bool Contains(string source);

        void MergeCatalog(ICatalog sourceCatalog);

        void AddOrUpdate(string source, string translated);

        ICatalog Clone();

        ICatalog Clone(string language);
    }
}
