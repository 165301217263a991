using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the administration nodes that hold rules (ADMINNODE_WITH_RULES): their tooltip counts their elements.
	/// </summary>
	public class CAdminNodesDependency : CToolTipDependency
	{
		public CAdminNodesDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
