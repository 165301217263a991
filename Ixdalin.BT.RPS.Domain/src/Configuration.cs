using System;

namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// A stored panel configuration as the configuration list shows it. The older callers name the
    /// id and name Guid and Name, the newer ones ConfigurationId and ConfigurationName: both name
    /// the same values.
    /// </summary>
    public class Configuration
    {
        public Guid ConfigurationId { get; set; }

        public Guid Guid
        {
            get => ConfigurationId;
            set => ConfigurationId = value;
        }

        public string ConfigurationName { get; set; }

        public string Name
        {
            get => ConfigurationName;
            set => ConfigurationName = value;
        }

        /// <summary>
        /// The account version label of the configuration's panel type.
        /// </summary>
        public string AccountVersion { get; set; }

        /// <summary>
        /// The configuration's panel type id (PIF id); -1 when unknown.
        /// </summary>
        public int AccountVersionIndex { get; set; }

        public string Description { get; set; }

        public DateTime LastModified { get; set; }

        public bool IsFavorite { get; set; }

        public AccountVersionMigration[] UpgradeList { get; set; } = Array.Empty<AccountVersionMigration>();

        public AccountVersionMigration[] ConvertList { get; set; } = Array.Empty<AccountVersionMigration>();
    }
}
