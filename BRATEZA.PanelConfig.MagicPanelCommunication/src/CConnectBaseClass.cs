using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.TransferToolMessages;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// The connect dialog: asks for the operator's login id and passcode, connects the panel link
	/// the environment holds to the panel's address (the IP address and port of the configuration's
	/// account data) and logs in. It closes with OK once the panel accepted the login; a refusal
	/// is reported by the login processor and the dialog stays open for another try.
	/// </summary>
	public class CConnectBaseClass : CGeneralForm
	{
		protected CTreeNodePanel m_oPanel;
		protected TextBox m_otxtLoginID;
		protected TextBox m_otxtPasscode;
		protected Label m_olblStatus;
		protected Button m_obtnOK;
		protected Button m_obtnCancel;

		/// <summary>Login of a panel of the network (the tree controller's connect)</summary>
		public bool NetworkLogin { get; set; }

		public CConnectBaseClass(IEnvironment oEnv, CTreeNodePanel oPanel)
			: base(oEnv)
		{
			m_oPanel = oPanel;
			InitializeComponent();
			m_otxtLoginID.Text = oPanel?.LoginID ?? string.Empty;
		}

		private void InitializeComponent()
		{
			Label olblLoginID = new Label { Text = "Login ID", Location = new Point(12, 15), AutoSize = true };
			Label olblPasscode = new Label { Text = "Passcode", Location = new Point(12, 45), AutoSize = true };
			m_otxtLoginID = new TextBox { Name = "m_otxtLoginID", Location = new Point(100, 12), Width = 180 };
			m_otxtPasscode = new TextBox { Name = "m_otxtPasscode", Location = new Point(100, 42), Width = 180, PasswordChar = '*' };
			m_olblStatus = new Label { Name = "m_olblStatus", Location = new Point(12, 75), Size = new Size(270, 20) };
			m_obtnOK = new Button { Name = "m_obtnOK", Text = "OK", Location = new Point(124, 100) };
			m_obtnCancel = new Button { Name = "m_obtnCancel", Text = "Cancel", Location = new Point(205, 100), DialogResult = DialogResult.Cancel };
			m_obtnOK.Click += OnOK;
			Text = "Connect";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(294, 135);
			AcceptButton = m_obtnOK;
			CancelButton = m_obtnCancel;
			Controls.AddRange(new Control[] { olblLoginID, m_otxtLoginID, olblPasscode, m_otxtPasscode, m_olblStatus, m_obtnOK, m_obtnCancel });
		}

		private CMagicPanelCommunicationHandler Handler
		{
			get { return m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler; }
		}

		private void OnOK(object sender, EventArgs e)
		{
			CMagicPanelCommunicationHandler oHandler = Handler;
			if (oHandler == null || m_oPanel == null)
			{
				return;
			}
			m_oPanel.LoginID = m_otxtLoginID.Text;
			m_oPanel.Passcode = m_otxtPasscode.Text;
			if (!Connect(oHandler))
			{
				return;
			}
			CLoginMessageProcessor oLogin = oHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool)
				.GetMessageProcessor(((byte)MessageTypes.Login).ToString()) as CLoginMessageProcessor;
			oLogin.OnSuccessDelegate = (oSender, oData) => InvokeOnDialog(LoggedIn);
			oLogin.OnErrorDelegate = (oSender, iStatus, oData) => InvokeOnDialog(() => LoginRefused(oSender, iStatus));
			// This dialog shows a refused login itself.
			oLogin.ShowErrors = false;
			m_obtnOK.Enabled = false;
			if (!oLogin.SendLoginMessage(m_oPanel))
			{
				m_obtnOK.Enabled = true;
			}
		}

		/// <summary>
		/// Connects the link to the panel's address unless it is connected. False, with the
		/// failure shown, when no connection could be made.
		/// </summary>
		protected virtual bool Connect(CMagicPanelCommunicationHandler oHandler)
		{
			CPhysicalConnection oConnection = oHandler.GetPhysicalConnection(MessageHandlerTypes.TransferTool);
			if (oConnection.IsConnected)
			{
				return true;
			}
			CAccountData oAccount = m_oEnv.GetObject(InterfaceModifiers.AccountInformation) as CAccountData;
			IPAddress oAddress = null;
			int iPort = 0;
			if (oAccount == null || !IPAddress.TryParse(oAccount.IPAddress, out oAddress) || !int.TryParse(oAccount.PanelPort, out iPort))
			{
				oAddress = null;
			}
			oConnection.ConnectionFailed = false;
			oHandler.StartCommunication();
			oConnection.InitPhysicalConnection(iPort, oAddress);
			if (oConnection.ConnectionFailed)
			{
				PhysicalConnectionErrorCodes eStatus = oConnection.PhysicalConnectionStatus;
				oHandler.StopCommunication();
				using (ErrorDialog oError = new ErrorDialog(m_oEnv))
				{
					oError.SetErrorDetails(0, Text, (int)eStatus, oAddress + ":" + iPort);
					oError.ShowDialog(this);
				}
				return false;
			}
			oHandler.PanelConnectedTo = m_oPanel;
			// The panel the link reaches directly (in networked mode its login is kept on the panel).
			m_oPanel.IsPhysicallyConnected = true;
			return true;
		}

		private void LoggedIn()
		{
			m_oPanel.LoginReplyReceived = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void LoginRefused(CMessageProcessor oSender, byte iStatus)
		{
			m_olblStatus.Text = oSender + ": " + (TransferToolMessages.StatusTypeEnums)iStatus;
			m_obtnOK.Enabled = true;
		}

		private void InvokeOnDialog(Action oAction)
		{
			if (!IsDisposed)
			{
				this.InvokeIfRequired(oAction, false);
			}
		}
	}

	/// <summary>The connect dialog of the panels before 2.12</summary>
	public class CConnect : CConnectBaseClass
	{
		public CConnect(IEnvironment oEnv, CTreeNodePanel oPanel)
			: base(oEnv, oPanel)
		{
		}
	}

	/// <summary>The connect dialog of the compact panels from 2.12</summary>
	public class Connect_New : CConnectBaseClass
	{
		public Connect_New(IEnvironment oEnv, CTreeNodePanel oPanel)
			: base(oEnv, oPanel)
		{
		}
	}
}
