using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the single logical elements (zones, areas, status, control, fire, NAC, ...).
	/// </summary>
	public class CSingleLogicalClassDependency : CSingleLogicalClassBaseDependency
	{
		public CSingleLogicalClassDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
