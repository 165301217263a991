namespace BRATEZA.PanelConfig.Common.UpgradeChecker;

/// <summary>
/// Tells whether a stored configuration can be upgraded to another account version, asking every
/// <see cref="IUpgradeCheckerValidator"/>.
/// </summary>
public interface IUpgradeChecker
{
    CanUpgradeResponse CanUpgradeTo(CanUpgradeRequest request);
}
