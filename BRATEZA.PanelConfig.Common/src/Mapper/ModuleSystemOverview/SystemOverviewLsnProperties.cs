/*
 * Holds the builders shared by the LSN module mappers, which produce aux power, LSN bus a and LSN
 * bus b entries per port. A subclass must call SetModuleType and SetLsnTopology before any
 * builder. The builders read the stored type for their log messages and the stored topology to
 * choose the description wording. The bus builders always return an entry with abbreviation and
 * description, and add label and address when a matching LsnBus child exists. The aux builder
 * returns an entry with every property at its default when its node is missing.
 */
namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    using System.Linq;
    using Ixdalin.BT.RPS.Domain;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Export;

    using Ixdalin.ST.RPS.CrossCutting.Log;
    using Localization;
    using BRATEZA.PanelConfig.Common.Domain;
    using BRATEZA.PanelConfig.Common.Domain.Data;

    public abstract class SystemOverviewLsnProperties
    {
        private readonly ILogger _logger;

        /// <summary>
        /// Fixed abbreviations; the builders pick the port 1 text only when the port equals
        /// PortNumberOne and the port 2 text otherwise.
        /// </summary>
        private const string AuxOne = "AUX1 +/-";

        private const string AuxTwo = "AUX2 +/-";

        private const string LsnAOneMinus = "LSN a1-";

        private const string LsnBOnePlus = "LSN b1+";

        private const string LsnATwoMinus = "LSN a2-";

        private const string LsnBTwoPlus = "LSN b2+";

        private const string Space = " ";

        /// <summary>
        /// Raw Topology property of the current module; only the value "TOPOT_LOOP" changes the
        /// descriptions. It stays null until SetLsnTopology runs, and null takes the non-loop path.
        /// </summary>
        private string _topology;

        /// <summary>
        /// Used only in log messages; it holds the default value until SetModuleType is called.
        /// </summary>
        private DeviceCtnName _ctnKey;

        /// <summary>
        /// Public so that derived mappers can pass port numbers. Any value other than 1 is treated
        /// as port 2 by the abbreviation and description choices.
        /// </summary>
        public const int PortNumberOne = 1;

        public const int PortNumberTwo = 2;

        protected SystemOverviewLsnProperties(ILogger logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// Set LSN Module CTN key
        /// </summary>
        /// <param name="ctnKey">Module CTN key </param>
        public void SetModuleType(DeviceCtnName ctnKey)
        {
           this._ctnKey = ctnKey;
        }

        /// <summary>
        /// Set module Topology
        /// </summary>
        /// <param name="moduleNode">LSN module Node </param>
        public void SetLsnTopology(IConfigurationNode moduleNode)
        {
            this._topology = moduleNode.GetPropertyValue(DevicePropertyName.Topology);
        }

        /// <summary>
        /// Gets LSNa 1- / LSN a2- system Overview properties.
        /// </summary>
        /// <param name="moduleSubNodes">Module SubNodes.</param>
        /// <param name="portNumber">Port number.</param>
        /// <returns>LSNa 1- / LSN a2- properties.</returns>
        public SystemOverviewProperty LsnBusAProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            // Port 1 uses the outgoing text; every other port uses the incoming text.
            var description = portNumber == PortNumberOne ? Message.LsnA1MinusOutgoing : Message.LsnA2MinusIncoming;

            if (this._topology == "TOPOT_LOOP")
            {
                // In a loop topology the text gets the stub word and the port number in front. For
                // port 2 that is the stub word, a space, 2, a space, then the incoming bus a text.
                description = Message.Stub + Space + portNumber + Space + description;
            }

            // Only device type and port are matched, with no SI number check. LsnBusBProperties
            // uses the identical search, so bus a and bus b of one port show the same label and
            // address.
            var lsnABusNode = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.LsnBus)
                     && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber);
            
            if (lsnABusNode == null)
            {
                // Logged at Info level together with the stored topology.
                this._logger.Info($"No LSNa{portNumber}- properties in {this._ctnKey.Value} IConfigurationNode object. Module topology is {this._topology}");
                return new SystemOverviewProperty
                {
                    Abbreviation = portNumber == PortNumberOne ? LsnAOneMinus : LsnATwoMinus,
                    Description = description
                };
            }

            return new SystemOverviewProperty
                   {
                       Abbreviation = portNumber == PortNumberOne ? LsnAOneMinus : LsnATwoMinus,
                       Description = description,
                       Label = lsnABusNode.GetPropertyValue(DevicePropertyName.Label),
                       Address = lsnABusNode.GetPropertyValue(DevicePropertyName.SiNumber)
                   };
        }

        /// <summary>
        /// Gets  LSNb 1+ / LSN b2+ system Overview properties.
        /// </summary>
        /// <param name="moduleSubNodes">Module SubNodes.</param>
        /// <param name="portNumber">Port number.</param>
        /// <returns>LSNb 1+ / LSN b2+ properties.</returns>
        public SystemOverviewProperty LsnBusBProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            // Same selection as for bus a: the outgoing text for port 1 and the incoming text
            // otherwise.
            var description = portNumber == PortNumberOne ? Message.LsnB1PlusOutgoing : Message.LsnB2PlusIncoming;

            if (this._topology == "TOPOT_LOOP")
            {
                // Receives the same stub prefix as bus a when the topology is a loop.
                description = Message.Stub + Space + portNumber + Space + description;
            }

            var lsnBBusNode = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.LsnBus)
                     && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber);

            if (lsnBBusNode == null)
            {
                this._logger.Info($"No LSNb{portNumber}+ properties in {this._ctnKey.Value} IConfigurationNode object. Module topology is {this._topology}");
                return new SystemOverviewProperty
                {
                    Abbreviation = portNumber == PortNumberOne ? LsnBOnePlus : LsnBTwoPlus,
                    Description = description
                };
            }

            return new SystemOverviewProperty
                   {
                       Abbreviation = portNumber == PortNumberOne ? LsnBOnePlus : LsnBTwoPlus,
                       Description = description,
                       Label = lsnBBusNode.GetPropertyValue(DevicePropertyName.Label),
                       Address = lsnBBusNode.GetPropertyValue(DevicePropertyName.SiNumber)
                   };
        }

        /// <summary>
        /// Gets aux 1 / aux 2 system Overview properties.
        /// </summary>
        /// <param name="moduleSubNodes">Module SubNodes.</param>
        /// <param name="portNumber">Port number.</param>
        /// <returns>Aux 1 / Aux 2 properties.</returns>
        public SystemOverviewProperty AuxiliaryPowerSupplyProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            // Matches an Auxpower child on the given port; the first match wins.
            var auxNode = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.Auxpower)
                     && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber);

            if (auxNode == null)
            {
                // Unlike the bus builders, a missing node is logged at Warn level.
                this._logger.Warn($"No auxiliary power supply properties in {this._ctnKey.Value} IConfigurationNode object for port number {portNumber}.");
                // Every property is left at its default, so this entry has no abbreviation or
                // description, unlike the bus builders' placeholders.
                return new SystemOverviewProperty();
            }

            // The stub text works the other way round from the bus builders. A loop topology gives
            // the plain aux text, while any other topology appends a space, the stub word, a space
            // and the port, so port 1 ends in stub word, space, 1.
            return new SystemOverviewProperty
                   {
                       Abbreviation = portNumber == PortNumberOne ? AuxOne : AuxTwo,
                       Description = this._topology == "TOPOT_LOOP"
                           ? Message.AuxiliaryPowerSupply
                           : Message.AuxiliaryPowerSupply + Space + Message.Stub + Space + portNumber,
                       Label = auxNode.GetPropertyValue(DevicePropertyName.Label),
                       Address = auxNode.GetPropertyValue(DevicePropertyName.SiNumber)
                   };
        }

    }
}
