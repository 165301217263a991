/*
 * Builds the four system overview entries of an IOS20 module: TX, RX and AUX for the interface,
 * then one RS232 entry. The devices are not read from the module's own children. Instead, the code
 * collects every node of the Connected_To_RS232 type under the module's parent and keeps those
 * whose ConnectedWith value names this module's slot. CreateS20Properties then picks the first
 * kept node on port 1 whose SI type is not "MP_SI_INVALID", and CreateRs232Properties does the
 * same for port 2.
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

    using BRATEZA.PanelConfig.Common.Domain.Data;
    using BRATEZA.PanelConfig.Common.Extension;

    public class SystemOverviewIos20Properties : ISystemOverviewProperties
    {
        private readonly ILogger _logger;

        /// <summary>
        /// Gets ios module CTN Key.
        /// </summary>
        public DeviceCtnName CtnKey => DeviceCtnName.Ios20;

        /// <summary>
        /// Gets File name for overview png.
        /// </summary>
        public string ModuleImageFileName => "IOS20-Module.png";

        public SystemOverviewIos20Properties(ILogger logger)
        {
            this._logger = logger;
        }

        private const string TxAbbreviation = "TX -|+";

        private const string RxAbbreviation = "RX +|-";

        private const string AuxAbbreviation = "AUX -|+";

        private const string Rs232Abbreviation = "RXD|TXD|GND";

        /// <summary>
        /// Inserted into the localized interface description through its format placeholder.
        /// </summary>
        private const string ModuleInterfaceAmperage = "20";

        /// <summary>
        /// Node type collected from under the module's parent to find the devices attached to this
        /// module.
        /// </summary>
        private const string SpecificTypeToSearch = "Connected_To_RS232";

        private const int PortNumberOne = 1;

        private const int PortNumberTwo = 2;

        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            if (moduleNode is null)
            {
                throw new ArgumentNullException(nameof(moduleNode), $"{this.CtnKey.Value} module node object is null.").WithLog(this._logger);
            }

            if (!moduleNode.HasChildren())
            {
                throw new ArgumentNullException(nameof(moduleNode), $"{this.CtnKey.Value} A module does not have children.").WithLog(this._logger);
            }

            var callPointNodes = new List<IConfigurationNode>();
            // Fills callPointNodes in place, so the list has to be created before the call.
            CBasicHelperClass.GetAllOfSpecificType(callPointNodes, moduleNode.Parent(), SpecificTypeToSearch, true);

            // ConnectedWith is read as "slot.port". The part before the first dot is compared with
            // the module's Slot property, so "4.1" is kept for a module in slot 4. int.Parse
            // throws on a non-numeric slot part, which aborts the whole overview.
            var moduleSubNodes = callPointNodes.Where(
                a => int.Parse(a.GetPropertyRaw(DevicePropertyName.ConnectedWith).Split('.')[0]) == moduleNode.GetPropertyValueAsInteger(DevicePropertyName.Slot))
            .ToList();

            // The order is fixed as TX, RX, AUX, RS232, and TX and RX share the same interface
            // description.
            return new[]
                 {
                     this.CreateS20Properties(moduleSubNodes, TxAbbreviation, string.Format(Message.XmAInterface, ModuleInterfaceAmperage)),
                     this.CreateS20Properties(moduleSubNodes, RxAbbreviation, string.Format(Message.XmAInterface, ModuleInterfaceAmperage)),
                     this.CreateS20Properties(moduleSubNodes, AuxAbbreviation, Message.PowerSupply24V1Dot3A),
                     this.CreateRs232Properties(moduleSubNodes)
                 };
        }

        private SystemOverviewProperty CreateS20Properties(List<IConfigurationNode> moduleSubNodes, string abbreviation, string description)
        {
            // The part after the first dot is the port, so "4.1" matches port 1. A ConnectedWith
            // value without a dot throws IndexOutOfRangeException here. The search ignores the
            // abbreviation, so TX, RX and AUX all take their address and label from the same node.
            var sOutNode = moduleSubNodes.FirstOrDefault(
                a => int.Parse(a.GetPropertyRaw(DevicePropertyName.ConnectedWith).Split('.')[1]) == PortNumberOne
                     && a.GetPropertyRaw(DevicePropertyName.SiType) != "MP_SI_INVALID");

            if (sOutNode == null)
            {
                // Logged at Warn level once per call, so a module with no port 1 node writes three
                // such messages.
                this._logger.Warn("No S20 properties in " + this.CtnKey.Value + " IConfigurationNode object or is not in use.");
                return new SystemOverviewProperty
                       {
                           Abbreviation = abbreviation, Description = description
                       };
            }

            return new SystemOverviewProperty
                   {
                       Abbreviation = abbreviation,
                       Description = description,
                       Address = sOutNode.GetPropertyValue(DevicePropertyName.SiNumber),
                       Label = sOutNode.GetPropertyValue(DevicePropertyName.Label)
                   };
        }

        private SystemOverviewProperty CreateRs232Properties(List<IConfigurationNode> moduleSubNodes)
        {
            // Same parsing as CreateS20Properties but for port 2, so "4.2" selects the RS232 node.
            var sOutNode = moduleSubNodes.FirstOrDefault(
                a => int.Parse(a.GetPropertyRaw(DevicePropertyName.ConnectedWith).Split('.')[1]) == PortNumberTwo
                     && a.GetPropertyRaw(DevicePropertyName.SiType) != "MP_SI_INVALID");

            if (sOutNode == null)
            {
                this._logger.Warn("No RS232 properties in " + this.CtnKey.Value + " IConfigurationNode object or is not in use.");
                return new SystemOverviewProperty
                       {
                           Abbreviation = Rs232Abbreviation,
                           Description = Message.Rs232Interface
                       };
            }

            return new SystemOverviewProperty
                   {
                       Abbreviation = Rs232Abbreviation,
                       Description = Message.Rs232Interface,
                       Address = sOutNode.GetPropertyValue(DevicePropertyName.SiNumber),
                       Label = sOutNode.GetPropertyValue(DevicePropertyName.Label)
                   };
        }
    }
}
