using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// The node dialog of the MagicPanel family (the GUI manager
	/// shows it for every node without a dialog of its own): the node dialog of the common library.
	/// </summary>
	public class CDefaultDialog : CNodeDialog
	{
		/// <summary>
		/// Set by a dialog that still has work to do after the OK handler has stored the values.
		/// </summary>
		protected bool m_bDoNotCloseFormOnOK;

		/// <summary>
		/// The layout's controls by name (filled by the usage-type dialogs on loading).
		/// </summary>
		protected Dictionary<string, Control> m_oControlList = new Dictionary<string, Control>();

		protected CEnumsTranslater m_oEnumTranslator;

		private readonly Button m_oNoApplyButton = new Button(), m_oNoDiscardButton = new Button();

		/// <summary>
		/// The Apply (cl) and Discard (cm) buttons of the editor a dialog is embedded in; a dialog
		/// of its own has none (buttons that are not shown stand in).
		/// </summary>
		protected Button cl => m_oEnv.IsUXTypeDialog && m_oEnv.ApplyButton != null ? m_oEnv.ApplyButton : m_oNoApplyButton;

		protected Button cm => m_oEnv.IsUXTypeDialog && m_oEnv.DiscardButton != null ? m_oEnv.DiscardButton : m_oNoDiscardButton;

		public CDefaultDialog(IEnvironment oEnv) : base(oEnv)
		{
			m_oEnumTranslator = new CEnumsTranslater(oEnv);
		}

		/// <summary>
		/// The rules of the configuration (the environment's dependency manager).
		/// </summary>
		protected CDependencyManager DependencyManager => m_oEnv.DependencyManager;

		/// <summary>
		/// The node's property can be changed (it is neither read only nor disabled).
		/// </summary>
		protected bool CheckForWritePermission(string sProperty)
		{
			return !m_oTreeNode.IsReadOnly(sProperty) && !m_oTreeNode.IsDisabled(sProperty);
		}

		/// <summary>
		/// The node's property can be shown (every property of a node can).
		/// </summary>
		protected bool CheckForReadPermission(string sProperty)
		{
			return true;
		}

		/// <summary>
		/// The first control of the type with the layout name under the parent (null when the layout lacks it).
		/// </summary>
		protected static T FirstControl<T>(Control oParent, string sName, int iMaxDepth) where T : Control
		{
			return ControlSearchExtension.FirstControl<T>(oParent, sName, iMaxDepth);
		}

		/// <summary>
		/// The layouts of the family are the forms of the application resources (001), by class name;
		/// a form whose layout resource is not shipped gives none.
		/// </summary>
		protected override Form GetLayoutForm(string sLayoutName)
		{
			try
			{
				return AppResources.CAppResourceDlgs.GetDialogObject(sLayoutName);
			}
			catch (System.Reflection.TargetInvocationException oException) when (oException.InnerException is System.Resources.MissingManifestResourceException)
			{
				return null;
			}
		}

		/// <summary>
		/// OK: stores the values (ApplyDialog) and closes the dialog unless the caller keeps it open.
		/// The dialog result ends the modal dialog: Mono ignores Close() on a modal form while
		/// another modal form is the active one (the editor, without a window manager, once it
		/// had the keyboard focus).
		/// </summary>
		protected override void cmdOK_Click(object sender, EventArgs e)
		{
			if (ApplyDialog() && !m_bDoNotCloseFormOnOK)
			{
				DialogResult = DialogResult.OK;
			}
		}
	}
}
