using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the nodes that carry an SI (security item): the base of the device, module and logical-element rules.
	/// </summary>
	public class CGenericSIDependency : CNodeDependency
	{
		private CCommonlyUsedResources m_oCommonlyUsedResources;

		public CGenericSIDependency(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// The property and node names the rules use most.
		/// </summary>
		public CCommonlyUsedResources CommonlyUsedResources => m_oCommonlyUsedResources ??= CCommonlyUsedResources.GetInstance(m_oEnv);

		/// <summary>
		/// The node helpers with the panel's own ones.
		/// </summary>
		protected new CMagicPanelSpecificHelperClass m_oHelperClass => CMagicPanelSpecificHelperClass.Instance;
	}
}
