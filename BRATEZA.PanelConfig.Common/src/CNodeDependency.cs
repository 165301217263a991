namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The rules of one kind of node (see CBaseDependency), with the helpers they share.
	/// </summary>
	public partial class CNodeDependency : CBaseDependency
	{
		/// <summary>
		/// Set while a node is replaced by another, so that the rules of the new node keep its place.
		/// </summary>
		public static bool ReplaceNode { get; set; }

		/// <summary>
		/// The node added last becomes the selected node.
		/// </summary>
		public static bool SelectNewTreeNode { get; set; } = true;

		protected CExtendedHelperClass m_oExtdHelperClass = new CExtendedHelperClass();

		public CNodeDependency()
		{
		}

		public CNodeDependency(IEnvironment oEnv) : base(oEnv)
		{
		}
	}
}
