using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.HistoryViewer.Data;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// The voice alarm system dialog before account version 4 (VoiceAlarmSystem40 derives from
	/// it): the system is wired (Plena, slot 201) to the
	/// element chosen under "connected with", or reached over IP (slot 138) with the user name,
	/// password and the IP settings of its PRAESIDEO_SETTINGS sub node, edited in the advanced dialog.
	/// The elements it can be wired to are the panel's VAS_UART interfaces.
	/// </summary>
	public class CVoiceAlarmSystem : CDefaultDialog
	{
		/// <summary>
		/// The port of a voice alarm system over IP.
		/// </summary>
		protected const string PORT_NUMBER = "9401";

		protected string AdvancedDialogFileName = "VoiceAlarmSystemIpSettings.resx";

		protected CVoiceAlarmSystemDependency m_oVoiceAlarmSystemDependency;
		protected ComboBox m_ocmb_ConnectedWith;
		protected CComboBoxItemsClass m_oNotConnectedItem;
		protected string m_sNotConnected = "---";
		protected Button m_obtn_IpSettings;
		protected TextBox m_otxt_UserName;
		protected TextBox m_otxt_Password;
		protected TextBox m_oPortNumber;
		protected TextBox m_otxt_IpAddress;
		protected bool m_bIsPraesideo;
		protected string m_sPortNumber;

		public CVoiceAlarmSystem(IEnvironment oEnv) : base(oEnv)
		{
			m_oVoiceAlarmSystemDependency = new CVoiceAlarmSystemDependency(oEnv);
			m_oNotConnectedItem = new CComboBoxItemsClass(m_sNotConnected, null);
		}

		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			m_bIsLoad = true;
			base.CNodeDialog_Load(sender, e);
			if (m_bIsAdvancedDialog)
			{
				LoadAdvancedDialog();
				m_bIsLoad = false;
				return;
			}
			m_ocmb_ConnectedWith = this.FirstControl<ComboBox>("m_ocmb_ConnectedWith");
			m_obtn_IpSettings = this.FirstControl<Button>("m_obtn_IpSettings");
			m_otxt_UserName = this.FirstControl<TextBox>("m_otxt_UserName");
			m_otxt_Password = this.FirstControl<TextBox>("m_otxt_Password");
			if (m_ocmb_ConnectedWith != null)
			{
				// Wired, the system hangs on a voice alarm interface (VAS_UART) of the panel; stored by its name.
				m_ocmb_ConnectedWith.Items.Clear();
				m_ocmb_ConnectedWith.Items.Add(m_oNotConnectedItem);
				m_ocmb_ConnectedWith.SelectedItem = m_oNotConnectedItem;
				string sConnectedWith = m_oTreeNode.GetPropertyValue(DevicePropertyName.ConnectedWith);
				IConfigurationNode oPanel = m_oTreeNode.SelfOrFirstParent(DeviceNodeName.Panel) ?? m_oTreeNode.LastParent();
				foreach (IConfigurationNode oInterface in oPanel.Descendants(oNode => oNode.GetNodeName() == "VAS_UART"))
				{
					var oItem = new CComboBoxItemsClass(oInterface.m_sDisplayName, oInterface);
					m_ocmb_ConnectedWith.Items.Add(oItem);
					if (oInterface.m_sDisplayName == sConnectedWith)
					{
						m_ocmb_ConnectedWith.SelectedItem = oItem;
					}
				}
			}
			if (m_obtn_IpSettings != null)
			{
				m_obtn_IpSettings.Click += (oSender, oArgs) => ShowAdvancedDialog();
			}
			// The slot tells the mode: 201 is wired (Plena), any other the network mode.
			var oRadio = this.FirstControl<RadioButton>(m_oTreeNode.GetPropertyValueAsInteger(DevicePropertyName.Slot) == 201 ? "m_orad_rr94648" : "m_orad_rr94647");
			if (oRadio != null)
			{
				oRadio.Checked = true;
			}
			SetVisibilityOfControls();
			m_bIsLoad = false;
		}

		/// <summary>
		/// Shows the groups of the connection mode chosen.
		/// </summary>
		protected virtual void SetVisibilityOfControls()
		{
		}

		/// <summary>
		/// Lays out the advanced dialog: the IP address and port of the PRAESIDEO_SETTINGS sub node.
		/// </summary>
		protected virtual void LoadAdvancedDialog()
		{
			var oSettings = m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings);
			m_oPortNumber = this.FirstControl<TextBox>("m_otxti_PortNumber");
			m_otxt_IpAddress = this.FirstControl<TextBox>("m_oIPtxt_IPAddress");
			m_oPortNumber?.SetText(oSettings?.GetPropertyValue(DevicePropertyName.PortNumber) ?? PORT_NUMBER);
			m_otxt_IpAddress?.SetText(oSettings?.GetPropertyValue(DevicePropertyName.IpAddress) ?? string.Empty);
		}

		/// <summary>
		/// Stores the advanced dialog's IP address and port on the PRAESIDEO_SETTINGS sub node.
		/// </summary>
		protected bool SaveAdvancedDialog()
		{
			var oSettings = m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings);
			if (oSettings == null)
			{
				return false;
			}
			if (m_oPortNumber != null)
			{
				oSettings.SetPropertyValue(DevicePropertyName.PortNumber, m_oPortNumber.Text.Trim());
			}
			if (m_otxt_IpAddress != null)
			{
				oSettings.SetPropertyValue(DevicePropertyName.IpAddress, m_otxt_IpAddress.Text.Trim());
			}
			m_oEnv.m_bConfigFileChanged = true;
			return true;
		}

		private void ShowAdvancedDialog()
		{
			string sUsedFile = m_oTreeNode.UsedRESXfile;
			using (var oDialog = (CNodeDialog)Activator.CreateInstance(GetType(), m_oEnv))
			{
				oDialog.ShowDialogFor(m_oTreeNode, AdvancedDialogFileName, true, this);
			}
			m_oTreeNode.UsedRESXfile = sUsedFile;
		}

		/// <summary>
		/// The node dialog's own OK (stores the layout's values and closes).
		/// </summary>
		protected void BaseCmdOkClick(object sender, EventArgs e)
		{
			base.cmdOK_Click(sender, e);
		}

		/// <summary>
		/// The name a connected element is stored under.
		/// </summary>
		protected void GetDisplayName(IConfigurationNode oNode, ref string sName)
		{
			sName = oNode?.m_sDisplayName ?? string.Empty;
		}
	}
}
