/*
 * Modal dialog that lets an operator change their password. The caller assigns the operator record
 * through the Operator property and then calls DisplayDialog, which loads the localized texts and
 * help topic and shows the form. Pressing OK checks the confirmation entry and then hands off to
 * UpdatePwd. UpdatePwd checks the old password, stores the new one, recomputes the record's
 * checksum and writes the record back through the database manager. The form closes with OK only
 * after a successful update; Cancel or Esc closes it through btnCancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA
{
	/// <summary>
	/// Summary description for Password.
	/// </summary>
	public class CPassword : BaseDialog
	{
		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.Label lblOldPassword;
		private System.Windows.Forms.TextBox txtOldPassword;
		private System.Windows.Forms.Label lblNewPassword;
		private System.Windows.Forms.TextBox txtConfirmPassword;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private BRATEZA.CResourceManger m_oResourceManger;
		private System.Windows.Forms.TextBox txtNewPassword;
		private System.Windows.Forms.Label lblConfirmPassword;
		/// <summary>
		/// Record being edited. It stays null until the Operator setter runs, and UpdatePwd reads
		/// it, so the setter must run before OK is pressed.
		/// </summary>
		private BRATEZA.DataStorage.COperatorData m_oOperatorData = null;
		/// <summary>
		/// Used only to build the record checksum in UpdatePwd.
		/// </summary>
		private BRATEZA.Encryption.CCrypt m_oEncryption;
		private System.Windows.Forms.PictureBox m_oImageBox;
		private System.Windows.Forms.GroupBox m_oMainGroupBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CPassword()
		{
            BRATEZA.UTIL.CAccessibilityControl oAccessbilityControl;
            oAccessbilityControl = new BRATEZA.UTIL.CAccessibilityControl();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_oEncryption = new BRATEZA.Encryption.CCrypt();
			// Added for Accessibility
			oAccessbilityControl.UpdateAccessibilityNames(this);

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

		/// <summary>
		/// Each lookup passes a resource key and a default text. This also assigns
		/// m_oResourceManger, which the click handler and UpdatePwd use, so it must run before
		/// them; DisplayDialog does this.
		/// </summary>
		public void InitalizeScreenText()
		{
			m_oResourceManger = BRATEZA.CResourceManger.GetInstance();
			this.Text = m_oResourceManger.GetResourceString("R5M_PWD_1","Change Password");
			btnOK.Text =m_oResourceManger.GetResourceString("R5M_COMMON_1","Ok");
			btnCancel.Text =m_oResourceManger.GetResourceString("R5M_COMMON_2","&Cancel");
			lblOldPassword.Text = m_oResourceManger.GetResourceString("R5M_PWD_2","Ol&d Password:");
			lblNewPassword.Text = m_oResourceManger.GetResourceString("R5M_PWD_3","&New Password:");
			lblConfirmPassword.Text = m_oResourceManger.GetResourceString("R5M_PWD_4","Confir&m Password:");
			lblMsg.Text= m_oResourceManger.GetResourceString("R5M_PWD_5","Fill in the information below to change your current password.  Note: Passwords are NOT case sensitive and will take effect on your next login.");
		}
		/// <summary>
		/// Sets the icon, texts and help topic before showing the form modally, and returns the
		/// result set by the OK or Cancel path.
		/// </summary>
		public DialogResult DisplayDialog()
		{
			this.Icon =RAMV.GlobalSettings.CGlobalSettings.GetProjectIcon();
			InitalizeScreenText();
			RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this,"");
			RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpNavigator(this,System.Windows.Forms.HelpNavigator.Topic);
			RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_25","Changing the Password"));
			return this.ShowDialog(this.Parent);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMsg = new System.Windows.Forms.Label();
			this.lblOldPassword = new System.Windows.Forms.Label();
			this.txtOldPassword = new System.Windows.Forms.TextBox();
			this.lblNewPassword = new System.Windows.Forms.Label();
			this.txtNewPassword = new System.Windows.Forms.TextBox();
			this.lblConfirmPassword = new System.Windows.Forms.Label();
			this.txtConfirmPassword = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.m_oImageBox = new System.Windows.Forms.PictureBox();
			this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_oMainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMsg
			// 
			this.lblMsg.Location = new System.Drawing.Point(96, 8);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(368, 64);
			this.lblMsg.TabIndex = 0;
			this.lblMsg.Text = "lblInstruction";
			// 
			// lblOldPassword
			// 
			this.lblOldPassword.Location = new System.Drawing.Point(8, 16);
			this.lblOldPassword.Name = "lblOldPassword";
			this.lblOldPassword.Size = new System.Drawing.Size(160, 23);
			this.lblOldPassword.TabIndex = 1;
			this.lblOldPassword.Text = "Ol&d Password:";
			// 
			// txtOldPassword
			// 
			this.txtOldPassword.Location = new System.Drawing.Point(176, 16);
			this.txtOldPassword.MaxLength = 12;
			this.txtOldPassword.Name = "txtOldPassword";
			this.txtOldPassword.PasswordChar = '*';
			this.txtOldPassword.Size = new System.Drawing.Size(192, 20);
			this.txtOldPassword.TabIndex = 2;
			this.txtOldPassword.Text = "";
			// 
			// lblNewPassword
			// 
			this.lblNewPassword.Location = new System.Drawing.Point(8, 48);
			this.lblNewPassword.Name = "lblNewPassword";
			this.lblNewPassword.Size = new System.Drawing.Size(160, 23);
			this.lblNewPassword.TabIndex = 3;
			this.lblNewPassword.Text = "&New Password:";
			// 
			// txtNewPassword
			// 
			this.txtNewPassword.Location = new System.Drawing.Point(176, 48);
			this.txtNewPassword.MaxLength = 12;
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.PasswordChar = '*';
			this.txtNewPassword.Size = new System.Drawing.Size(192, 20);
			this.txtNewPassword.TabIndex = 4;
			this.txtNewPassword.Text = "";
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.Location = new System.Drawing.Point(8, 80);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.lblConfirmPassword.Size = new System.Drawing.Size(160, 23);
			this.lblConfirmPassword.TabIndex = 5;
			this.lblConfirmPassword.Text = "Confir&m Password:";
			// 
			// txtConfirmPassword
			// 
			this.txtConfirmPassword.Location = new System.Drawing.Point(176, 80);
			this.txtConfirmPassword.MaxLength = 12;
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.Size = new System.Drawing.Size(192, 20);
			this.txtConfirmPassword.TabIndex = 6;
			this.txtConfirmPassword.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(304, 200);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(384, 200);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "&Cancel";
			// 
			// m_oImageBox
			// 
			this.m_oImageBox.Location = new System.Drawing.Point(8, 8);
			this.m_oImageBox.Name = "m_oImageBox";
			this.m_oImageBox.Size = new System.Drawing.Size(80, 64);
			this.m_oImageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.m_oImageBox.TabIndex = 10;
			this.m_oImageBox.TabStop = false;
			// 
			// m_oMainGroupBox
			// 
			this.m_oMainGroupBox.Controls.Add(this.lblNewPassword);
			this.m_oMainGroupBox.Controls.Add(this.lblConfirmPassword);
			this.m_oMainGroupBox.Controls.Add(this.txtNewPassword);
			this.m_oMainGroupBox.Controls.Add(this.lblOldPassword);
			this.m_oMainGroupBox.Controls.Add(this.txtConfirmPassword);
			this.m_oMainGroupBox.Controls.Add(this.txtOldPassword);
			this.m_oMainGroupBox.Location = new System.Drawing.Point(88, 80);
			this.m_oMainGroupBox.Name = "m_oMainGroupBox";
			this.m_oMainGroupBox.Size = new System.Drawing.Size(376, 112);
			this.m_oMainGroupBox.TabIndex = 11;
			this.m_oMainGroupBox.TabStop = false;
			// 
			// CPassword
			// 
            this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(474, 231);
			this.Controls.Add(this.m_oMainGroupBox);
			this.Controls.Add(this.m_oImageBox);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblMsg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CPassword";
			this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Password";
			this.Load += new System.EventHandler(this.CPassword_Load);
			this.m_oMainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only the confirmation box is tested for blank. A blank new password with a non-blank
			// confirmation fails the match below instead, so a blank new password never reaches
			// UpdatePwd.
			if(txtConfirmPassword.Text=="")
			{
				BRATEZA.UTIL.CMessageBox.Show( m_oResourceManger.GetResourceString("R5M_PWD_6","Password cannot be blank. Please enter a password & try again."),
					m_oResourceManger.GetResourceString("R5M_PWD_7","Entry Error "),
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
				return;
			}
			// Comparison ignores case, so "abc" and "ABC" match. The new text is still passed on
			// exactly as typed.
			if(txtNewPassword.Text.ToUpper()==txtConfirmPassword.Text.ToUpper())
			{
				// A nonzero result means the old password was wrong. UpdatePwd has already shown
				// its message, and the dialog stays open for another try.
				if(UpdatePwd(txtNewPassword.Text)!=0)
					return;
				BRATEZA.UTIL.CMessageBox.Show( m_oResourceManger.GetResourceString("R5M_PWD_8","Password change successful. The new password will be required to login the next time the application is started."),
					m_oResourceManger.GetResourceString("R5M_PWD_9","Change Password "),
					MessageBoxButtons.OK, MessageBoxIcon.Information,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
				// Setting DialogResult closes the modal form, so DisplayDialog returns OK.
				this.DialogResult=System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				BRATEZA.UTIL.CMessageBox.Show( m_oResourceManger.GetResourceString("R5M_PWD_10","The new password was not properly confirmed.  Be sure the confirmation password matches the new password."),
					m_oResourceManger.GetResourceString("R5M_PWD_9","Change Password "),
					MessageBoxButtons.OK, MessageBoxIcon.Information,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
			}
		}

		/// <summary>
		/// Returns 1 when the old password does not match and 0 after the record is saved. The
		/// stored value is read from txtNewPassword.
		/// </summary>
		private int UpdatePwd(string sPassword)
		{

			// Old password is compared ignoring case, the same way the new and confirmation
			// entries are compared.
			if(m_oOperatorData.Password.ToUpper()!=txtOldPassword.Text.ToUpper())
			{
				BRATEZA.UTIL.CMessageBox.Show( m_oResourceManger.GetResourceString("R5M_PWD_11","Invalid old password. New password cannot be set."),
					m_oResourceManger.GetResourceString("R5M_PWD_9","Change Password "),
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
				return 1;
			}
			else
			{
				m_oOperatorData.Password=txtNewPassword.Text;
				// Checksum is the encrypted concatenation of user name, new password and authority
				// level, for example "bob" + "pw1" + "2" gives "bobpw12" before encryption. It is
				// rebuilt here so that it agrees with the changed password.
				m_oOperatorData.CheckSum = m_oEncryption.EncryptString(
					m_oOperatorData.UserName + m_oOperatorData.Password + m_oOperatorData.AuthorityLevel.ToString() );
				// Persists the updated operator record.
				BRATEZA.DataBaseManager.CDatabaseManager.GetInstance().SetRecord( BRATEZA.DataBaseManager.DataType.Operator, m_oOperatorData );
				return 0;
			}
		}
		private void CPassword_Load(object sender, System.EventArgs e)
		{

			try
			{

				// The file name is appended directly to the folder string, so the folder must end
				// with a separator. Any failure, such as a missing file, is swallowed and the
				// picture box stays empty.
				m_oImageBox.Image=System.Drawing.Image.FromFile(RAMV.GlobalSettings.CGlobalSettings.GetResourcesFolder()+"LoginPassword.bmp");
				m_oImageBox.Invalidate();
			}
			catch (Exception) 
			{
			}	
		}

		/// <summary>
		/// sets the operator data for the dialog box
		/// </summary>
		public BRATEZA.DataStorage.COperatorData Operator
		{
			// Write-only. It must be set before the user presses OK, because UpdatePwd reads the
			// record.
			set
			{
				m_oOperatorData = value;
			}
		}

	}
}
