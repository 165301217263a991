using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the relays of the ENOT module (RELAY): status outputs.
	/// </summary>
	public class CENotRelayDependency : CStatusNodeDependency
	{
		public CENotRelayDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
