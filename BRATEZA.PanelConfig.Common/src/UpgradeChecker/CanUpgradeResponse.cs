/*
 * Holds an upgrade check's verdict and its stop reasons; DefaultUpgrade means allowed with an
 * empty Reasons array.
 */
namespace BRATEZA.PanelConfig.Common.UpgradeChecker
{
    public sealed class CanUpgradeResponse
    {
        public static readonly CanUpgradeResponse DefaultUpgrade = new CanUpgradeResponse { Result = true };

        public bool Result { get; set; }

        public UpgradeStopReason[] Reasons { get; set; } = [];
    }
}
