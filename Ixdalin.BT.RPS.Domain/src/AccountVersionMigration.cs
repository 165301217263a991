using System;

namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// A panel type a configuration can be upgraded or converted to. Whether it can, and why not,
    /// may be computed on demand by <see cref="ComputeAction"/>.
    /// </summary>
    public class AccountVersionMigration : IDeferLoading<AccountVersionMigration>
    {
        public string TargetAccountLabel { get; set; }

        public int TargetPanelTypeId { get; set; }

        public int SourcePanelTypeId { get; set; }

        public bool CanMigrate { get; set; }

        public string Reason { get; set; }

        public string Warning { get; set; }

        public bool IsLoaded { get; set; }

        public Action<AccountVersionMigration> ComputeAction { get; set; }
    }
}
