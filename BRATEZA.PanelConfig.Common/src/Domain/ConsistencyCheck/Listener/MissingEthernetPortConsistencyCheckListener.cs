/*
 * Reports fatal errors when a panel lacks Ethernet interfaces or onboard Ethernet ports that its
 * panel family supports, for account versions from 2.8 on. Perform reads the family's Ethernet
 * port count and builds the expected numbers from 1 to that count. It subtracts the numbers
 * already present under NetInterfaces and under the node's Onboard child. Each non-empty
 * difference becomes its own output item, whose fix asks the panel logic service to add the
 * missing entries one at a time. Any exception while reading the tree is logged and ends the check
 * with no items.
 */
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using Ixdalin.ST.RPS.CrossCutting.Log;
    using Data;
    using Data.Query;
    using Ixdalin.BT.RPS.Domain.Extension;
    using Dependency;
    using Device;
    using Extension;

    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class MissingEthernetPortConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IPanelLogicService _panelLogicService;
        private readonly IPanelQuery _panelQuery;
        private readonly ILogger _logger;

        public MissingEthernetPortConsistencyCheckListener(IPanelLogicService panelLogicService, IPanelQuery panelQuery, ILogger logger, IDomainContextProvider domainContextProvider)
        {
            _panelLogicService = panelLogicService;
            _panelQuery = panelQuery;
            _logger = logger;
            _domainContextProvider = domainContextProvider;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession,
            IConfigurationNode node,
            IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            // Only Panel nodes are checked, and only when the account version is not below
            // Version2Iteration8; a null node fails the first test.
            if (node?.IsDevice(DeviceNodeName.Panel) != true ||
                _domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version2Iteration8))
            {
                yield break;
            }

            int[] missingEthernetInterfaces;
            int[] missingEthernetPorts;
            try
            {
                var panelType = _panelQuery.GetPanelType(panelNode);
                // Only NetInterface nodes whose Type save value is "ETHERNET" count; if
                // NetInterfaces or its children are absent, the result is an empty array.
                var currentInterfaceNodes = panelNode.FirstChildOf(DeviceNodeName.NetInterfaces)?
                    .ChildrenOf(DeviceNodeName.NetInterface)?
                    .Where(a => CElementRelatedHelper.GetSaveValue(a, (string)DevicePropertyName.Type) == "ETHERNET")
                        .ToArray() ?? [];
                var ethernetInterfaceNodes = node.FirstChildOf(DeviceNodeName.Onboard)?
                    .ChildrenOf(DeviceNodeName.Ethernet) ??
                                             [];

                // Example: with an EthernetPortCount of 3 and interfaces numbered 1 and 3, the
                // supported list is [1, 2, 3] and Except leaves [2]. Except also drops duplicates
                // and ignores extra numbers such as 5.
                var supportedInterfaces = Enumerable.Range(1, panelType.FamilyData.EthernetPortCount).ToArray();
                missingEthernetInterfaces = supportedInterfaces
                    .Except(currentInterfaceNodes.Select(a => a.GetPropertyValueAsInteger(DevicePropertyName.InterfaceNbr)))
                    .ToArray();
                missingEthernetPorts = supportedInterfaces
                    .Except(ethernetInterfaceNodes.Select(a => a.GetPropertyValueAsInteger(DevicePropertyName.Port)))
                    .ToArray();
            }
            catch (Exception exception)
            {
                exception.WithLog(_logger);
                yield break;
            }

            // Items are produced lazily as the caller enumerates, and both items can be yielded
            // for the same panel.
            if (missingEthernetInterfaces.Any())
            {
                yield return new ConsistencyCheckOutputItem(
                    consistencyCheckSession,
                    ConsistencyCheckOutputItem.ItemLevel.Fatal,
                    Localization.Message.MissingEthernetInterfaces + " (" + string.Join(", ", missingEthernetInterfaces.Select(a => (int)a)) + ")",
                    node,
                    _ =>
                    {
                        // This fix ignores the node it receives and adds the interfaces under the
                        // panelNode captured from this call.
                        foreach (var missingInterface in missingEthernetInterfaces)
                        {
                            _panelLogicService.AddEthernetInterface(panelNode, missingInterface);
                        }
                    });
            }

            if (missingEthernetPorts.Any())
            {
                yield return new ConsistencyCheckOutputItem(
                    consistencyCheckSession,
                    ConsistencyCheckOutputItem.ItemLevel.Fatal,
                    Localization.Message.MissingEthernetPorts + " (" + string.Join(", ", missingEthernetPorts.Select(a => (int)a)) + ")",
                    node,
                    a =>
                    {
                        // Ports are added under the Onboard child of the node passed to the fix.
                        var onboardNode = a.FirstChildOf(DeviceNodeName.Onboard);
                        foreach (var missingPort in missingEthernetPorts)
                        {
                            _panelLogicService.AddEthernetPort(onboardNode, missingPort);
                        }
                    });
            }
        }
    }
}
