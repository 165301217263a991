using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// The limits of the open configuration, read where the legacy model keeps them: the node
    /// definitions of its environment (definition key Max, the count CanBeSubNode allows; a
    /// definition without Max is unlimited, a device without definition is not supported) and the
    /// network node counts of the environment (NoOfFPANodes, NoOfFPAandRKNodes).
    /// </summary>
    [RegisterAs(typeof(IConfigurationLimitsApi))]
    internal class ConfigurationLimitsApi : IConfigurationLimitsApi
    {
        private readonly IEnvironmentProvider _environmentProvider;

        public ConfigurationLimitsApi(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        private IEnvironment Environment => _environmentProvider.GetCurrentEnvironment();

        /// <summary>
        /// Every network node is a PANEL node of the network, whatever its node type.
        /// </summary>
        public int MaxNodes() => MaxOf(DeviceNodeName.Panel);

        public int MaxNodesOfPanel() => Environment.NoOfFPANodes;

        /// <summary>
        /// Remote keypads count only against the limit of panels and keypads together.
        /// </summary>
        public int MaxNodesOfRemoteKeypad() => Environment.NoOfFPAandRKNodes;

        /// <summary>
        /// A node type is supported when the node type property of the network node definition
        /// offers it; it is then bounded by the network node limit.
        /// </summary>
        public int MaxNodesOf(PanelNodeType panelNodeType)
        {
            var nodeTypes = Definition(DeviceNodeName.Panel)?.GetDefaultPropertyModifier(DevicePropertyName.NodeType)?.Enum;
            return CEnumsTranslater.EnumerateEnumDefinition(nodeTypes).Any(entry => entry.Item1 == panelNodeType.Name) ? MaxNodes() : 0;
        }

        public int MaxNacGroups() => MaxOf(DeviceNodeName.NacGroupModule);

        public int MaxDeviceOf(DeviceNodeName deviceNodeName, IConfigurationNode node) => MaxOf(deviceNodeName);

        public int GetAvailablePanelModule(DeviceNodeName deviceNodeName, IConfigurationNode panelNode)
        {
            var max = MaxDeviceOf(deviceNodeName, panelNode);
            var used = panelNode?.m_oSubNodes.Count(module => deviceNodeName.Name == module.m_sSaveName) ?? 0;
            return max == int.MaxValue ? max : max - used;
        }

        /// <summary>
        /// The largest count a definition of the type allows.
        /// </summary>
        public int NetworkLimitOf(DeviceType deviceType, IConfigurationNode node)
        {
            var definitions = Environment.m_oDefaultNodesTable.Values.Where(definition => definition.GetProperty(DefaultProperties.ppType) == deviceType.Name).ToArray();
            return definitions.Length == 0 ? 0 : definitions.Max(Max);
        }

        private IDefaultConfigurationNode Definition(DeviceNodeName deviceNodeName)
        {
            return Environment.m_oDefaultNodesTable.Values.FirstOrDefault(definition => definition.m_sDefaultSaveName == deviceNodeName.Name);
        }

        private int MaxOf(DeviceNodeName deviceNodeName)
        {
            var definition = Definition(deviceNodeName);
            return definition == null ? 0 : Max(definition);
        }

        private static int Max(IDefaultConfigurationNode definition)
        {
            var max = CBasicHelperClass.ConvertToInt(definition.GetProperty(DefaultProperties.ppMax));
            return max > 0 ? max : int.MaxValue;
        }
    }
}
