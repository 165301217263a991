/*
 * Asks the user for a replacement when an imported enterprise name already exists, and reports the
 * choice as a ChangeImportEnterpriseNameResults value. DisplayDialog fills the localized texts and
 * help keywords, shows the form modally and, once it closes, returns the value the button handlers
 * left in m_eReturnValue. Skip, Skip All and Cancel carry their own DialogResult, so the form
 * closes right after their handler records the choice, while OK closes only when ValidateData
 * succeeds. After an Ok result the caller reads the edited name from NewEnterpriseName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RAMV.GlobalSettings;
using BRATEZA.DataBaseManager;

namespace BRATEZA.Archive
{
	/// <summary>
	/// Summary description for CChangeImportEnterpriseName.
	/// </summary>
	public class CChangeImportEnterpriseName : ArchiveBaseDialog
	{
		private System.Windows.Forms.Label lblGetNewEnterpriseName;
		private System.Windows.Forms.TextBox txtRevisedEntName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnSkip;
		private System.Windows.Forms.Button btnSkipAll;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only by the button handlers; DisplayDialog returns it after the modal loop ends.
		/// </summary>
		private ChangeImportEnterpriseNameResults m_eReturnValue; 
		private CResourceManger m_oResourceManger = null;
        private String m_sEnterpriseName = "";
		public CChangeImportEnterpriseName(string sEnterpriseName)
		{
			InitializeComponent();
			m_sEnterpriseName = sEnterpriseName;
			// Setting the text here raises TextChanged, so OK starts disabled when the given name
			// is empty or blank.
			txtRevisedEntName.Text = sEnterpriseName;
            m_oResourceManger = CResourceManger.GetInstance();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public void InitalizeScreenText()
		{
            CResourceManger oResourceManger = CResourceManger.GetInstance();
			string sMessage ="";
			// The existing name is placed between two localized fragments, so each translation
			// supplies the text before and after it.
			sMessage = oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_ENTERPRISE_NAME_1","The Enterprise Name '")+" '" +m_sEnterpriseName +"'"+ oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_ENTERPRISE_NAME_2","already exists. Please enter a new Enterprise Name");
			lblGetNewEnterpriseName.Text = sMessage;
			btnOK.Text = oResourceManger.GetResourceString("R5M_COMMON_1", "&Ok");
			btnCancel.Text = oResourceManger.GetResourceString("R5M_COMMON_2", "&Cancel");
			btnSkip.Text = oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_ENTERPRISE_NAME_3","&Skip");
			btnSkipAll.Text = oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_ENTERPRISE_NAME_4","Skip &All");
			this.Text = oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_ENTERPRISE_NAME_5","Enterprise Name Exists");

		}
		public ChangeImportEnterpriseNameResults DisplayDialog()
		{
			InitalizeScreenText();
			this.Icon = CGlobalSettings.GetProjectIcon();

            // Both help providers get keyword-index navigation and the localized Import keyword;
            // RAMVHelp's keyword is cleared first.
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_1", "&Import"));

            CGlobalSettings.ESolnHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
            CGlobalSettings.ESolnHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_1", "&Import"));
            // ShowDialog blocks until a button closes the form, so m_eReturnValue is final when it
            // is returned.
            this.ShowDialog(this.Parent);
			return m_eReturnValue;
		}
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblGetNewEnterpriseName = new System.Windows.Forms.Label();
			this.txtRevisedEntName = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnSkip = new System.Windows.Forms.Button();
			this.btnSkipAll = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblGetNewEnterpriseName
			// 
			this.lblGetNewEnterpriseName.Location = new System.Drawing.Point(0, 0);
			this.lblGetNewEnterpriseName.Name = "lblGetNewEnterpriseName";
			this.lblGetNewEnterpriseName.Size = new System.Drawing.Size(448, 40);
			this.lblGetNewEnterpriseName.TabIndex = 0;
			this.lblGetNewEnterpriseName.Text = "label1";
			// 
			// txtRevisedEntName
			// 
			this.txtRevisedEntName.Location = new System.Drawing.Point(8, 48);
			this.txtRevisedEntName.MaxLength = 32;
			this.txtRevisedEntName.Name = "txtRevisedEntName";
			this.txtRevisedEntName.Size = new System.Drawing.Size(440, 20);
			this.txtRevisedEntName.TabIndex = 1;
			this.txtRevisedEntName.Text = "textBox1";
			this.txtRevisedEntName.TextChanged += new System.EventHandler(this.txtRevisedEntName_TextChanged);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(8, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnSkip
			// 
			this.btnSkip.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnSkip.Location = new System.Drawing.Point(120, 80);
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.Size = new System.Drawing.Size(104, 23);
			this.btnSkip.TabIndex = 3;
			this.btnSkip.Text = "Skip";
			this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
			// 
			// btnSkipAll
			// 
			this.btnSkipAll.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnSkipAll.Location = new System.Drawing.Point(232, 80);
			this.btnSkipAll.Name = "btnSkipAll";
			this.btnSkipAll.Size = new System.Drawing.Size(104, 23);
			this.btnSkipAll.TabIndex = 4;
			this.btnSkipAll.Text = "Skip All";
			this.btnSkipAll.Click += new System.EventHandler(this.btnSkipAll_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(344, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCanncel_Click);
			// 
			// CChangeImportEnterpriseName
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(458, 119);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
										  this.btnSkipAll,
										  this.btnSkip,
										  this.btnOK,
										  this.txtRevisedEntName,
										  this.lblGetNewEnterpriseName,
										  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CChangeImportEnterpriseName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ChangeImportEnterpriseName";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (!ValidateData())
			{
				// None overrides the close, keeping the dialog open so the user can correct the
				// name after the error message.
				DialogResult = DialogResult.None;
			}
			else
			{
				m_eReturnValue  =  ChangeImportEnterpriseNameResults.Ok;
				DialogResult = DialogResult.OK;
			}
		}

		private void btnSkip_Click(object sender, System.EventArgs e)
		{
			// The button's Ignore DialogResult closes the form; the handler only records which
			// skip was chosen.
			m_eReturnValue  =  ChangeImportEnterpriseNameResults.Skip;
		}

		private void btnSkipAll_Click(object sender, System.EventArgs e)
		{
			m_eReturnValue  =  ChangeImportEnterpriseNameResults.SkipAll;
		}

		private void btnCanncel_Click(object sender, System.EventArgs e)
		{
			// Pressing Escape also arrives here, because btnCancel is the form's CancelButton.
			m_eReturnValue  =  ChangeImportEnterpriseNameResults.Cancel;
		}

		private void txtRevisedEntName_TextChanged(object sender, System.EventArgs e)
		{
			// Whitespace-only text such as "   " trims to "" and disables OK.
			if (txtRevisedEntName.Text.Trim() == "")
				btnOK.Enabled = false;
			else
				btnOK.Enabled = true;
		}

		private bool ValidateData()
		{
			try 
			{
				// The converted text is written back into the box, so NewEnterpriseName returns it
				// rather than what was typed. Any exception is shown to the user and makes OK keep
				// the dialog open.
				txtRevisedEntName.Text = CUtility.ConvertSpecialChars(txtRevisedEntName.Text);
				return true;
			}
			catch(Exception exp)
			{
				CErrorLog.GetInstance().ShowMessage(exp );
				return false;
			}
		}

		/// <summary>
		/// To Get New Enterprise Name
		/// </summary>
		public string NewEnterpriseName
		{
			get
			{
				// ShowDialog does not dispose the form, so the text is still readable after
				// DisplayDialog returns.
				return txtRevisedEntName.Text;
			}
		}
	}
}
