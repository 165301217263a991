using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the LSN bus of a loop module (LSN_BUS): its display name follows the loop.
	/// </summary>
	public class CLSNBusDependency : CGenericSIDependency
	{
		public CLSNBusDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
