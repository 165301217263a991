using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the LSN field devices (detectors, inputs and outputs): the base of the device-specific rules.
	/// </summary>
	public class CSensorDependency : CGenericSIDependency
	{
		public CSensorDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
