using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the customer information node (CUSTOMER_INFO): the defaults of every node.
	/// </summary>
	public class CCustomerInfoDependency : CNodeDependency
	{
		public CCustomerInfoDependency(IEnvironment Env) : base(Env)
		{
		}
	}
}
