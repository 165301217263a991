/*
 * Carries one upgrade check's inputs: the account file path, panel type id, and source and target
 * account versions.
 */
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.UpgradeChecker
{
    public sealed class CanUpgradeRequest
    {
        public AccountVersion TargetAccountVersion { get; set; }

        public string AccountFilePath { get; set; }

        public int PanelTypeId { get; set; }

        public AccountVersion AccountVersion { get; set; }
    }
}
