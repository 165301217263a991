/*
 * Blocks an account upgrade that crosses into Version4Iteration3 when the account file holds VAS
 * interface credentials in slot 138, but only while the feature flag is on. It scans the file with
 * XPath, walks up from the first credential element to find the enclosing NODE, and reports that
 * node's netGroup and netNode in a single stop reason.
 */
namespace BRATEZA.PanelConfig.Common.UpgradeChecker.Validator;

using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;
using System.IO;
using System.Linq;
using System.Xml.XPath;

[RegisterAs(typeof(IUpgradeCheckerValidator))]
internal class VasSecurityUpgradeCheckerValidator : IUpgradeCheckerValidator
{
    private readonly IEnableVasUpgradesFeatureFlag _enableVasUpgradesFeatureFlag;

    public VasSecurityUpgradeCheckerValidator(IEnableVasUpgradesFeatureFlag enableVasUpgradesFeatureFlag)
    {
        _enableVasUpgradesFeatureFlag = enableVasUpgradesFeatureFlag;
    }

    public CanUpgradeResponse CanUpgradeTo(CanUpgradeRequest request)
    {
        if (!_enableVasUpgradesFeatureFlag.IsFeatureEnabled)
        {
            return CanUpgradeResponse.DefaultUpgrade;
        }
        // Only upgrades from below Version4Iteration3 to it or higher are checked; staying under
        // it, or starting at or above it, passes unchecked.
        if (
             request.TargetAccountVersion.IsLessThan(AccountVersion.Version4Iteration3)
             || request.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration3)
        )
        {
            return CanUpgradeResponse.DefaultUpgrade;
        }

        // Both stay 0 when no NODE ancestor is found, so the reason then carries 0/0.
        int netGroup = 0;
        int netNode = 0;
        using (FileStream r = File.OpenRead(request.AccountFilePath))
        {
            XPathDocument doc = new(r);
            XPathNodeIterator it = doc.CreateNavigator().Select("//VAS_INTERFACE/slot[text()=\"138\"]/../PRAESIDEO_SETTINGS/userName[text()!=\"\"]|//VAS_INTERFACE/slot[text()=\"138\"]/../PRAESIDEO_SETTINGS/pwd[text()!=\"\"]");
            if (!it.MoveNext())
            {
                return CanUpgradeResponse.DefaultUpgrade;
            }
            // Climbs six parents and stops early only at the root, so the check below matches only
            // a NODE exactly six levels above the credential element.
            for (int i = 0; i < 6 && it.Current.MoveToParent(); i++);
            if (it.Current.LocalName == "NODE")
            {
                // Relative paths read this NODE's own netGroup and netNode.
                netGroup = it.Current.SelectSingleNode("netGroup")?.ValueAsInt ?? 0;
                netNode = it.Current.SelectSingleNode("netNode")?.ValueAsInt ?? 0;
            }
        }

        return new CanUpgradeResponse
        {
            Result = false,
            Reasons = new UpgradeStopReason[]
            {
                new(
                    netGroup,
                    netNode,
                    DeviceNodeName.VasInterface,
                    UpgradeStopReasonEnum.VasCredentialSecurityUpgradeAdvisor,
                    true)
            }
        };
    }
}
