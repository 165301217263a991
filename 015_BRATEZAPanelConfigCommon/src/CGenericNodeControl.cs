namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The controller of the configuration tree view (the node control the panel-view form
	/// creates and attaches under CEnvironmentClassKeys.NodeControl); the parts derive their
	/// panel-family controllers from it.
	/// </summary>
	public partial class CGenericNodeControl
	{
		/// <summary>
		/// Set while the selected node is an LSN element.
		/// </summary>
		public static bool isSelectedLSN;

		protected IEnvironment m_oEnv;

		public CGenericNodeControl(IEnvironment Env)
		{
			m_oEnv = Env;
		}
	}
}
