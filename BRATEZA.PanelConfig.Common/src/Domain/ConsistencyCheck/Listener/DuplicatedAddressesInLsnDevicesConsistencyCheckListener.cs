using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    /// <summary>
    /// Listener to check duplicated logical addresses in LSN devices.
    /// </summary>
    public class DuplicatedAddressesInLsnDevicesConsistencyCheckListener : IConsistencyCheckListener
    {
        /// <summary>
        /// Aggregator for LSN devices with the same address.
        /// </summary>
        internal class DeviceAggregator
        {
            /// <summary>
            /// The type of security item.
            /// </summary>
            public string SiType { get; set; }
            /// <summary>
            /// The group number.
            /// </summary>
            public int Group { get; set; }
            /// <summary>
            /// The subaddress of the device.
            /// </summary>
            public int SubAddress { get; set; }
            /// <summary>
            /// Devices with the same combination of uniqueness patterns: SiType, SiNumber and SubNumber.
            /// </summary>
            public Queue<IConfigurationNode> Devices { get; set; }
        }

        /// <summary>
        /// Perform the consistency check.
        /// </summary>
        /// <param name="consistencyCheckSession">Consistency check session.</param>
        /// <param name="node">The node which needs to be checked.</param>
        /// <param name="panelNode">The Panel node.</param>
        /// <param name="rootNode">The Root node.</param>
        /// <returns>Returns all the results got for the check.</returns>
        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            // The whole panel is scanned once from the panel node. All other nodes return nothing,
            // so each duplicate is reported only once.
            if ((node == null) || !node.IsDevice(DeviceNodeName.Panel))
            {
                return Enumerable.Empty<ConsistencyCheckOutputItem>();
            }

            // Devices without an SiNumber, or with an SiNumber of zero or less, are never treated
            // as duplicates. Grouping is by the SiType string plus the two integers.
            var findings = node.Descendants().Where(a => a.HasProperty(DevicePropertyName.SiType)
                && a.HasProperty(DevicePropertyName.SiNumber)
                && a.HasProperty(DevicePropertyName.SubNumber)
                && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0)
                .GroupBy(a => new
                {
                    SiType = a.GetPropertyValue(DevicePropertyName.SiType),
                    SiNumber = a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber),
                    SubNumber = a.GetPropertyValueAsInteger(DevicePropertyName.SubNumber)
                })
                .Where(a => a.Count() > 1)
                .Select(aggregator => new DeviceAggregator()
                    {
                        SiType = aggregator.Key.SiType,
                        Group = aggregator.Key.SiNumber,
                        SubAddress = aggregator.Key.SubNumber,
                        Devices = aggregator.Aggregate(
                            new Queue<IConfigurationNode>(),
                            (devicesWithDuplicatedAddress, deviceNode) =>
                            {
                                devicesWithDuplicatedAddress.Enqueue(deviceNode);
                                return devicesWithDuplicatedAddress;
                            })
                    })
                .ToArray();

            var items = new List<ConsistencyCheckOutputItem>();
            // Every device in a remaining group gets its own error. Three devices at address 5-2
            // give three errors, each with the text "5-2".
            foreach (var duplicatedAddressDeviceGroup in FilterDomainExceptions(findings))
            {
                // The address is shown as group and sub address separated by a hyphen, for example
                // "12-0".
                var errorMessage = $"{duplicatedAddressDeviceGroup.Group}-{duplicatedAddressDeviceGroup.SubAddress}";
                foreach (var conflictedDevice in duplicatedAddressDeviceGroup.Devices)
                {
                    var item = new ConsistencyCheckOutputItem(consistencyCheckSession,
                        ConsistencyCheckOutputItem.ItemLevel.Error,
                        string.Format(Localization.Message.LogicalAddressXCanNotBeUsedOnMultipleDevices, errorMessage),
                        conflictedDevice);
                    items.Add(item);
                }
            }

            return items;
        }

        /// <summary>
        /// Filter the list of duplicated <see cref="DeviceAggregator" /> removing the expected duplications:
        /// two MP_SI_HVAC devices connected to the same parent may share a logical address.
        /// </summary>
        /// <param name="findings">Array of all findings for report error.</param>
        /// <returns>List of findings to be reported as error.</returns>
        internal static IEnumerable<DeviceAggregator> FilterDomainExceptions(IEnumerable<DeviceAggregator> findings)
        {
            // A group is dropped only when it is MP_SI_HVAC, has exactly two devices, and both
            // share the parent of the first queued device. Three HVAC devices at one address are
            // still reported.
            return findings.Where(_ => _.SiType != "MP_SI_HVAC"
                || _.Devices.Count != 2
                || !_.Devices.All(d => d.Parent() == _.Devices.Peek().Parent()
            )).ToArray(); // materialize extension;
        }
    }
}
