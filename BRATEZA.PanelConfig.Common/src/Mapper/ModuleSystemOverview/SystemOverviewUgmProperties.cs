/*
 * Builds eight system-overview entries for a Ugm module: SDI +, SDI -, SDO + and SDO - for port 1,
 * then the same four for port 2. Candidate nodes are found as for the Ios232 module: all
 * Connected_To_RS232 nodes under the module's parent whose ConnectedWith first segment equals this
 * module's Slot. For each entry, CreateS20Properties picks the first valid node for the port. All
 * four entries of a port therefore share that node's address and label and differ only in
 * abbreviation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using Localization;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    public class SystemOverviewUgmProperties : ISystemOverviewProperties
    {
        /// <summary>
        /// Formatted with the port number, so SdiPlus with port 2 gives "SDI 2 +".
        /// </summary>
        private const string SdiPlus = "SDI {0} +";
        private const string SdiMinus = "SDI {0} -";
        private const string SdoPlus = "SDO {0} +";
        private const string SdoMinus = "SDO {0} -";
        private const string SpecificTypeToSearch = "Connected_To_RS232";
        private const int PortNumberOne = 1;
        private const int PortNumberTwo = 2;

        private readonly ILogger _logger;

        public DeviceCtnName CtnKey => DeviceCtnName.Ugm;

        public string ModuleImageFileName => "UGM-Module.png";

        public SystemOverviewUgmProperties(ILogger logger)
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
                // Fails when the module has no children, even though the matching searches from
                // the parent.
                throw new ArgumentNullException(nameof(moduleNode), CtnKey.Value + " module does not have children.").WithLog(_logger);
            }

            var allItemsInPanelList = new List<IConfigurationNode>();
            CBasicHelperClass.GetAllOfSpecificType(allItemsInPanelList, moduleNode.Parent(), SpecificTypeToSearch, true);

            // Reads ConnectedWith as "slot.port" and keeps nodes in this module's slot. For
            // example "3.2" belongs to slot 3. int.Parse throws on a non-numeric segment.
            var allItemsInPanel = allItemsInPanelList.Where(a => int.Parse(a.GetPropertyRaw(DevicePropertyName.ConnectedWith).Split('.')[0]) == moduleNode.GetPropertyValueAsInteger(DevicePropertyName.Slot)).ToList();

            // Every entry passes Message.TransmissionPathX as its description, so only the port
            // number filled into it tells the two ports apart.
            return new[]
            {
                CreateS20Properties(allItemsInPanel, PortNumberOne, SdiPlus, Message.TransmissionPathX),
                CreateS20Properties(allItemsInPanel, PortNumberOne, SdiMinus, Message.TransmissionPathX),
                CreateS20Properties(allItemsInPanel, PortNumberOne, SdoPlus, Message.TransmissionPathX),
                CreateS20Properties(allItemsInPanel, PortNumberOne, SdoMinus, Message.TransmissionPathX),
                CreateS20Properties(allItemsInPanel, PortNumberTwo, SdiPlus, Message.TransmissionPathX),
                CreateS20Properties(allItemsInPanel, PortNumberTwo, SdiMinus, Message.TransmissionPathX),
                CreateS20Properties(allItemsInPanel, PortNumberTwo, SdoPlus, Message.TransmissionPathX),
                CreateS20Properties(allItemsInPanel, PortNumberTwo, SdoMinus, Message.TransmissionPathX)
            };
        }

        private SystemOverviewProperty CreateS20Properties(List<IConfigurationNode> moduleSubNodes, int portNumber, string abbreviation, string description)
        {
            // Matches the second ConnectedWith segment against the port and skips nodes whose
            // SiType is MP_SI_INVALID. The first match in list order is used.
            var rs232Property =
                moduleSubNodes.FirstOrDefault(a => int.Parse(a.GetPropertyRaw(DevicePropertyName.ConnectedWith).Split('.')[1]) == portNumber && a.GetPropertyRaw(DevicePropertyName.SiType) != "MP_SI_INVALID");

            if (rs232Property == null)
            {
                _logger.Warn("No S20 properties in " + CtnKey.Value + " IConfigurationNode object or is not in use.");

                // With no matching node, the entry has the formatted abbreviation and description
                // but no Address or Label, and a warning is logged.
                return new SystemOverviewProperty
                {
                    Abbreviation = string.Format(abbreviation, portNumber),
                    Description = string.Format(description, portNumber)
                };
            }

            // Address is SiNumber alone, as in the Ios232 mapper, with no sub number.
            return new SystemOverviewProperty
            {
                Abbreviation = string.Format(abbreviation, portNumber),
                Description = string.Format(description, portNumber),
                Address = rs232Property.GetPropertyValue(DevicePropertyName.SiNumber),
                Label = rs232Property.GetPropertyValue(DevicePropertyName.Label)
            };
        }
    }
}
