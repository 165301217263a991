using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rule registered under the consistency-check key: the checks themselves run in the rules of each node.
	/// </summary>
	public class CMagicPanelConsistencyCheck : CNodeDependency
	{
		public CMagicPanelConsistencyCheck(IEnvironment Env) : base(Env)
		{
		}
	}
}
