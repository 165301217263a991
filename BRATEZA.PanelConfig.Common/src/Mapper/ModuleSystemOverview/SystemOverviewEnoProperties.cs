/*
 * Turns an Eno module's configuration node into a fixed list of thirteen overview rows, each with
 * a terminal abbreviation, a localized description, an address and a label taken from the module's
 * child device nodes. GetSystemOverviewProperties checks the node, reads its children once and
 * hands that array to each private helper. Each helper picks the first child of one device type
 * with FirstOrDefault. If the device is absent, the helper logs a warning and still returns a row
 * holding only abbreviation and description. The length and order of the result therefore never
 * depend on which devices are configured.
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
    /// <see cref="SystemOverviewEnoProperties"/>
    /// </summary>
    public class SystemOverviewEnoProperties : ISystemOverviewProperties
    {
        /// <summary>
        /// <see cref="TransmissionGroundAbbreviation"/>
        /// </summary>
        public const string TransmissionGroundAbbreviation = "A";

        /// <summary>
        /// <see cref="TransmissionUnitControlAbbreviation"/>
        /// </summary>
        public const string TransmissionUnitControlAbbreviation = "B";

        /// <summary>
        /// <see cref="TransmissionFeedbackAbbreviation"/>
        /// </summary>
        public const string TransmissionFeedbackAbbreviation = "C";

        /// <summary>
        /// <see cref="TransmissionUnitPowerSupplyAbbreviation"/>
        /// </summary>
        public const string TransmissionUnitPowerSupplyAbbreviation = "ÜE +/-";

        /// <summary>
        /// <see cref="FseAbbreviation"/>
        /// </summary>
        public const string FseAbbreviation = "FSE +/-";

        /// <summary>
        /// <see cref="KeyDepotUnlockedAbbreviation"/>
        /// </summary>
        public const string KeyDepotUnlockedAbbreviation = "1";

        /// <summary>
        /// <see cref="KeyDepotUnlockedGroundAbbreviation"/>
        /// </summary>
        public const string KeyDepotUnlockedGroundAbbreviation = "2";

        /// <summary>
        /// <see cref="KeyDepotLockedAbbreviation"/>
        /// </summary>
        public const string KeyDepotLockedAbbreviation = "8";

        /// <summary>
        /// <see cref="KeyDepotLockedGroundAbbreviation"/>
        /// </summary>
        public const string KeyDepotLockedGroundAbbreviation = "6/7";

        /// <summary>
        /// <see cref="AuxPowerHeatSystemAbbreviation"/>
        /// </summary>
        public const string AuxPowerHeatSystemAbbreviation = "9";

        /// <summary>
        /// <see cref="AuxPowerGroundAbbreviation"/>
        /// </summary>
        public const string AuxPowerGroundAbbreviation = "10";

        /// <summary>
        /// <see cref="PortNumberOne"/>
        /// </summary>
        public const int PortNumberOne = 1;

        /// <summary>
        /// <see cref="PortNumberTwo"/>
        /// </summary>
        public const int PortNumberTwo = 2;

        /// <summary>
        /// <see cref="PortNumberThree"/>
        /// </summary>
        public const int PortNumberThree = 3;

        /// <summary>
        /// <see cref="PortNumberFour"/>
        /// </summary>
        public const int PortNumberFour = 4;

        /// <summary>
        /// Separates the localized relay text from the port number in RelayProperties, so port 3
        /// gives Message.Relay followed by " 3".
        /// </summary>
        private const string Space = " ";
        /// <summary>
        /// Shared by every helper for missing-device warnings and by the validation in
        /// GetSystemOverviewProperties, which passes its exceptions through WithLog before
        /// throwing.
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// <see cref="DeviceCtnName.Eno"/>
        /// </summary>
        public DeviceCtnName CtnKey => DeviceCtnName.Eno;

        /// <summary>
        /// <see cref="ModuleImageFileName"/>
        /// </summary>
        public string ModuleImageFileName => "Eno-Module.png";

        /// <summary>
        /// <see cref="SystemOverviewEnoProperties"/>
        /// </summary>
        /// <param name="logger">generic logger parameter</param>
        public SystemOverviewEnoProperties(ILogger logger)
        {
            // The logger is stored as given, without a null check.
            _logger = logger;
        }

        /// <summary>
        /// <see cref="ISystemOverviewProperties.GetSystemOverviewProperties"/>
        /// </summary>
        /// <param name="moduleNode">the module node</param>
        /// <returns>the list of system overview properties</returns>
        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            // A null node is not mapped to an empty list; it raises ArgumentNullException after
            // the exception is passed through WithLog with this logger.
            if (moduleNode == null)
            {
                throw new ArgumentNullException(nameof(moduleNode), $"{CtnKey.Value} module node object is null.").WithLog(_logger);
            }

            // A node without children raises the same exception type as a null node, so callers
            // never receive a list built from an empty child set.
            if (!moduleNode.HasChildren())
            {
                throw new ArgumentNullException(nameof(moduleNode), $"{CtnKey.Value} module does not have children.").WithLog(_logger);
            }

            // The children are read once here and the same array goes to every helper; each helper
            // searches the whole array on its own.
            var moduleSubNodes = moduleNode.Children();

            // Fixed row order: transmission A, B, C and power supply, key depot monitoring and
            // ground, aux power heat system then ground, FSE, and relays on ports 1 to 4. Every
            // helper returns a new row on both its paths, so the list always has thirteen entries.
            return new List<SystemOverviewProperty>
            {
                TransmissionDeviceAProperties(moduleSubNodes),
                TransmissionDeviceBProperties(moduleSubNodes),
                TransmissionDeviceCProperties(moduleSubNodes),
                TransmissionDeviceUnitPowerSupplyProperties(moduleSubNodes),
                KeyDepotMonitoringProperties(moduleSubNodes),
                KeyDepotGroundProperties(moduleSubNodes),
                AuxPowerHeatSystemProperties(moduleSubNodes),
                AuxPowerGroundProperties(moduleSubNodes),
                FseProperties(moduleSubNodes),
                RelayProperties(moduleSubNodes, PortNumberOne),
                RelayProperties(moduleSubNodes, PortNumberTwo),
                RelayProperties(moduleSubNodes, PortNumberThree),
                RelayProperties(moduleSubNodes, PortNumberFour)
            };
        }

        /// <summary>
        /// Rows A, B, C and the power-supply row all take the first Ctie child, so they share one
        /// Address and Label and differ only in abbreviation and description.
        /// </summary>
        private SystemOverviewProperty TransmissionDeviceAProperties(IConfigurationNode[] moduleSubNodes)
        {
            // Only the first Ctie child counts; later ones are ignored, and none found yields
            // null, which the shared builder handles.
            IConfigurationNode transmissionDeviceNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Ctie));
            return TransmissionDeviceProperties(transmissionDeviceNode, TransmissionGroundAbbreviation, Message.Ground);
        }

        private SystemOverviewProperty TransmissionDeviceBProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode transmissionDeviceNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Ctie));
            return TransmissionDeviceProperties(transmissionDeviceNode, TransmissionUnitControlAbbreviation, Message.TransmissionUnitControl);
        }

        private SystemOverviewProperty TransmissionDeviceCProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode transmissionDeviceNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Ctie));
            return TransmissionDeviceProperties(transmissionDeviceNode, TransmissionFeedbackAbbreviation, Message.FeedbackContact);
        }

        private SystemOverviewProperty TransmissionDeviceUnitPowerSupplyProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode transmissionDeviceNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Ctie));
            return TransmissionDeviceProperties(transmissionDeviceNode, TransmissionUnitPowerSupplyAbbreviation, Message.TransmissionUnitPowerSupply);
        }

        /// <summary>
        /// Shared builder for the four transmission rows; the parameter is the device node itself.
        /// A null node gives a row without Address or Label. Otherwise Address comes from SiNumber
        /// and Label from the Label property.
        /// </summary>
        private SystemOverviewProperty TransmissionDeviceProperties(IConfigurationNode transmissionDeviceProperties, string abbreviation, string description)
        {
            if (transmissionDeviceProperties == null)
            {
                // The warning is written once per row, so a module without a Ctie child logs it
                // four times in one call.
                _logger.Warn("No transmission device properties in " + CtnKey.Value + " IConfigurationNode object.");

                return new SystemOverviewProperty { Abbreviation = abbreviation, Description = description };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = abbreviation,
                Description = description,
                Address = transmissionDeviceProperties.GetPropertyValue(DevicePropertyName.SiNumber),
                Label = transmissionDeviceProperties.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// Abbreviation and description depend on whether WallLight equals "ST_YES". If it does,
        /// the row gets "1" and MonitoringKeyDeposit; any other value, including an empty one,
        /// gives "8" and LockMonitoring.
        /// </summary>
        private SystemOverviewProperty KeyDepotMonitoringProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode keyDepotNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Keydepot));

            // A missing key depot falls back to the same abbreviation and description as the
            // "ST_YES" case.
            if (keyDepotNode == null)
            {
                _logger.Warn("No key depot properties in " + CtnKey.Value + " IConfigurationNode object.");

                return new SystemOverviewProperty { Abbreviation = KeyDepotUnlockedAbbreviation, Description = Message.MonitoringKeyDeposit };
            }

            // The comparison uses string ==, which is ordinal and case-sensitive, so "st_yes"
            // takes the locked branch; WallLight is read twice, once per field.
            return new SystemOverviewProperty
            {
                Abbreviation = keyDepotNode.GetPropertyValue(DevicePropertyName.WallLight) == "ST_YES" ? KeyDepotUnlockedAbbreviation : KeyDepotLockedAbbreviation,
                Description = keyDepotNode.GetPropertyValue(DevicePropertyName.WallLight) == "ST_YES" ? Message.MonitoringKeyDeposit : Message.LockMonitoring,
                Address = keyDepotNode.GetPropertyValue(DevicePropertyName.SiNumber),
                Label = keyDepotNode.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// Uses the same key depot node as the monitoring row. The description is always Ground,
        /// and the abbreviation is "2" when WallLight is "ST_YES", otherwise "6/7". A missing depot
        /// falls back to "2".
        /// </summary>
        private SystemOverviewProperty KeyDepotGroundProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode keyDepotNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Keydepot));

            if (keyDepotNode == null)
            {
                _logger.Warn("No key depot properties in " + CtnKey.Value + " IConfigurationNode object.");

                return new SystemOverviewProperty { Abbreviation = KeyDepotUnlockedGroundAbbreviation, Description = Message.Ground };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = keyDepotNode.GetPropertyValue(DevicePropertyName.WallLight) == "ST_YES" ? KeyDepotUnlockedGroundAbbreviation : KeyDepotLockedGroundAbbreviation,
                Description = Message.Ground,
                Address = keyDepotNode.GetPropertyValue(DevicePropertyName.SiNumber),
                Label = keyDepotNode.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// Both aux power rows come from the first AuxpowerWithoutPort child and share its Address
        /// and Label. This one gets "10"; the heat-system row below gets "9" and is listed before
        /// this one in the result.
        /// </summary>
        private SystemOverviewProperty AuxPowerGroundProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode auxPowerNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.AuxpowerWithoutPort));
            return AuxPowerProperties(auxPowerNode, AuxPowerGroundAbbreviation, Message.Ground);
        }

        private SystemOverviewProperty AuxPowerHeatSystemProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode auxPowerNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.AuxpowerWithoutPort));
            return AuxPowerProperties(auxPowerNode, AuxPowerHeatSystemAbbreviation, Message.HeatSystem24V8W);
        }

        /// <summary>
        /// Builds rows the same way TransmissionDeviceProperties does: abbreviation and description
        /// come from the caller, and Address and Label are filled only when the node exists.
        /// </summary>
        private SystemOverviewProperty AuxPowerProperties(IConfigurationNode auxPowerProperties, string abbreviation, string description)
        {
            if (auxPowerProperties == null)
            {
                _logger.Warn("No aux power properties in " + CtnKey.Value + " IConfigurationNode object.");

                return new SystemOverviewProperty { Abbreviation = abbreviation, Description = description };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = abbreviation,
                Description = description,
                Address = auxPowerProperties.GetPropertyValue(DevicePropertyName.SiNumber),
                Label = auxPowerProperties.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// The FSE row takes the first Unlockappliance child; its abbreviation and description are
        /// the same whether or not the device is found.
        /// </summary>
        private SystemOverviewProperty FseProperties(IConfigurationNode[] moduleSubNodes)
        {
            IConfigurationNode fseNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Unlockappliance));

            if (fseNode == null)
            {
                _logger.Warn("No FSE properties in " + CtnKey.Value + " IConfigurationNode object.");

                return new SystemOverviewProperty { Abbreviation = FseAbbreviation, Description = Message.MonitoringOfReleaseDevice };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = FseAbbreviation,
                Description = Message.MonitoringOfReleaseDevice,
                Address = fseNode.GetPropertyValue(DevicePropertyName.SiNumber),
                Label = fseNode.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// One row per port: the first Relay child whose Port reads as that integer and whose raw
        /// SiType is not "MP_SI_INVALID". The abbreviation is simply the port number as text.
        /// </summary>
        private SystemOverviewProperty RelayProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            // A relay whose raw SiType is "MP_SI_INVALID" is skipped even if its port matches, so
            // a later valid relay on the same port can be chosen instead.
            IConfigurationNode relayNode = moduleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Relay) && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber && a.GetPropertyRaw(DevicePropertyName.SiType) != "MP_SI_INVALID");

            if (relayNode == null)
            {
                _logger.Warn($"No relay properties in {CtnKey.Value} IConfigurationNode object for port number {portNumber}.");

                // The fallback keeps the port-based text, so port 3 still yields abbreviation "3"
                // and description Message.Relay + " 3".
                return new SystemOverviewProperty { Abbreviation = portNumber.ToString(), Description = Message.Relay + Space + portNumber };
            }

            // Address joins the SiNumber and SubNumber string values with a dot, so SiNumber "12"
            // and SubNumber "3" give "12.3".
            return new SystemOverviewProperty
            {
                Abbreviation = portNumber.ToString(),
                Description = Message.Relay + Space + portNumber,
                Address = relayNode.GetPropertyValue(DevicePropertyName.SiNumber) + "." + relayNode.GetPropertyValue(DevicePropertyName.SubNumber),
                Label = relayNode.GetPropertyValue(DevicePropertyName.Label)
            };
        }
    }
}
