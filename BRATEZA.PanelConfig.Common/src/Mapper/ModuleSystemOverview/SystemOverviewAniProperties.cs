/*
 * Builds the 32 LED rows shown for an Ani module in the system overview print.
 * GetSystemOverviewProperties validates the module node, reads its children once and asks
 * CreateLedProperties for each port from 1 to 32 in turn. Each row carries the port number and a
 * colour description, and gains an address and label only when a matching LED port child with a
 * positive SiNumber exists. A port without such a child is logged at info level and still produces
 * a row.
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
namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    /// <summary>
    /// Provides properties of Ani Module required for System Overview.
    /// </summary>
    public class SystemOverviewAniProperties : ISystemOverviewProperties
    {
        /// <summary>
        /// Dot character is used as a separator in the address.
        /// </summary>
        private const string Dot = ".";
        /// <summary>
        /// Space and brackets build descriptions such as the localized LED text followed by the
        /// colour in brackets.
        /// </summary>
        private const string Space = " ";
        private const string LeftBracket = "(";
        private const string RightBracket = ")";
        /// <summary>
        /// Port range for the LED rows; the result array is sized by HigherLedPortNumber, which
        /// holds because the range starts at 1.
        /// </summary>
        private const int LowerLedPortNumber = 1;
        private const int HigherLedPortNumber = 32;
        private readonly ILogger _logger;

        /// <summary>
        /// Gets the CtnKey of the Panel.
        /// </summary>
        public DeviceCtnName CtnKey
        {
            get
            {
                return DeviceCtnName.Ani;
            }
        }

        public string ModuleImageFileName
        {
            get
            {
                return "Ani-Module.png";
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemOverviewAniProperties"/> class.
        /// </summary>
        public SystemOverviewAniProperties(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Get the properties of module required for system overview print.
        /// </summary>
        /// <param name="moduleNode">Configuration node object</param>
        /// <returns>
        /// Module properties.
        /// </returns>
        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            if (moduleNode == null)
            {
                // A null node is logged through WithLog and thrown as ArgumentNullException.
                throw new ArgumentNullException("moduleNode", CtnKey.Value + " module node object is null.").WithLog(_logger);
            }
            if (!moduleNode.HasChildren())
            {
                // A module without children is also reported as ArgumentNullException, with a
                // message that tells it apart from the null case.
                throw new ArgumentNullException("moduleNode", CtnKey.Value + " module does not have children.").WithLog(_logger);
            }
            IConfigurationNode[] moduleSubNodes = moduleNode.Children();
            var moduleProperties = new SystemOverviewProperty[HigherLedPortNumber];
            // Port numbers map to array slots by subtracting LowerLedPortNumber: port 1 fills slot
            // 0 and port 32 fills slot 31, so every slot is set.
            for (int index = LowerLedPortNumber; index <= HigherLedPortNumber; index++)
            {
                moduleProperties[index - LowerLedPortNumber] = CreateLedProperties(moduleSubNodes, index);
            }
            return moduleProperties;
        }

        /// <summary>
        /// Creates the led properties.
        /// </summary>
        /// <param name="moduleNode">The module node.</param>
        /// <param name="portNumber">The port number.</param>
        /// <returns>instance of SystemOverviewProperty </returns>
        private SystemOverviewProperty CreateLedProperties(IConfigurationNode[] moduleNode, int portNumber)
        {
            // Only LED port children for this exact port with a positive SiNumber qualify; if
            // several match, the first in child order wins.
            IConfigurationNode preDevice = moduleNode.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.LedPortLedModule)
                     && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber
                     && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);
            // Even ports are yellow and odd ports red: port 2 is yellow, port 7 is red.
            string color = portNumber % 2 == 0 ? Localization.Message.LedColorYellow : Localization.Message.LedColorRed;
            if (preDevice == null)
            {
                // A missing LED is expected rather than an error, so it is logged at info level
                // and the row keeps only its number and description.
                _logger.Info(string.Format("No LED properties in {0} IConfigurationNode object for port number {1}", CtnKey.Value, portNumber));
                return new SystemOverviewProperty
                {
                    Abbreviation = portNumber.ToString(),
                    Description = Localization.Message.Led + Space + LeftBracket + color + RightBracket
                };
            }
            // Address joins SiNumber and SubNumber with a dot: SiNumber 4 and SubNumber 2 give
            // "4.2".
            var moduleProps = new SystemOverviewProperty
            {
                Abbreviation = portNumber.ToString(),
                Description = Localization.Message.Led + Space + LeftBracket + color + RightBracket,
                Address = preDevice.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) + Dot + preDevice.GetPropertyValueAsInteger(DevicePropertyName.SubNumber),
                Label = preDevice.GetPropertyValue(DevicePropertyName.Label)
            };
            return moduleProps;
        }
    }
}
