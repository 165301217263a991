/*
 * Builds the two RS232 port entries of an Ios232 module for the system overview. Instead of
 * reading the module's own children, it collects every Connected_To_RS232 node under the module's
 * parent. It keeps the nodes whose ConnectedWith value, read as "slot.port", names this module's
 * Slot. For port 1 and then port 2 it takes the first valid match. Each port yields exactly one
 * entry. When nothing matches, that entry carries only the abbreviation and description, and a
 * warning is logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using Localization;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    public class SystemOverviewIos232Properties : ISystemOverviewProperties
    {
        /// <summary>
        /// Format pattern filled with the port number, so port 2 gives "RXD2|TXD2|GND".
        /// </summary>
        private const string Rs232Abbreviation = "RXD{0}|TXD{0}|GND";
        private const int PortNumberOne = 1;
        private const int PortNumberTwo = 2;
        /// <summary>
        /// Type name handed to CBasicHelperClass.GetAllOfSpecificType to pick the nodes that are
        /// candidates for this module's ports.
        /// </summary>
        private const string SpecificTypeToSearch = "Connected_To_RS232";

        private readonly ILogger _logger;

        public SystemOverviewIos232Properties(ILogger logger)
        {
            _logger = logger;
        }

        public DeviceCtnName CtnKey => DeviceCtnName.Ios232;

        public string ModuleImageFileName => "IOS232-Module.png";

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

            // Children are required even though the matching below searches from the parent rather
            // than from the children.
            if (!moduleNode.HasChildren())
            {
                throw new ArgumentNullException(nameof(moduleNode), CtnKey.Value + " A module does not have children.").WithLog(_logger);
            }

            var allItemsInPanelList = new List<IConfigurationNode>();
            // The helper appends its results to allItemsInPanelList, starting from the module's
            // parent node. The last argument passed is true.
            CBasicHelperClass.GetAllOfSpecificType(allItemsInPanelList, moduleNode.Parent(), SpecificTypeToSearch, true);

            // ConnectedWith is split at '.' and its first segment is compared with this module's
            // Slot, so "4.1" matches a module in slot 4. int.Parse throws if that segment is not
            // numeric.
            var allItemsInPanel = allItemsInPanelList.Where(a => int.Parse(a.GetPropertyRaw(DevicePropertyName.ConnectedWith).Split('.')[0]) == moduleNode.GetPropertyValueAsInteger(DevicePropertyName.Slot)).ToList();

            return new SystemOverviewProperty[]
            {
                CreateRs232Properties(allItemsInPanel, PortNumberOne),
                CreateRs232Properties(allItemsInPanel, PortNumberTwo)
            };
        }

        private SystemOverviewProperty CreateRs232Properties(List<IConfigurationNode> moduleSubNodes, int portNumber)
        {
            // The second segment of ConnectedWith is the port number. Nodes whose SiType is
            // MP_SI_INVALID are skipped, and if several nodes share a port, the first in list
            // order wins.
            var rs232Property =
                moduleSubNodes.FirstOrDefault(a => int.Parse(a.GetPropertyRaw(DevicePropertyName.ConnectedWith).Split('.')[1]) == portNumber && a.GetPropertyRaw(DevicePropertyName.SiType) != "MP_SI_INVALID");

            if (rs232Property == null)
            {
                _logger.Warn("No RS232 properties in " + CtnKey.Value + " IConfigurationNode object or is not in use.");

                return new SystemOverviewProperty
                {
                    Abbreviation = string.Format(Rs232Abbreviation, portNumber),
                    Description = string.Format(Message.Rs232InterfaceX, portNumber)
                };
            }

            // Address is SiNumber alone, with no sub number appended.
            return new SystemOverviewProperty
            {
                Abbreviation = string.Format(Rs232Abbreviation, portNumber),
                Description = string.Format(Message.Rs232InterfaceX, portNumber),
                Address = rs232Property.GetPropertyValue(DevicePropertyName.SiNumber),
                Label = rs232Property.GetPropertyValue(DevicePropertyName.Label)
            };
        }
    }
}
