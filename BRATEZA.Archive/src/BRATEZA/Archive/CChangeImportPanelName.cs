/*
 * Asks the user for a replacement when an imported panel or template name already exists, and
 * reports the choice as a ChangeImportPanelNameResults value. Callers set IsPanel, which picks
 * panel or template wording, and PanelType, which picks the forbidden characters, before
 * DisplayDialog, since the first is read when the texts are filled and the second when OK is
 * validated. DisplayDialog shows the form modally and returns the value the button handlers
 * stored. OK closes only after validation passes, and Cancel only after ShowPrompt is answered
 * Yes. The edited name is read afterwards from NewPanelName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RAMV.GlobalSettings;
using BRATEZA.DataBaseManager;
using BRATEZA.RAMVControls;
using BRATEZA.ExceptionHandler;
using BRATEZA.UTIL;

namespace BRATEZA.Archive
{
	/// <summary>
	/// Summary description for CChangeImportPanelName.
	/// </summary>
	public class CChangeImportPanelName : ArchiveBaseDialog
	{
		private System.Windows.Forms.Label lblGetNewPanelName;
		private RAMVTextBox txtRevisedPnlName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnSkip;
		private System.Windows.Forms.Button btnSkipAll;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Left unchanged when Cancel's prompt is answered No, so it reflects only the choice that
		/// actually closed the form.
		/// </summary>
		private ChangeImportPanelNameResults m_eReturnValue; 
		/// <summary>
		/// False by default, which gives the template wording.
		/// </summary>
		private bool m_bIsPanel = false;
		private CResourceManger m_oResourceManger = null;
		/// <summary>
		/// Zero by default, which falls into the panel and template character checks in
		/// ValidateData.
		/// </summary>
		private int	m_nPanelType = 0;
		private String m_sPanelName = "";
		public CChangeImportPanelName(string sPanelName)
		{
			InitializeComponent();
			// Cancel ends the dialog only when its prompt is answered Yes (Mono closes a modal
			// form at once for a button that carries a DialogResult).
			btnCancel.DialogResult = DialogResult.None;
			m_sPanelName = sPanelName;
			// Raises TextChanged, so OK starts disabled for an empty or blank name.
			txtRevisedPnlName.Text = sPanelName;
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
			string sMessage ="";
			if (m_bIsPanel)
			{
				// The placeholder is replaced after lookup, so a translated string must keep
				// %PANEL%, or %TEMPLATE% below, for the name to appear.
				sMessage = m_oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_PANEL_NAME_1","The panel name %PANEL% already exists. Please enter a new panel name ").Replace("%PANEL%", m_sPanelName);
			}
			else
			{
				sMessage = m_oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_PANEL_NAME_6","The template name %TEMPLATE% already exists. Please enter a new template name.").Replace("%TEMPLATE%", m_sPanelName);
			}
			lblGetNewPanelName.Text = sMessage;
			btnOK.Text = m_oResourceManger.GetResourceString("R5M_COMMON_1", "Ok");
			btnCancel.Text = m_oResourceManger.GetResourceString("R5M_COMMON_2", "&Cancel");
			btnSkip.Text = m_oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_PANEL_NAME_3","&Skip");
			btnSkipAll.Text = m_oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_PANEL_NAME_4","Skip &All");
			this.Text = m_oResourceManger.GetResourceString("R5M_CHANGE_IMPORT_PANEL_NAME_5","Account Name Exists");
		}
		/// <summary>
		/// IsPanel must already be set, since InitalizeScreenText reads it here.
		/// </summary>
		public ChangeImportPanelNameResults DisplayDialog()
		{
			InitalizeScreenText();
			this.Icon = CGlobalSettings.GetProjectIcon();

			CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_1", "&Import"));
            CGlobalSettings.ESolnHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
            CGlobalSettings.ESolnHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_1", "&Import"));
            // Blocks until a handler lets the form close; the stored result is then returned.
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
			this.lblGetNewPanelName = new System.Windows.Forms.Label();
			this.txtRevisedPnlName = new BRATEZA.RAMVControls.RAMVTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnSkip = new System.Windows.Forms.Button();
			this.btnSkipAll = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblGetNewPanelName
			// 
			this.lblGetNewPanelName.Location = new System.Drawing.Point(0, 0);
			this.lblGetNewPanelName.Name = "lblGetNewPanelName";
			this.lblGetNewPanelName.Size = new System.Drawing.Size(440, 40);
			this.lblGetNewPanelName.TabIndex = 0;
			this.lblGetNewPanelName.Text = "label1";
			// 
			// txtRevisedPnlName
			// 
			this.txtRevisedPnlName.Location = new System.Drawing.Point(8, 48);
			this.txtRevisedPnlName.MaxLength = 32;
			this.txtRevisedPnlName.Name = "txtRevisedPnlName";
			this.txtRevisedPnlName.NotAllowedCharecters = "\\/:*?\"<>|'.";
			this.txtRevisedPnlName.Size = new System.Drawing.Size(440, 20);
			this.txtRevisedPnlName.TabIndex = 1;
			this.txtRevisedPnlName.Text = "textBox1";
			this.txtRevisedPnlName.TextChanged += new System.EventHandler(this.txtRevisedPnlName_TextChanged);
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
			// CChangeImportPanelName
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
										  this.txtRevisedPnlName,
										  this.lblGetNewPanelName,
										  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CChangeImportPanelName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ChangeImportPanelName";
			this.Load += new System.EventHandler(this.CChangeImportPanelName_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (!ValidateData())
			{
				// None keeps the dialog open so the name can be corrected after the error message.
				DialogResult = DialogResult.None;
			}
			else
			{
				m_eReturnValue  =  ChangeImportPanelNameResults.Ok;
				DialogResult = DialogResult.OK;
			}
		}

		private void btnSkip_Click(object sender, System.EventArgs e)
		{
			// The button's Ignore DialogResult closes the form after this records Skip; Skip All
			// works the same way.
			m_eReturnValue  =  ChangeImportPanelNameResults.Skip;
		}

		private void btnSkipAll_Click(object sender, System.EventArgs e)
		{
			m_eReturnValue  =  ChangeImportPanelNameResults.SkipAll;
		}

		private void btnCanncel_Click(object sender, System.EventArgs e)
		{
            // Yes records Cancel and closes the form. No sets None, so the dialog stays open and
            // the name can still be answered. Escape reaches this handler too, because btnCancel
            // is the CancelButton.
            DialogResult result = this.ShowPrompt();
            if (result == DialogResult.Yes)
            {
                m_eReturnValue = ChangeImportPanelNameResults.Cancel;
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                DialogResult = DialogResult.None;
            }
		}

		private void txtRevisedPnlName_TextChanged(object sender, System.EventArgs e)
		{
			// "   " trims to "" and disables OK.
			if (txtRevisedPnlName.Text.Trim() == "")
				btnOK.Enabled = false;
			else
				btnOK.Enabled = true;
		}

        /// <summary>
        /// Rewrites the text through CUtility.ConvertSpecialChars first, then rejects forbidden
        /// characters by throwing, so every failure ends in the same catch, which shows the message
        /// and returns false.
        /// </summary>
        private bool ValidateData()
        {
            try
            {
                txtRevisedPnlName.Text = CUtility.ConvertSpecialChars(txtRevisedPnlName.Text);
                // Type 48 forbids a space but allows a period. For example, "A.B" passes and "A B"
                // fails.
                if (m_nPanelType == 48)/* teleperm panel */
                {
                    int nIndex = txtRevisedPnlName.Text.Trim().IndexOfAny(@"\/:*?""<> |'".ToCharArray());
                    if (nIndex != -1)
                    {
                        throw new RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_19", "Name cannot contain any of these illegal characters - ") + @"\/:*?""<> |'");
                    }
                }
                else/* Panel / Template */
                {
                    // This first check leaves out the period, so a name such as "A:B" gets a
                    // message listing only these characters.
                    int nIndex = txtRevisedPnlName.Text.Trim().IndexOfAny(@"\/:*?""<>|'".ToCharArray());
                    if (nIndex != -1)
                    {
                        throw new RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_19", "Name cannot contain any of these illegal characters - ") + @"\/:*?""<>|'");
                    }

                    // This superset check then catches periods alone. For example, "A.B" passes
                    // the check above and fails here, with the period added to the listed
                    // characters, while "A B" passes both.
                    int nPeriodIndex = txtRevisedPnlName.Text.Trim().IndexOfAny(@"\/:*?""<>|'.".ToCharArray());
                    if (nPeriodIndex != -1)
                    {
                        throw new RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_19", "Name cannot contain any of these illegal characters - ") + @"\/:*?""<>|'.");
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
                return false;
            }
        }
		
		/// <summary>
		/// To Get New Panel Name
		/// </summary>
		public string NewPanelName
		{
			// Read after DisplayDialog returns an Ok result; it holds the text as converted by
			// ValidateData.
			get
			{
			return txtRevisedPnlName.Text;
			}
		}

		public bool IsPanel
		{
			get
			{
				return m_bIsPanel;
			}
			set
			{
				m_bIsPanel = value;
			}
		}

		public int PanelType
		{
			// Write-only; the value is read only by ValidateData.
			set
			{
				m_nPanelType = value;
			}
		}

		/// <summary>
		/// Empty; button styling still comes from the base class's own Load handler, which runs as
		/// well.
		/// </summary>
		private void CChangeImportPanelName_Load(object sender, System.EventArgs e)
		{
		
		}

        /// <summary>
        /// Public, so the same confirmation can be raised from elsewhere; btnCanncel_Click treats
        /// only Yes as confirming the end of the import.
        /// </summary>
        public DialogResult ShowPrompt()
        {
            
            string sCancelExport = m_oResourceManger.GetResourceString("R5M_EXPORT_XML_20", "Do you wish to cancel the current import session?");
            string sYesPrompt = m_oResourceManger.GetResourceString("R5M_EXPORT_XML_21", "Press Yes to cancel the import immediately. No remaining accounts in the current file nor any accounts in the remaining files will be imported.");
            string sWindowTitle = m_oResourceManger.GetResourceString("R5M_EXPORT_XML_22", "Cancel Import");

            // The question and its explanation are joined by a newline into one message body.
            return CMessageBox.Show(sCancelExport + "\n" + sYesPrompt, sWindowTitle, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

        }
	}
}
