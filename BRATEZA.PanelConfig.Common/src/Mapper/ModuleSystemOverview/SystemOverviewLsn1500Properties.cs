/*
 * Produces the six system overview entries of an LSN 1500 module by delegating to the shared LSN
 * base class. The public method first stores the module type and the node's topology in the base.
 * It then calls the base builders for aux power, bus a and bus b on port 1, and then on port 2.
 * The two setter calls must come first because the builders read the stored topology and type.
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

    public class SystemOverviewLsn1500Properties : SystemOverviewLsnProperties, ISystemOverviewProperties
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Gets LSN 1500 Module CTN key
        /// </summary>
        public DeviceCtnName CtnKey => DeviceCtnName.Lsn1500;

        /// <summary>
        /// Gets File name for overview png
        /// </summary>
        public string ModuleImageFileName => "LSN1500-Module.png";

        public SystemOverviewLsn1500Properties(ILogger logger) : base(logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// Gets LSN 1500 module system overview properties
        /// </summary>
        /// <param name="moduleNode">LSN 1500 module</param>
        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            if (moduleNode is null)
            {
                // A null node throws, and the exception is passed through WithLog with the logger
                // first.
                throw new ArgumentNullException(nameof(moduleNode), $"LSN 1500 A module node object is null.").WithLog(this._logger);
            }

            // A module without children yields an empty sequence rather than an exception, so
            // callers receive no entries instead of six placeholders.
            if (!moduleNode.HasChildren())
            {
                return Enumerable.Empty<SystemOverviewProperty>();
            }

            // The base fields are overwritten on every call, so one instance can serve several
            // modules in turn, but concurrent calls would share these fields.
            this.SetModuleType(this.CtnKey);
            this.SetLsnTopology(moduleNode);

            var moduleSubNodes = moduleNode.Children();

            // Six entries in display order; the port constants used here are inherited from the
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
