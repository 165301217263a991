/*
 * Builds the five system overview rows for a battery charging module under the Fpe8000Bcm key
 * without using SystemOverviewBcmProperties. GetSystemOverviewProperties validates the node and
 * then calls four private lookups, which search the module through FirstChild or FirstChildOf: two
 * battery ports, main power and two auxiliary power outputs. Unlike the shared base helpers, these
 * lookups compare the Port property as text and do not require a positive SiNumber. A missing
 * output also yields a fully empty row rather than one that keeps its abbreviation.
 */
using System;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    /// <summary>
    /// Gets the summary description of Battery Charging Module FPE-800-BCM
    /// </summary>
    public class SystemOverviewFpe800BcmProperties : ISystemOverviewProperties
    {
        /// <summary>
        /// Fixed row abbreviations; they hold the same texts as the constants in
        /// SystemOverviewBcmProperties.
        /// </summary>
        private const string Bat1 = "BAT1 +/-";
        private const string Bat2 = "BAT2 +/-";
        private const string MainPower = "MAIN +/-";
        private const string PowerOutput = "24V +/-";
        private const int PortNumberOne = 1;
        private const int PortNumberTwo = 2;
        /// <summary>
        /// Used only for warnings and for logging the exceptions thrown on invalid input.
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// Intialize the constructor of SystemOverviewFpe800BcmProperties.
        /// </summary>
        /// <param name="logger">
        /// ILogger object
        /// </param>
        public SystemOverviewFpe800BcmProperties(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Get CtnKey for which module system overview properties have to be intialized.
        /// </summary>
        public DeviceCtnName CtnKey
        {
            get
            {
                return DeviceCtnName.Fpe8000Bcm;
            }
        }

        /// <summary>
        /// Get panel image file name
        /// </summary>
        public string ModuleImageFileName
        {
            get
            {
                return "BCM-Module.png";
            }
        }

        /// <summary>
        /// Get FPE-800-BCM module system overview properties.
        /// </summary>
        /// <param name="moduleNode"> FPE-8000-BCM(ctnFpe800Bcm) IConfigurationNode object</param>
        /// <returns>
        /// List of FPE-800-BCM module system overview properties.
        /// </returns>
        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            // A null node is logged through WithLog and thrown as ArgumentNullException.
            if (moduleNode == null)
            {
                throw new ArgumentNullException("moduleNode", string.Format("{0} module node object is null.", CtnKey)).WithLog(_logger);
            }

            // A node without children is rejected the same way, since every row depends on a child
            // lookup.
            if (!moduleNode.HasChildren())
            {
                throw new ArgumentNullException("moduleNode", string.Format("{0} module does not have children.", CtnKey)).WithLog(_logger);
            }

            // List order is the print order: batteries one and two, main power, then outputs one
            // and two.
            return new List<SystemOverviewProperty>
            {
                BatteryOneProperty(moduleNode, PortNumberOne),
                BatteryOneProperty(moduleNode, PortNumberTwo),
                MainPowerProperty(moduleNode),
                PowerOutputProperty(moduleNode, PortNumberOne),
                PowerOutputProperty(moduleNode, PortNumberTwo)
            };
        }

        /// <summary>
        /// Get batteryPair properties of modulNode
        /// </summary>
        /// <param name="module">CtnKey IConfigurationNode object.</param>
        /// <param name="batteryPort">Index of battery pair</param>
        /// <returns>
        /// BatteryPair properties
        /// </returns>
        private SystemOverviewProperty BatteryOneProperty(IConfigurationNode module, int batteryPort)
        {
            // The port is compared as text, so port 2 matches only the exact string "2"; values
            // like "02" do not match, and the first matching child wins.
            IConfigurationNode preDevice = module.FirstChild(
                delegate (IConfigurationNode a)
                {
                    return a.IsDevice(DeviceNodeName.Battery) && a.GetPropertyValue(DevicePropertyName.Port) ==
                           Convert.ToString(batteryPort);
                });
            // A missing battery is logged as a warning and yields a row with no abbreviation,
            // description, label or address.
            if (preDevice == null)
            {
                _logger.Warn(string.Format("No battery one properties in {0} IConfigurationNode object.", CtnKey));
                return new SystemOverviewProperty();
            }
            // Port 1 gets the BAT1 texts and any other port the BAT2 texts; Address is the raw
            // SiNumber text, with no sub number appended.
            var batProp = new SystemOverviewProperty
            {
                Abbreviation = batteryPort == PortNumberOne ? Bat1 : Bat2,
                Description = batteryPort == PortNumberOne ? Localization.Message.BatteryPairOne : Localization.Message.BatteryPairTwo,
                Label = preDevice.GetPropertyValue(DevicePropertyName.Label),
                Address = preDevice.GetPropertyValue(DevicePropertyName.SiNumber)
            };
            return batProp;
        }

        /// <summary>
        /// Get Main Power Property of Module
        /// </summary>
        /// <param name="module">CtnKey IConfigurationNode object.</param>
        /// <returns>
        /// Main Power properties
        /// </returns>
        private SystemOverviewProperty MainPowerProperty(IConfigurationNode module)
        {
            // Takes the first main power child by node name, with no SiNumber check.
            IConfigurationNode powerSupply = module.FirstChildOf(DeviceNodeName.MainPower);
            if (powerSupply == null)
            {
                // The warning text reads as a battery message although it is logged for the
                // missing main power node.
                _logger.Warn(string.Format("No battery one properties in {0} IConfigurationNode object.", CtnKey));
                return new SystemOverviewProperty();
            }
            var properties = new SystemOverviewProperty
            {
                Abbreviation = MainPower,
                Description = Localization.Message.PowerSupplyUnitUps,
                Label = powerSupply.GetPropertyValue(DevicePropertyName.Label),
                Address = powerSupply.GetPropertyValue(DevicePropertyName.SiNumber)
            };
            return properties;
        }

        /// <summary>
        /// Get power otput properties of module
        /// </summary>
        /// <param name="module">CtnKey IConfigurationNode object.</param>
        /// <param name="powerOutputPort">PowerOutput port number</param>
        /// <returns>
        /// Power Output properties
        /// </returns>
        private SystemOverviewProperty PowerOutputProperty(IConfigurationNode module, int powerOutputPort)
        {
            // Only AuxpowerBcmb children are considered here, matched by port as text like the
            // battery lookup.
            IConfigurationNode auxPower = module.FirstChild(delegate (IConfigurationNode a)
            {
                return a.IsDevice(DeviceNodeName.AuxpowerBcmb) && a.GetPropertyValue(DevicePropertyName.Port) == Convert.ToString(powerOutputPort);
            });
            if (auxPower == null)
            {
                _logger.Warn(string.Format("No Power Output properties in {0} IConfigurationNode object.", CtnKey));
                // The fallback row is fully empty, so the printed row shows neither abbreviation
                // nor description.
                return new SystemOverviewProperty();
            }
            // Both output ports share the same localized description.
            var powerOutputProp = new SystemOverviewProperty
            {
                Abbreviation = PowerOutput,
                Description = Localization.Message.OutputMaxBatteryBuffered,
                Label = auxPower.GetPropertyValue(DevicePropertyName.Label),
                Address = auxPower.GetPropertyValue(DevicePropertyName.SiNumber)
            };
            return powerOutputProp;
        }
    }
}
