using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelConstants;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the voice alarm system interface (VAS_INTERFACE): an element with an SI.
	/// </summary>
	public class CVoiceAlarmSystemDependency : CGenericSIDependency
	{
		/// <summary>
		/// The highest trigger number a wired (Plena) system takes.
		/// </summary>
		public readonly int MAXTRIGGER_COUNT_PLENA = 64;

		public CVoiceAlarmSystemDependency(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// The panel sits in a network of panels (the voice alarm systems over IP share it).
		/// </summary>
		public bool IsEthernetNetwork(IConfigurationNode oNode)
		{
			return m_oEnv.NetworkedMode;
		}

		/// <summary>
		/// The voice alarm systems of the configuration reached over IP (slot 138).
		/// </summary>
		public int PraesideoCount(IConfigurationNode oNode)
		{
			return oNode.LastParent().DescendantsOf(DeviceNodeName.VasInterface)
				.Count(oVas => oVas.GetPropertyValue(Common.Domain.Data.DevicePropertyName.Slot) == COtherEnums.PRAESIDEO_SLOT);
		}
	}
}
