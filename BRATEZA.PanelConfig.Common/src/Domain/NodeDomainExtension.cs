using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// Tells which device a configuration node stands for, by its save name (the XML tag of the
    /// node, the same text as the <see cref="DeviceNodeName"/>).
    /// </summary>
    public static class NodeDomainExtension
    {
        /// <summary>
        /// The answer can be narrowed with AndCondition and is used as a bool.
        /// </summary>
        public static QueryExpressionBoolean<IConfigurationNode> IsDevice(this IConfigurationNode node, DeviceNodeName nodeName)
        {
            return new QueryExpressionBoolean<IConfigurationNode>(node, source => source != null && nodeName != null && nodeName.Equals(source.m_sSaveName));
        }

        public static QueryExpressionBoolean<IConfigurationNode> IsAnyDevice(this IConfigurationNode node, params DeviceNodeName[] nodeNames)
        {
            return IsAnyDevice(node, (IEnumerable<DeviceNodeName>)nodeNames);
        }

        public static QueryExpressionBoolean<IConfigurationNode> IsAnyDevice(this IConfigurationNode node, IEnumerable<DeviceNodeName> nodeNames)
        {
            return new QueryExpressionBoolean<IConfigurationNode>(node, source => source != null && nodeNames != null && nodeNames.Any(nodeName => nodeName != null && nodeName.Equals(source.m_sSaveName)));
        }

        /// <summary>
        /// A node definition that makes any of the given devices, by the save name of its nodes.
        /// </summary>
        public static bool IsAnyDevice(this IDefaultConfigurationNode defaultNode, params DeviceNodeName[] nodeNames)
        {
            return defaultNode != null && nodeNames != null && nodeNames.Any(nodeName => nodeName != null && nodeName.Equals(defaultNode.m_sDefaultSaveName));
        }

        public static bool IsDevice(this IDefaultConfigurationNode defaultNode, DeviceNodeName nodeName)
        {
            return defaultNode.IsAnyDevice(nodeName);
        }

        /// <summary>
        /// The device the node stands for, by its save name.
        /// </summary>
        public static DeviceNodeName GetDeviceName(this IConfigurationNode node)
        {
            return DeviceNodeName.FromString(node.m_sSaveName);
        }

        /// <summary>
        /// The device a node definition makes, by the save name of its nodes.
        /// </summary>
        public static DeviceNodeName GetDeviceName(this IDefaultConfigurationNode defaultNode)
        {
            return DeviceNodeName.FromString(defaultNode.m_sDefaultSaveName);
        }

        /// <summary>
        /// The node holds the property with the given save value.
        /// </summary>
        public static bool MatchesProperty(this IConfigurationNode node, BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName propertyName, string value)
        {
            return node != null && node.HasProperty(propertyName) && string.Equals(node.GetPropertyRaw(propertyName), value);
        }

        public static bool MatchesProperty(this IConfigurationNode node, BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName propertyName, int value)
        {
            return node.MatchesProperty(propertyName, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static QueryExpressionBoolean<IConfigurationNode> AndMatchesProperty(this QueryExpressionBoolean<IConfigurationNode> query, BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName propertyName, string value)
        {
            return query.AndCondition(node => node.MatchesProperty(propertyName, value));
        }

        /// <summary>
        /// A panel node (the PANEL element of a panel branch).
        /// </summary>
        public static bool IsPanel(this IConfigurationNode node)
        {
            return node.IsDevice(DeviceNodeName.Panel);
        }

        /// <summary>
        /// A node of a remote keypad's branch: its network node's "nodeType" is a remote keypad type.
        /// </summary>
        public static bool IsRemoteKeypad(this IConfigurationNode node)
        {
            var nodeType = BRATEZA.PanelConfig.Common.Extension.TreeNodeTraversalExtension.SelfOrFirstParent(node, DeviceNodeName.Network)?.GetPropertyRaw("nodeType");
            return Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.RemoteKeypads.Any(type => type.Name == nodeType);
        }
    }
}
