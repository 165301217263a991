using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the city ties of the ENOT module (CTie): elements with an SI.
	/// </summary>
	public class CECityTieDependency : CGenericSIDependency
	{
		public CECityTieDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
