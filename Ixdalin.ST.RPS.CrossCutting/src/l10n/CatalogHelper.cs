/*
 * Copies every translation from the source catalog into the base catalog in parallel, overwriting
 * existing keys, so the base catalog's AddOrUpdate must handle concurrent calls.
 */
using System.Threading.Tasks;

namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    public static class CatalogHelper
    {
        public static void MergeCatalog(ICatalog baseCatalog, ICatalog sourceCatalog)
        {
            Parallel.ForEach(sourceCatalog.GetCatalogData(), translation =>
            {
                baseCatalog.AddOrUpdate(translation.Key, translation.Value);
            });
        }
    }
}
