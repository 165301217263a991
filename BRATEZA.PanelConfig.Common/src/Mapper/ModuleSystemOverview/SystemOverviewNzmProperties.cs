/*
 * Turns an NZM module's configuration node into six overview rows: an OUT and an IN row for port
 * 1, the same pair for port 2, then external power and battery. Validation matches the other
 * module mappers and throws for a null or childless node. Every lookup takes the first child of a
 * device type whose SiNumber, read as an integer, is above zero. A missing device gives a warning
 * plus a row with only abbreviation and description, so the result always has six entries.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    /// <summary>
    /// <see cref="SystemOverviewNzmProperties"/>
    /// </summary>
    public class SystemOverviewNzmProperties : ISystemOverviewProperties
    {
        /// <summary>
        /// The {0} placeholder is filled twice with the port number, so port 1 gives "B OUT1/A
        /// OUT1".
        /// </summary>
        private const string NacZoneOutAbbreviation = "B OUT{0}/A OUT{0}";
        /// <summary>
        /// With port 2 this gives "B IN2/A IN2".
        /// </summary>
        private const string NacZoneInAbbreviation = "B IN{0}/A IN{0}";
        private const string ExternalPowerAbbreviation = "DC +/-";
        private const string BatteryAbbreviation = "BAT +/-";
        /// <summary>
        /// Only these two ports are queried, so NAC zone children on any other port never appear in
        /// the result.
        /// </summary>
        private const int PortNumberOne = 1;
        private const int PortNumberTwo = 2;
        private readonly ILogger _logger;

        /// <summary>
        /// <see cref="DeviceCtnName.Nzm"/>
        /// </summary>
        public DeviceCtnName CtnKey => DeviceCtnName.Nzm;

        /// <summary>
        /// <see cref="ModuleImageFileName"/>
        /// </summary>
        public string ModuleImageFileName => "NZM-Module.png";

        /// <summary>
        /// <see cref="SystemOverviewNzmProperties"/>
        /// </summary>
        /// <param name="logger">generic logger parameter</param>
        public SystemOverviewNzmProperties(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// <see cref="ISystemOverviewProperties.GetSystemOverviewProperties"/>
        /// </summary>
        /// <param name="moduleNode">the module node</param>
        /// <returns>the list of system overview properties</returns>
        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            if (moduleNode == null)
            {
                throw new ArgumentNullException(nameof(moduleNode), $"{CtnKey.Value} module node object is null.").WithLog(_logger);
            }

            if (!moduleNode.HasChildren())
            {
                throw new ArgumentNullException(nameof(moduleNode), $"{CtnKey.Value} module does not have children.").WithLog(_logger);
            }

            var moduleSubNodes = moduleNode.Children();

            // The array order is OUT 1, IN 1, OUT 2, IN 2, aux power, battery.
            return new SystemOverviewProperty[]
            {
                CreateNacOutProperties(moduleSubNodes, PortNumberOne),
                CreateNacInProperties(moduleSubNodes, PortNumberOne),
                CreateNacOutProperties(moduleSubNodes, PortNumberTwo),
                CreateNacInProperties(moduleSubNodes, PortNumberTwo),
                CreateAuxPowerProperties(moduleSubNodes),
                CreateBatteryProperties(moduleSubNodes)
            };
        }

        /// <summary>
        /// The OUT and IN helpers use identical predicates, so both rows for a port carry the same
        /// Address and Label. They differ only in the abbreviation template and the warning text.
        /// </summary>
        private SystemOverviewProperty CreateNacOutProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            // Requiring SiNumber above zero skips NAC zone nodes whose number reads as zero or
            // negative, even when their port matches.
            IConfigurationNode nacZoneNode = moduleSubNodes.FirstOrDefault(a =>
                a.IsDevice(DeviceNodeName.NacZone) &&
                a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0 &&
                a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber);

            if (nacZoneNode == null)
            {
                _logger.Warn($"No NAC Zone OUT properties in {CtnKey.Value} IConfigurationNode object for port number {portNumber}.");

                // Description formats Message.NacZoneX with the port number, so it reads the same
                // for the OUT and IN rows of a port.
                return new SystemOverviewProperty { Abbreviation = string.Format(NacZoneOutAbbreviation, portNumber), Description = string.Format(Message.NacZoneX, portNumber) };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = string.Format(NacZoneOutAbbreviation, portNumber),
                Description = string.Format(Message.NacZoneX, portNumber),
                Address = $"{nacZoneNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber)}.{nacZoneNode.GetPropertyValueAsInteger(DevicePropertyName.SubNumber)}",
                Label = nacZoneNode.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        private SystemOverviewProperty CreateNacInProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            IConfigurationNode nacZoneNode = moduleSubNodes.FirstOrDefault(a =>
                a.IsDevice(DeviceNodeName.NacZone) &&
                a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0 &&
                a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber);

            if (nacZoneNode == null)
            {
                _logger.Warn($"No NAC Zone IN properties in {CtnKey.Value} IConfigurationNode object for port number {portNumber}.");

                return new SystemOverviewProperty { Abbreviation = string.Format(NacZoneInAbbreviation, portNumber), Description = string.Format(Message.NacZoneX, portNumber) };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = string.Format(NacZoneInAbbreviation, portNumber),
                Description = string.Format(Message.NacZoneX, portNumber),
                Address = $"{nacZoneNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber)}.{nacZoneNode.GetPropertyValueAsInteger(DevicePropertyName.SubNumber)}",
                Label = nacZoneNode.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// External power uses the first NacAuxpower child with SiNumber above zero. Its Address is
        /// the SiNumber string value alone, without a sub number.
        /// </summary>
        private SystemOverviewProperty CreateAuxPowerProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode auxPowerNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.NacAuxpower) && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);

            if (auxPowerNode == null)
            {
                _logger.Warn("No aux power properties in " + CtnKey.Value + " IConfigurationNode object.");

                return new SystemOverviewProperty { Abbreviation = ExternalPowerAbbreviation, Description = Message.ExternalPowerSupply };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = ExternalPowerAbbreviation,
                Description = Message.ExternalPowerSupply,
                Address = auxPowerNode.GetPropertyValue(DevicePropertyName.SiNumber),
                Label = auxPowerNode.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// The battery row follows the same pattern with the first NacBattery child whose SiNumber
        /// is above zero.
        /// </summary>
        private SystemOverviewProperty CreateBatteryProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode batteryNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.NacBattery) && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);

            if (batteryNode == null)
            {
                _logger.Warn("No battery properties in " + CtnKey.Value + " IConfigurationNode object.");

                return new SystemOverviewProperty { Abbreviation = BatteryAbbreviation, Description = Message.Battery };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = BatteryAbbreviation,
                Description = Message.Battery,
                Address = batteryNode.GetPropertyValue(DevicePropertyName.SiNumber),
                Label = batteryNode.GetPropertyValue(DevicePropertyName.Label)
            };
        }
    }
}
