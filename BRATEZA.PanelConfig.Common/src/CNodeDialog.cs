using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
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

		/// <summary>
		/// The layout's controls that edit a node property: control name -> property name, and
		/// control name -> control (what the node's rules check on OK).
		/// </summary>
		protected SortedList m_oControlPropertyMapping = new SortedList();
		protected SortedList m_oLayoutControls = new SortedList();

		private System.Drawing.Size m_oLayoutClientSize;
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
		/// Lays the dialog out from the node's layout file (its controls show the node's values);
		/// where the node has none, the generic dialog lists the node's properties that are not
		/// read only, their values editable.
		/// </summary>
		protected virtual void CNodeDialog_Load(object sender, EventArgs e)
		{
			if (m_oTreeNode == null)
			{
				return;
			}
			m_bIsLoad = true;
			if (btnOK == null)
			{
				if (LayOut())
				{
					LoadValues();
				}
				else
				{
					CreatePropertyGrid();
				}
			}
			DispatchEvent(UiEventName.Create);
			DispatchEvent(UiEventName.Load);
		}

		/// <summary>
		/// The form of the panel family that holds the layout of the name (the layout file's name
		/// without extension); none here.
		/// </summary>
		protected virtual Form GetLayoutForm(string sLayoutName)
		{
			return null;
		}

		/// <summary>
		/// OK of a laid out dialog: stores the values and closes the dialog.
		/// </summary>
		protected virtual void cmdOK_Click(object sender, EventArgs e)
		{
			if (ApplyDialog())
			{
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Takes the controls, texts, positions and sizes of the layout form of the node's layout
		/// file: its text boxes, combo boxes, buttons and group boxes become the extended controls
		/// the dialog rules work with (m_otxti_: a number box). A control m_o&lt;kind&gt;_&lt;name&gt;
		/// other than a label, group box, picture or button edits the node property &lt;name&gt;;
		/// "rrNNNNN" stands for the property whose display name is the text NNNNN.
		/// </summary>
		private bool LayOut()
		{
			string sLayoutFile = m_oTreeNode.UsedRESXfile;
			Form oLayout = string.IsNullOrEmpty(sLayoutFile) ? null : GetLayoutForm(Path.GetFileNameWithoutExtension(sLayoutFile));
			if (oLayout == null)
			{
				return false;
			}
			using (oLayout)
			{
				SuspendLayout();
				AutoScaleMode = AutoScaleMode.None;
				FormBorderStyle = FormBorderStyle.FixedDialog;
				MaximizeBox = MinimizeBox = false;
				StartPosition = FormStartPosition.CenterScreen;
				ClientSize = m_oLayoutClientSize = oLayout.ClientSize;
				foreach (Control oControl in oLayout.Controls.Cast<Control>().ToArray())
				{
					Controls.Add(TakeOver(oControl));
				}
				ResumeLayout();
			}
			foreach (Control oControl in this.ControlsOf<Control>())
			{
				Match oMatch = Regex.Match(oControl.Name ?? string.Empty, @"^m_o(?<kind>[A-Za-z]+)_(?<name>.+)$");
				if (!oMatch.Success)
				{
					continue;
				}
				string sKind = oMatch.Groups["kind"].Value;
				if (sKind == "lbl" || sKind == "grp" || sKind == "btn" || sKind.StartsWith("pic", StringComparison.OrdinalIgnoreCase))
				{
					oControl.Text = ResolveLayoutText(oControl.Text);
					continue;
				}
				string sProperty = PropertyOfLayoutName(oMatch.Groups["name"].Value);
				if (sProperty != null && !m_oControlPropertyMapping.ContainsKey(oControl.Name))
				{
					m_oControlPropertyMapping.Add(oControl.Name, sProperty);
					m_oLayoutControls.Add(oControl.Name, oControl);
				}
				if (oControl is CheckBox || oControl is RadioButton)
				{
					oControl.Text = ResolveLayoutText(oControl.Text);
				}
			}
			btnOK = this.FirstControl<Button>("m_obtn_ok");
			btnCancel = this.FirstControl<Button>("m_obtn_cancel");
			if (btnOK is ButtonExtended oOK)
			{
				oOK.DialogResult = DialogResult.None;
				oOK.Click += cmdOK_Click;
			}
			if (btnCancel != null)
			{
				btnCancel.DialogResult = DialogResult.Cancel;
				CancelButton = btnCancel;
			}
			return true;
		}

		private static Control TakeOver(Control oSource)
		{
			Control oTarget = ExtendedControl(oSource) ?? oSource;
			foreach (Control oChild in oSource.Controls.Cast<Control>().ToArray())
			{
				Control oNew = TakeOver(oChild);
				if (oTarget != oSource)
				{
					oTarget.Controls.Add(oNew);
				}
				else if (oNew != oChild)
				{
					int iIndex = oSource.Controls.GetChildIndex(oChild);
					oSource.Controls.Remove(oChild);
					oSource.Controls.Add(oNew);
					oSource.Controls.SetChildIndex(oNew, iIndex);
				}
			}
			if (oTarget != oSource)
			{
				oTarget.Name = oSource.Name;
				oTarget.Bounds = oSource.Bounds;
				oTarget.Text = oSource.Text;
				oTarget.TabIndex = oSource.TabIndex;
				oTarget.Anchor = oSource.Anchor;
				oTarget.Dock = oSource.Dock;
				oTarget.Enabled = oSource.Enabled;
				if (oSource is TextBoxBase oSourceText && oTarget is TextBoxBase oTargetText)
				{
					oTargetText.ReadOnly = oSourceText.ReadOnly || oSource.Name.StartsWith("m_otxtr_");
				}
				if (oSource is ComboBox oSourceCombo)
				{
					((ComboBox)oTarget).DropDownStyle = oSourceCombo.DropDownStyle;
				}
				if (oSource is Button oSourceButton)
				{
					((Button)oTarget).DialogResult = oSourceButton.DialogResult;
				}
				oSource.Dispose();
			}
			return oTarget;
		}

		private static Control ExtendedControl(Control oSource)
		{
			Type oType = oSource.GetType();
			if (oType == typeof(TextBox))
			{
				return oSource.Name.StartsWith("m_otxti_") ? new UI.Dialog.Control.IntegerTextBox() : new TextBoxExtended();
			}
			if (oType == typeof(ComboBox))
			{
				return new ComboBoxExtended();
			}
			if (oType == typeof(Button))
			{
				return new ButtonExtended();
			}
			return oType == typeof(GroupBox) ? new GroupBoxExtended() : null;
		}

		/// <summary>
		/// The node property a layout name stands for: "rrNNNNN" the property whose display name
		/// is the text NNNNN (else the property named by that text), any other name the property
		/// of that name or of its last part after '_'.
		/// </summary>
		private string PropertyOfLayoutName(string sName)
		{
			List<string> oProperties = m_oTreeNode.GetPropertyNames();
			Match oMatch = Regex.Match(sName, @"^rr(?<id>\d+)$");
			if (oMatch.Success)
			{
				int iId = int.Parse(oMatch.Groups["id"].Value);
				CPropertyModifiers oModifiers = m_oTreeNode.m_oDefaultNode.m_oPropertyNames.Select(sName => m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sName)).FirstOrDefault(oProperty => oProperty.DisplayNameResource == iId);
				sName = oModifiers?.PropertyName ?? m_oEnv.GetResource(iId);
			}
			string sLastPart = sName.Substring(sName.LastIndexOf('_') + 1);
			return oProperties.Contains(sName) ? sName : oProperties.Contains(sLastPart) ? sLastPart : null;
		}

		/// <summary>
		/// A layout text "rrNNNNN" (or "%rrNNNNN") is the text NNNNN; where no text of that number
		/// is known, the name of the node property it names.
		/// </summary>
		private string ResolveLayoutText(string sText)
		{
			Match oMatch = Regex.Match(sText ?? string.Empty, @"^%?rr(?<id>\d+)$");
			if (!oMatch.Success)
			{
				return sText;
			}
			string sId = oMatch.Groups["id"].Value;
			string sResolved = m_oEnv.GetResource(int.Parse(sId));
			return sResolved == sId ? PropertyOfLayoutName("rr" + sId) ?? sId : sResolved;
		}

		/// <summary>
		/// Shows the node's values in the layout's controls: a combo box lists the property's
		/// enumeration, a check box is checked for the yes value; read-only and disabled
		/// properties can't be edited.
		/// </summary>
		private void LoadValues()
		{
			foreach (DictionaryEntry oEntry in m_oControlPropertyMapping)
			{
				var oControl = (Control)m_oLayoutControls[oEntry.Key];
				var sProperty = (string)oEntry.Value;
				string sValue = m_oTreeNode.GetPropertyValue(sProperty);
				switch (oControl)
				{
					case ComboBox oCombo:
						CPropertyModifiers oModifiers = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sProperty);
						if (oModifiers != null && oModifiers.EnumSpecified)
						{
							new CEnumsTranslater(m_oEnv).PopulateComboBox(oCombo, oModifiers.Enum, oModifiers.SortedComboBox);
						}
						oCombo.SelectedItem = oCombo.Items.OfType<ComboBoxExtendedItem>().FirstOrDefault(oItem => Convert.ToString(oItem.Value) == sValue)
							?? oCombo.Items.Cast<object>().FirstOrDefault(oItem => Convert.ToString(oItem) == sValue);
						if (oCombo.SelectedIndex < 0 && oCombo.DropDownStyle != ComboBoxStyle.DropDownList)
						{
							oCombo.Text = sValue;
						}
						break;
					case CheckBox oCheck:
						oCheck.Checked = sValue == YesValue;
						break;
					default:
						oControl.Text = sValue;
						break;
				}
				if (m_oTreeNode.IsReadOnly(sProperty) || m_oTreeNode.IsDisabled(sProperty))
				{
					oControl.Enabled = false;
				}
			}
		}

		private static string YesValue => CheckBoxYesValue ?? DefaultPropertyValues.YES;

		private static string NoValue => CheckBoxNoValue ?? DefaultPropertyValues.NO;

		/// <summary>
		/// The value a layout control holds for its property.
		/// </summary>
		private static string ValueOf(Control oControl)
		{
			switch (oControl)
			{
				case ComboBox oCombo:
					return oCombo.SelectedItem is ComboBoxExtendedItem oItem ? Convert.ToString(oItem.Value) : oCombo.Text;
				case CheckBox oCheck:
					return oCheck.Checked ? YesValue : NoValue;
				default:
					return oControl.Text.Trim();
			}
		}

		protected override void OnShown(EventArgs e)
		{
			m_bIsLoad = false;
			// The window system may take the caption off the client area the layout asked for (Mono without a window manager).
			if (!m_oLayoutClientSize.IsEmpty)
			{
				BeginInvoke((Action)(() =>
				{
					if (!IsDisposed)
					{
						ClientSize = m_oLayoutClientSize;
					}
				}));
			}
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
			return ApplyValues();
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

		/// <summary>
		/// Stores the layout's values on the node and lets the node's rules check them
		/// (CheckForCorrectValues); where they find errors, the node keeps its values and the
		/// errors (texts, or positions of the properties in error) are shown.
		/// </summary>
		private bool ApplyLayoutValues()
		{
			var oOldValues = (ArrayList)m_oTreeNode.PropertyList.Clone();
			foreach (DictionaryEntry oEntry in m_oControlPropertyMapping)
			{
				var oControl = (Control)m_oLayoutControls[oEntry.Key];
				if (oControl.Enabled)
				{
					m_oTreeNode.SetPropertyValue((string)oEntry.Value, ValueOf(oControl));
				}
			}
			var oErrors = new ArrayList();
			m_oEnv.DependencyManager?.GetDependencyObject(m_oTreeNode)?.CheckForCorrectValues(m_oTreeNode, null, oErrors, m_oControlPropertyMapping, m_oLayoutControls);
			if (oErrors.Count == 0)
			{
				return true;
			}
			for (int iPosition = 0; iPosition < oOldValues.Count; iPosition++)
			{
				m_oTreeNode.SetPropertyValue(iPosition, Convert.ToString(oOldValues[iPosition]));
			}
			var oTexts = oErrors.Cast<object>().Select(oError => oError is int iPosition ? m_oTreeNode.GetPropertyNames().ElementAtOrDefault(iPosition) : Convert.ToString(oError));
			MessageBox.Show(this, string.Join(Environment.NewLine, oTexts), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		private bool ApplyValues()
		{
			if (m_oPropertyGrid == null)
			{
				if (!ApplyLayoutValues())
				{
					return false;
				}
				m_oDialogResult = DialogResult.OK;
				return true;
			}
			m_oPropertyGrid.EndEdit();
			foreach (DataGridViewRow oRow in m_oPropertyGrid.Rows)
			{
				m_oTreeNode.SetPropertyValue((string)oRow.Tag, Convert.ToString(oRow.Cells[1].Value) ?? string.Empty);
			}
			m_oDialogResult = DialogResult.OK;
			return true;
		}

		/// <summary>
		/// Unhooks the handlers the dialog hooked on loading.
		/// </summary>
		public virtual void DisposeDialogEvents()
		{
		}
	}
}
