/*
 * Gathers and updates the NAC action nodes tied to a NAC in the panel configuration tree.
 * GetNacActivationNodes climbs from the NAC to its panel and collects NacAction descendants from
 * two places: the NAC group module with the same SiNumber under the NAC administration branch, and
 * the scheduler channels whose target is the NAC's address or its SiNumber with sub number 0.
 * UpdateActivationPatternTo writes a new pattern on one NacAction node and then refreshes the
 * display names of that node and of one related node.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Contracts;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Domain
{
    public static class NacActivationDataLogic
    {
        public static IConfigurationNode[] GetNacActivationNodes(this IConfigurationNode nacConfigurationNode)
        {
            // A NAC without a defined group type yields an empty array before any tree lookup.
            if (NacGroupLogic.GetNacGroupType(nacConfigurationNode) == NacGroupType.NotDefined)
                return new IConfigurationNode[] { };

            // SiNumber selects the group module and both scheduler addresses; SubNumber only
            // enters the device address.
            var addSiNumber = nacConfigurationNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
            var addSubNumber = nacConfigurationNode.GetPropertyValueAsInteger(DevicePropertyName.SubNumber);

            var lstActivations = new List<IConfigurationNode>();

            // find nac activations in nac group module
            var nacActivationRoot = nacConfigurationNode.FirstParentOf(DeviceNodeName.Panel)
                .FirstChildOf(DeviceNodeName.LogicalGrouping).FirstChildOf(DeviceNodeName.NacAdmin)
                .FirstChild(node =>
                    node.IsDevice(DeviceNodeName.NacGroupModule).AndMatchesProperty(DevicePropertyName.SiNumber, $"{addSiNumber}"));

            // The null-conditional lets a panel with no matching group module contribute no group
            // activations instead of failing here.
            var nacGroupActivations = nacActivationRoot?.DescendantsOf(DeviceNodeName.NacAction);
            if (nacGroupActivations is not null)
                lstActivations.AddRange(nacGroupActivations);

            var deviceAddress = new ConnectedDeviceAddress(SecurityItemType.MpSiNac, addSiNumber, addSubNumber);
            // Example: SiNumber 3 and SubNumber 2 match channels whose Target equals the string of
            // (MpSiNac, 3, 2) or of (MpSiNac, 3, 0); when SubNumber is already 0 both addresses
            // are the same and the || still takes each channel once.
            var nacGroupAddress = new ConnectedDeviceAddress(SecurityItemType.MpSiNac, addSiNumber, 0);

            var schedulerRoot = nacConfigurationNode.FirstParentOf(DeviceNodeName.Panel)
                .FirstChildOf(DeviceNodeName.LogicalGrouping).FirstChildOf(DeviceNodeName.Scheduler)
                .FirstChildOf(DeviceNodeName.Channels);

            lstActivations.AddRange(
                    schedulerRoot.ChildrenOf(DeviceNodeName.Channel)
                        .Where(a => a.GetPropertyValueAsString(DevicePropertyName.Target) == deviceAddress.ToString() ||
                                    a.GetPropertyValueAsString(DevicePropertyName.Target) == nacGroupAddress.ToString())
                        .SelectMany(a => a.DescendantsOf(DeviceNodeName.NacAction)));
            // Group-module activations come first in the result, followed by the scheduler ones in
            // channel order.
            return lstActivations.ToArray();
        }

        public static void UpdateActivationPatternTo(this IConfigurationNode nacConfigurationNode, ActivationPattern pattern)
        {
            // Any node other than a NacAction is left unchanged.
            if (!nacConfigurationNode.IsDevice(DeviceNodeName.NacAction))
                return;

            nacConfigurationNode.SetPropertySaveValue(DevicePropertyName.Pattern, pattern.ToString());
            // The display-name refreshes run only after the new pattern has been saved on the
            // node.
            nacConfigurationNode.m_oDefaultNode.m_oEnv.DependencyManager
                .GetDependencyObject(nacConfigurationNode)
                .UpdateDisplayNameOfNode(nacConfigurationNode, nacConfigurationNode.LinkedTreeNode);
            // A ConditionState sibling, reached through the parent, takes precedence; only when
            // none exists does the code climb to the nearest OnAction or OffAction ancestor.
            var conditionStateNodeNode = nacConfigurationNode.Parent().FirstChildOf(DeviceNodeName.ConditionState);
            if (conditionStateNodeNode is not null)
            {
                conditionStateNodeNode.m_oDefaultNode.m_oEnv.DependencyManager
                    .GetDependencyObject(nacConfigurationNode)
                    .UpdateDisplayNameOfNode(conditionStateNodeNode, conditionStateNodeNode.LinkedTreeNode);
            }
            else
            {
                var onOffNode = nacConfigurationNode
                    .FirstParent(a =>
                        a.IsAnyDevice(DeviceNodeName.OnAction,
                                      DeviceNodeName.OffAction));
                // With neither a ConditionState sibling nor an On/Off ancestor, only the action's
                // own display name is refreshed.
                if (onOffNode is not null)
                {
                    onOffNode.m_oDefaultNode.m_oEnv.DependencyManager
                        .GetDependencyObject(onOffNode)
                        .UpdateDisplayNameOfNode(onOffNode, onOffNode.LinkedTreeNode);
                }
            }
        }
    }
}
