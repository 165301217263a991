/*
 * A modal Windows Forms dialog that shows one operator record and lets the user create or change
 * it. The caller sets Data and AllowDataEdit, then calls DisplayDialog, which localizes the
 * labels, fills the fields from the record, applies read-only state and blocks until the dialog
 * closes. Edit switches a viewed record to editable mode. OK validates the input, writes the
 * fields back into the same record with a fresh checksum, and closes with DialogResult.OK. The
 * checksum built from user name, password and authority level is compared again on the next load,
 * and the password is cleared if it no longer matches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using AppDatabaseManager = BRATEZA.DataBaseManager.CDatabaseManager;

using GlobalSettings = RAMV.GlobalSettings;

namespace BRATEZA
{
	/// <summary>
	/// Operator Data Dialog helps the user to add or edit Operator information.
	/// </summary>
	public class COperatorDataView : BRATEZA.CBaseDataViewDialog
	{
		private System.Windows.Forms.GroupBox gbOperatorInfo;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblFullName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblVoicePhone;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblConfirmPassword;
		private System.Windows.Forms.Label lbLastModified;
		private System.Windows.Forms.Label lblSecurityLevel;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.Label lblCreatedDate;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.NumericUpDown txtSecurityLevel;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;

		/// <summary>
		/// Highest authority level; it equals txtSecurityLevel.Maximum, and only a logged-in
		/// operator at exactly this level sees the security level controls.
		/// </summary>
		private const int		MAX_LEVEL = 15;
		/// <summary>
		/// Help keyword for the current mode, chosen as add/view in DisplayDialog and replaced with
		/// change in btnEdit_Click.
		/// </summary>
		private string			m_sDialogHelpString;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Record being shown; btnOk_Click writes the edited values straight into this object.
		/// </summary>
		private DataStorage.COperatorData m_oOperatorData;
		private System.Windows.Forms.TextBox txtFullName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.TextBox txtConfirmPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtVoicePhone;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.TextBox txtDescription;
		/// <summary>
		/// True makes the fields editable; set through AllowDataEdit so the title and control
		/// states stay in step.
		/// </summary>
		private bool m_bAllowDataEdit;
		CResourceManger		m_oResourceManger;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.ComboBox cmbLanguage;
		private System.Windows.Forms.Label lblLegend;
		private System.Windows.Forms.TextBox txtModifiedDateData;
		private System.Windows.Forms.TextBox txtCreateDateData;
		/// <summary>
		/// Builds the checksum stored with the record, both when verifying on load and when saving
		/// on OK.
		/// </summary>
		private BRATEZA.Encryption.CCrypt						m_oEncryption;

		public COperatorDataView()
		{
			// Created before InitializeComponent but used only after it, because the accessibility
			// names can only be applied once the controls exist.
			UTIL.CAccessibilityControl o = new UTIL.CAccessibilityControl();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must be set before AllowDataEdit is used, since its setter reads resource strings
			// through this field.
			m_oResourceManger = CResourceManger.GetInstance();


			m_oEncryption = new BRATEZA.Encryption.CCrypt();

			#region  Accessibility Names
			o.UpdateAccessibilityNames(this);
			#endregion
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbOperatorInfo = new System.Windows.Forms.GroupBox();
			this.cmbLanguage = new System.Windows.Forms.ComboBox();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.txtSecurityLevel = new System.Windows.Forms.NumericUpDown();
			this.txtModifiedDateData = new System.Windows.Forms.TextBox();
			this.txtCreateDateData = new System.Windows.Forms.TextBox();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.lblNotes = new System.Windows.Forms.Label();
			this.lblSecurityLevel = new System.Windows.Forms.Label();
			this.lbLastModified = new System.Windows.Forms.Label();
			this.lblCreatedDate = new System.Windows.Forms.Label();
			this.txtConfirmPassword = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtVoicePhone = new System.Windows.Forms.TextBox();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtFullName = new System.Windows.Forms.TextBox();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblConfirmPassword = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblVoicePhone = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblFullName = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.lblLegend = new System.Windows.Forms.Label();
			this.gbOperatorInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSecurityLevel)).BeginInit();
			this.SuspendLayout();
			// 
			// gbOperatorInfo
			// 
			this.gbOperatorInfo.Controls.Add(this.cmbLanguage);
			this.gbOperatorInfo.Controls.Add(this.lblLanguage);
			this.gbOperatorInfo.Controls.Add(this.txtSecurityLevel);
			this.gbOperatorInfo.Controls.Add(this.txtModifiedDateData);
			this.gbOperatorInfo.Controls.Add(this.txtCreateDateData);
			this.gbOperatorInfo.Controls.Add(this.txtNotes);
			this.gbOperatorInfo.Controls.Add(this.lblNotes);
			this.gbOperatorInfo.Controls.Add(this.lblSecurityLevel);
			this.gbOperatorInfo.Controls.Add(this.lbLastModified);
			this.gbOperatorInfo.Controls.Add(this.lblCreatedDate);
			this.gbOperatorInfo.Controls.Add(this.txtConfirmPassword);
			this.gbOperatorInfo.Controls.Add(this.txtPassword);
			this.gbOperatorInfo.Controls.Add(this.txtVoicePhone);
			this.gbOperatorInfo.Controls.Add(this.txtAddress);
			this.gbOperatorInfo.Controls.Add(this.txtDescription);
			this.gbOperatorInfo.Controls.Add(this.txtFullName);
			this.gbOperatorInfo.Controls.Add(this.txtUserName);
			this.gbOperatorInfo.Controls.Add(this.lblConfirmPassword);
			this.gbOperatorInfo.Controls.Add(this.lblPassword);
			this.gbOperatorInfo.Controls.Add(this.lblVoicePhone);
			this.gbOperatorInfo.Controls.Add(this.lblAddress);
			this.gbOperatorInfo.Controls.Add(this.lblDescription);
			this.gbOperatorInfo.Controls.Add(this.lblFullName);
			this.gbOperatorInfo.Controls.Add(this.lblUserName);
			this.gbOperatorInfo.Location = new System.Drawing.Point(8, 8);
			this.gbOperatorInfo.Name = "gbOperatorInfo";
			this.gbOperatorInfo.Size = new System.Drawing.Size(592, 312);
			this.gbOperatorInfo.TabIndex = 0;
			this.gbOperatorInfo.TabStop = false;
			this.gbOperatorInfo.Text = "Operator Info";
			// 
			// cmbLanguage
			// 
			this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLanguage.Items.AddRange(new object[] {
															 "English",
															 "Spanish",
															 "Swedish",
															 "French"});
			this.cmbLanguage.Location = new System.Drawing.Point(424, 136);
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.Size = new System.Drawing.Size(152, 21);
			this.cmbLanguage.TabIndex = 21;
			// 
			// lblLanguage
			// 
			this.lblLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLanguage.Location = new System.Drawing.Point(304, 136);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(104, 32);
			this.lblLanguage.TabIndex = 20;
			this.lblLanguage.Text = "Language";
			// 
			// txtSecurityLevel
			// 
			this.txtSecurityLevel.BackColor = System.Drawing.SystemColors.Window;
			this.txtSecurityLevel.Location = new System.Drawing.Point(424, 88);
			this.txtSecurityLevel.Maximum = new System.Decimal(new int[] {
																			 15,
																			 0,
																			 0,
																			 0});
			this.txtSecurityLevel.Name = "txtSecurityLevel";
			this.txtSecurityLevel.Size = new System.Drawing.Size(56, 20);
			this.txtSecurityLevel.TabIndex = 19;
			this.txtSecurityLevel.TextChanged += new System.EventHandler(txtSecurityLevel_TextChanged);
			// 
			// txtModifiedDateData
			// 
			this.txtModifiedDateData.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtModifiedDateData.Location = new System.Drawing.Point(424, 56);
			this.txtModifiedDateData.Name = "txtModifiedDateData";
			this.txtModifiedDateData.ReadOnly = true;
			this.txtModifiedDateData.Size = new System.Drawing.Size(160, 20);
			this.txtModifiedDateData.TabIndex = 17;
			this.txtModifiedDateData.Text = "";
			// 
			// txtCreateDateData
			// 
			this.txtCreateDateData.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtCreateDateData.Location = new System.Drawing.Point(424, 24);
			this.txtCreateDateData.Name = "txtCreateDateData";
			this.txtCreateDateData.ReadOnly = true;
			this.txtCreateDateData.Size = new System.Drawing.Size(160, 20);
			this.txtCreateDateData.TabIndex = 15;
			this.txtCreateDateData.Text = "";
			// 
			// txtNotes
			// 
			this.txtNotes.AcceptsReturn = true;
			this.txtNotes.Location = new System.Drawing.Point(304, 208);
			this.txtNotes.MaxLength = 8000;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(272, 72);
			this.txtNotes.TabIndex = 23;
			this.txtNotes.Text = "";
			// 
			// lblNotes
			// 
			this.lblNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNotes.Location = new System.Drawing.Point(304, 184);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(192, 23);
			this.lblNotes.TabIndex = 22;
			this.lblNotes.Text = "Notes";
			// 
			// lblSecurityLevel
			// 
			this.lblSecurityLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSecurityLevel.Location = new System.Drawing.Point(304, 88);
			this.lblSecurityLevel.Name = "lblSecurityLevel";
			this.lblSecurityLevel.Size = new System.Drawing.Size(104, 32);
			this.lblSecurityLevel.TabIndex = 18;
			this.lblSecurityLevel.Text = "Security Level";
			// 
			// lbLastModified
			// 
			this.lbLastModified.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbLastModified.Location = new System.Drawing.Point(304, 56);
			this.lbLastModified.Name = "lbLastModified";
			this.lbLastModified.Size = new System.Drawing.Size(104, 32);
			this.lbLastModified.TabIndex = 16;
			this.lbLastModified.Text = "Last Modified";
			// 
			// lblCreatedDate
			// 
			this.lblCreatedDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCreatedDate.Location = new System.Drawing.Point(304, 24);
			this.lblCreatedDate.Name = "lblCreatedDate";
			this.lblCreatedDate.Size = new System.Drawing.Size(104, 32);
			this.lblCreatedDate.TabIndex = 14;
			this.lblCreatedDate.Text = "Created Date";
			// 
			// txtConfirmPassword
			// 
			this.txtConfirmPassword.Location = new System.Drawing.Point(136, 264);
			this.txtConfirmPassword.MaxLength = 12;
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.Size = new System.Drawing.Size(152, 20);
			this.txtConfirmPassword.TabIndex = 13;
			this.txtConfirmPassword.Text = "";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(136, 224);
			this.txtPassword.MaxLength = 12;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(152, 20);
			this.txtPassword.TabIndex = 11;
			this.txtPassword.Text = "";
			// 
			// txtVoicePhone
			// 
			this.txtVoicePhone.Location = new System.Drawing.Point(136, 184);
			this.txtVoicePhone.MaxLength = 32;
			this.txtVoicePhone.Name = "txtVoicePhone";
			this.txtVoicePhone.Size = new System.Drawing.Size(152, 20);
			this.txtVoicePhone.TabIndex = 9;
			this.txtVoicePhone.Text = "";
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(136, 136);
			this.txtAddress.MaxLength = 100;
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(152, 40);
			this.txtAddress.TabIndex = 7;
			this.txtAddress.Text = "";
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Location = new System.Drawing.Point(136, 88);
			this.txtDescription.MaxLength = 8000;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(152, 40);
			this.txtDescription.TabIndex = 5;
			this.txtDescription.Text = "";
			// 
			// txtFullName
			// 
			this.txtFullName.Location = new System.Drawing.Point(136, 56);
			this.txtFullName.MaxLength = 20;
			this.txtFullName.Name = "txtFullName";
			this.txtFullName.Size = new System.Drawing.Size(152, 20);
			this.txtFullName.TabIndex = 3;
			this.txtFullName.Text = "";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(136, 24);
			this.txtUserName.MaxLength = 12;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(152, 20);
			this.txtUserName.TabIndex = 1;
			this.txtUserName.Text = "";
			this.txtUserName.Leave += new System.EventHandler(txtUserName_Leave);
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblConfirmPassword.Location = new System.Drawing.Point(16, 264);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.lblConfirmPassword.Size = new System.Drawing.Size(112, 40);
			this.lblConfirmPassword.TabIndex = 12;
			this.lblConfirmPassword.Text = "ConfirmPassword";
			// 
			// lblPassword
			// 
			this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPassword.Location = new System.Drawing.Point(16, 224);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(112, 32);
			this.lblPassword.TabIndex = 10;
			this.lblPassword.Text = "Password";
			// 
			// lblVoicePhone
			// 
			this.lblVoicePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVoicePhone.Location = new System.Drawing.Point(16, 184);
			this.lblVoicePhone.Name = "lblVoicePhone";
			this.lblVoicePhone.Size = new System.Drawing.Size(112, 32);
			this.lblVoicePhone.TabIndex = 8;
			this.lblVoicePhone.Text = "Voice Phone";
			// 
			// lblAddress
			// 
			this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAddress.Location = new System.Drawing.Point(16, 136);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(112, 40);
			this.lblAddress.TabIndex = 6;
			this.lblAddress.Text = "Address";
			// 
			// lblDescription
			// 
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDescription.Location = new System.Drawing.Point(16, 88);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(112, 32);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Description";
			// 
			// lblFullName
			// 
			this.lblFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFullName.Location = new System.Drawing.Point(16, 56);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(112, 32);
			this.lblFullName.TabIndex = 2;
			this.lblFullName.Text = "FullName";
			// 
			// lblUserName
			// 
			this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUserName.Location = new System.Drawing.Point(16, 24);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(112, 32);
			this.lblUserName.TabIndex = 0;
			this.lblUserName.Text = "User Name";
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(8, 328);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabIndex = 24;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(528, 328);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 26;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(440, 328);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 25;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// lblLegend
			// 
			this.lblLegend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLegend.Location = new System.Drawing.Point(176, 328);
			this.lblLegend.Name = "lblLegend";
			this.lblLegend.Size = new System.Drawing.Size(152, 23);
			this.lblLegend.TabIndex = 39;
			this.lblLegend.Text = "* = required fields";
			this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// COperatorDataView
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(610, 359);
			this.Controls.Add(this.lblLegend);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.gbOperatorInfo);
			this.Name = "COperatorDataView";
			this.ShowInTaskbar = false;
			this.Text = "Operator Data View";
			this.gbOperatorInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSecurityLevel)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Displays Operator data view as a modal dialog
		/// </summary>
		public override void DisplayDialog()
		{
			// Set Help Related Members
			if(m_bAllowDataEdit)
			{
				// Editable mode at display time is treated as adding an operator; read-only mode
				// gets the view topic.
				m_sDialogHelpString = m_oResourceManger.GetResourceString("R5M_HELP_18","Add an Operator");
			}
			else
			{
				m_sDialogHelpString = m_oResourceManger.GetResourceString("R5M_HELP_19","View an Operator");
			}
			GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpNavigator(this,HelpNavigator.Topic);
			GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this,m_sDialogHelpString);
			// Initialize the screen text with default values
			InitalizeScreenText();
			// Text is set before data so PopulateScreenWithData can overwrite the placeholder
			// dates, and access is applied last so read-only state reflects m_bAllowDataEdit.
			this.Icon = GlobalSettings.CGlobalSettings.GetProjectIcon();
			// Populate the screen with data
			PopulateScreenWithData();
			// Update the screen access
			UpdateScreenAccess();
			// show the dialog as a modal dialog
			ShowDialog(this.Parent);

		}

		/// <summary>
		/// Destroys the Dialog. 
		/// </summary>
		public override void DestroyDialog()
		{
			Close();
		}

		/// <summary>
		/// Display default text on Screen Elements.
		/// </summary>
		protected override void InitalizeScreenText()
		{
			// Replaces the four designer items with fifteen localized names; the item index is
			// what is stored as the operator's Language, so this order must not change. Mnemonic
			// ampersands are removed, e.g. "Gree&k" becomes "Greek".
			this.cmbLanguage.Items.Clear();
			m_oResourceManger = CResourceManger.GetInstance();
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_2","English").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_3","Spanish").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_4","Swedish").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_5","French").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_6","German").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_7","Italian").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_8","Gree&k").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_9","&Russian").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_10","&Polish").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_11","Por&tuguese").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_12","C&zech").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_13","&Danish").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_14","&Hungarian").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_15","Dut&ch").Replace("&",""));
			this.cmbLanguage.Items.Add(m_oResourceManger.GetResourceString("R5M_LANGUAGE_16","T&urkish").Replace("&",""));
			// The legend comes from resources, overriding the designer text.
			this.lblLegend.Text = m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_39","* = mandatory fields");
		}

		/// <summary>
		/// Populates the data on the screen
		/// </summary>
		protected override void PopulateScreenWithData()
		{
			m_oResourceManger = CResourceManger.GetInstance();
			//Localization Code to populate the data
			btnOk.Text		= m_oResourceManger.GetResourceString("R5M_COMMON_1","Ok");
			btnCancel.Text	= m_oResourceManger.GetResourceString("R5M_COMMON_2","&Cancel");
			btnEdit.Text	= m_oResourceManger.GetResourceString("R5M_COMMON_8","&Edit");

			gbOperatorInfo.Text	= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_2","Operator Info");
			lblUserName.Text	= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_3","&User Name");
			lblFullName.Text	= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_4","&FullName");
			lblDescription.Text = m_oResourceManger.GetResourceString("ENT_2","&Description");
			lblAddress.Text		= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_6","&Address");
			lblVoicePhone.Text = m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_7","&Voice Phone");
			lblPassword.Text	= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_8","&Password");
			lblConfirmPassword.Text = m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_9","Confirm Pass&word");
			// Trim only strips ampersands at either end, e.g. "&Language" becomes "Language",
			// unlike the Replace used for the language items.
			lblLanguage.Text	= m_oResourceManger.GetResourceString("R5M_LANGUAGE_1","Language ").Trim(new char[] {'&'});
			// Password labels are hidden when the logged-in operator has a lower authority level
			// than the operator being shown, e.g. level 5 viewing level 10.
			if(m_oLoggedInOperatorData.AuthorityLevel < m_oOperatorData.AuthorityLevel)
			{
				lblPassword.Visible = false;
				lblConfirmPassword.Visible = false;
			}
			else
			{
				lblPassword.Visible = true;
				lblConfirmPassword.Visible = true;
			}
			// Only a logged-in operator at level 15 may see or change security levels.
			if(m_oLoggedInOperatorData.AuthorityLevel == MAX_LEVEL)
			{
				lblSecurityLevel.Visible = true;
				txtSecurityLevel.Visible = true;
			}
			else
			{
				lblSecurityLevel.Visible = false;
				txtSecurityLevel.Visible = false;
			}
			lblCreatedDate.Text		= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_10","Created Date");
			// Placeholder date text, replaced by the record's dates below when a record is
			// present.
			txtCreateDateData.Text	= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_11","Create Date Data");
			lbLastModified.Text		= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_12","Last Modified");
			txtModifiedDateData.Text= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_13","Modified Date Data");
			lblSecurityLevel.Text	= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_14","Security &Level");
			lblNotes.Text			= m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_15","&Notes");

			if(m_oOperatorData != null)
			{
				txtFullName.Text = m_oOperatorData.Name;
				txtUserName.Text = m_oOperatorData.UserName;
				txtVoicePhone.Text = m_oOperatorData.Phone;
				txtAddress.Text = m_oOperatorData.Address;
				txtDescription.Text = m_oOperatorData.Description;
				txtNotes.Text = m_oOperatorData.Note;
				// Dates are formatted with the localized "DateTimeFormat" pattern, falling back to
				// the US pattern given here.
				txtCreateDateData.Text = GlobalSettings.CUtility.ValidateDateTime(m_oOperatorData.CreateDate, m_oResourceManger.GetResourceString("DateTimeFormat","MM/dd/yyyy hh:mm:ss tt"));
				txtModifiedDateData.Text = GlobalSettings.CUtility.ValidateDateTime(m_oOperatorData.LastModified, m_oResourceManger.GetResourceString("DateTimeFormat","MM/dd/yyyy hh:mm:ss tt"));
				// NumericUpDown.Value must lie in 0..15, so the stored authority level is expected
				// in that range.
				txtSecurityLevel.Value = (decimal)m_oOperatorData.AuthorityLevel;
				// Language must be a valid index into the fifteen items added in
				// InitalizeScreenText, i.e. 0..14.
				cmbLanguage.SelectedIndex = m_oOperatorData.Language;
			
				if(m_oLoggedInOperatorData.AuthorityLevel < m_oOperatorData.AuthorityLevel)
				{
					txtPassword.Visible = false;
					txtConfirmPassword.Visible = false;
					// A single space keeps the password non-empty for ValidateData while it stays
					// hidden; returning here skips the checksum check. Because the confirm box is
					// invisible, btnOk_Click leaves the stored password unchanged.
					txtConfirmPassword.Text = " ";
					txtPassword.Text = " ";
					return;
				}
				txtPassword.Visible = true;
				txtConfirmPassword.Visible = true;
				try
				{
					// An empty user name, as on a new record, skips the checksum check.
					if(m_oOperatorData.UserName!="")
					{
						// The checksum is the encryption of user name, password and level joined
						// as text, e.g. "ADMIN" + "abc" + "15" gives the input "ADMINabc15"; a
						// change to any of the three makes it differ.
						if (m_oOperatorData.CheckSum != m_oEncryption.EncryptString(m_oOperatorData.UserName + m_oOperatorData.Password + m_oOperatorData.AuthorityLevel.ToString()))
						{
							throw new ExceptionHandler.LoginException(m_oResourceManger.GetResourceString("R5M_COMMON_13","Database Modification Report Error"));
						}
					}
					txtConfirmPassword.Text = m_oOperatorData.Password;
					txtPassword.Text = m_oOperatorData.Password;
				}
				catch (ExceptionHandler.LoginException)
				{
					// On mismatch both password boxes are emptied, so ValidateData will refuse OK
					// until a new password is entered.
					MessageBox.Show("Password/Authority level has been tampered and hence password has been reset. Please change the password.", "RAMV",MessageBoxButtons.OK);
					txtConfirmPassword.Text = "";
					txtPassword.Text = "";
				} 
			}
		
		}

		/// <summary>
		/// Updates Screen Access Property
		/// </summary>
		protected override void UpdateScreenAccess()
		{
			// Every text field follows the same flag, so view mode shows read-only values and edit
			// mode allows input.
			txtFullName.ReadOnly = !m_bAllowDataEdit;
			txtUserName.ReadOnly = !m_bAllowDataEdit;  
			txtConfirmPassword.ReadOnly = !m_bAllowDataEdit;
			txtPassword.ReadOnly = !m_bAllowDataEdit;
			txtVoicePhone.ReadOnly = !m_bAllowDataEdit;
			txtAddress.ReadOnly = !m_bAllowDataEdit;
			txtDescription.ReadOnly = !m_bAllowDataEdit;
			txtNotes.ReadOnly = !m_bAllowDataEdit;
			txtSecurityLevel.Enabled = !m_bAllowDataEdit;
			// The second assignment decides the result, so the security level is enabled only in
			// edit mode.
			txtSecurityLevel.Enabled = m_bAllowDataEdit;
			// Edit is offered only while viewing.
			btnEdit.Enabled = !m_bAllowDataEdit;
			this.cmbLanguage.Enabled = this.m_bAllowDataEdit;
		}

		/// <summary>
		/// Cancel Button Click handler.
		/// </summary>
		private void btnCancel_Click(object oSender, System.EventArgs oEventArgs)
		{
			// The button's DialogResult.Cancel closes the dialog; the record is marked not dirty
			// so the caller can tell nothing was saved.
			m_oOperatorData.Dirty = false;
		}
		
		/// <summary>
		/// Ok button handler
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{			
			// The user name is upper-cased and trimmed before validation, so the duplicate check
			// and the stored value use the same form.
			txtUserName.Text = txtUserName.Text.ToUpper().Trim();
			//Validate Data
			if(!ValidateData())
			{
				// Returning without setting DialogResult keeps the dialog open so the user can
				// correct the input.
				return;
			}
			if(m_oOperatorData != null)
			{
				m_oOperatorData.Name			= txtFullName.Text.Trim();
				m_oOperatorData.UserName		= txtUserName.Text;
				m_oOperatorData.AuthorityLevel	= (short)txtSecurityLevel.Value;
				// The password is copied back only when its boxes were shown; for a higher-level
				// operator the stored password is kept.
				if(txtConfirmPassword.Visible == true)
				{
					m_oOperatorData.Password	= txtConfirmPassword.Text;
					m_oOperatorData.Password	= txtPassword.Text;
				}
				m_oOperatorData.Phone			= txtVoicePhone.Text;
				m_oOperatorData.Address			= txtAddress.Text;
				m_oOperatorData.Description		= txtDescription.Text;
				m_oOperatorData.Note			= txtNotes.Text;
				// Recomputed after user name, password and level are assigned, so it matches the
				// check PopulateScreenWithData makes on the next load.
				m_oOperatorData.CheckSum = m_oEncryption.EncryptString(m_oOperatorData.UserName + m_oOperatorData.Password + m_oOperatorData.AuthorityLevel.ToString());
				m_oOperatorData.Language		= cmbLanguage.SelectedIndex;
			}

			// Setting DialogResult closes the modal dialog and returns OK from ShowDialog.
			DialogResult =DialogResult.OK;
		}

		/// <summary>
		/// Edit button click event handler
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			m_sDialogHelpString = m_oResourceManger.GetResourceString("R5M_HELP_20","Change an Operator");
			GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpNavigator(this,HelpNavigator.Topic);
			GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this,m_sDialogHelpString);
			
			btnEdit.Enabled = false;
			// The setter titles the window "New" and makes the fields editable; the next line
			// overrides the title with "Edit", so these two steps must stay in this order.
			AllowDataEdit = true;
			this.Text = m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_1","Operator Data View") + " - " +  m_oResourceManger.GetResourceString("R5M_COMMON_16","Edit");

			// Runs after the setter has enabled the security level, so built-in operators cannot
			// have their level changed.
			if(m_oOperatorData.Builtin == true)
			{
				txtSecurityLevel.Enabled = false;
			}
			txtUserName.Select();
		}

		/// <summary>
		/// Validation function to validate Operator data
		/// </summary>
		private bool ValidateData()
		{
			try
			{
				//Check All Mandatory fields have values
				txtUserName.Text = GlobalSettings.CUtility.ConvertSpecialChars(txtUserName.Text);
				// User name and password are required; whitespace-only user names are rejected,
				// but a password is only checked for being empty.
				if((txtUserName.Text.Trim() == "") || (txtPassword.Text == ""))
				{
					throw new ExceptionHandler.RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_5","All the required fields are not entered."));
				}
				//Check for Duplicate child data
				if((txtUserName.Text.Trim() != m_oOperatorData.UserName) && (AppDatabaseManager.GetInstance().CheckDuplicateRecord(DataBaseManager.TableType.Operator,txtUserName.Text.Trim())== false))
				{
					throw new ExceptionHandler.RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6","Duplicate entry. The record you are trying to add is already existing."));
				}
				// The comparison ignores case, e.g. "Abc" and "aBC" are accepted as matching.
				if(txtPassword.Text.ToUpper() != txtConfirmPassword.Text.ToUpper())
				{
					throw new ExceptionHandler.RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_17","Password confirmation failed."));
				}
				return true;
			}
			catch (ExceptionHandler.RAMVGeneralException ramvGenEx)
			{
				// Each failure is shown through the error log's message display and reported as
				// false instead of being rethrown.
				DataBaseManager.CErrorLog.GetInstance().ShowMessage(ramvGenEx);
				return false;
			}			
		}

		private void txtSecurityLevel_TextChanged(object sender, System.EventArgs e)
		{
			// Reading Value and assigning it back makes the control take the typed text as its
			// value, kept within its 0..15 range.
			txtSecurityLevel.Value = txtSecurityLevel.Value;
		}


		private void txtUserName_Leave(object sender, System.EventArgs e)
		{
			// Upper-cases the name as focus leaves the box, matching the form btnOk_Click saves.
			txtUserName.Text = txtUserName.Text.ToUpper();
		}
		

		#region Properties
		/// <summary>
		/// Set/Get property is used to set the data in edit/view mode
		/// </summary>
		public override bool AllowDataEdit 
		{
			get
			{
				return  m_bAllowDataEdit;
			}
			set
			{
				// Storing the flag first lets UpdateScreenAccess at the end apply the new mode;
				// the title shows "New" for editable and "View" for read-only.
				m_bAllowDataEdit = value;
				if(m_bAllowDataEdit == true)
				{
					this.Text = m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_1","Operator Data View") + " - " +  m_oResourceManger.GetResourceString("R5M_COMMON_14","New");
				}
				else
				{
					this.Text = m_oResourceManger.GetResourceString("R5M_OPERATORDATAVIEW_1","Operator Data View") + " - " +  m_oResourceManger.GetResourceString("R5M_COMMON_15","View");
				}
				UpdateScreenAccess();
			}
		}
       
		/// <summary>
		/// Set/Get data entity for the Operator
		/// </summary>
		public override object Data 
		{
			get
			{
				return m_oOperatorData;
			}
			set
			{
				// The cast throws if the value is not a COperatorData; the dialog reads from and
				// writes to this object.
				m_oOperatorData  = (DataStorage.COperatorData)value;
			}

		}
		#endregion Properties
	}
}
