using System;
using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.Device
{
    /// <summary>
    /// The FWI270 wireless gateway and the wireless devices below it: each device is known to the
    /// gateway by its radio ID and takes the port of its place among the gateway's devices.
    /// </summary>
    public static class DeviceFwi270Logic
    {
        private static readonly string[] GatewayNodeNames = { "FWI270", "FWI270_BUS" };

        private static readonly string[] WirelessDeviceNodeNames = { "FDOOT271_O", "FDM273_O", "FDM275_O" };

        /// <summary>
        /// A wireless device with its radio ID.
        /// </summary>
        public class WirelessDeviceData
        {
            public WirelessDeviceData(IConfigurationNode node)
            {
                Node = node;
            }

            public IConfigurationNode Node { get; }

            public string RadioId => Node.GetPropertyValue(DevicePropertyName.RadioId, string.Empty);

            public DeviceSerialNumber RadioIdValue => new DeviceSerialNumber(RadioId);
        }

        /// <summary>
        /// The node name of a wireless device by the radio type the gateway reports: the types 1, 2
        /// and 3 in the order of the device names; any other type: the first.
        /// </summary>
        public static string GetDetectorNodeName(int radioType)
        {
            return radioType >= 1 && radioType <= WirelessDeviceNodeNames.Length ? WirelessDeviceNodeNames[radioType - 1] : WirelessDeviceNodeNames[0];
        }

        public static bool IsGatewayNode(IConfigurationNode node)
        {
            return node != null && GatewayNodeNames.Contains(node.GetNodeName());
        }

        public static bool IsWirelessDevice(IConfigurationNode node)
        {
            return node != null && WirelessDeviceNodeNames.Contains(node.GetNodeName());
        }

        /// <summary>
        /// The wireless devices below the node, in the order of the tree, that pass the filter.
        /// </summary>
        public static IEnumerable<WirelessDeviceData> EnumerateChildDevices(IConfigurationNode node, Func<WirelessDeviceData, bool> filter = null)
        {
            return Descendants(node).Where(IsWirelessDevice).Select(device => new WirelessDeviceData(device))
                .Where(device => filter == null || filter(device)).ToList();
        }

        /// <summary>
        /// How many wireless devices are below the gateway.
        /// </summary>
        public static int CountDescendantSupportedDevices(IConfigurationNode gateway)
        {
            return Descendants(gateway).Count(IsWirelessDevice);
        }

        /// <summary>
        /// Numbers the ports of the devices of the gateway the node belongs to (the node itself or
        /// the one above it) from 1 in the order of the tree; gives back the devices whose port
        /// changed.
        /// </summary>
        public static IEnumerable<IConfigurationNode> ReorderPortPropertyOnGatewayDevices(IConfigurationNode node)
        {
            var gateway = node;
            while (gateway != null && !IsGatewayNode(gateway))
            {
                gateway = gateway.m_oParent;
            }
            var changed = new List<IConfigurationNode>();
            var port = 1;
            foreach (var device in Descendants(gateway).Where(IsWirelessDevice))
            {
                if (device.GetPropertyValue(DevicePropertyName.Port) != port.ToString())
                {
                    device.SetPropertyValue(DevicePropertyName.Port, port.ToString());
                    changed.Add(device);
                }
                port++;
            }
            return changed;
        }

        private static IEnumerable<IConfigurationNode> Descendants(IConfigurationNode node)
        {
            if (node == null)
            {
                yield break;
            }
            foreach (var child in node.m_oSubNodes.ToList())
            {
                yield return child;
                foreach (var descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
