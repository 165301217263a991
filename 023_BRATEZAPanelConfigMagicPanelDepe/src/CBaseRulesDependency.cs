using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules shared by the state-dependent and event-triggered rules.
	/// </summary>
	public class CBaseRulesDependency : CNodeDependency
	{
		public CBaseRulesDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
