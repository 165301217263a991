/*
 * Builds a configuration node for a NacZone. ToConfigurationNode takes the default Flm430Output
 * node from the environment's default table and creates a node from it with
 * environment.NodeCreator. It writes each zone field as a property and adds the monitored output
 * as a child node. This is the same default node the ControlZone converter uses; NAC properties
 * such as NacType, Silenceable, Drillable, SynProtocol and the activation patterns are what
 * distinguish the two.
 */
namespace BRATEZA.PanelConfig.Common.Contracts
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Schema;
    using BRATEZA.PanelConfig.Common.Domain.Data;

    /// <summary>
    /// NacZoneToConfigurationNodeContract which converts <see cref="NacZone"/> into <see cref="IConfigurationNode"/>.
    /// </summary>
    [SuppressMessage("Reliability", "SEC0117:Consider using a cryptographically secure random number generator", Justification = FileHeader.Reason)]
    public static class NacZoneToConfigurationNodeContract
    {
        /// <summary>
        /// To Configuration Node converter for Nac Zone.
        /// </summary>
        /// <param name="nacZone">The Nac Zone</param>
        /// <param name="environment">The RAMV Environment</param>
        /// <returns> Returns <see cref="IConfigurationNode"/> </returns>
        public static IConfigurationNode ToConfigurationNode(this NacZone nacZone, IEnvironment environment)
        {
            // Null arguments throw, unlike in the DTO mappers, so a null from ToNacZone must be
            // handled before this call.
            if (nacZone == null)
            {
                throw new ArgumentNullException(nameof(nacZone));
            }

            if (environment == null)
            {
                throw new ArgumentNullException(nameof(environment));
            }

            // The node is looked up by key. A missing or null entry stops the conversion with
            // InvalidOperationException before anything is created.
            environment.m_oDefaultNodesTable.TryGetValue(DeviceNodeName.Flm430Output, out var defaultFLM430Output);
            if (defaultFLM430Output == null)
            {
                throw new InvalidOperationException($"Default configuration node not found for {DeviceNodeName.Flm430Output}");
            }

            var flm430OutputNode = environment.NodeCreator.CreateNode(defaultFLM430Output);

            // Default Properties
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.Port, nacZone.Port.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.SiNumber, nacZone.SiNumber.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.SubNumber, nacZone.SubNumber.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.SiType, nacZone.SiType.ToString());

            // Properties
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.NacType, nacZone.NacType.ToString());
            // Label is passed without ToString, and each other value is written as its ToString
            // text. No property here is conditional, so all of them are set on every call.
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.Label, nacZone.Label);
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.Bypassable, nacZone.Bypassable.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.Blockable, nacZone.Blockable.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.Silenceable, nacZone.Silenceable.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.Drillable, nacZone.Drillable.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.SynProtocol, nacZone.SynProtocol.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.FeedbackDelay, nacZone.FeedbackDelay.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.DrillPattern, nacZone.DrillPattern.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.TestActivationPattern, nacZone.TestActivationPattern.ToString());
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.NrOfDetectors, nacZone.NumberOfDetectors.ToString());
            // The null-conditional passes null when NotificationDevice is unset, although zones
            // built by ToNacZone hold an empty string there instead.
            flm430OutputNode.SetPropertySaveValue(DevicePropertyName.NotificationDevice, nacZone.NotificationDevice?.ToString());

            // Map MO properties
            flm430OutputNode.AddNode(nacZone.MonitoredOutput.ToConfigurationNode(environment));

            // If the zone's MonitoredOutput is null, the AddNode line above throws
            // ArgumentNullException from the monitored output converter and nothing is returned.
            return flm430OutputNode;
        }
    }
}
