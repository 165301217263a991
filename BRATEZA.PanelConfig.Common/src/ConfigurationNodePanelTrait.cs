/*
 * Answers panel-level questions for a Panel node: whether it is redundant, and whether its
 * enclosing Network node classes it as a remote keypad or as a panel. Every member checks
 * IsSupported first, so non-panel nodes read false and writing Redundant throws
 * NotSupportedException. The network's raw NodeType is wrapped in a PanelNodeType and looked up in
 * either the RemoteKeypads or the Panels collection.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Panel;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// 实现IConfigurationNodePanel的接口功能
    /// </summary>
    internal sealed class ConfigurationNodePanelTrait : IConfigurationNodePanelTrait
    {
        private readonly IConfigurationNode _source;

        /// <summary>
        /// 该功能适用范围为Panel Json节点
        /// </summary>
        public bool IsSupported => _source?.IsDevice(DeviceNodeName.Panel) == true;

        /// <inheritdoc cref="IConfigurationNodePanelTrait.Redundant"/>
        public bool Redundant
        {
            get => IsSupported && _source.GetPropertyValueAsStandardType(DevicePropertyName.Redundancy) == Ixdalin.BT.RPS.Domain.Schema.StandardType.YesType;
            set
            {
                if (!IsSupported)
                {
                    throw new NotSupportedException();
                }

                // The value is written as the "ST_YES"/"ST_NO" string, while the getter compares
                // the parsed StandardType against YesType.
                _source.SetPropertySaveValue(DevicePropertyName.Redundancy, value ? "ST_YES" : "ST_NO");
            }
        }

        /// <inheritdoc cref="IConfigurationNodePanelTrait.IsKeypad"/>
        public bool IsKeypad => IsSupported && _source.SelfOrFirstParent(DeviceNodeName.Network) is IConfigurationNode network && PanelNodeType.RemoteKeypads.Contains(new PanelNodeType(network.GetPropertyRaw(DevicePropertyName.NodeType)));

        /// <inheritdoc cref="IConfigurationNodePanelTrait.IsPanel"/>
        public bool IsPanel
        {
            get
            {
                if (!IsSupported)
                {
                    return false;
                }

                IConfigurationNode network = _source.SelfOrFirstParent(DeviceNodeName.Network);
                // A network with no NodeType property counts as a panel, but a panel with no
                // network at all does not.
                return network != null && (!network.HasProperty(DevicePropertyName.NodeType) || PanelNodeType.Panels.Contains(new PanelNodeType(network.GetPropertyRaw(DevicePropertyName.NodeType))));
            }
        }

        public ConfigurationNodePanelTrait(IConfigurationNode source)
        {
            _source = source;
        }
    }
}
