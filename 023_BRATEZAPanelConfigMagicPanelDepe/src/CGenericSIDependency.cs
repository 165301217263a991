using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the nodes that carry an SI (security item): the base of the device, module and logical-element rules.
	/// </summary>
	public class CGenericSIDependency : CNodeDependency
	{
		public CGenericSIDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
