/*
 * Reports a visible Ground or Groundfault device node whose SiNumber is zero or less. The outcome
 * depends on the direct parent: under an Flm430I2M1 the item is only a Hint, and anywhere else it
 * is an Error with a translated text. SiNumber above zero, hidden nodes and other device types
 * produce no output, and no item offers an auto-correction.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using Localization;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class GroundFaultConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly ITranslation _translation;

        public GroundFaultConsistencyCheckListener(ITranslation translation)
        {
            _translation = translation;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
                                                               IConfigurationNode node,
                                                               IConfigurationNode panelNode,
                                                               IConfigurationNode rootNode)
        {
            // The null-conditional gives null for a null node, which counts as false here: it is
            // not applicable, so the later dereferences never see null.
            var nodeContainGroundFault = node?.IsAnyDevice(DeviceNodeName.Ground, DeviceNodeName.Groundfault) ?? false;
            // Hidden nodes are not reported, even when they are ground-fault devices.
            if (nodeContainGroundFault is not true || !node.Visible)
            {
                return Enumerable.Empty<ConsistencyCheckOutputItem>();
            }

            // Any positive SiNumber, such as 1, ends the check; 0 or a negative value goes on to
            // be reported.
            if (node.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0)
            {
                return Enumerable.Empty<ConsistencyCheckOutputItem>();
            }

            // Only the direct parent is tested, not any further ancestor.
            if (node.Parent().IsDevice(DeviceNodeName.Flm430I2M1))
            {
                return new[]
                {
                    new ConsistencyCheckOutputItem(
                        consistencyCheckSession,
                        ConsistencyCheckOutputItem.ItemLevel.Hint,
                        Message.GroundFaultDetectionOfConnectedExternalPowerSupplyIsDisabled,
                        node)
                };
            }
            
            return new[]
            {
                new ConsistencyCheckOutputItem(
                    consistencyCheckSession,
                    ConsistencyCheckOutputItem.ItemLevel.Error,
                    _translation.GetString("94767"),
                    node)
            };
        }
    }
}
