using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the voice alarm system interface (VAS_INTERFACE): an element with an SI.
	/// </summary>
	public class CVoiceAlarmSystemDependency : CGenericSIDependency
	{
		public CVoiceAlarmSystemDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
