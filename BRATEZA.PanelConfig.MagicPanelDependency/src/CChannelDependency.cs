using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the scheduler's channels (CHANNEL): the defaults of every node.
	/// </summary>
	public class CChannelDependency : CNodeDependency
	{
		public CChannelDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
