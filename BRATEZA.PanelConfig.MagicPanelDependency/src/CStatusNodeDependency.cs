using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the status outputs (relay ports, LED ports, NAC relays, VAS triggers).
	/// </summary>
	public class CStatusNodeDependency : CGenericSIDependency
	{
		public CStatusNodeDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
