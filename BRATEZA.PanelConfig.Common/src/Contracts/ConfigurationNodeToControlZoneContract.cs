/*
 * Turns an Flm430Output configuration node into a ControlZone by reading its device properties
 * into typed fields. Raw property strings become enum values through explicit casts or ToXxx
 * extension conversions. The node's first MonitoredOutput child is converted by ToMonitoredOutput
 * and attached. A null node or any other device type yields null rather than an exception.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;

namespace BRATEZA.PanelConfig.Common.Contracts
{
    using BRATEZA.PanelConfig.Common.Domain;
    using BRATEZA.PanelConfig.Common.Extension;
    using Data = BRATEZA.PanelConfig.Common.Domain.Data;

    public static class ConfigurationNodeToControlZoneContract
    {
        /// <summary>
        /// The port is fixed at 1 and is never read from the node.
        /// </summary>
        private const int PortDefault = 1;

        /// <summary>
        /// Converts a Configuration Node to a Control Zone
        /// </summary>
        /// <param name="configurationNode">The configuration node</param>
        /// <returns>Control Zone</returns>
        public static ControlZone ToControlZone(this IConfigurationNode configurationNode)
        {
            // The null-conditional call together with the != true comparison sends both a null
            // node and a non-Flm430Output node to the null return.
            if (configurationNode?.IsDevice(DeviceNodeName.Flm430Output) != true)
            {
                return null;
            }

            // SiType is fixed to MpSiControl rather than read from the node. SubType,
            // OperatingMode2 and InvertActivation2 are left null when the node lacks that
            // property, while every other property is read unconditionally. MonitoredOutput is
            // null when the first MonitoredOutput child is null or is not a MonitoredOutput
            // device, because ToMonitoredOutput returns null in both cases.
            var controlZone = new ControlZone
            {
                Port = PortDefault,
                SiType = SecurityItemType.MpSiControl,
                SiNumber = configurationNode.GetPropertyValueAsInteger(Data.DevicePropertyName.SiNumber),
                SubNumber = configurationNode.GetPropertyValueAsInteger(Data.DevicePropertyName.SubNumber),
                Label = configurationNode.GetPropertyValueAsString(Data.DevicePropertyName.Label),
                SubType = configurationNode.HasProperty(Data.DevicePropertyName.SubType) ? configurationNode.GetPropertyRaw(Data.DevicePropertyName.SubType).ToSubType() : null,
                Bypassable = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.Bypassable),
                Blockable = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.Blockable),
                FeedbackDelay = configurationNode.GetPropertyValueAsInteger(Data.DevicePropertyName.FeedbackDelay),
                FeedbackVariant1 = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.FeedbackVariant1),
                OperatingMode1 = configurationNode.GetPropertyRaw(Data.DevicePropertyName.OperatingMode1).ToOperatingMode(),
                InvertActivation1 = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.InvertActivation1),
                FeedbackVariant2 = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.FeedbackVariant2),
                OperatingMode2 = configurationNode.HasProperty(Data.DevicePropertyName.OperatingMode2) ? configurationNode.GetPropertyRaw(Data.DevicePropertyName.OperatingMode2).ToOperatingMode() : null,
                InvertActivation2 = configurationNode.HasProperty(Data.DevicePropertyName.InvertActivation2) ? (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.InvertActivation2) : (StandardType?)null,
                Supervised = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.Supervised),
                MonitoredOutput = configurationNode.FirstChildOf(DeviceNodeName.MonitoredOutput).ToMonitoredOutput()
            };

            return controlZone;
        }
    }
}
