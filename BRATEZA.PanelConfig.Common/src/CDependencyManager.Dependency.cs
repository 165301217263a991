using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The dispatches and flags the dependency rules call on the manager.
	/// </summary>
	public partial class CDependencyManager
	{
		/// <summary>
		/// Set while nodes are placed by a rule that numbers them itself, so that the automatic
		/// numbering of the other rules leaves them as they are.
		/// </summary>
		public bool m_bLeaveOutAutoIncrDependency;

		public bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted) =>
			GetDependencyObject(oNodeToBeDeleted).OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);

		public void SetFont(IConfigurationNode oNodeInQuestion, bool bResetTextFiled) =>
			GetDependencyObject(oNodeInQuestion).SetFont(oNodeInQuestion, bResetTextFiled);
	}
}
