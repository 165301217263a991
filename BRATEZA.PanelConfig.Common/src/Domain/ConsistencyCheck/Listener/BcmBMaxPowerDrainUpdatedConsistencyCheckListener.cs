/*
 * Flags a Bcm0000BModule device whose BatteryDischargeIMax is not zero, for accounts at
 * Version4Iteration3 or later, and offers an auto-correction. Perform is an iterator, so none of
 * its checks run until the caller enumerates the result. The correction runs only when the output
 * item's action is invoked.
 */
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Localization;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class BcmBMaxPowerDrainUpdatedConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IEnvironmentProvider _environmentProvider;

        public BcmBMaxPowerDrainUpdatedConsistencyCheckListener(IDomainContextProvider domainContextProvider, IEnvironmentProvider environmentProvider)
        {
            _domainContextProvider = domainContextProvider;
            _environmentProvider = environmentProvider;
        }
        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            // A null node counts as not applicable through the null-conditional and ?? false, so
            // the version lookup and the later dereferences only run for a real BCM B module.
            if (!(node?.IsDevice(DeviceNodeName.Bcm0000BModule) ?? false) || _domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4Iteration3))
            {
                yield break;
            }

            // Zero is the accepted value; any other integer, such as 500, yields exactly one
            // warning.
            if (node.GetPropertyValueAsInteger(DevicePropertyName.BatteryDischargeIMax) == 0)
            {
                yield break;
            }

            yield return new ConsistencyCheckOutputItem(
                consistencyCheckSession,
                ConsistencyCheckOutputItem.ItemLevel.Warning,
                Message.MaxPowerDrainForBcmBIsNotZero,
                node,
                treeNode =>
                {
                    // The correction writes the string "0", which the check above reads back as
                    // integer zero, and then flags the configuration as changed.
                    treeNode.SetPropertyValue(DevicePropertyName.BatteryDischargeIMax, "0");
                    _environmentProvider.MarkConfigurationChangedAs(true);
                });
        }
    }
}
