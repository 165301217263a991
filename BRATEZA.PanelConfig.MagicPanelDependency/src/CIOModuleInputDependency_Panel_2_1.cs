using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the inputs of IO modules from panel version 2.1.
	/// </summary>
	public class CIOModuleInputDependency_Panel_2_1 : CIOModuleInputDependency_Panel_2_0
	{
		public CIOModuleInputDependency_Panel_2_1(IEnvironment Env) : base(Env)
		{
		}
	}
}
