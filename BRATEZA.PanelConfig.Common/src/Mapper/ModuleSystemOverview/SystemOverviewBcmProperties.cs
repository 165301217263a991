using System.Collections.Generic;
using System.Linq;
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
    /// Base for the summary description of Battery Charging Modules
    /// </summary>
    public abstract class SystemOverviewBcmProperties : ISystemOverviewProperties
    {
        /// <summary>
        /// Abbreviations shared by all battery charging module variants.
        /// </summary>
        private const string Bat1 = "BAT1 +/-";
        private const string Bat2 = "BAT2 +/-";
        private const string MainPower = "MAIN +/-";
        private const string PowerOutput = "24V +/-";

        /// <summary>
        /// Protected so that derived classes can pass the same port numbers to the helpers.
        /// </summary>
        protected const int PortNumberOne = 1;
        protected const int PortNumberTwo = 2;

        /// <summary>
        /// Derived constructors must set this field; the helpers call Logger.Warn without a null
        /// check.
        /// </summary>
        protected ILogger Logger;

        /// <summary>
        /// Gets the key of the handler.
        /// </summary>
        /// <returns>
        /// Returns the key, for which this handler can be invoked.
        /// </returns>
        public virtual DeviceCtnName CtnKey
        {
            // Get-only auto properties. Derived classes override them, so the base values are
            // never used.
            get;
        }

        /// <summary>
        /// Get panel image file name
        /// </summary>
        public virtual string ModuleImageFileName
        {
            get;
        }

        /// <summary>
        /// Get BCM-O properties.
        /// </summary>
        /// <param name="node">Module IConfigurationNode object</param>
        /// <returns>
        /// List of module system overview properties.
        /// </returns>
        public abstract IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode node);

        /// <summary>
        /// Get batteryPair properties of modulNode
        /// </summary>
        /// <param name="moduleSubNodes">CtnKey child objects.</param>
        /// <param name="batteryPort">Index of battery pair</param>
        /// <returns>
        /// BatteryPair properties
        /// </returns>
        protected SystemOverviewProperty BatteryProperty(IConfigurationNode[] moduleSubNodes, int batteryPort)
        {
            // Only batteries on the given port with a positive SiNumber are used, and the first
            // match wins.
            IConfigurationNode node = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.Battery)
                    && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == batteryPort
                    && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);
            // A missing battery yields an empty property, with no abbreviation, so the position in
            // the list is kept.
            if (node == null)
            {
                Logger.Warn(string.Format("No battery one properties in {0} CTreeNode object.", CtnKey));
                return new SystemOverviewProperty();
            }
            var batProp = new SystemOverviewProperty
            {
                Abbreviation = batteryPort == PortNumberOne ? Bat1 : Bat2,
                Description = batteryPort == PortNumberOne ? Localization.Message.BatteryPairOne : Localization.Message.BatteryPairTwo,
                Label = node.GetPropertyValue(DevicePropertyName.Label),
                Address = node.GetPropertyValue(DevicePropertyName.SiNumber)
            };
            return batProp;
        }

        /// <summary>
        /// Get Main Power Property of Module
        /// </summary>
        /// <param name="moduleSubNodes">CtnKey child objects.</param>
        /// <returns>
        /// Main Power properties
        /// </returns>
        protected SystemOverviewProperty MainPowerProperty(IConfigurationNode[] moduleSubNodes)
        {
            // A main power device counts only with a positive SiNumber; the first such child is
            // used.
            IConfigurationNode node = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.MainPower)
                    && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);
            if (node == null)
            {
                Logger.Warn(string.Format("No battery one properties in {0} CTreeNode object.", CtnKey));
                return new SystemOverviewProperty();
            }
            var properties = new SystemOverviewProperty
            {
                Abbreviation = MainPower,
                Description = Localization.Message.PowerSupplyUnitUps,
                Label = node.GetPropertyValue(DevicePropertyName.Label),
                Address = node.GetPropertyValue(DevicePropertyName.SiNumber)
            };
            return properties;
        }

        /// <summary>
        /// Get power otput properties of module
        /// </summary>
        /// <param name="moduleSubNodes">CtnKey property object.</param>
        /// <param name="powerOutputPort">PowerOutput port number</param>
        /// <returns>
        /// Power Output properties
        /// </returns>
        protected SystemOverviewProperty PowerOutputProperty(IConfigurationNode[] moduleSubNodes, int powerOutputPort, string description)
        {
            // Both AuxpowerBcmb and BatteryAuxpower devices count as power outputs, matched by
            // port and a positive SiNumber.
            IConfigurationNode node = moduleSubNodes.FirstOrDefault(
                a => (a.IsDevice(DeviceNodeName.AuxpowerBcmb) || a.IsDevice(DeviceNodeName.BatteryAuxpower))
                    && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == powerOutputPort
                    && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);
            if (node == null)
            {
                Logger.Warn(string.Format("No Power Output properties in {0} CTreeNode object.", CtnKey));
                // Unlike the battery and main power helpers, a missing output keeps its
                // abbreviation and the description the caller passed in.
                return new SystemOverviewProperty { Abbreviation = PowerOutput, Description = description };
            }
            var powerOutputProp = new SystemOverviewProperty
            {
                Abbreviation = PowerOutput,
                Description = description,
                Label = node.GetPropertyValue(DevicePropertyName.Label),
                Address = node.GetPropertyValue(DevicePropertyName.SiNumber)
            };
            return powerOutputProp;
        }
    }
}
