/*
 * Upgrades a domain configuration to the panel type given by its id and reports the outcome in a
 * response object.
 */
using Ixdalin.BT.RPS.Domain;

namespace Ixdalin.BT.RPS.Service.Configuration.Upgrade
{
   public interface IUpgradeConfiguration
   {
      UpgradeConfigurationResponse UpgradeTo(Domain.Configuration configuration, short panelTypeId);
   }
}
