using System;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The dialog that edits the properties of one configuration node (its layout comes from the
	/// node definition's dialog file). The panel families derive their node dialogs from it; the
	/// generic dialog lists the node's properties (display name, value) with OK and Cancel.
	/// </summary>
	public class CNodeDialog : CGeneralForm
	{
		/// <summary>
		/// The stored and shown values of a checked and an unchecked check box, set by the node control of the panel family.
		/// </summary>
		public static string CheckBoxYesValue { get; set; }

		public static string CheckBoxNoValue { get; set; }

		public static string CheckBoxYesDisplayValue { get; set; }

		public static string CheckBoxNoDisplayValue { get; set; }

		/// <summary>
		/// The node the dialog edits.
		/// </summary>
		protected IConfigurationNode m_oTreeNode;

		/// <summary>
		/// How the user closed the dialog.
		/// </summary>
		protected DialogResult m_oDialogResult = DialogResult.None;

		protected Button btnOK;
		protected Button btnCancel;
		private DataGridView m_oPropertyGrid;

		public CNodeDialog(IEnvironment oEnv) : base(oEnv)
		{
			Load += CNodeDialog_Load;
		}

		public CNodeDialog(IEnvironment oEnv, IConfigurationNode oConfigurationNode, bool bIsAdvancedDialog) : this(oEnv)
		{
			m_oTreeNode = oConfigurationNode;
			IsAdvancedDialog = bIsAdvancedDialog;
			Text = oConfigurationNode?.m_sDialogCaption ?? string.Empty;
		}

		public IConfigurationNode ConfigurationNode => m_oTreeNode;

		/// <summary>
		/// The advanced variant of the node's dialog is shown.
		/// </summary>
		public bool IsAdvancedDialog { get; private set; }

		/// <summary>
		/// Shows the dialog for the node with the layout file (kept on the node as the layout in use).
		/// </summary>
		public DialogResult ShowDialogFor(IConfigurationNode oNode, string sDialogFile, bool bIsAdvancedDialog, IWin32Window oOwner)
		{
			m_oTreeNode = oNode;
			IsAdvancedDialog = bIsAdvancedDialog;
			oNode.UsedRESXfile = sDialogFile;
			Text = oNode.m_sDialogCaption ?? oNode.m_sDisplayName;
			var oResult = oOwner == null ? ShowDialog() : ShowDialog(oOwner);
			DisposeDialogEvents();
			return m_oDialogResult == DialogResult.None ? oResult : m_oDialogResult;
		}

		/// <summary>
		/// Lays the dialog out: the generic dialog lists the node's properties that are not read
		/// only, their values editable.
		/// </summary>
		protected virtual void CNodeDialog_Load(object sender, EventArgs e)
		{
			if (m_oTreeNode == null || btnOK != null)
			{
				return;
			}
			m_oPropertyGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
			m_oPropertyGrid.Columns.Add("Property", "Property");
			m_oPropertyGrid.Columns.Add("Value", "Value");
			m_oPropertyGrid.Columns[0].ReadOnly = true;
			foreach (var sProperty in m_oTreeNode.GetPropertyNames())
			{
				if (!m_oTreeNode.IsReadOnly(sProperty) && !m_oTreeNode.IsDisabled(sProperty))
				{
					var iRow = m_oPropertyGrid.Rows.Add(sProperty, m_oTreeNode.GetPropertyValue(sProperty));
					m_oPropertyGrid.Rows[iRow].Tag = sProperty;
				}
			}
			btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			btnOK.Click += (oSender, oArgs) => ApplyValues();
			var oButtons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			oButtons.Controls.Add(btnOK);
			oButtons.Controls.Add(btnCancel);
			Controls.Add(m_oPropertyGrid);
			Controls.Add(oButtons);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		private void ApplyValues()
		{
			m_oPropertyGrid.EndEdit();
			foreach (DataGridViewRow oRow in m_oPropertyGrid.Rows)
			{
				m_oTreeNode.SetPropertyValue((string)oRow.Tag, Convert.ToString(oRow.Cells[1].Value) ?? string.Empty);
			}
			m_oDialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Unhooks the handlers the dialog hooked on loading.
		/// </summary>
		public virtual void DisposeDialogEvents()
		{
		}
	}
}
