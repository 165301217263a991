using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the derived counters (DEVCOUNTER).
	/// </summary>
	public partial class CDerivedCounters : CCounterDependency
	{
		public CDerivedCounters(IEnvironment Env) : base(Env)
		{
		}
	}
}
