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

		/// <summary>
		/// Set while the default rules add their nodes without showing them in the tree view.
		/// </summary>
		public static bool HiddenAddition { get; set; }
	}
}
