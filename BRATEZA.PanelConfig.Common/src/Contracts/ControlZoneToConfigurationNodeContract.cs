/*
 * Builds a configuration node for a ControlZone. ToConfigurationNode looks up the default
 * Flm430Output node in the environment's default node table and creates a node from it through
 * environment.NodeCreator. It then writes the zone fields as string properties and attaches the
 * monitored output as a child built by the MonitoredOutput ToConfigurationNode extension. The
 * NacZone converter starts from the same default node name, so the two zone kinds differ only in
 * which properties they write.
 */
namespace BRATEZA.PanelConfig.Common.Contracts
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Schema;
    using BRATEZA.PanelConfig.Common.Domain.Data;

    /// <summary>
    /// ControlZoneToConfigurationNodeContract which converts <see cref="ControlZone"/> into <see cref="IConfigurationNode"/>.
    /// </summary>
    [SuppressMessage("Reliability", "SEC0117:Consider using a cryptographically secure random number generator", Justification = FileHeader.Reason)]
    public static class ControlZoneToConfigurationNodeContract
    {
        /// <summary>
        /// To Configuration Node converter for Control Zone.
        /// </summary>
        /// <param name="controlZone">The Control Zone</param>
        /// <param name="environment">The RAMV Environment</param>
        /// <returns> Returns <see cref="IConfigurationNode"/> </returns>
        public static IConfigurationNode ToConfigurationNode(this ControlZone controlZone, IEnvironment environment)
        {
            // Both arguments are required. Unlike the DTO mappers, which return null on null
            // input, this converter throws ArgumentNullException.
            if (controlZone == null)
            {
                throw new ArgumentNullException(nameof(controlZone));
            }

            if (environment == null)
            {
                throw new ArgumentNullException(nameof(environment));
            }

            // The TryGetValue result is ignored. The null check below catches both a missing key
            // and an entry holding null, and either case stops the conversion before any node is
            // created.
            environment.m_oDefaultNodesTable.TryGetValue(DeviceNodeName.Flm430Output, out var defaultFLM430Output);
            if (defaultFLM430Output == null)
            {
                throw new InvalidOperationException($"Default configuration node not found for {DeviceNodeName.Flm430Output}");
            }

            // The calls below set properties by name on the freshly created node. Each value is
            // passed as its ToString text, except Label, which is passed without conversion.
            var oFLM430Output = environment.NodeCreator.CreateNode(defaultFLM430Output);

            // Default Properties
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.Port, controlZone.Port.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.SiNumber, controlZone.SiNumber.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.SubNumber, controlZone.SubNumber.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.SiType, controlZone.SiType.ToString());

            // Properties
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.Label, controlZone.Label);
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.Bypassable, controlZone.Bypassable.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.Blockable, controlZone.Blockable.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.FeedbackDelay, controlZone.FeedbackDelay.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.FeedbackVariant1, controlZone.FeedbackVariant1.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.OperatingMode1, controlZone.OperatingMode1.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.InvertActivation1, controlZone.InvertActivation1.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.FeedbackVariant2, controlZone.FeedbackVariant2.ToString());
            // InvertActivation2 is written without a null check. OperatingMode2 and SubType below
            // are optional, and SetPropertySaveValue is skipped for them when they are null.
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.InvertActivation2, controlZone.InvertActivation2.ToString());
            oFLM430Output.SetPropertySaveValue(DevicePropertyName.Supervised, controlZone.Supervised.ToString());

            if (controlZone.OperatingMode2 != null)
            {
                oFLM430Output.SetPropertySaveValue(DevicePropertyName.OperatingMode2, controlZone.OperatingMode2.ToString());
            }

            if (controlZone.SubType != null)
            {
                oFLM430Output.SetPropertySaveValue(DevicePropertyName.SubType, controlZone.SubType.ToString());
            }

            // Map MO properties
            oFLM430Output.AddNode(controlZone.MonitoredOutput.ToConfigurationNode(environment));

            // The returned node already holds the monitored output child. If the zone's
            // MonitoredOutput was null, for example after ToControlZone got a null MonitoredOutput
            // DTO, the AddNode line above threw ArgumentNullException for monitoredOutput and this
            // line is never reached.
            return oFLM430Output;
        }
    }
}
