using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Domain.Data
{
    public interface IFamilyAccountRelationApi
    {
        /// <summary>
        /// The relation of the panel type with the given PIF id.
        /// </summary>
        FamilyGenerationAccountVersion FindRelation(int panelTypeId);

        IEnumerable<FamilyGenerationAccountVersion> GetSupportedPanels();
    }
}
