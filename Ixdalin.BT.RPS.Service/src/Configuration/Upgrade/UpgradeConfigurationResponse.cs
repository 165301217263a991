using System;

namespace Ixdalin.BT.RPS.Service.Configuration.Upgrade
{
    /// <summary>
    /// What an upgrade produced: the new configuration's id and file, and how it went.
    /// </summary>
    public class UpgradeConfigurationResponse
    {
        public Guid ConfigurationId { get; set; }

        public string FilePath { get; set; }

        public UpgradeResult Result { get; set; }
    }
}
