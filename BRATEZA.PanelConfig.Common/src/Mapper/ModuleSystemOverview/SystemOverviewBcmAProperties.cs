/*
 * Describes the BCM A battery charging module for the system overview by reusing the battery, main
 * power and power output lookups of SystemOverviewBcmProperties. After the null and no-children
 * checks it reads the module's children once and returns nine rows in print order: two batteries,
 * main power, then six power outputs. Ports 1 to 3 share one output description and ports 4 to 6
 * another.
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
	public class SystemOverviewBcmAProperties : SystemOverviewBcmProperties
	{
		/// <summary>
		/// Output ports beyond the base class's ports one and two, used only by this module's extra
		/// outputs.
		/// </summary>
		private const int PortNumberThree = 3;
		private const int PortNumberFour = 4;
		private const int PortNumberFive = 5;
		private const int PortNumberSix = 6;

        public override DeviceCtnName CtnKey => DeviceCtnName.BcmA;

		public override string ModuleImageFileName => "BCM-Module.png";

		public SystemOverviewBcmAProperties(Ixdalin.ST.RPS.CrossCutting.Log.ILogger logger)
		{
			// Logger is the protected base field; the base helpers write their warnings through
			// it, so it must be set before they run.
			Logger = logger;
		}

		/// <summary>
		/// Get advanced BCM-O-A properties.
		/// </summary>
		/// <param name="moduleNode"></param>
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
			// List order is the print order; missing children give empty or partial rows instead
			// of exceptions.
			return new List<SystemOverviewProperty>
			{
				BatteryProperty(moduleSubNodes, PortNumberOne),
				BatteryProperty(moduleSubNodes, PortNumberTwo),
				MainPowerProperty(moduleSubNodes),
				PowerOutputProperty(moduleSubNodes, PortNumberOne, Localization.Message.OutputMax1Dot4ABatteryBuffered),
				PowerOutputProperty(moduleSubNodes, PortNumberTwo, Localization.Message.OutputMax1Dot4ABatteryBuffered),
				PowerOutputProperty(moduleSubNodes, PortNumberThree, Localization.Message.OutputMax1Dot4ABatteryBuffered),
				PowerOutputProperty(moduleSubNodes, PortNumberFour, Localization.Message.ConsumerMax0Dot5ABatteryBuffered),
				PowerOutputProperty(moduleSubNodes, PortNumberFive, Localization.Message.ConsumerMax0Dot5ABatteryBuffered),
				PowerOutputProperty(moduleSubNodes, PortNumberSix, Localization.Message.ConsumerMax0Dot5ABatteryBuffered)
			};
		}
	}
}
