namespace BRATEZA.PanelConfig.Common
{
	public partial class CGeneralForm
	{
		/// <summary>
		/// Reads and searches the properties of the configuration's nodes.
		/// </summary>
		protected CExtendedHelperClass m_oHelperClass = new CExtendedHelperClass();

		/// <summary>
		/// The node control of the open configuration (the environment holds it under
		/// CEnvironmentClassKeys.NodeControl): adds and deletes nodes in the tree.
		/// </summary>
		protected CGenericNodeControl m_oNodeControl
		{
			get { return m_oEnv?.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl; }
		}

		private CDependencyManager m_oAssignedDependencyManager;

		/// <summary>
		/// The dependency manager of the open configuration (under CEnvironmentClassKeys.DependencyManagerKey),
		/// unless the form assigns one.
		/// </summary>
		protected CDependencyManager m_oDependencyManager
		{
			get { return m_oAssignedDependencyManager ?? m_oEnv?.GetObject(CEnvironmentClassKeys.DependencyManagerKey) as CDependencyManager; }
			set { m_oAssignedDependencyManager = value; }
		}
	}
}
