/*
 * Shows one history event in a modal, read-only dialog. Assigning Data stores the record and fills
 * the text boxes at once, showing the date/time blank, as time only, or as date and time.
 * DisplayDialog sets the icon and help topic, then replaces the designer captions with resource
 * strings before showing the form. Data can therefore be set before or after the dialog opens.
 */
using System;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using RAMV.GlobalSettings;
namespace BRATEZA
{
	/// <summary>
	/// Read-only dialog showing the details of a single history event.
	/// </summary>
	public class CHistoryDataView : CBaseDataViewDialog
	{
        #region Windows Form Designer generated variables

        /// <summary>
        /// Caption labels; InitalizeScreenText overwrites the designer text with localized strings.
        /// </summary>
        private System.Windows.Forms.Label lblDateTime;
		private System.Windows.Forms.Label lblEventType;
		private System.Windows.Forms.Label lblPanelName;
		private System.Windows.Forms.Label lblAcctNo;
		private System.Windows.Forms.Label lblAreaNo;
		private System.Windows.Forms.Label lblDetails;
		/// <summary>
		/// Read-only value boxes, filled only by PopulateScreenWithData.
		/// </summary>
		private System.Windows.Forms.TextBox txtDetails;
		private System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.TextBox txtDateTime;
		private System.Windows.Forms.TextBox txtEventType;
		private System.Windows.Forms.TextBox txtPanelName;
		private System.Windows.Forms.TextBox txtAcctNo;
		private System.Windows.Forms.TextBox txtAreaNo;
		private System.Windows.Forms.GroupBox fraHistoryInfo;

        #endregion Windows Form Designer generated variables

        #region private member variable...

        /// <summary>
        /// Record currently shown; it stays null until Data is assigned.
        /// </summary>
        private CHistoryData m_oHistoryData;

        /// <summary>
        /// Shared resource manager instance, used here for the help keyword lookup.
        /// </summary>
        private CResourceManger m_oResourceManger = CResourceManger.GetInstance();

        #endregion private member variable...

        #region constructor..

        /// <summary>
        /// Accessibility names are applied only after InitializeComponent, because the controls
        /// must exist first.
        /// </summary>
        public CHistoryDataView()
        {
            BRATEZA.UTIL.CAccessibilityControl objAccessibilityControl
                = new BRATEZA.UTIL.CAccessibilityControl();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            objAccessibilityControl.UpdateAccessibilityNames(this);
        }

        #endregion constructor..

        #region protected member functions...

        /// <summary>
        /// This function shows the history data onto the form
        /// </summary>
        protected override void PopulateScreenWithData()
        {
            // With no record assigned nothing changes, so the boxes keep their current text.
            if (m_oHistoryData != null)
            {
                txtAreaNo.Text = m_oHistoryData.AreaNum;
                txtAcctNo.Text = m_oHistoryData.AccountNum;
                txtPanelName.Text = m_oHistoryData.PanelName;

                txtEventType.Text = m_oHistoryData.EventName;
                // The default DateTime renders as its culture-specific string, so an event date
                // that renders the same way counts as unset and shows blank.
                DateTime defaultDttime = new DateTime();
                String maxDateTime = defaultDttime.ToString();
                //if unset date, do not display it.
                if (m_oHistoryData.EventDate.ToString() == maxDateTime)
                {
                    txtDateTime.Text = "";
                }
                else if(m_oHistoryData.EventDate.Year==1899 || m_oHistoryData.EventDate.Year == 0099)
                {
                    txtDateTime.Text = m_oHistoryData.EventDate.ToString(CUtility.GetTimeFormatWithoutSec());
                }
                else
                {
                    // Any other date shows both date and time, without seconds, in the format from
                    // CUtility.
                    txtDateTime.Text = m_oHistoryData.EventDate.ToString(CUtility.GetDateTimeFormatWithoutSec());
                }

                txtDetails.Text = m_oHistoryData.Details;
            }
        }

        #endregion protected member functions...

        #region public member functions..

        /// <summary>
        /// This function is get the History data as a object, and set the screen with the object
        /// </summary>
        public override object Data
        {
            get
            {
                return m_oHistoryData;

            }
            set
            {
                // A value of another type throws InvalidCastException. Null passes the cast, and
                // PopulateScreenWithData then skips filling.
                m_oHistoryData = (CHistoryData)value;
                // Filling happens on every assignment, so setting Data while the dialog is open
                // updates the view.
                PopulateScreenWithData();
            }
        }

        /// <summary>
        /// This function is for displaying the dialog.
        /// </summary>
        public override void DisplayDialog()
        {
            this.Icon = CGlobalSettings.GetProjectIcon();
            // The keyword is first cleared and then set to the resource topic, which falls back to
            // "Unknown" when the key is missing.
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_58", "Unknown"));

            // Localized text is applied just before showing, replacing the designer captions.
            InitalizeScreenText();
            // Blocks until the dialog closes. cmdClose is both AcceptButton and CancelButton and
            // returns OK, so Enter, Esc or the button close it.
            this.ShowDialog();
        }

        /// <summary>
        /// This function is for destroying the dialog.
        /// </summary>
        public override void DestroyDialog()
        {
        }

        #endregion

        #region protected member functions...

        /// <summary>
        /// This function is use to display language dependent text on the form
        /// </summary>
        protected override void InitalizeScreenText()
        {
            // This local hides the field of the same name and is taken from the same GetInstance
            // call.
            CResourceManger m_oResourceManger = CResourceManger.GetInstance();
            // The second argument is the text used when the key has no resource.
            this.Text = m_oResourceManger.GetResourceString("R5M_HISTORYDATA_1", "History Data View");
            this.cmdClose.Text = m_oResourceManger.GetResourceString("R5M_COMMON_4", "Close");
            this.fraHistoryInfo.Text = m_oResourceManger.GetResourceString("R5M_HISTORYDATA_2", "History Info");
            this.lblDateTime.Text = m_oResourceManger.GetResourceString("R5M_HISTORYDATA_3", "Date/Time:");
            this.lblEventType.Text = m_oResourceManger.GetResourceString("R5M_HISTORYDATA_4", "Event Type:");
            this.lblPanelName.Text = m_oResourceManger.GetResourceString("R5M_HISTORYDATA_5", "Panel Name:");
            this.lblAcctNo.Text = m_oResourceManger.GetResourceString("R5M_HISTORYDATA_6", "Acct No:");
            this.lblAreaNo.Text = m_oResourceManger.GetResourceString("R5M_HISTORYDATA_7", "Area No:");
            this.lblDetails.Text = m_oResourceManger.GetResourceString("R5M_HISTORYDATA_8", "Details:");
        }
        #endregion protected member functions...

        #region Windows Form Designed generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fraHistoryInfo = new System.Windows.Forms.GroupBox();
            this.txtAreaNo = new System.Windows.Forms.TextBox();
            this.txtAcctNo = new System.Windows.Forms.TextBox();
            this.txtPanelName = new System.Windows.Forms.TextBox();
            this.txtEventType = new System.Windows.Forms.TextBox();
            this.txtDateTime = new System.Windows.Forms.TextBox();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblAreaNo = new System.Windows.Forms.Label();
            this.lblAcctNo = new System.Windows.Forms.Label();
            this.lblPanelName = new System.Windows.Forms.Label();
            this.lblEventType = new System.Windows.Forms.Label();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.fraHistoryInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraHistoryInfo
            // 
            this.fraHistoryInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtAreaNo,
            this.txtAcctNo,
            this.txtPanelName,
            this.txtEventType,
            this.txtDateTime,
            this.txtDetails,
            this.lblDetails,
            this.lblAreaNo,
            this.lblAcctNo,
            this.lblPanelName,
            this.lblEventType,
            this.lblDateTime});
            this.fraHistoryInfo.Location = new System.Drawing.Point(8, 8);
            this.fraHistoryInfo.Name = "fraHistoryInfo";
            this.fraHistoryInfo.Size = new System.Drawing.Size(384, 392);
            this.fraHistoryInfo.TabIndex = 0;
            this.fraHistoryInfo.TabStop = false;
            this.fraHistoryInfo.Text = "History Info";
            // 
            // txtAreaNo
            // 
            this.txtAreaNo.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtAreaNo.Location = new System.Drawing.Point(160, 191);
            this.txtAreaNo.Name = "txtAreaNo";
            this.txtAreaNo.ReadOnly = true;
            this.txtAreaNo.Size = new System.Drawing.Size(88, 20);
            this.txtAreaNo.TabIndex = 9;
            this.txtAreaNo.Text = "";
            // 
            // txtAcctNo
            // 
            this.txtAcctNo.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtAcctNo.Location = new System.Drawing.Point(160, 147);
            this.txtAcctNo.Name = "txtAcctNo";
            this.txtAcctNo.ReadOnly = true;
            this.txtAcctNo.Size = new System.Drawing.Size(88, 20);
            this.txtAcctNo.TabIndex = 7;
            this.txtAcctNo.Text = "";
            // 
            // txtPanelName
            // 
            this.txtPanelName.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtPanelName.Location = new System.Drawing.Point(160, 106);
            this.txtPanelName.Name = "txtPanelName";
            this.txtPanelName.ReadOnly = true;
            this.txtPanelName.Size = new System.Drawing.Size(216, 20);
            this.txtPanelName.TabIndex = 5;
            this.txtPanelName.Text = "";
            // 
            // txtEventType
            // 
            this.txtEventType.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtEventType.Location = new System.Drawing.Point(160, 65);
            this.txtEventType.Name = "txtEventType";
            this.txtEventType.ReadOnly = true;
            this.txtEventType.Size = new System.Drawing.Size(216, 20);
            this.txtEventType.TabIndex = 3;
            this.txtEventType.Text = "";
            // 
            // txtDateTime
            // 
            this.txtDateTime.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDateTime.Location = new System.Drawing.Point(160, 24);
            this.txtDateTime.Name = "txtDateTime";
            this.txtDateTime.ReadOnly = true;
            this.txtDateTime.Size = new System.Drawing.Size(216, 20);
            this.txtDateTime.TabIndex = 1;
            this.txtDateTime.Text = "";
            // 
            // txtDetails
            // 
            this.txtDetails.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDetails.Location = new System.Drawing.Point(8, 264);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetails.Size = new System.Drawing.Size(360, 120);
            this.txtDetails.TabIndex = 11;
            this.txtDetails.Text = "";
            // 
            // lblDetails
            // 
            this.lblDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblDetails.Location = new System.Drawing.Point(16, 232);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(104, 23);
            this.lblDetails.TabIndex = 10;
            this.lblDetails.Text = "Details:";
            // 
            // lblAreaNo
            // 
            this.lblAreaNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblAreaNo.Location = new System.Drawing.Point(16, 191);
            this.lblAreaNo.Name = "lblAreaNo";
            this.lblAreaNo.Size = new System.Drawing.Size(104, 23);
            this.lblAreaNo.TabIndex = 8;
            this.lblAreaNo.Text = "Area No:";
            // 
            // lblAcctNo
            // 
            this.lblAcctNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblAcctNo.Location = new System.Drawing.Point(16, 147);
            this.lblAcctNo.Name = "lblAcctNo";
            this.lblAcctNo.Size = new System.Drawing.Size(136, 37);
            this.lblAcctNo.TabIndex = 6;
            this.lblAcctNo.Text = "Acct No:";
            // 
            // lblPanelName
            // 
            this.lblPanelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblPanelName.Location = new System.Drawing.Point(16, 106);
            this.lblPanelName.Name = "lblPanelName";
            this.lblPanelName.Size = new System.Drawing.Size(136, 23);
            this.lblPanelName.TabIndex = 4;
            this.lblPanelName.Text = "Panel Name:";
            // 
            // lblEventType
            // 
            this.lblEventType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblEventType.Location = new System.Drawing.Point(16, 65);
            this.lblEventType.Name = "lblEventType";
            this.lblEventType.Size = new System.Drawing.Size(136, 23);
            this.lblEventType.TabIndex = 2;
            this.lblEventType.Text = "Event Type:";
            // 
            // lblDateTime
            // 
            this.lblDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblDateTime.Location = new System.Drawing.Point(16, 24);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(136, 23);
            this.lblDateTime.TabIndex = 0;
            this.lblDateTime.Text = "Date/Time:";
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdClose.Location = new System.Drawing.Point(320, 408);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.TabIndex = 12;
            this.cmdClose.Text = "&Close";
            // 
            // CHistoryDataView
            // 
            this.AcceptButton = this.cmdClose;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(402, 439);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.fraHistoryInfo);
            this.Name = "CHistoryDataView";
            this.ShowInTaskbar = false;
            this.Text = "History Data View";
            this.fraHistoryInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region FXCOP Changes

        /// <summary>
        /// purpose of this method is to set and get the value of AllowDataEdit property
        /// <value>true when allowing to edit the History Data; 
        /// false if not allowed</value>
        /// </summary>
        public override bool AllowDataEdit
        {
            get 
            {
                 // The getter returns true whatever was assigned, because the setter stores
                 // nothing.
                 return true; 
            }
            set
            { 
            }
        }

        #endregion
    }
}
