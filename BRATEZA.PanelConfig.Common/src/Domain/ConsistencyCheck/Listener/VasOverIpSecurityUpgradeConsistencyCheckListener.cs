/*
 * Warns once when a VAS connection with credentials exists and the account version lies from
 * Version4 up to, but not including, Version4Iteration3. The check runs only when the feature flag
 * is on and only for the call made without a node or panel node. That call searches the whole tree
 * from the root.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using Localization;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    public sealed class VasOverIpSecurityUpgradeConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IEnableVasUpgradesFeatureFlag _enableVasUpgradesFeatureFlag;

        public VasOverIpSecurityUpgradeConsistencyCheckListener(IDomainContextProvider domainContextProvider, IEnableVasUpgradesFeatureFlag enableVasUpgradesFeatureFlag)
        {
            _domainContextProvider = domainContextProvider;
            _enableVasUpgradesFeatureFlag = enableVasUpgradesFeatureFlag;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            if (!_enableVasUpgradesFeatureFlag.IsFeatureEnabled)
            {
                yield break;
            }
            // A non-null node or panelNode means a per-node call, which is skipped so that only
            // the root-level call reaches the tree search.
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4) || _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration3) || node != null || panelNode != null)
            {
                yield break;
            }
            // Only the first matching settings node is taken, so several configured VAS settings
            // still give a single warning, attached to that node's parent.
            IConfigurationNode configurationNode = (from x in rootNode.DescendantsOf(DeviceNodeName.PraesideoSettings)
                                                    where IsVasConfigured(x)
                                                    select x).FirstOrDefault();
            if (configurationNode != null)
            {
                yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Warning, string.Format(Message.UpgradeConfigurationToVersionXorHigherDueToSecurityReasons, AccountVersion.Version4Iteration3), configurationNode.Parent());
            }
        }

        private static bool IsVasConfigured(IConfigurationNode vasSettings)
        {
            // A settings node counts when its parent's Slot string is exactly "138" and either the
            // password or the user name is non-blank. Whitespace-only values count as blank.
            return vasSettings.Parent().GetPropertyValueAsString(DevicePropertyName.Slot) == "138" && (!string.IsNullOrWhiteSpace(vasSettings.GetPropertyValueAsString(DevicePropertyName.Pwd)) || !string.IsNullOrWhiteSpace(vasSettings.GetPropertyValueAsString(DevicePropertyName.UserName)));
        }
    }
}
