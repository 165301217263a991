/*
 * Reads and writes the Slot property of a PanelModules node. For any other node, reading Slot
 * yields 0 and writing it throws NotSupportedException.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;
using System;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// 实现IConfigurationNodePanelModule的接口功能
    /// </summary>
    internal sealed class ConfigurationNodePanelModuleTrait : IConfigurationNodePanelModuleTrait
    {
        private readonly IConfigurationNode _source;

        /// <summary>
        /// 该功能适用对象为PanelModules Json节点
        /// </summary>
        public bool IsSupported => _source?.IsType(DeviceType.PanelModules) ?? false;

        /// <inheritdoc cref="IConfigurationNodePanelModuleTrait.Slot"/>
        public int Slot
        {
            get => IsSupported ? _source.GetPropertyValueAsInteger(DevicePropertyName.Slot) : 0;
            set
            {
                if (!IsSupported)
                {
                    throw new NotSupportedException();
                }

                // The slot is stored as its string form, so 3 is written as "3" and read back
                // through GetPropertyValueAsInteger.
                _source.SetPropertyValue(DevicePropertyName.Slot, value.ToString());
            }
        }

        public ConfigurationNodePanelModuleTrait(IConfigurationNode source)
        {
            _source = source;
        }
    }
}
