using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.UI.Event;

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

		/// <summary>
		/// Shows the input errors at the controls of the dialog.
		/// </summary>
		protected ErrorProvider m_oErrorProvider;

		/// <summary>
		/// Set while the dialog loads the node's values into its controls.
		/// </summary>
		protected bool m_bIsLoad;
		private DataGridView m_oPropertyGrid;
		private IUiDeviceConfigurationEventDispatcher m_oEventDispatcher;

		public CNodeDialog(IEnvironment oEnv) : base(oEnv)
		{
			m_oErrorProvider = new ErrorProvider { ContainerControl = this };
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
		/// Passes the dialog's life-cycle events (Create, Load, Shown, Apply) to the registered UI listeners.
		/// </summary>
		protected IUiDeviceConfigurationEventDispatcher EventDispatcher => m_oEventDispatcher ??= ServiceLocator.GetService<IUiDeviceConfigurationEventDispatcher>();

		/// <summary>
		/// Fires one life-cycle event for the node; returns false when a listener cancelled it.
		/// </summary>
		protected bool DispatchEvent(UiEventName eEventName)
		{
			var oEvent = new UiDeviceConfigurationEvent(eEventName, this, m_oTreeNode?.UsedRESXfile);
			EventDispatcher.Dispatch(oEvent);
			if (eEventName == UiEventName.Load || eEventName == UiEventName.Apply)
			{
				// The tab rules (IGUIEventListener) usable on the node and the account version.
				var oAccountVersion = ServiceLocator.GetService<IDomainContextProvider>().GetDomainContext().AccountVersion.VersionNumber;
				foreach (var oListener in ServiceLocator.GetService<IEnumerable<IGUIEventListener>>().Where(oListener => oListener.IsUsable(m_oTreeNode, oAccountVersion)).ToList())
				{
					if (eEventName == UiEventName.Load)
					{
						oListener.OnConfigurationTabLoaded(this, m_oTreeNode, oAccountVersion);
					}
					else
					{
						oListener.OnConfigurationTabApply(this, m_oTreeNode, oAccountVersion, oEvent.CancelEventArgs);
					}
				}
			}
			return !oEvent.CancelEventArgs.Cancel;
		}

		/// <summary>
		/// The advanced variant of the node's dialog is shown.
		/// </summary>
		public bool IsAdvancedDialog { get; private set; }

		protected bool m_bIsAdvancedDialog => IsAdvancedDialog;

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
			if (m_oTreeNode == null)
			{
				return;
			}
			if (btnOK == null)
			{
				CreatePropertyGrid();
			}
			DispatchEvent(UiEventName.Create);
			DispatchEvent(UiEventName.Load);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (m_oTreeNode != null)
			{
				DispatchEvent(UiEventName.Shown);
			}
		}

		/// <summary>
		/// OK: the listeners check the input first (Apply); a cancelled Apply keeps the dialog open
		/// and the node unchanged.
		/// </summary>
		protected virtual bool ApplyDialog()
		{
			if (!DispatchEvent(UiEventName.Apply))
			{
				DialogResult = DialogResult.None;
				return false;
			}
			ApplyValues();
			return true;
		}

		private void CreatePropertyGrid()
		{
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
			btnOK = new Button { Name = "m_obtn_ok", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			btnOK.Click += (oSender, oArgs) => ApplyDialog();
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
			if (m_oPropertyGrid == null)
			{
				m_oDialogResult = DialogResult.OK;
				return;
			}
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
