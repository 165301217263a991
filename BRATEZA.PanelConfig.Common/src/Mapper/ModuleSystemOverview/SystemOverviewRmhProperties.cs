/*
 * Builds four system-overview entries for an Rmh relay module: relay 1, relay 2, feedback 1 and
 * feedback 2, in that order. For each port it searches the module's direct children for the first
 * RelayPortHv node with a matching Port whose SiType is not MP_SI_INVALID. A feedback entry is
 * taken from the relay node itself unless that node's Feedback is ST_NO. In that case it is taken
 * from the node's InputRelay child and marked as an independent input. A missing node still
 * produces an entry with only the abbreviation and description, and a warning is logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using Localization;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    public class SystemOverviewRmhProperties : ISystemOverviewProperties
    {
        /// <summary>
        /// Port 1 gives "NC1/C1/NO1".
        /// </summary>
        private const string RelayAbbreviation = "NC{0}/C{0}/NO{0}";
        /// <summary>
        /// Port 2 gives "FB2 +/-".
        /// </summary>
        private const string RelayFeedbackAbbreviation = "FB{0} +/-";
        private const int PortNumberOne = 1;
        private const int PortNumberTwo = 2;
        /// <summary>
        /// Separators used to build descriptions, addresses of the form "SiNumber.SubNumber", and
        /// the bracketed independent-input suffix.
        /// </summary>
        private const string Space = " ";
        private const string Dot = ".";
        private const string LeftBracket = "(";
        private const string RightBracket = ")";

        private readonly ILogger _logger;

        public DeviceCtnName CtnKey => DeviceCtnName.Rmh;

        public string ModuleImageFileName => "RMH-Module.png";

        public SystemOverviewRmhProperties(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Get the device's system overview properties.
        /// </summary>
        /// <param name="moduleNode">The CTN module device configuration node to get the properties from.</param>
        /// <returns>Returns a collection of the device's properties.</returns>
        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            if (moduleNode == null)
            {
                throw new ArgumentNullException(nameof(moduleNode), CtnKey.Value + " module node object is null.").WithLog(_logger);
            }

            if (!moduleNode.HasChildren())
            {
                throw new ArgumentNullException(nameof(moduleNode), CtnKey.Value + " A module does not have children.").WithLog(_logger);
            }

            // Only direct children are searched, unlike the Ios232 and Ugm mappers, which search
            // under the parent.
            var moduleSubNodes = moduleNode.Children();

            // The array order sets the output order: both relays first, then both feedbacks.
            return new[]
            {
                RelayProperties(moduleSubNodes, PortNumberOne),
                RelayProperties(moduleSubNodes, PortNumberTwo),
                RelayFeedbackProperties(moduleSubNodes, PortNumberOne),
                RelayFeedbackProperties(moduleSubNodes, PortNumberTwo)
            };
        }

        /// <summary>
        /// Uses the same predicate as RelayProperties, so the relay entry and the feedback entry
        /// for a port come from the same RelayPortHv node.
        /// </summary>
        private SystemOverviewProperty RelayFeedbackProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            var relayFeedbackProperty = moduleSubNodes.FirstOrDefault(
                a =>
                    a.IsDevice(DeviceNodeName.RelayPortHv) &&
                    a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber &&
                    a.GetPropertyRaw(DevicePropertyName.SiType) != "MP_SI_INVALID");

            if (relayFeedbackProperty == null)
            {
                _logger.Warn($"No relay properties in {CtnKey.Value} " +
                             $"IConfigurationNode object for port number {portNumber}.");

                // The description joins Message.Feedback, Message.Relay in lower case and the port
                // number, separated by spaces.
                return new SystemOverviewProperty
                {
                    Abbreviation = string.Format(RelayFeedbackAbbreviation, portNumber),
                    Description = Message.Feedback + Space + Message.Relay.ToLower() + Space + portNumber
                };
            }

            // When Feedback equals ST_NO, the entry is delegated to RelayInputProperties. Any
            // other value keeps the relay node's own address, for example SiNumber 5 and SubNumber
            // 3 give "5.3".
            return relayFeedbackProperty.GetPropertyRaw(DevicePropertyName.Feedback) == "ST_NO"
                ? RelayInputProperties(relayFeedbackProperty, portNumber)
                : new SystemOverviewProperty
                {
                    Abbreviation = string.Format(RelayFeedbackAbbreviation, portNumber),
                    Description = Message.Feedback + Space + Message.Relay.ToLower() + Space + portNumber,
                    Address = relayFeedbackProperty.GetPropertyValue(DevicePropertyName.SiNumber) + Dot +
                              relayFeedbackProperty.GetPropertyValue(DevicePropertyName.SubNumber),
                    Label = relayFeedbackProperty.GetPropertyValue(DevicePropertyName.Label)
                };
        }

        /// <summary>
        /// Reached only from RelayFeedbackProperties. It takes the first InputRelay child of the
        /// matched relay port node and appends Message.IndependentInput in brackets after the port
        /// number in the description.
        /// </summary>
        private SystemOverviewProperty RelayInputProperties(IConfigurationNode relayFeedbackProperties, int portNumber)
        {
            var relayInputProperties = relayFeedbackProperties.Children().FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.InputRelay));

            // With no InputRelay child, the entry matches the one for a missing relay node and has
            // no bracketed suffix.
            if (relayInputProperties == null)
            {
                _logger.Warn($"No relay input properties in {CtnKey.Value} " +
                             $"IConfigurationNode object for port number {portNumber}.");

                return new SystemOverviewProperty
                {
                    Abbreviation = string.Format(RelayFeedbackAbbreviation, portNumber),
                    Description = Message.Feedback + Space + Message.Relay.ToLower() + Space + portNumber
                };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = string.Format(RelayFeedbackAbbreviation, portNumber),
                Description = Message.Feedback + Space +
                              Message.Relay.ToLower() + Space +
                              portNumber + Space +
                              LeftBracket +
                              Message.IndependentInput +
                              RightBracket,
                Address = relayInputProperties.GetPropertyValue(DevicePropertyName.SiNumber) + Dot +
                          relayInputProperties.GetPropertyValue(DevicePropertyName.SubNumber),
                Label = relayInputProperties.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// Builds the relay contact entry for one port. Its description is Message.Relay followed
        /// by a space and the port number.
        /// </summary>
        private SystemOverviewProperty RelayProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            var relayProperty = moduleSubNodes.FirstOrDefault(
                a =>
                    a.IsDevice(DeviceNodeName.RelayPortHv) &&
                    a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber
                    && a.GetPropertyRaw(DevicePropertyName.SiType) != "MP_SI_INVALID");

            if (relayProperty == null)
            {
                _logger.Warn($"No relay properties in {CtnKey.Value} " +
                             $"IConfigurationNode object for port number {portNumber}.");

                // Falls back to the abbreviation and description only, with no Address or Label.
                return new SystemOverviewProperty
                {
                    Abbreviation = string.Format(RelayAbbreviation, portNumber),
                    Description = Message.Relay + Space + portNumber
                };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = string.Format(RelayAbbreviation, portNumber),
                Description = Message.Relay + Space + portNumber,
                Address = relayProperty.GetPropertyValue(DevicePropertyName.SiNumber) + Dot +
                          relayProperty.GetPropertyValue(DevicePropertyName.SubNumber),
                Label = relayProperty.GetPropertyValue(DevicePropertyName.Label)
            };
        }
    }
}
