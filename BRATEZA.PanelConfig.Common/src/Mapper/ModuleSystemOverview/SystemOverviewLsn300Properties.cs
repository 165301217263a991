/*
 * Maps an LSN 300 module to six system overview entries through the builders of the shared LSN
 * base class. Before building anything, it stores the module type and the Topology property of the
 * node in base fields, because the builders use those fields for log text and description wording.
 * The result lists aux power, bus a and bus b for port 1, followed by the same three for port 2.
 */
namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ixdalin.BT.RPS.Domain;
    using Ixdalin.BT.RPS.Domain.Export;
    using Ixdalin.ST.RPS.CrossCutting.Log;

    using BRATEZA.PanelConfig.Common.Extension;

    public class SystemOverviewLsn300Properties : SystemOverviewLsnProperties, ISystemOverviewProperties
    {
        private readonly ILogger _logger;

        /// <summary>
        /// Gets LSN 300 Module CTN key.
        /// </summary>
        public DeviceCtnName CtnKey => DeviceCtnName.Lsn300;

        /// <summary>
        /// Gets File name for overview png.
        /// </summary>
        public string ModuleImageFileName => "LSN300-Module.png";

        public SystemOverviewLsn300Properties(ILogger logger) : base(logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// Gets LSN 300 module system overview Properties.
        /// </summary>
        /// <param name="moduleNode">LSN 300 Module.</param>
        /// <returns>LSN 300 module System overview Properties.</returns>
        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            if (moduleNode is null)
            {
                // Null input throws, and the exception is handed to WithLog with the logger before
                // being thrown.
                throw new ArgumentNullException(nameof(moduleNode), "LSN 0300 A module node object is null.").WithLog(this._logger);
            }

            // No children means no configured ports, so an empty sequence is returned instead of
            // placeholder entries.
            if (!moduleNode.HasChildren())
            {
                return Enumerable.Empty<SystemOverviewProperty>();
            }

            // Must run before the builders: without SetLsnTopology the stored topology stays null
            // or holds a previous module's value, and without SetModuleType the log messages name
            // the wrong module type.
            this.SetModuleType(this.CtnKey);
            this.SetLsnTopology(moduleNode);

            var moduleSubNodes = moduleNode.Children();

            // The order here is the order of the overview rows; the port constants come from the
            // base class.
            return new List<SystemOverviewProperty>
                 {
                     // Port 1
                     this.AuxiliaryPowerSupplyProperties(moduleSubNodes, PortNumberOne),            // Aux 1
                     this.LsnBusAProperties(moduleSubNodes, PortNumberOne),                         // LSNa1- 
                     this.LsnBusBProperties(moduleSubNodes, PortNumberOne),                         // LSNb1+ 

                     // Port 2
                     this.AuxiliaryPowerSupplyProperties(moduleSubNodes, PortNumberTwo),                 // Aux 2
                     this.LsnBusAProperties(moduleSubNodes, PortNumberTwo),                              // LSNa2- 
                     this.LsnBusBProperties(moduleSubNodes, PortNumberTwo)                               // LSNb2+ 
                 };
        }
    }
}
