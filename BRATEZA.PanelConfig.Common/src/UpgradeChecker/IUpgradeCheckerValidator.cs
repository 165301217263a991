/*
 * Takes a CanUpgradeRequest and returns a CanUpgradeResponse stating whether the upgrade can go
 * ahead.
 */
namespace BRATEZA.PanelConfig.Common.UpgradeChecker;

public interface IUpgradeCheckerValidator
{
    CanUpgradeResponse CanUpgradeTo(CanUpgradeRequest request);
}
