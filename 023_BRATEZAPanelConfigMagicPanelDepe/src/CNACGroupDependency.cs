using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the NAC group (NAC_GROUP_MODULE): a logical element with an SI.
	/// </summary>
	public class CNACGroupDependency : CGenericSIDependency
	{
		public CNACGroupDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
