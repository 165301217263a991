using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the counters (COUNTER, ADMINSTATE_COUNTER).
	/// </summary>
	public class CCounterDependency : CNodeDependency
	{
		public CCounterDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
