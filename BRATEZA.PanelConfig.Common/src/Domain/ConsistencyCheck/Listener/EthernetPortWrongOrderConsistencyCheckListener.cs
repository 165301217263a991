/*
 * Checks a Panel node for Ethernet entries stored out of numeric order, in two independent parts.
 * The first part covers the ETHERNET-typed NetInterface children of the panel's NetInterfaces
 * node, numbered by InterfaceNbr. The second covers the Ethernet children of the node's Onboard
 * child, numbered by Port. Each part that is out of order adds one Fatal item, so the result holds
 * zero, one or two items. Each correction reorders the live child list through SortInTheirPlaces,
 * which moves only the matching entries among the slots they already occupy, and then marks the
 * configuration changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using Localization;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class EthernetPortWrongOrderConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IEnvironmentProvider _environmentProvider;
        public EthernetPortWrongOrderConsistencyCheckListener(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider=environmentProvider;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
                                                               IConfigurationNode node,
                                                               IConfigurationNode panelNode,
                                                               IConfigurationNode rootNode)
        {
            // Only a Panel node is checked; a null node gives an empty result.
            if (!(node?.IsDevice(DeviceNodeName.Panel) ?? false))
            {
                return Array.Empty<ConsistencyCheckOutputItem>();
            }

            // A missing level anywhere in the chain short-circuits to an empty array, so a panel
            // without NetInterfaces counts as having no interfaces. Only entries whose raw Type is
            // exactly ETHERNET are kept.
            var ethernetInterfaces = panelNode
                                         .FirstChildOf(DeviceNodeName.NetInterfaces)?
                                         .ChildrenOf(DeviceNodeName.NetInterface)?
                                         .Where(a => a.GetPropertyRaw(DevicePropertyName.Type) == "ETHERNET")
                                         .ToArray()
                                     ?? Array.Empty<IConfigurationNode>();

            // Ports are read from node, whereas the interfaces above come from panelNode.
            var ethernetPorts = node.FirstChildOf(DeviceNodeName.Onboard)?.ChildrenOf(DeviceNodeName.Ethernet)
                                ?? Array.Empty<IConfigurationNode>();

            var result = new List<ConsistencyCheckOutputItem>(2);
            // The nth matching entry must carry number n. For interfaces numbered 2 then 1, the
            // first entry fails (2 != 1) and the item is added. A single entry is never reported.
            if (ethernetInterfaces.Length > 1
                && Enumerable.Range(1, ethernetInterfaces.Length).Any(index => ethernetInterfaces[index - 1].GetPropertyValueAsInteger(DevicePropertyName.InterfaceNbr) != index))
            {
                result.Add(new ConsistencyCheckOutputItem(
                               consistencyCheckSession,
                               ConsistencyCheckOutputItem.ItemLevel.Fatal,
                               string.Format(Message.XAreInTheWrongOrder, Message.EthernetInterfaces),
                               node,
                               _ =>
                               {
                                   // The interfaces node is looked up again when the action runs,
                                   // so the correction works on the tree as it is at that moment
                                   // and does nothing if the node is gone.
                                   var ethernetInterfacesNode = panelNode.FirstChildOf(DeviceNodeName.NetInterfaces);
                                   if(ethernetInterfacesNode is null)
                                   {
                                       return;
                                   }
                                   // Only Ethernet entries are ordered by InterfaceNbr, within the
                                   // places Ethernet entries hold; the other entries keep theirs.
                                   SortInTheirPlaces(ethernetInterfacesNode.m_oSubNodes, a => a.GetPropertyRaw(DevicePropertyName.Type) == "ETHERNET", a => a.GetPropertyValueAsInteger(DevicePropertyName.InterfaceNbr));
                                   // The list was changed directly through m_oSubNodes, so the
                                   // display is refreshed explicitly.
                                   ethernetInterfacesNode.RedrawUi();
                                   _environmentProvider.MarkConfigurationChangedAs(true);
                               }));
            }

            if (ethernetPorts.Length > 1
                && Enumerable.Range(1, ethernetPorts.Length).Any(index => ethernetPorts[index - 1].GetPropertyValueAsInteger(DevicePropertyName.Port) != index))
            {
                result.Add(new ConsistencyCheckOutputItem(
                               consistencyCheckSession,
                               ConsistencyCheckOutputItem.ItemLevel.Fatal,
                               string.Format(Message.XAreInTheWrongOrder, Message.EthernetPorts),
                               node,
                               _ =>
                               {
                                   // As in the interface correction, the Onboard node is fetched
                                   // at correction time, and a missing one makes the action a
                                   // no-op.
                                   var onboardNode = node.FirstChildOf(DeviceNodeName.Onboard);
                                   if (onboardNode is null)
                                   {
                                       return;
                                   }
                                   // Only Ethernet ports are ordered by Port, within the places
                                   // Ethernet ports hold; the other children keep theirs.
                                   SortInTheirPlaces(onboardNode.m_oSubNodes, a => a.IsDevice(DeviceNodeName.Ethernet), a => a.GetPropertyValueAsInteger(DevicePropertyName.Port));
                                   _environmentProvider.MarkConfigurationChangedAs(true);
                               }));
            }


            return result;
        }

        /// <summary>
        /// Orders the nodes that match by their number, within the places they hold; the other
        /// nodes keep theirs.
        /// </summary>
        private static void SortInTheirPlaces(List<IConfigurationNode> nodes, Func<IConfigurationNode, bool> matches, Func<IConfigurationNode, int> number)
        {
            // Collects the positions of the matching nodes. For nodes [E2, X, E1], where E marks a
            // match and the digit its number, indexes is [0, 2].
            var indexes = Enumerable.Range(0, nodes.Count).Where(index => matches(nodes[index])).ToArray();
            // OrderBy is a stable sort, so matches with equal numbers keep their relative order;
            // here sorted is [E1, E2].
            var sorted = indexes.Select(index => nodes[index]).OrderBy(number).ToArray();
            for (var position = 0; position < indexes.Length; position++)
            {
                // Writing the sorted nodes back into the recorded positions leaves non-matching
                // nodes where they were, giving [E1, X, E2]. The list's count never changes.
                nodes[indexes[position]] = sorted[position];
            }
        }
    }
}
