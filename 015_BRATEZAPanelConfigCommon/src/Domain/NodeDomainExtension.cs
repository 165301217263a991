using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// Tells which device a configuration node stands for, by its save name (the XML tag of the
    /// node, the same text as the <see cref="DeviceNodeName"/>).
    /// </summary>
    public static class NodeDomainExtension
    {
        public static bool IsDevice(this IConfigurationNode node, DeviceNodeName nodeName)
        {
            return node != null && nodeName != null && nodeName.Equals(node.m_sSaveName);
        }

        public static bool IsAnyDevice(this IConfigurationNode node, params DeviceNodeName[] nodeNames)
        {
            return IsAnyDevice(node, (IEnumerable<DeviceNodeName>)nodeNames);
        }

        public static bool IsAnyDevice(this IConfigurationNode node, IEnumerable<DeviceNodeName> nodeNames)
        {
            return node != null && nodeNames != null && nodeNames.Any(nodeName => node.IsDevice(nodeName));
        }

        /// <summary>
        /// A panel node (the PANEL element of a panel branch).
        /// </summary>
        public static bool IsPanel(this IConfigurationNode node)
        {
            return node.IsDevice(DeviceNodeName.Panel);
        }
    }
}
