using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the ENOT panel module (ENOT): a panel module in a slot of the panel.
	/// </summary>
	public class CENOTModuleDependency : CGenericPanelModulesDependency
	{
		public CENOTModuleDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
