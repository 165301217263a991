using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.TransferToolMessages;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// The login to a panel of the network (used by
	/// LogInToPanelIfRequired): the user's login ID and password go to the panel node and
	/// the communication handler sends the login.
	/// </summary>
	public class CLoginForNetwork : CGeneralForm
	{
		private readonly CTreeNodePanel m_oPanel;
		private readonly TextBox m_otxtLogin = new TextBox { Dock = DockStyle.Top };
		private readonly TextBox m_otxtPassword = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };

		public CLoginForNetwork(IEnvironment oEnv, CTreeNodePanel oPanel) : base(oEnv)
		{
			m_oPanel = oPanel;
			Text = "Login - " + oPanel?.m_sDisplayName;
			Width = 360;
			Height = 170;
			StartPosition = FormStartPosition.CenterParent;
			Controls.Add(m_otxtPassword);
			Controls.Add(m_otxtLogin);
			var oOk = this.AddOkCancelButtons();
			oOk.Click += (oSender, oArgs) => Login();
		}

		private void Login()
		{
			if (m_oPanel == null)
			{
				return;
			}
			m_oPanel.LoginID = m_otxtLogin.Text;
			m_oPanel.Passcode = m_otxtPassword.Text;
			(m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler)?.SendMessageOfType(m_oPanel, m_oPanel, (int)MessageTypes.Login);
		}
	}

	/// <summary>
	/// Logs the user out of a panel of the network: the communication
	/// handler sends the logout, and the panel is no longer logged in.
	/// </summary>
	public class CSimpleLogOutForNetwork
	{
		private readonly IEnvironment m_oEnv;
		private readonly CTreeNodePanel m_oPanel;

		public CSimpleLogOutForNetwork(IEnvironment oEnv, CTreeNodePanel oPanel)
		{
			m_oEnv = oEnv;
			m_oPanel = oPanel;
		}

		public void SendLogOutMessage()
		{
			(m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler)?.SendMessageOfType(m_oPanel, m_oPanel, (int)MessageTypes.LogOut);
			if (m_oPanel != null)
			{
				m_oPanel.LoginReplyReceived = false;
			}
		}
	}

	/// <summary>
	/// The plain form of a panel-link dialog of the tree controller
	/// (condition-monitoring activation, configuration and firmware control centre, login to
	/// several panels): it names the node it works on; its command goes to the panel over the
	/// communication handler when OK is pressed (message type MessageType).
	/// </summary>
	public class CPanelCommandDialog : CNodeListDialog
	{
		private readonly IConfigurationNode m_oNode;

		public CPanelCommandDialog(IEnvironment oEnv, IConfigurationNode oNode, string sTitle, int iMessageType)
			: base(oEnv, sTitle, oNode == null ? null : new[] { oNode })
		{
			m_oNode = oNode;
			MessageType = iMessageType;
			m_obtnOK.Click += (oSender, oArgs) => Send();
		}

		public int MessageType { get; }

		private void Send()
		{
			var oPanel = (m_oNode as CTreeNodePanel) ?? (CExtendedHelperClass.SetSelectedTreeNode(m_oNode, "NETWORK", true) as CTreeNodeNetwork)?.PanelNode;
			(m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler)?.SendMessageOfType(oPanel, m_oNode, MessageType);
		}
	}

	public class CActivateCMTemporarilyDlg : CPanelCommandDialog
	{
		public CActivateCMTemporarilyDlg(IEnvironment oEnv, CTreeNodePanel oPanel)
			: base(oEnv, oPanel, "Condition monitoring", (int)MessageTypes.Activate_CM)
		{
		}
	}

	public class ConfigControlCentreDlg : CPanelCommandDialog
	{
		public ConfigControlCentreDlg(IEnvironment oEnv, IConfigurationNode oNode, bool bUpload)
			: base(oEnv, oNode, "Configuration", bUpload ? (int)MessageTypes.NETWORK_KNOTEN_UPLOAD : (int)MessageTypes.GetConfig)
		{
		}
	}

	public class FirmwareControlCentreDlg : CPanelCommandDialog
	{
		public FirmwareControlCentreDlg(IEnvironment oEnv, IConfigurationNode oNode)
			: base(oEnv, oNode, "Firmware", (int)MessageTypes.NETWORK_KNOTEN_FIRMWARE_VERSIONS)
		{
		}
	}

	public class CMultipleLoginDlg : CPanelCommandDialog
	{
		public CMultipleLoginDlg(IEnvironment oEnv, IConfigurationNode oNode)
			: base(oEnv, oNode, "Login", (int)MessageTypes.NETWORK_KNOTEN_LOGIN)
		{
			SetNodes(FindInConfiguration(oCandidate => oCandidate is CTreeNodePanel));
		}
	}
}
