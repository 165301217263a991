using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the NAC panel module (NAC_Module): a panel module in a slot of the panel.
	/// </summary>
	public class CNacModuleDependency : CGenericPanelModulesDependency
	{
		public CNacModuleDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
