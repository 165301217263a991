/*
 * Builds the twelve system overview entries for a CZM module from the children of its
 * configuration node. GetSystemOverviewProperties checks the node, reads its children once and
 * asks three private builders for the AUX, IN and OUT entries of ports 1 to 4, in that order. Each
 * builder searches the children for a matching device node. When none matches, it returns an entry
 * with only the abbreviation and the localized description; when one matches, it also fills in
 * address and label. The logger is the only state and serves the missing-node info messages and
 * the thrown exceptions.
 */
namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ixdalin.BT.RPS.Domain;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Export;
    using Ixdalin.ST.RPS.CrossCutting.Log;

    using Localization;

    using BRATEZA.PanelConfig.Common.Domain;
    using BRATEZA.PanelConfig.Common.Domain.Data;
    using BRATEZA.PanelConfig.Common.Extension;

    public class SystemOverviewCzmProperties : ISystemOverviewProperties
    {
        /// <summary>
        /// Format strings whose {0} receives the port number, so port 3 yields "IN3 -/+", "OUT3
        /// -/+" and "AUX3 -/+".
        /// </summary>
        private const string InAbbreviation = "IN{0} -/+";

        private const string OutAbbreviation = "OUT{0} -/+";

        private const string AuxAbbreviation = "AUX{0} -/+";

        /// <summary>
        /// Separator placed between the SI number and the sub number in zone port addresses.
        /// </summary>
        private const string Dot = ".";

        /// <summary>
        /// One constant per port group the overview emits; they only feed the builder calls and the
        /// text formatting.
        /// </summary>
        private const int PortNumberOne = 1;

        private const int PortNumberTwo = 2;

        private const int PortNumberThree = 3;

        private const int PortNumberFour = 4;

        private readonly ILogger _logger;

        /// <summary>
        /// Gets the module CTN name.
        /// </summary>
        public DeviceCtnName CtnKey => DeviceCtnName.Czm;

        /// <summary>
        /// Gets File name for overview png.
        /// </summary>
        public string ModuleImageFileName => "CZM-Module.png";

        public SystemOverviewCzmProperties(ILogger logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// Returns a list of exactly twelve entries, grouped by port as AUX, IN, OUT. The list
        /// order is the display order, so reordering the calls reorders the overview. An entry is
        /// produced even for an unconfigured port because each builder falls back to a
        /// description-only entry.
        /// </summary>
        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            if (moduleNode is null)
            {
                // A null node is rejected before anything else is read; the exception is passed
                // through WithLog with this mapper's logger before being thrown.
                throw new ArgumentNullException(nameof(moduleNode), $"{this.CtnKey.Value} module node object is null.").WithLog(this._logger);
            }

            // A node without children throws the same exception type as a null node, whereas the
            // LSN mappers return an empty sequence in this case.
            if (!moduleNode.HasChildren())
            {
                throw new ArgumentNullException(nameof(moduleNode), $"{this.CtnKey.Value} module does not have children.").WithLog(this._logger);
            }

            // The children are fetched once and shared by all twelve builder calls.
            var moduleSubNodes = moduleNode.Children();

            return new List<SystemOverviewProperty>
                 {
                     // Port 1
                     this.AuxPowerProperties(moduleSubNodes, PortNumberOne),                                                  // AUX1
                     this.ZonePortInProperties(moduleSubNodes, PortNumberOne),                                                // IN1
                     this.ZonePortOutProperties(moduleSubNodes, PortNumberOne),                                               // OUT1

                     // Port 2
                     this.AuxPowerProperties(moduleSubNodes, PortNumberTwo),                                                  // AUX2
                     this.ZonePortInProperties(moduleSubNodes, PortNumberTwo),                                                // IN2
                     this.ZonePortOutProperties(moduleSubNodes, PortNumberTwo),                                               // OUT2

                     // Port 3
                     this.AuxPowerProperties(moduleSubNodes, PortNumberThree),                                                // AUX3
                     this.ZonePortInProperties(moduleSubNodes, PortNumberThree),                                              // IN3
                     this.ZonePortOutProperties(moduleSubNodes, PortNumberThree),                                             // OUT3

                     // Port 4
                     this.AuxPowerProperties(moduleSubNodes, PortNumberFour),                                                 // AUX4
                     this.ZonePortInProperties(moduleSubNodes, PortNumberFour),                                               // IN4
                     this.ZonePortOutProperties(moduleSubNodes, PortNumberFour),                                              // OUT4
                 };
        }

        /// <summary>
        /// Takes the first AuxpowerWithoutPort child. The port number plays no part in the search,
        /// so all four AUX entries carry the address and label of the same node, and the port only
        /// changes the abbreviation and description text.
        /// </summary>
        private SystemOverviewProperty AuxPowerProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            var auxpower = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.AuxpowerWithoutPort));
           
            if (auxpower == null)
            {
                // Logged at Info level once per call, so a module with no aux node writes four
                // such messages.
                this._logger.Info("No aux power properties in " + this.CtnKey.Value + " IConfigurationNode Object");
                return new SystemOverviewProperty
                {
                    Abbreviation = string.Format(AuxAbbreviation, portNumber),
                    Description = string.Format(Message.AuxiliaryOutputZoneX, portNumber)
                };
            }

            // The address here is the SI number property as text, not the "SI.sub" form used by
            // the zone ports.
            return new SystemOverviewProperty
                  {
                      Abbreviation = string.Format(AuxAbbreviation, portNumber),
                      Description = string.Format(Message.AuxiliaryOutputZoneX, portNumber),
                      Address = auxpower.GetPropertyValue(DevicePropertyName.SiNumber),
                      Label = auxpower.GetPropertyValue(DevicePropertyName.Label)
                  };
        }

        /// <summary>
        /// Finds the first GLT port child on the given port whose SI number is positive. A node
        /// with SI number 0 or less counts as unconfigured and gets the description-only entry.
        /// </summary>
        private SystemOverviewProperty ZonePortInProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            var gltport = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.Gltport) 
                && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber 
                && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);
            
            if (gltport == null)
            {
                this._logger.Info($"No zone port IN properties in {this.CtnKey.Value} IConfigurationNode object for port number {portNumber}");
                return new SystemOverviewProperty
                       {
                           Abbreviation = string.Format(InAbbreviation, portNumber),
                           Description = string.Format(Message.ZoneXInputLowInputHigh, portNumber)
                       };
            }

            // The address is built as SI number, dot, sub number; for example, SI number 12 and
            // sub number 3 give "12.3".
            return new SystemOverviewProperty
                   {
                       Abbreviation = string.Format(InAbbreviation, portNumber),
                       Description = string.Format(Message.ZoneXInputLowInputHigh, portNumber),
                       Address = gltport.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) + SystemOverviewCzmProperties.Dot + gltport.GetPropertyValueAsInteger(DevicePropertyName.SubNumber),
                       Label = gltport.GetPropertyValue(DevicePropertyName.Label)
                   };
        }

        /// <summary>
        /// Uses the same search as ZonePortInProperties, so for one port the IN and OUT entries
        /// carry the same address and label and differ only in abbreviation and description.
        /// </summary>
        private SystemOverviewProperty ZonePortOutProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            var gltport = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.Gltport) 
                && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber
                && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);
            
            if (gltport == null)
            {
                this._logger.Info($"No zone port OUT properties in {this.CtnKey.Value} IConfigurationNode object for port number {portNumber}");
                return new SystemOverviewProperty
                       {
                           Abbreviation = string.Format(OutAbbreviation, portNumber),
                           Description = string.Format(Message.ZoneXOutputLowOutputHigh, portNumber)
                       };
            }

            return new SystemOverviewProperty
                   {
                       Abbreviation = string.Format(OutAbbreviation, portNumber),
                       Description = string.Format(Message.ZoneXOutputLowOutputHigh, portNumber),
                       Address = gltport.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) + SystemOverviewCzmProperties.Dot + gltport.GetPropertyValueAsInteger(DevicePropertyName.SubNumber),
                       Label = gltport.GetPropertyValue(DevicePropertyName.Label)
                   };
        }
    }
}
