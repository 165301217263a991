using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Makes and shows the dialog of a configuration node: the panel family chooses the dialog
	/// class by the node (CreateDialogObject); the generic node dialog stands for the others.
	/// </summary>
	public class CGUIManager
	{
		protected IEnvironment m_oEnv;

		/// <summary>
		/// The dialog CreateDialogObject chose for the node.
		/// </summary>
		protected CNodeDialog m_NodeDialog;

		public CGUIManager(IEnvironment Env)
		{
			m_oEnv = Env;
		}

		public CDependencyManager DependencyManager => m_oEnv.DependencyManager;

		/// <summary>
		/// Chooses the dialog class for the node (sets m_NodeDialog); none here.
		/// </summary>
		protected virtual void CreateDialogObject(IConfigurationNode oNodeForDlgDependency)
		{
		}

		/// <summary>
		/// Shows the dialog of the node with the layout file (the advanced layout with
		/// bIsAdvancedDialog) and returns how the user closed it.
		/// </summary>
		public DialogResult ShowDialog(IConfigurationNode oNode, string sDialogFile, bool bIsAdvancedDialog, IWin32Window oOwner)
		{
			m_NodeDialog = null;
			CreateDialogObject(oNode);
			using (var oDialog = m_NodeDialog ?? new CNodeDialog(m_oEnv))
			{
				m_NodeDialog = null;
				return oDialog.ShowDialogFor(oNode, sDialogFile, bIsAdvancedDialog, oOwner);
			}
		}
	}
}
