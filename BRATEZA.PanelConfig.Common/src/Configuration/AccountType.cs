using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Configuration
{
    /// <summary>
    /// The panel types (PIF ids) of each panel family, in rising order, from the family catalogue.
    /// </summary>
    public static class AccountType
    {
        public static readonly IList<int> AccountTypes5000 = Of("FPA5000");

        public static readonly IList<int> AccountTypes1200 = Of("FPA1200");

        public static readonly IList<int> AccountTypes1100 = Of("FPA1100");

        private static IList<int> Of(string familyGeneration) =>
            FamilyGenerationCatalogue.All.Where(relation => relation.FamilyGeneration == familyGeneration)
                .Select(relation => relation.PifId).OrderBy(id => id).ToList().AsReadOnly();
    }
}
