/*
 * Shows a modal dialog for a service's start-up type and logon account, working on values held in
 * fields rather than on the service itself. DisplayDialog loads localized text and help, then
 * SetStartUpParameters copies the stored fields onto the radio buttons and text boxes before the
 * form is shown. On OK, btnOK_Click checks that the two password boxes match through ValidateData
 * and copies the control state back into the same fields. The account radios call SetAccount,
 * which enables or disables the credential boxes and resets both password boxes to a placeholder.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;

namespace BRATEZA
{
	/// <summary>
	/// Summary description for CUnAttended.
	/// </summary>
	public class CUnAttended : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblService;
		private System.Windows.Forms.Label lblRPSService;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gbStartUpType;
		private System.Windows.Forms.RadioButton rbDisabled;
		private System.Windows.Forms.RadioButton rbManual;
		private System.Windows.Forms.GroupBox gbLogon;
		private System.Windows.Forms.RadioButton rbSystemAccount;
		private System.Windows.Forms.RadioButton rbThisAccount;
		private System.Windows.Forms.Label lblDomain;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblPassword;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Callers set Startup, TypeOfAccount and LogonDetails before DisplayDialog and read them
		/// back after it returns OK. These fields only change when OK is accepted.
		/// </summary>
		private ServiceType m_oStartupType;
		private AccountType m_oAccountType;
		private System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.Label lblConfirmPassword;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtConfirmPassword;
		private RadioButton rbAutomatic;
		/// <summary>
		/// Name, domain and password returned through LogonDetails. SetStartUpParameters reads only
		/// the name and domain from it, and btnOK_Click writes all three.
		/// </summary>
		private SLogonDetails m_oLogonDetails;
		/// <summary>
		/// Shared instance used for the help keyword and the error message. InitialiseScreenText
		/// fetches its own reference instead.
		/// </summary>
		private CResourceManger m_oResourceManger;

		public CUnAttended()
		{
			InitializeComponent();
			m_oResourceManger = CResourceManger.GetInstance();

			BRATEZA.UTIL.CAccessibilityControl oAccId = new BRATEZA.UTIL.CAccessibilityControl();
			// Runs after InitializeComponent because the controls must already exist to be named.
			oAccId.UpdateAccessibilityNames(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblService = new System.Windows.Forms.Label();
			this.lblRPSService = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbStartUpType = new System.Windows.Forms.GroupBox();
			this.rbDisabled = new System.Windows.Forms.RadioButton();
			this.rbManual = new System.Windows.Forms.RadioButton();
			this.rbAutomatic = new System.Windows.Forms.RadioButton();
			this.gbLogon = new System.Windows.Forms.GroupBox();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.lblDomain = new System.Windows.Forms.Label();
			this.rbThisAccount = new System.Windows.Forms.RadioButton();
			this.rbSystemAccount = new System.Windows.Forms.RadioButton();
			this.lblName = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblConfirmPassword = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtConfirmPassword = new System.Windows.Forms.TextBox();
			this.gbStartUpType.SuspendLayout();
			this.gbLogon.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblService
			// 
			this.lblService.Location = new System.Drawing.Point(8, 16);
			this.lblService.Name = "lblService";
			this.lblService.Size = new System.Drawing.Size(88, 16);
			this.lblService.TabIndex = 0;
			this.lblService.Text = "Service:";
			// 
			// lblRPSService
			// 
			this.lblRPSService.Location = new System.Drawing.Point(112, 16);
			this.lblRPSService.Name = "lblRPSService";
			this.lblRPSService.Size = new System.Drawing.Size(144, 23);
			this.lblRPSService.TabIndex = 1;
			this.lblRPSService.Text = "RPS Service";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(208, 64);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(208, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// gbStartUpType
			// 
			this.gbStartUpType.Controls.Add(this.rbDisabled);
			this.gbStartUpType.Controls.Add(this.rbManual);
			this.gbStartUpType.Controls.Add(this.rbAutomatic);
			this.gbStartUpType.Location = new System.Drawing.Point(8, 40);
			this.gbStartUpType.Name = "gbStartUpType";
			this.gbStartUpType.Size = new System.Drawing.Size(192, 96);
			this.gbStartUpType.TabIndex = 4;
			this.gbStartUpType.TabStop = false;
			this.gbStartUpType.Text = "StartUp Type";
			// 
			// rbDisabled
			// 
			this.rbDisabled.Location = new System.Drawing.Point(8, 72);
			this.rbDisabled.Name = "rbDisabled";
			this.rbDisabled.Size = new System.Drawing.Size(152, 16);
			this.rbDisabled.TabIndex = 2;
			this.rbDisabled.Text = "&Disabled";
			// 
			// rbManual
			// 
			this.rbManual.Location = new System.Drawing.Point(8, 48);
			this.rbManual.Name = "rbManual";
			this.rbManual.Size = new System.Drawing.Size(152, 16);
			this.rbManual.TabIndex = 1;
			this.rbManual.Text = "&Manual";
			// 
			// rbAutomatic
			// 
			this.rbAutomatic.Location = new System.Drawing.Point(8, 24);
			this.rbAutomatic.Name = "rbAutomatic";
			this.rbAutomatic.Size = new System.Drawing.Size(152, 16);
			this.rbAutomatic.TabIndex = 0;
			this.rbAutomatic.Text = "&Automatic";
			// 
			// gbLogon
			// 
			this.gbLogon.Controls.Add(this.txtDomain);
			this.gbLogon.Controls.Add(this.lblDomain);
			this.gbLogon.Controls.Add(this.rbThisAccount);
			this.gbLogon.Controls.Add(this.rbSystemAccount);
			this.gbLogon.Controls.Add(this.lblName);
			this.gbLogon.Controls.Add(this.lblPassword);
			this.gbLogon.Controls.Add(this.lblConfirmPassword);
			this.gbLogon.Controls.Add(this.txtName);
			this.gbLogon.Controls.Add(this.txtPassword);
			this.gbLogon.Controls.Add(this.txtConfirmPassword);
			this.gbLogon.Location = new System.Drawing.Point(8, 152);
			this.gbLogon.Name = "gbLogon";
			this.gbLogon.Size = new System.Drawing.Size(288, 176);
			this.gbLogon.TabIndex = 5;
			this.gbLogon.TabStop = false;
			this.gbLogon.Text = "Log On As:";
			// 
			// txtDomain
			// 
			this.txtDomain.Location = new System.Drawing.Point(136, 64);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(144, 20);
			this.txtDomain.TabIndex = 3;
			this.txtDomain.Text = "";
			// 
			// lblDomain
			// 
			this.lblDomain.Location = new System.Drawing.Point(8, 64);
			this.lblDomain.Name = "lblDomain";
			this.lblDomain.Size = new System.Drawing.Size(120, 16);
			this.lblDomain.TabIndex = 2;
			this.lblDomain.Text = "Doma&in";
			// 
			// rbThisAccount
			// 
			this.rbThisAccount.Location = new System.Drawing.Point(8, 40);
			this.rbThisAccount.Name = "rbThisAccount";
			this.rbThisAccount.Size = new System.Drawing.Size(128, 16);
			this.rbThisAccount.TabIndex = 1;
			this.rbThisAccount.Text = "&This Account:";
			this.rbThisAccount.Click += new System.EventHandler(this.rbThisAccount_Click);
			// 
			// rbSystemAccount
			// 
			this.rbSystemAccount.Location = new System.Drawing.Point(8, 16);
			this.rbSystemAccount.Name = "rbSystemAccount";
			this.rbSystemAccount.Size = new System.Drawing.Size(136, 16);
			this.rbSystemAccount.TabIndex = 0;
			this.rbSystemAccount.Text = "&System Account";
			this.rbSystemAccount.Click += new System.EventHandler(this.rbSystemAccount_Click);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 88);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(120, 16);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "&Name";
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(8, 112);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(120, 16);
			this.lblPassword.TabIndex = 2;
			this.lblPassword.Text = "&Password";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.Location = new System.Drawing.Point(8, 136);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.lblConfirmPassword.Size = new System.Drawing.Size(120, 32);
			this.lblConfirmPassword.TabIndex = 2;
			this.lblConfirmPassword.Text = "Con&firm Password";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(136, 88);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(144, 20);
			this.txtName.TabIndex = 3;
			this.txtName.Text = "";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(136, 112);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(144, 20);
			this.txtPassword.TabIndex = 3;
			this.txtPassword.Text = "";
			// 
			// txtConfirmPassword
			// 
			this.txtConfirmPassword.Location = new System.Drawing.Point(136, 136);
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.Size = new System.Drawing.Size(144, 20);
			this.txtConfirmPassword.TabIndex = 3;
			this.txtConfirmPassword.Text = "";
			// 
			// CUnAttended
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(306, 333);
			this.Controls.Add(this.gbLogon);
			this.Controls.Add(this.gbStartUpType);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblRPSService);
			this.Controls.Add(this.lblService);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CUnAttended";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Service";
			this.gbStartUpType.ResumeLayout(false);
			this.gbLogon.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Overwrites the designer texts with resource strings. DisplayDialog calls it on every
		/// showing, so text set on the controls beforehand is replaced.
		/// </summary>
		public void InitialiseScreenText()
		{
			CResourceManger oResMan = CResourceManger.GetInstance();
			btnOK.Text = oResMan.GetResourceString("R5M_COMMON_1", "&Ok");
			btnCancel.Text = oResMan.GetResourceString("R5M_COMMON_2", "&Cancel");
			gbStartUpType.Text = oResMan.GetResourceString("R5M_UNATTENDED_1", "StartUp Type");
			rbAutomatic.Text = oResMan.GetResourceString("R5M_UNATTENDED_2", "&Automatic");
			rbManual.Text = oResMan.GetResourceString("R5M_UNATTENDED_3", "&Manual");
			rbDisabled.Text = oResMan.GetResourceString("R5M_UNATTENDED_4", "&Disabled");
			gbLogon.Text = oResMan.GetResourceString("R5M_UNATTENDED_5", "&Log On As:");
			rbSystemAccount.Text = oResMan.GetResourceString("R5M_UNATTENDED_6", "&SystemAccount");
			rbThisAccount.Text = oResMan.GetResourceString("R5M_UNATTENDED_7", "&This Account:");
			lblDomain.Text = oResMan.GetResourceString("R5M_UNATTENDED_8", "Doma&in");
			lblName.Text = oResMan.GetResourceString("R5M_UNATTENDED_9", "&Name");
			lblPassword.Text = oResMan.GetResourceString("R5M_UNATTENDED_10", "&Password");
			lblConfirmPassword.Text = oResMan.GetResourceString("R5M_UNATTENDED_11", "Con&firm Password");
			lblService.Text = oResMan.GetResourceString("R5M_UNATTENDED_12", "Service:");
			lblRPSService.Text = oResMan.GetResourceString("R5M_UNATTENDED_13", "RPSService");
		}

		public DialogResult DisplayDialog()
		{
			Icon = RAMV.GlobalSettings.CGlobalSettings.GetProjectIcon();
			InitialiseScreenText();
			RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
			RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
			RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_61","Unattended"));
			// Must run before ShowDialog so the controls show the stored values when the form
			// first appears.
			SetStartUpParameters();
			// Returns OK only when btnOK_Click accepts the input. Cancel, Escape or closing the
			// window return Cancel and leave the fields unchanged.
			return ShowDialog(Parent);
		}

		/// <summary>
		/// Shows the stored values on the controls. A start-up type other than the three handled
		/// leaves no start-up radio checked, and OK would then record SERVICE_DISABLED.
		/// </summary>
		public void SetStartUpParameters()
		{
			switch(m_oStartupType)
			{
				case ServiceType.SERVICE_AUTO_START:
					rbAutomatic.Checked = true;
					break;
				case ServiceType.SERVICE_DEMAND_START:
					rbManual.Checked = true;
					break;
				case ServiceType.SERVICE_DISABLED:
					rbDisabled.Checked = true;
					break;
			}
				
			if(m_oAccountType == AccountType.SystemAccount)
			{
				rbSystemAccount.Checked = true;
				// The name box shows LocalSystem but is disabled by SetAccount. The domain box
				// keeps whatever text it already had.
				txtName.Text = "LocalSystem";
				SetAccount();
			}
			else
			{
				// SetAccount runs before the name and domain are filled in because it overwrites
				// both password boxes with the "*****" placeholder. The stored password is
				// therefore never shown.
				rbThisAccount.Checked = true;
				SetAccount();
				txtDomain.Text = m_oLogonDetails.sDomain;
				txtName.Text = m_oLogonDetails.sName;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(ValidateData() == true)
			{
				//start up type
				if(rbAutomatic.Checked == true)
				{
					m_oStartupType = ServiceType.SERVICE_AUTO_START;

				}
				else if(rbManual.Checked == true)
				{
					m_oStartupType = ServiceType.SERVICE_DEMAND_START;
				}
				else
				{
					// Also the result when neither Automatic nor Manual is checked, for example
					// when no start-up radio was set by SetStartUpParameters.
					m_oStartupType = ServiceType.SERVICE_DISABLED;
				}

				//logon type
				if(rbSystemAccount.Checked == true)
				{
					m_oAccountType = AccountType.SystemAccount;
					// The system account keeps no domain or password, so credentials from an
					// earlier account choice are not carried forward.
					m_oLogonDetails.sName = "LocalSystem";
					m_oLogonDetails.sDomain = "";
					m_oLogonDetails.sPassword = "";
				}
				else
				{
					m_oAccountType = AccountType.ThisAccount;
					// Taken exactly as typed, so an empty name or domain is stored as an empty
					// string.
					m_oLogonDetails.sName = txtName.Text;
					m_oLogonDetails.sDomain = txtDomain.Text;
					// "*****" is the placeholder that SetAccount writes. If it is left untouched,
					// the previously stored password is kept. As a result, a password of exactly
					// "*****" can never be saved.
					if(txtPassword.Text != "*****")
					{
						m_oLogonDetails.sPassword = txtPassword.Text;
					}	
				}

				// Setting DialogResult on a modal form closes it, and ShowDialog in DisplayDialog
				// then returns OK.
				DialogResult = DialogResult.OK;
			}
			else
			{
				BRATEZA.UTIL.CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_EXCEPTION_17", "Password confirmation failed."),
					m_oResourceManger.GetResourceString("R5M_COMMON_10","RAMV"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1,
					MessageBoxOptions.DefaultDesktopOnly);
				// btnOK has no DialogResult of its own, so None keeps the dialog open for
				// correction instead of closing it.
				DialogResult = DialogResult.None;
			}
		}

		private bool ValidateData()
		{
			// Only the two password boxes are compared. An empty name or domain passes, and two
			// untouched placeholders also match.
			if(txtPassword.Text != txtConfirmPassword.Text)
			{
				// The comparison is ordinal and case-sensitive, so "Secret" against "secret"
				// fails.
				return false;
			}
			return true;
		}

		private void rbSystemAccount_Click(object sender, System.EventArgs e)
		{
			SetAccount();
		}

		private void rbThisAccount_Click(object sender, System.EventArgs e)
		{
			SetAccount();
		}

		/// <summary>
		/// Runs on every click of either account radio. Any typed password and confirmation are
		/// reset to the placeholder, so they must be entered again after switching.
		/// </summary>
		private void SetAccount()
		{
			if(rbSystemAccount.Checked == true)
			{
				// Disabled boxes keep their text, so a typed name or domain stays visible but is
				// ignored by btnOK_Click.
				txtName.Enabled = false;
				txtDomain.Enabled = false;
				txtPassword.Enabled = false;
				txtConfirmPassword.Enabled = false;
			}
			else
			{
				txtName.Enabled = true;
				txtDomain.Enabled = true;
				txtPassword.Enabled = true;
				txtConfirmPassword.Enabled = true;
			}
			// Set in both branches. With the system account, the disabled boxes show the
			// placeholder too.
			txtPassword.Text = "*****";
			txtConfirmPassword.Text = "*****";
		}


		/// <summary>
		/// Writing this while the dialog is open does not update the radios. Only
		/// SetStartUpParameters copies it to the controls.
		/// </summary>
		public ServiceType Startup
		{
			get{return m_oStartupType;}
			set{m_oStartupType = value;}
		}
		
		/// <summary>
		/// After OK with the system account, this holds LocalSystem with an empty domain and
		/// password. After OK with This Account and an untouched password, it keeps the password
		/// that was passed in.
		/// </summary>
		public SLogonDetails LogonDetails
		{
			get{return m_oLogonDetails;}
			set{m_oLogonDetails = value;}
		}

		/// <summary>
		/// SetStartUpParameters treats every value other than SystemAccount as This Account, and
		/// btnOK_Click only ever stores those two.
		/// </summary>
		public AccountType TypeOfAccount
		{
			get{return m_oAccountType;}
			set{ m_oAccountType = value;}
		}
	}
}
