using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the scheduler's day activities (ACTIVITY): the defaults of every node.
	/// </summary>
	public class CDaysActivityDependency : CNodeDependency
	{
		public CDaysActivityDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
