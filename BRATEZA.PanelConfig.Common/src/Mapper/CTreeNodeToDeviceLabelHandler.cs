/*
 * Converts a set of panel configuration nodes into a flat list of DeviceLabel entries, each
 * pairing an address string with a device label. Map accepts only an enumerable of configuration
 * nodes mapped to exactly IEnumerable<DeviceLabel> and hands it to GetDeviceLabels. That method
 * walks each panel's LsnBus subtree, picks the device nodes, builds their address with the
 * inherited AddressCreator and keeps only those with a non-blank address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Service.Mapper;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
namespace BRATEZA.PanelConfig.Common.Mapper
{
    /// <summary>
    /// Provides methods to convert TConfigurationNode object to DeviceLabel
    /// </summary>
    public class CTreeNodeToDeviceLabelHandler : AddressHandler, IMapHandler
    {
        /// <summary>
        /// Maps an IConfigurationNode object with a Device object.
        /// </summary>
        /// <typeparam name="TSource">
        /// IConfigurationNode object type
        /// </typeparam>
        /// <param name="source">
        /// An IConfigurationNode object
        /// </param>
        /// <returns>
        /// A DeviceLabel object
        /// </returns>
        public TDestination Map<TSource, TDestination>(TSource source)
        {
            IEnumerable<IConfigurationNode> panels = source as IEnumerable<IConfigurationNode>;
            // The type test is exact, so asking for List<DeviceLabel> or IList<DeviceLabel> throws
            // even though the result would fit.
            if (panels == null || typeof(TDestination) != typeof(IEnumerable<DeviceLabel>))
            {
                throw new NotSupportedException();
            }
            return (TDestination)GetDeviceLabels(panels);
        }
        internal static IEnumerable<DeviceLabel> GetDeviceLabels(IEnumerable<IConfigurationNode> panels)
        {
            var deviceLabels = new List<DeviceLabel>();
            foreach (IConfigurationNode panel in panels)
            {
                // Prefers nodes anywhere below the LsnBus nodes that carry a non-zero SubNumber,
                // so sub-addressed devices are labelled individually.
                IConfigurationNode[] device =
                    panel.DescendantsOf(DeviceNodeName.LsnBus).SelectMany(a => a.Descendants()).Where(a => a.HasProperty(
                        DevicePropertyName.SubNumber) && a.GetPropertyValueAsInteger(DevicePropertyName.SubNumber) != 0).ToArray();
                if (!device.Any())
                {
                    // Fallback when no sub-addressed node exists: only the direct children of the
                    // LsnBus nodes are taken, not deeper descendants.
                    device = panel.DescendantsOf(DeviceNodeName.LsnBus).SelectMany(a => a.Children()).ToArray();
                }
                foreach (IConfigurationNode deviceNode in device)
                {
                    string address = AddressCreator(panel, deviceNode);
                    // Devices that AddressCreator cannot address are dropped silently instead of
                    // yielding a labelled row with an empty Siid.
                    if (!string.IsNullOrWhiteSpace(address))
                    {
                        // Commas and semicolons are removed from the label, so a label "Hall,
                        // East;" is stored as "Hall East".
                        deviceLabels.Add(new DeviceLabel
                                         {
                                         Siid = address,
                                         Label = deviceNode.GetPropertyValue(DevicePropertyName.Label).Replace(",", string.Empty).Replace(";", string.Empty)
                                         });
                    }
                }
            }
            return deviceLabels;
        }
    }
}
