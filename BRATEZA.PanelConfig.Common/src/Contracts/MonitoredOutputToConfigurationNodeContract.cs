/*
 * Turns a MonitoredOutput into a configuration node. It finds the default MonitoredOutput node in
 * the environment's default table, creates a node from it with environment.NodeCreator, and writes
 * the five output settings as string properties. Both zone converters call it and add the result
 * as a child of their Flm430Output node.
 */
namespace BRATEZA.PanelConfig.Common.Contracts
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Schema;
    using BRATEZA.PanelConfig.Common.Domain.Data;

    /// <summary>
    /// MonitoredOutputToConfigurationNodeContract which converts <see cref="MonitoredOutput"/> into <see cref="IConfigurationNode"/>.
    /// </summary>
    [SuppressMessage("Reliability", "SEC0117:Consider using a cryptographically secure random number generator", Justification = FileHeader.Reason)]
    public static class MonitoredOutputToConfigurationNodeContract
    {
        /// <summary>
        /// To Configuration Node converter for Monitored Output.
        /// </summary>
        /// <param name="monitoredOutput">The Monitored Output</param>
        /// <param name="environment">The RAMV Environment</param>
        /// <returns> Returns <see cref="IConfigurationNode"/> </returns>
        public static IConfigurationNode ToConfigurationNode(this MonitoredOutput monitoredOutput, IEnvironment environment)
        {
            // This throws instead of returning null, so a zone whose MonitoredOutput is null fails
            // here while its own ToConfigurationNode runs. The exception names monitoredOutput,
            // not the zone.
            if (monitoredOutput == null)
            {
                throw new ArgumentNullException(nameof(monitoredOutput));
            }

            if (environment == null)
            {
                throw new ArgumentNullException(nameof(environment));
            }

            // A missing entry and an entry holding null are treated alike: both raise
            // InvalidOperationException naming the node key.
            environment.m_oDefaultNodesTable.TryGetValue(DeviceNodeName.MonitoredOutput, out var defaultMonitoredOutput);
            if (defaultMonitoredOutput == null)
            {
                throw new InvalidOperationException($"Default configuration node not found for {DeviceNodeName.MonitoredOutput}");
            }

            var monitoredOutputNode = environment.NodeCreator.CreateNode(defaultMonitoredOutput);
            // Every property is stored as its ToString text, and no condition skips any of the
            // five, so all are written on each call.
            monitoredOutputNode.SetPropertySaveValue(DevicePropertyName.AlarmCurrent, monitoredOutput.AlarmCurrent.ToString());
            monitoredOutputNode.SetPropertySaveValue(DevicePropertyName.FailSafeState, monitoredOutput.FailSafeState.ToString());
            monitoredOutputNode.SetPropertySaveValue(DevicePropertyName.LineMonitoring, monitoredOutput.LineMonitoring.ToString());
            monitoredOutputNode.SetPropertySaveValue(DevicePropertyName.LineResistance, monitoredOutput.LineResistance.ToString());
            monitoredOutputNode.SetPropertySaveValue(DevicePropertyName.StandByState, monitoredOutput.StandByState.ToString());

            return monitoredOutputNode;
        }
    }
}
