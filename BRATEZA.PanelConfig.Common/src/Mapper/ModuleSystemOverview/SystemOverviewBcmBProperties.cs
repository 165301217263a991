/*
 * Describes the BCM-0000-B battery charging module for the system overview through the shared
 * helpers of SystemOverviewBcmProperties. After the null and no-children checks it reads the
 * module's children once and returns five rows: battery pairs one and two, main power, and power
 * outputs on ports 1 and 2 with the same description. The constructor sets the base Logger, which
 * the helpers use for their warnings.
 */
using System.Collections.Generic;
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
    /// Gets the summary description of Battery Charging Module BCM-0000-B
    /// </summary>
    public class SystemOverviewBcmBProperties : SystemOverviewBcmProperties
    {
        public SystemOverviewBcmBProperties(Ixdalin.ST.RPS.CrossCutting.Log.ILogger logger)
        {
            // Must be set here because the base class has no constructor that takes a logger.
            Logger = logger;
        }

        public override DeviceCtnName CtnKey
        {
            get
            {
                return DeviceCtnName.BcmB;
            }
        }

        public override string ModuleImageFileName => "BCM-0000-B-Module.png";

        /// <summary>
        /// Get BCM-O-B properties.
        /// </summary>
        /// <param name="moduleNode"> BCM-0000-B(ctnbcmb2) IConfigurationNode object</param>
        /// <returns>
        /// List of BCM-0000-B module system overview properties.
        /// </returns>
        public override IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            if (moduleNode == null)
            {
                throw new System.ArgumentNullException(nameof(moduleNode), $"{CtnKey} module node object is null.").WithLog(Logger);
            }
            if (!moduleNode.HasChildren())
            {
                throw new System.ArgumentNullException(nameof(moduleNode), $"{CtnKey} module does not have children.").WithLog(Logger);
            }
            IConfigurationNode[] moduleSubNodes = moduleNode.Children();
            // Row order here is the print order; a missing battery or main power node yields an
            // empty row, a missing output keeps its abbreviation and description.
            return new List<SystemOverviewProperty>
            {
                BatteryProperty(moduleSubNodes, PortNumberOne),
                BatteryProperty(moduleSubNodes, PortNumberTwo),
                MainPowerProperty(moduleSubNodes),
                PowerOutputProperty(moduleSubNodes, PortNumberOne, Localization.Message.OutputMaxBatteryBuffered),
                PowerOutputProperty(moduleSubNodes, PortNumberTwo, Localization.Message.OutputMaxBatteryBuffered)
            };
        }
    }
}
