/*
 * Only the source guid and path are fixed when the request is built; every other property is
 * settable and keeps its default (zero, false, null or Guid.Empty) until a handler in the chain
 * assigns it.
 */
using System;

namespace Ixdalin.BT.RPS.Service.Configuration.Upgrade
{
    /// <summary>
    /// Carries a configuration through the upgrade chain; the handlers fill in the converted copy.
    /// </summary>
    public class UpgradeConfigurationRequest
    {
        public UpgradeConfigurationRequest(Guid configurationGuid, string configurationPath)
        {
            ConfigurationGuid = configurationGuid;
            ConfigurationPath = configurationPath;
        }

        public Guid ConfigurationGuid { get; }

        public string ConfigurationPath { get; }

        public short PanelTypeId { get; set; }

        public bool IsConvert { get; set; }

        public string ConvertedConfigurationName { get; set; }

        public Guid ConvertedConfigurationGuid { get; set; }

        public string ConvertedConfigurationPath { get; set; }

        public UpgradeResult Result { get; set; }
    }
}
