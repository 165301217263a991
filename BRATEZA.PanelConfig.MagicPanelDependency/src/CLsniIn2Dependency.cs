using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the LSN input modules (LSNI_IN2, LSNI_IN2_D, LSNI_IN1).
	/// </summary>
	public class CLsniIn2Dependency : CSensorDependency
	{
		public CLsniIn2Dependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
