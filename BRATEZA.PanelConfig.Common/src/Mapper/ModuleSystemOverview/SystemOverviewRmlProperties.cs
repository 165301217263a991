/*
 * Turns an RML module's configuration node into eight relay rows, one for each port from 1 to 8,
 * in port order. GetSystemOverviewProperties throws for a null or childless node, then passes the
 * children array to RelayProperties once per port. Each call takes the first RelayPortLv child on
 * that port whose raw SiType is not "MP_SI_INVALID". A missing relay gives a warning plus a row
 * without Address or Label, so the list always holds eight rows.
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
    /// <see cref="SystemOverviewRmlProperties"/>
    /// </summary>
    public class SystemOverviewRmlProperties : ISystemOverviewProperties
    {
        /// <summary>
        /// The {0} placeholder appears three times and is filled with the port number, so port 4
        /// gives "NC4/C4/NO4".
        /// </summary>
        private const string RelayAbbreviation = "NC{0}/C{0}/NO{0}";
        /// <summary>
        /// Inserted between the localized relay text and the port number, so port 8 gives
        /// Message.Relay + " 8".
        /// </summary>
        private const string Space = " ";
        private const int PortNumberOne = 1;
        private const int PortNumberTwo = 2;
        private const int PortNumberThree = 3;
        private const int PortNumberFour = 4;
        private const int PortNumberFive = 5;
        private const int PortNumberSix = 6;
        private const int PortNumberSeven = 7;
        private const int PortNumberEight = 8;
        private readonly ILogger _logger;

        /// <summary>
        /// <see cref="DeviceCtnName.Rml"/>
        /// </summary>
        public DeviceCtnName CtnKey => DeviceCtnName.Rml;

        /// <summary>
        /// <see cref="ModuleImageFileName"/>
        /// </summary>
        public string ModuleImageFileName => "RML-Module.png";

        /// <summary>
        /// <see cref="SystemOverviewRmlProperties"/>
        /// </summary>
        /// <param name="logger">generic logger parameter</param>
        public SystemOverviewRmlProperties(ILogger logger)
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
                throw new ArgumentNullException(nameof(moduleNode), $"{CtnKey.Value} A module does not have children.").WithLog(_logger);
            }

            var moduleSubNodes = moduleNode.Children();

            // The row order follows the port number, 1 through 8, as set by this initializer.
            return new List<SystemOverviewProperty>
            {
                RelayProperties(moduleSubNodes, PortNumberOne),
                RelayProperties(moduleSubNodes, PortNumberTwo),
                RelayProperties(moduleSubNodes, PortNumberThree),
                RelayProperties(moduleSubNodes, PortNumberFour),
                RelayProperties(moduleSubNodes, PortNumberFive),
                RelayProperties(moduleSubNodes, PortNumberSix),
                RelayProperties(moduleSubNodes, PortNumberSeven),
                RelayProperties(moduleSubNodes, PortNumberEight)
            };
        }

        private SystemOverviewProperty RelayProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            // Port is compared as an integer, and a node whose raw SiType equals "MP_SI_INVALID"
            // is passed over even if its port matches.
            IConfigurationNode relayNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.RelayPortLv) && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber && a.GetPropertyRaw(DevicePropertyName.SiType) != "MP_SI_INVALID");

            if (relayNode == null)
            {
                _logger.Warn($"No relay properties in {CtnKey.Value} IConfigurationNode object for port number {portNumber}.");

                // The fallback still formats the port-specific abbreviation and description, so a
                // missing port 2 relay shows "NC2/C2/NO2" with no address.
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
                Address = relayNode.GetPropertyValue(DevicePropertyName.SiNumber) + "." + relayNode.GetPropertyValue(DevicePropertyName.SubNumber),
                Label = relayNode.GetPropertyValue(DevicePropertyName.Label)
            };
        }
    }
}
