/*
 * Builds a MonitoredOutput from a MonitoredOutput configuration node, and is used by the control
 * zone and NAC zone conversions for their monitored output child. Stand-by state, line resistance,
 * fail-safe state and line monitoring are converted from raw property strings, and alarm current
 * is read as an integer.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;

namespace BRATEZA.PanelConfig.Common.Contracts
{
    using BRATEZA.PanelConfig.Common.Domain;
    using Data = BRATEZA.PanelConfig.Common.Domain.Data;

    public static class ConfigurationNodeToMonitoredOutputContract
    {
        /// <summary>
        /// Converts a Configuration Node to a Monitored Output
        /// </summary>
        /// <param name="configurationNode">The configuration node</param>
        /// <returns>Monitored Output</returns>
        public static MonitoredOutput ToMonitoredOutput(this IConfigurationNode configurationNode)
        {
            // A null node is caught by the same check as a wrong device type, so callers can pass
            // a possibly missing child without testing it first.
            if (configurationNode?.IsDevice(DeviceNodeName.MonitoredOutput) != true)
            {
                return null;
            }

            // Every property is read without a HasProperty guard, so an absent property goes
            // through the same casts and conversions as a present one.
            var monitoredOutput = new MonitoredOutput
            {
                StandByState = (OnOffType)configurationNode.GetPropertyRaw(Data.DevicePropertyName.StandByState),
                LineResistance = configurationNode.GetPropertyRaw(Data.DevicePropertyName.LineResistance).ToLineResistance(),
                FailSafeState = configurationNode.GetPropertyRaw(Data.DevicePropertyName.FailSafeState).ToFailSafeState(),
                LineMonitoring = configurationNode.GetPropertyRaw(Data.DevicePropertyName.LineMonitoring).ToLineMonitoring(),
                AlarmCurrent = configurationNode.GetPropertyValueAsInteger(Data.DevicePropertyName.AlarmCurrent),
            };

            return monitoredOutput;
        }
    }
}
