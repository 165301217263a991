/*
 * Shows one activity record in a read-only modal dialog. Assigning Data stores the record and at
 * once copies its fields into read-only text boxes through PopulateScreenWithData. DisplayDialog
 * then sets the icon, reloads the captions from resources, points F1 help at a topic and shows the
 * form modally. Data can be assigned before the dialog is shown, because the text boxes already
 * exist once the constructor has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RAMV.GlobalSettings;
using BRATEZA.UTIL;

namespace BRATEZA
{
	/// <summary>
	/// Summary description for CActivityDataView.
	/// </summary>
	public class CActivityDataView : CBaseDataViewDialog
	{
		#region Windows Form Designer generated code		
		private System.Windows.Forms.Label lblDateTime;
		private System.Windows.Forms.Label lblPanelName;
		private System.Windows.Forms.Label lblAcctNo;
		private System.Windows.Forms.Label lblDetails;
		private System.Windows.Forms.TextBox txtDetails;
		private System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.TextBox txtDateTime;
		private System.Windows.Forms.TextBox txtPanelName;
		private System.Windows.Forms.TextBox txtAcctNo;
		private System.Windows.Forms.TextBox txtGroup;
		private System.Windows.Forms.TextBox txtCategory;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.Label lblPanelType;
		private System.Windows.Forms.TextBox txtPanelType;
		private System.Windows.Forms.GroupBox fraActivityInfo;
		private System.Windows.Forms.Label lblUser;
		#endregion

		/// <summary>
		/// The record on display; it stays null until Data is assigned, and the Data getter returns
		/// it unchanged.
		/// </summary>
		private BRATEZA.DataStorage.CActivityData m_oActivityData;
        /// <summary>
        /// One shared resource manager supplies the date format, every caption and the help
        /// keyword.
        /// </summary>
        private CResourceManger m_oResourceManger = CResourceManger.GetInstance();

		#region Constructors
		/// <summary>
		/// The accessibility helper is used only after InitializeComponent, because the controls
		/// must exist before their accessible names can be set.
		/// </summary>
		public CActivityDataView()
		{
			CAccessibilityControl cAccessibilityControl = new CAccessibilityControl();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //Add code to update accessible name to the form and all its controls 
            cAccessibilityControl.UpdateAccessibilityNames((Form)this);
		}
		
		#endregion
		
		#region Protected methods
		/// <summary>
		/// Called from the Data setter, so the text boxes change as soon as a record is assigned,
		/// even while the dialog is open.
		/// </summary>
		protected override void PopulateScreenWithData()
		{
			// With no data assigned, the fields are left unchanged rather than cleared.
			if(m_oActivityData != null)
			{
                // If the resource is missing, the fallback format gives a 12-hour clock with an
                // AM/PM marker, not 24-hour time.
                txtDateTime.Text = CUtility.ValidateDateTime(m_oActivityData.CreateDate, m_oResourceManger.GetResourceString("DateTimeFormat", "MM/dd/yyyy hh:mm:ss tt"));
				// These string fields are copied unchanged; a null value shows as an empty box,
				// since a WinForms TextBox treats null Text as empty.
				txtCategory.Text = m_oActivityData.Category;
				txtPanelName.Text = m_oActivityData.PanelName;                
                // PanelType is trimmed before the alias lookup, so padded values still match. A
                // null PanelType throws here.
                txtPanelType.Text = GetAliasNameForPanel(m_oActivityData.PanelType.Trim());
				txtAcctNo.Text = m_oActivityData.AccountNum;
				// txtGroup sits at the same height as lblUser (y = 184), so the Group value
				// appears beside the "User" caption.
				txtGroup.Text = m_oActivityData.Group;
				txtDetails.Text = m_oActivityData.Details;
			}
		}
		#endregion
		
		#region Public Methods
		public override void DisplayDialog()
		{
			this.Icon = CGlobalSettings.GetProjectIcon();
			// Captions are reloaded from resources each time the dialog is shown, replacing the
			// designer's English texts.
			this.InitalizeScreenText();
            // The keyword is first set to an empty string and the navigator is then set to Topic.
            RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
            RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            // The help keyword is set after the navigator, so F1 opens the topic named by the
            // R5M_HELP_3 resource.
            RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_3", "Unknown"));
			// This blocks until the dialog closes. cmdClose is both AcceptButton and CancelButton,
			// so Enter and Esc also close it, returning DialogResult.OK.
			this.ShowDialog();
			
		}
		
		/// <summary>
		/// Nothing is released here; disposal is left to the form itself.
		/// </summary>
		public override void DestroyDialog()
		{
		}
		#endregion
		
		#region Protected methods
		/// <summary>
		/// Every key has an English fallback that is used when the resource is missing; the
		/// fallbacks leave out the trailing colons that the designer texts have.
		/// </summary>
		protected override void InitalizeScreenText()
		{
            fraActivityInfo.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_1", "Activity Info");
            lblDateTime.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_2", "Date / Time");
            lblCategory.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_3", "Category");
            lblPanelName.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_4", "Panel Name");
            lblPanelType.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_5", "Panel Type");
            lblAcctNo.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_6", "Acct No.");
            lblUser.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_7", "User");
            lblDetails.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_8", "Details");
            // The Close caption comes from a common key rather than from an activity key.
            cmdClose.Text = m_oResourceManger.GetResourceString("R5M_COMMON_4", "Close");
			this.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_10", "Activity Data View");
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.fraActivityInfo = new System.Windows.Forms.GroupBox();
            this.txtPanelType = new System.Windows.Forms.TextBox();
            this.lblPanelType = new System.Windows.Forms.Label();
            this.txtGroup = new System.Windows.Forms.TextBox();
            this.txtAcctNo = new System.Windows.Forms.TextBox();
            this.txtPanelName = new System.Windows.Forms.TextBox();
            this.txtCategory = new System.Windows.Forms.TextBox();
            this.txtDateTime = new System.Windows.Forms.TextBox();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblAcctNo = new System.Windows.Forms.Label();
            this.lblPanelName = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.fraActivityInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraActivityInfo
            // 
            this.fraActivityInfo.Controls.Add(this.txtPanelType);
            this.fraActivityInfo.Controls.Add(this.lblPanelType);
            this.fraActivityInfo.Controls.Add(this.txtGroup);
            this.fraActivityInfo.Controls.Add(this.txtAcctNo);
            this.fraActivityInfo.Controls.Add(this.txtPanelName);
            this.fraActivityInfo.Controls.Add(this.txtCategory);
            this.fraActivityInfo.Controls.Add(this.txtDateTime);
            this.fraActivityInfo.Controls.Add(this.txtDetails);
            this.fraActivityInfo.Controls.Add(this.lblDetails);
            this.fraActivityInfo.Controls.Add(this.lblUser);
            this.fraActivityInfo.Controls.Add(this.lblAcctNo);
            this.fraActivityInfo.Controls.Add(this.lblPanelName);
            this.fraActivityInfo.Controls.Add(this.lblCategory);
            this.fraActivityInfo.Controls.Add(this.lblDateTime);
            this.fraActivityInfo.Controls.Add(this.cmdClose);
            this.fraActivityInfo.Location = new System.Drawing.Point(8, 8);
            this.fraActivityInfo.Name = "fraActivityInfo";
            this.fraActivityInfo.Size = new System.Drawing.Size(352, 400);
            this.fraActivityInfo.TabIndex = 0;
            this.fraActivityInfo.TabStop = false;
            this.fraActivityInfo.Text = "Activity Info";
            // 
            // txtPanelType
            // 
            this.txtPanelType.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtPanelType.Location = new System.Drawing.Point(128, 114);
            this.txtPanelType.Name = "txtPanelType";
            this.txtPanelType.ReadOnly = true;
            this.txtPanelType.Size = new System.Drawing.Size(216, 20);
            this.txtPanelType.TabIndex = 7;
            this.txtPanelType.Text = "";
            // 
            // lblPanelType
            // 
            this.lblPanelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPanelType.Location = new System.Drawing.Point(8, 114);
            this.lblPanelType.Name = "lblPanelType";
            this.lblPanelType.Size = new System.Drawing.Size(112, 24);
            this.lblPanelType.TabIndex = 6;
            this.lblPanelType.Text = "Panel Type:";            
            // 
            // txtGroup
            // 
            this.txtGroup.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtGroup.Location = new System.Drawing.Point(128, 184);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.ReadOnly = true;
            this.txtGroup.Size = new System.Drawing.Size(216, 20);
            this.txtGroup.TabIndex = 11;
            this.txtGroup.Text = "";
            // 
            // txtAcctNo
            // 
            this.txtAcctNo.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtAcctNo.Location = new System.Drawing.Point(128, 145);
            this.txtAcctNo.Name = "txtAcctNo";
            this.txtAcctNo.ReadOnly = true;
            this.txtAcctNo.Size = new System.Drawing.Size(216, 20);
            this.txtAcctNo.TabIndex = 9;
            this.txtAcctNo.Text = "";
            // 
            // txtPanelName
            // 
            this.txtPanelName.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtPanelName.Location = new System.Drawing.Point(128, 84);
            this.txtPanelName.Name = "txtPanelName";
            this.txtPanelName.ReadOnly = true;
            this.txtPanelName.Size = new System.Drawing.Size(216, 20);
            this.txtPanelName.TabIndex = 5;
            this.txtPanelName.Text = "";
            // 
            // txtCategory
            // 
            this.txtCategory.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtCategory.Location = new System.Drawing.Point(128, 54);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.ReadOnly = true;
            this.txtCategory.Size = new System.Drawing.Size(216, 20);
            this.txtCategory.TabIndex = 3;
            this.txtCategory.Text = "";
            // 
            // txtDateTime
            // 
            this.txtDateTime.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDateTime.Location = new System.Drawing.Point(128, 24);
            this.txtDateTime.Name = "txtDateTime";
            this.txtDateTime.ReadOnly = true;
            this.txtDateTime.Size = new System.Drawing.Size(216, 20);
            this.txtDateTime.TabIndex = 1;
            this.txtDateTime.Text = "";
            // 
            // txtDetails
            // 
            this.txtDetails.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDetails.Location = new System.Drawing.Point(8, 240);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetails.Size = new System.Drawing.Size(336, 120);
            this.txtDetails.TabIndex = 13;
            this.txtDetails.Text = "";
            // 
            // lblDetails
            // 
            this.lblDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDetails.Location = new System.Drawing.Point(8, 214);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(112, 23);
            this.lblDetails.TabIndex = 12;
            this.lblDetails.Text = "Details:";
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblUser.Location = new System.Drawing.Point(8, 184);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(112, 23);
            this.lblUser.TabIndex = 10;
            this.lblUser.Text = "User:";
            // 
            // lblAcctNo
            // 
            this.lblAcctNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAcctNo.Location = new System.Drawing.Point(8, 145);
            this.lblAcctNo.Name = "lblAcctNo";
            this.lblAcctNo.Size = new System.Drawing.Size(112, 32);
            this.lblAcctNo.TabIndex = 8;
            this.lblAcctNo.Text = "Acct No:";            
            // 
            // lblPanelName
            // 
            this.lblPanelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPanelName.Location = new System.Drawing.Point(8, 84);
            this.lblPanelName.Name = "lblPanelName";
            this.lblPanelName.Size = new System.Drawing.Size(112, 23);
            this.lblPanelName.TabIndex = 4;
            this.lblPanelName.Text = "Panel Name:";            
            // 
            // lblCategory
            // 
            this.lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(8, 54);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(112, 23);
            this.lblCategory.TabIndex = 2;
            this.lblCategory.Text = "Category:";
            // 
            // lblDateTime
            // 
            this.lblDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDateTime.Location = new System.Drawing.Point(8, 24);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(112, 23);
            this.lblDateTime.TabIndex = 0;
            this.lblDateTime.Text = "Date/Time:";
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdClose.Location = new System.Drawing.Point(248, 368);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.TabIndex = 14;
            this.cmdClose.Text = "&Close";
            // 
            // CActivityDataView
            // 
            this.AcceptButton = this.cmdClose;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(370, 423);
            this.Controls.Add(this.fraActivityInfo);
            this.Name = "CActivityDataView";
            this.Text = "Activity Data View";            
            this.fraActivityInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
		#endregion
			
		#region Protected methods
		/// <summary>
		/// Empty override, so no control here depends on access rights.
		/// </summary>
		protected override void UpdateScreenAccess()
		{
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// The getter returns the stored object itself, or null if nothing has been assigned.
		/// </summary>
		public override object Data
		{
			get{return m_oActivityData;}
			set
			{
				// The cast throws InvalidCastException for any object that is not a CActivityData.
				// A null value is accepted, but then PopulateScreenWithData does nothing and the
				// text boxes keep whatever they showed before.
				m_oActivityData = (BRATEZA.DataStorage.CActivityData) value;
				this.PopulateScreenWithData();
			}
		}
		#endregion
	}
}
