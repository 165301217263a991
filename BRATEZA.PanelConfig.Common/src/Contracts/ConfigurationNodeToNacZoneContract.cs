/*
 * Turns an Flm430Output configuration node into a NacZone, the notification-appliance counterpart
 * of the control zone conversion. It applies the same device check and null return, and attaches
 * the first MonitoredOutput child through ToMonitoredOutput. Most enum-like properties are cast or
 * converted from raw strings, and counts and delays are read as integers.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;

namespace BRATEZA.PanelConfig.Common.Contracts
{
    using BRATEZA.PanelConfig.Common.Domain;
    using BRATEZA.PanelConfig.Common.Extension;
    using Data = BRATEZA.PanelConfig.Common.Domain.Data;

    public static class ConfigurationNodeToNacZoneContract
    {
        /// <summary>
        /// As in the control zone conversion, the port is fixed at 1 and is never read from the
        /// node.
        /// </summary>
        private const int PortDefault = 1;

        /// <summary>
        /// Converts a configuration node to nac zone
        /// </summary>
        /// <param name="configurationNode">The device node to convert</param>
        /// <returns>The nac zone</returns>
        public static NacZone ToNacZone(this IConfigurationNode configurationNode)
        {
            if (configurationNode?.IsDevice(DeviceNodeName.Flm430Output) != true)
            {
                return null;
            }

            // Unlike the control zone, SiType here is cast from the node's own SiType property. A
            // missing NotificationDevice becomes an empty string instead of null. The drill
            // pattern and the test activation pattern both go through ToActivationPattern.
            var nacZone = new NacZone
            {
                Port = PortDefault,
                SiType = (SecurityItemType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.SiType),
                SiNumber = configurationNode.GetPropertyValueAsInteger(Data.DevicePropertyName.SiNumber),
                SubNumber = configurationNode.GetPropertyValueAsInteger(Data.DevicePropertyName.SubNumber),
                NacType = configurationNode.GetPropertyRaw(Data.DevicePropertyName.NacType).ToNacType(),
                Label = configurationNode.GetPropertyValueAsString(Data.DevicePropertyName.Label),
                Bypassable = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.Bypassable),
                Blockable = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.Blockable),
                Silenceable = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.Silenceable),
                Drillable = (StandardType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.Drillable),
                SynProtocol = configurationNode.GetPropertyRaw(Data.DevicePropertyName.SynProtocol).ToSynProtocol(),
                FeedbackDelay = configurationNode.GetPropertyValueAsInteger(Data.DevicePropertyName.FeedbackDelay),
                DrillPattern = configurationNode.GetPropertyRaw(Data.DevicePropertyName.DrillPattern).ToActivationPattern(),
                TestActivationPattern = configurationNode.GetPropertyRaw(Data.DevicePropertyName.TestActivationPattern).ToActivationPattern(),
                NumberOfDetectors = configurationNode.GetPropertyValueAsInteger(Data.DevicePropertyName.NrOfDetectors),
                NotificationDevice = configurationNode.GetPropertyRaw(Data.DevicePropertyName.NotificationDevice) ?? string.Empty,
                MonitoredOutput = configurationNode.FirstChildOf(DeviceNodeName.MonitoredOutput).ToMonitoredOutput()
            };

            return nacZone;
        }
    }
}
