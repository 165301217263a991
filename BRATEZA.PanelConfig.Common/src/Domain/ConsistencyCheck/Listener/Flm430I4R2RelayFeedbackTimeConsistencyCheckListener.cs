/*
 * Reports a Fatal item when the relay outputs of an Flm430I4R2 device that have a feedback input
 * on port 1 or higher use different feedback delays. The whole device is skipped if any of its
 * relay outputs has the fire-extinguisher security item type. Nothing is reported when no relay
 * has a feedback input configured, and there is no auto-correction.
 */
namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Schema;
    using Ixdalin.ST.RPS.CrossCutting;
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using Ixdalin.ST.RPS.CrossCutting.l10n;
    using Data;
    using global::Localization;
    using BRATEZA.PanelConfig.Common.Extension;
    using System.Collections.Generic;
    using System.Linq;

    [Ixdalin.ST.RPS.CrossCutting.DI.RegisterAs(typeof(IConsistencyCheckListener))]
    public class Flm430I4R2RelayFeedbackTimeConsistencyCheckListener : IConsistencyCheckListener
    {
        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
                                                               IConfigurationNode node,
                                                               IConfigurationNode panelNode,
                                                               IConfigurationNode rootNode)
        {
            if (!node.IsDevice(DeviceNodeName.Flm430I4R2))
            {
                yield break;
            }
            
            // One relay of type MpSiFireExtinguisher is enough to skip the whole device, before
            // any delay is read.
            if (node.ChildrenOf(DeviceNodeName.RelayOutput).Any(relay => (SecurityItemType)relay.GetPropertyRaw(DevicePropertyName.SiType) == SecurityItemType.MpSiFireExtinguisher))
            {
                yield break;
            }

            Stack<int> relayFeedbackTimesWithFeedbackInputConfigured = new();

            foreach (var relayOutputNode in node.ChildrenOf(DeviceNodeName.RelayOutput))
            {
                var feedbackInputRelayOutputFirstChildNode = relayOutputNode.FirstChildOf(DeviceNodeName.FeedbackInput);
                // A relay counts only when its first FeedbackInput child exists and has a Port of
                // at least 1; the delays of all other relays are ignored.
                if (feedbackInputRelayOutputFirstChildNode != null
                    && feedbackInputRelayOutputFirstChildNode.GetPropertyValueAsInteger(DevicePropertyName.Port) >= 1)
                {
                    relayFeedbackTimesWithFeedbackInputConfigured.Push(relayOutputNode.GetPropertyValueAsInteger(DevicePropertyName.FeedbackDelay));
                }
            }

            if (relayFeedbackTimesWithFeedbackInputConfigured.Count < 1)
            {
                yield break;
            }

            // Peek returns the delay of the last relay pushed. Every value is compared with it, so
            // which one serves as the base does not matter: delays 5 and 10 fail the test below
            // and are reported, while 7 and 7 return nothing.
            var baseFeedbackTime = relayFeedbackTimesWithFeedbackInputConfigured.Peek();

            if (relayFeedbackTimesWithFeedbackInputConfigured.All((value) => { return value == baseFeedbackTime; }))
            {
                yield break;
            }
            var ctnOrDeviceName = node.GetCtnOrDeviceName();
            // The message joins two texts with a newline, both formatted with the device's CTN or
            // device name.
            yield return new ConsistencyCheckOutputItem(
                consistencyCheckSession,
                ConsistencyCheckOutputItem.ItemLevel.Fatal,
                string.Format("{0}\n{1}", Message.DifferentFeedbackTimesForRelaysXDetected.FormatWith(ctnOrDeviceName), Message.XOnlySupportsOneFeedbackTimeForBothRelays.FormatWith(ctnOrDeviceName)), node);
        }
    }
}
