/*
 * Lists account version migrations for a panel type: upgrade candidates for a named configuration,
 * or convert candidates.
 */
using Ixdalin.BT.RPS.Domain;
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.Configuration
{
    public interface IConfigurationConvertHandler
    {
        IEnumerable<AccountVersionMigration> GetUpgradeCandidates(string configurationName, int panelTypeId);

        IEnumerable<AccountVersionMigration> GetConvertCandidates(int panelTypeId);
    }
}
