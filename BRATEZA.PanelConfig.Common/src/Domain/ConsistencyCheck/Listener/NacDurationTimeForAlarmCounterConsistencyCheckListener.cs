/*
 * Warns for any NacAction node with a non-zero Duration, citing the EN 54-2 rule that fire alarm
 * devices shall not be silenced automatically. A Duration of 0, or any other device type, produces
 * nothing.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    using System.Collections.Generic;
    using Ixdalin.BT.RPS.Domain.Data;
    using Extension;

    internal class NacDurationTimeForAlarmCounterConsistencyCheckListener : IConsistencyCheckHandler, IConsistencyCheckListener
    {
        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession,
            IConfigurationNode node,
            IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            // If all conditions are met then report warning "EN54-2Section7-8cStatesFireAlarmDevicesShallNotBeSilencedAutomatically"
            if (node.IsDevice(DeviceNodeName.NacAction) && node.GetPropertyValueAsInteger(DevicePropertyName.Duration) != 0)
            {
                // The warning has no fix action, and a null localized message is replaced by an
                // empty string.
                yield return new ConsistencyCheckOutputItem(
                   consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Warning, Localization.Message.EN54_2Section7_8cStatesFireAlarmDevicesShallNotBeSilencedAutomatically ?? "",
                   node);
            }
        }
    }
}
