/*
 * Shows one CTimeWindowData record in a modal dialog, in a new, view or edit mode. Setting Data
 * loads the record into the controls, and AllowDataEdit sets the caption and which controls can be
 * changed. Ok validates the name, writes the fields back into the same record, and packs the
 * checked weekdays into a bitmask byte (Sunday=1 up to Saturday=64). CheckWeekDay unpacks that
 * byte again on load. The field bytTypeData carries the mask between these steps, and Data must be
 * set before Ok or Cancel is clicked, because both handlers use the record.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using BRATEZA.DataStorage;
using BRATEZA.ExceptionHandler;
using BRATEZA.UTIL;
using BRATEZA.DataBaseManager;


using GlobalSettings = RAMV.GlobalSettings;

namespace BRATEZA
{
	/// <summary>
	/// Overrides the display, data and screen-access members of CBaseDataViewDialog for time-window
	/// records.
	/// </summary>
	public class CTimeWindowDataViewDialog : CBaseDataViewDialog
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.ComboBox cmbStatus;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Button cmdEdit;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.CheckBox chkDayOfWeek2;
		private System.Windows.Forms.CheckBox chkDayOfWeek3;
		private System.Windows.Forms.CheckBox chkDayOfWeek4;
		private System.Windows.Forms.CheckBox chkDayOfWeek5;
		private System.Windows.Forms.CheckBox chkDayOfWeek6;
		private System.Windows.Forms.CheckBox chkDayOfWeek7;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// True in new or edit mode. UpdateScreenAccess reads it to set each control's editable
		/// state, and DisplayDialog reads it to pick the help topic.
		/// </summary>
		private bool m_bAllowDataEdit;
		/// <summary>
		/// The record being shown, which cmdOk_Click changes in place; it may be null only until
		/// Data is set.
		/// </summary>
		private CTimeWindowData m_oTimeWindowData = null;
		/// <summary>
		/// Weekday bitmask, with bit 0 for Sunday through bit 6 for Saturday. It is loaded from the
		/// record, rebuilt on Ok, and is 0 when the type is Every Day.
		/// </summary>
		private byte bytTypeData;
		private System.Windows.Forms.DateTimePicker ticStartTime;
		private System.Windows.Forms.DateTimePicker ticEndTime;
		private System.Windows.Forms.CheckBox chkDayOfWeek1;
		/// <summary>
		/// Set inside InitalizeScreenText, which the constructor calls, so it exists before
		/// AllowDataEdit or DisplayDialog read strings from it.
		/// </summary>
		private CResourceManger m_oResourceManger = null;
		private System.Windows.Forms.Label lblLegend;
		private System.Windows.Forms.Label lblHour;
		private System.Windows.Forms.Label lblHour1;
		private string m_sDialogHelpString;
		
		public CTimeWindowDataViewDialog()
		{
			InitializeComponent();
			// Must follow InitializeComponent, since it adds items to the combo boxes created
			// there. Setting their SelectedIndex also fires the change handlers that
			// InitializeComponent wired up.
			InitalizeScreenText();
			CAccessibilityControl objAccessibilityControl = new CAccessibilityControl();
			objAccessibilityControl.UpdateAccessibilityNames(this);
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblHour = new System.Windows.Forms.Label();
			this.ticStartTime = new System.Windows.Forms.DateTimePicker();
			this.chkDayOfWeek7 = new System.Windows.Forms.CheckBox();
			this.chkDayOfWeek6 = new System.Windows.Forms.CheckBox();
			this.chkDayOfWeek5 = new System.Windows.Forms.CheckBox();
			this.chkDayOfWeek4 = new System.Windows.Forms.CheckBox();
			this.chkDayOfWeek3 = new System.Windows.Forms.CheckBox();
			this.chkDayOfWeek2 = new System.Windows.Forms.CheckBox();
			this.chkDayOfWeek1 = new System.Windows.Forms.CheckBox();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.cmbStatus = new System.Windows.Forms.ComboBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ticEndTime = new System.Windows.Forms.DateTimePicker();
			this.lblHour1 = new System.Windows.Forms.Label();
			this.cmdEdit = new System.Windows.Forms.Button();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.lblLegend = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblHour);
			this.groupBox1.Controls.Add(this.ticStartTime);
			this.groupBox1.Controls.Add(this.chkDayOfWeek7);
			this.groupBox1.Controls.Add(this.chkDayOfWeek6);
			this.groupBox1.Controls.Add(this.chkDayOfWeek5);
			this.groupBox1.Controls.Add(this.chkDayOfWeek4);
			this.groupBox1.Controls.Add(this.chkDayOfWeek3);
			this.groupBox1.Controls.Add(this.chkDayOfWeek2);
			this.groupBox1.Controls.Add(this.chkDayOfWeek1);
			this.groupBox1.Controls.Add(this.cmbType);
			this.groupBox1.Controls.Add(this.cmbStatus);
			this.groupBox1.Controls.Add(this.txtDescription);
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.ticEndTime);
			this.groupBox1.Controls.Add(this.lblHour1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 312);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Time Window Info";
			// 
			// lblHour
			// 
			this.lblHour.BackColor = System.Drawing.SystemColors.Control;
			this.lblHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));		
			this.lblHour.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.lblHour.Location = new System.Drawing.Point(176, 160);
			this.lblHour.Name = "lblHour";
			this.lblHour.Size = new System.Drawing.Size(16, 16);
			this.lblHour.TabIndex = 27;
			this.lblHour.Text = "24";
			// 
			// ticStartTime
			// 
			this.ticStartTime.CustomFormat = "HH:mm";
			this.ticStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ticStartTime.Location = new System.Drawing.Point(112, 160);
			this.ticStartTime.Name = "ticStartTime";
			this.ticStartTime.ShowUpDown = true;
			this.ticStartTime.Size = new System.Drawing.Size(64, 20);
			this.ticStartTime.TabIndex = 8;
			this.ticStartTime.Value = new System.DateTime(2003, 7, 1, 12, 0, 0, 0);
			// 
			// chkDayOfWeek7
			// 
			this.chkDayOfWeek7.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.chkDayOfWeek7.Checked = true;
			this.chkDayOfWeek7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDayOfWeek7.Location = new System.Drawing.Point(56, 264);
			this.chkDayOfWeek7.Name = "chkDayOfWeek7";
			this.chkDayOfWeek7.Size = new System.Drawing.Size(32, 32);
			this.chkDayOfWeek7.TabIndex = 26;
			this.chkDayOfWeek7.Text = "Su";
			this.chkDayOfWeek7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDayOfWeek7.Visible = false;
			// 
			// chkDayOfWeek6
			// 
			this.chkDayOfWeek6.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.chkDayOfWeek6.Checked = true;
			this.chkDayOfWeek6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDayOfWeek6.Location = new System.Drawing.Point(260, 264);
			this.chkDayOfWeek6.Name = "chkDayOfWeek6";
			this.chkDayOfWeek6.Size = new System.Drawing.Size(32, 32);
			this.chkDayOfWeek6.TabIndex = 24;
			this.chkDayOfWeek6.Text = "Sa";
			this.chkDayOfWeek6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDayOfWeek6.Visible = false;
			// 
			// chkDayOfWeek5
			// 
			this.chkDayOfWeek5.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.chkDayOfWeek5.Checked = true;
			this.chkDayOfWeek5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDayOfWeek5.Location = new System.Drawing.Point(226, 264);
			this.chkDayOfWeek5.Name = "chkDayOfWeek5";
			this.chkDayOfWeek5.Size = new System.Drawing.Size(32, 32);
			this.chkDayOfWeek5.TabIndex = 22;
			this.chkDayOfWeek5.Text = "Fr";
			this.chkDayOfWeek5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDayOfWeek5.Visible = false;
			// 
			// chkDayOfWeek4
			// 
			this.chkDayOfWeek4.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.chkDayOfWeek4.Checked = true;
			this.chkDayOfWeek4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDayOfWeek4.Location = new System.Drawing.Point(192, 264);
			this.chkDayOfWeek4.Name = "chkDayOfWeek4";
			this.chkDayOfWeek4.Size = new System.Drawing.Size(32, 32);
			this.chkDayOfWeek4.TabIndex = 20;
			this.chkDayOfWeek4.Text = "Th";
			this.chkDayOfWeek4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDayOfWeek4.Visible = false;
			// 
			// chkDayOfWeek3
			// 
			this.chkDayOfWeek3.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.chkDayOfWeek3.Checked = true;
			this.chkDayOfWeek3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDayOfWeek3.Location = new System.Drawing.Point(158, 264);
			this.chkDayOfWeek3.Name = "chkDayOfWeek3";
			this.chkDayOfWeek3.Size = new System.Drawing.Size(32, 32);
			this.chkDayOfWeek3.TabIndex = 18;
			this.chkDayOfWeek3.Text = "We";
			this.chkDayOfWeek3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDayOfWeek3.Visible = false;
			// 
			// chkDayOfWeek2
			// 
			this.chkDayOfWeek2.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.chkDayOfWeek2.Checked = true;
			this.chkDayOfWeek2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDayOfWeek2.Location = new System.Drawing.Point(124, 264);
			this.chkDayOfWeek2.Name = "chkDayOfWeek2";
			this.chkDayOfWeek2.Size = new System.Drawing.Size(32, 32);
			this.chkDayOfWeek2.TabIndex = 16;
			this.chkDayOfWeek2.Text = "Tu";
			this.chkDayOfWeek2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDayOfWeek2.Visible = false;
			// 
			// chkDayOfWeek1
			// 
			this.chkDayOfWeek1.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.chkDayOfWeek1.Checked = true;
			this.chkDayOfWeek1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDayOfWeek1.Location = new System.Drawing.Point(90, 264);
			this.chkDayOfWeek1.Name = "chkDayOfWeek1";
			this.chkDayOfWeek1.Size = new System.Drawing.Size(32, 32);
			this.chkDayOfWeek1.TabIndex = 14;
			this.chkDayOfWeek1.Text = "Mo";
			this.chkDayOfWeek1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDayOfWeek1.Visible = false;
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(112, 224);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(200, 21);
			this.cmbType.TabIndex = 12;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
			// 
			// cmbStatus
			// 
			this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStatus.Location = new System.Drawing.Point(112, 128);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.Size = new System.Drawing.Size(200, 21);
			this.cmbStatus.TabIndex = 6;
			this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Location = new System.Drawing.Point(112, 48);
			this.txtDescription.MaxLength = 7500;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(200, 72);
			this.txtDescription.TabIndex = 4;
			this.txtDescription.Text = "";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(112, 24);
			this.txtName.MaxLength = 32;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(200, 20);
			this.txtName.TabIndex = 2;
			this.txtName.Text = "";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));		
			this.label6.Location = new System.Drawing.Point(8, 224);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 16);
			this.label6.TabIndex = 11;
			this.label6.Text = "T&ype";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));		
			this.label5.Location = new System.Drawing.Point(8, 192);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "En&d Time";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.Control;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));		
			this.label4.Location = new System.Drawing.Point(8, 160);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "Start T&ime";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));		
			this.label3.Location = new System.Drawing.Point(8, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "&Status";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));		
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Descri&ption";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));		
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "&Name";
			// 
			// ticEndTime
			// 
			this.ticEndTime.CustomFormat = "HH:mm";
			this.ticEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ticEndTime.Location = new System.Drawing.Point(112, 192);
			this.ticEndTime.Name = "ticEndTime";
			this.ticEndTime.ShowUpDown = true;
			this.ticEndTime.Size = new System.Drawing.Size(64, 20);
			this.ticEndTime.TabIndex = 10;
			this.ticEndTime.Value = new System.DateTime(2003, 7, 1, 12, 0, 0, 0);
			// 
			// lblHour1
			// 
			this.lblHour1.BackColor = System.Drawing.SystemColors.Control;
			this.lblHour1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));		
			this.lblHour1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.lblHour1.Location = new System.Drawing.Point(176, 192);
			this.lblHour1.Name = "lblHour1";
			this.lblHour1.Size = new System.Drawing.Size(16, 16);
			this.lblHour1.TabIndex = 27;
			this.lblHour1.Text = "24";
			// 
			// cmdEdit
			// 
			this.cmdEdit.Location = new System.Drawing.Point(8, 328);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.Size = new System.Drawing.Size(120, 32);
			this.cmdEdit.TabIndex = 27;
			this.cmdEdit.Text = "Edit";
			this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(140, 328);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(100, 32);
			this.cmdOk.TabIndex = 28;
			this.cmdOk.Text = "Ok";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(248, 328);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(96, 32);
			this.cmdCancel.TabIndex = 29;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// lblLegend
			// 
			this.lblLegend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));		
			this.lblLegend.Location = new System.Drawing.Point(72, 368);
			this.lblLegend.Name = "lblLegend";
			this.lblLegend.Size = new System.Drawing.Size(152, 23);
			this.lblLegend.TabIndex = 40;
			this.lblLegend.Text = "* = required fields";
			this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CTimeWindowDataViewDialog
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(354, 399);
			this.Controls.Add(this.lblLegend);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.cmdEdit);
			this.Controls.Add(this.groupBox1);
			this.Name = "CTimeWindowDataViewDialog";
			this.ShowInTaskbar = false;
			this.Text = "Window Data";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Changes view mode into edit mode. AllowDataEdit first sets the caption to "New" and
		/// enables every control; the caption is then replaced with "Edit". EnableControlsOnStatus
		/// runs last, so that a Disabled status turns the time and type controls off again.
		/// </summary>
		private void cmdEdit_Click(object sender, System.EventArgs e)
		{
			m_sDialogHelpString = m_oResourceManger.GetResourceString("R5M_HELP_70","Change a TimeWindow");
			GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpNavigator(this as Control,HelpNavigator.Topic);
            GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this as Control,m_sDialogHelpString);
			cmdEdit.Enabled = false;
			AllowDataEdit = true;
			Text=m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_1","Window Data")+" - "+m_oResourceManger.GetResourceString("R5M_COMMON_16","Edit");
			EnableControlsOnStatus();
			txtName.Select();
		}

		/// <summary>
		/// Index 1 is "Day Of Week". The weekday boxes are shown only for that type and hidden for
		/// "Every Day", and hidden boxes keep their Checked state.
		/// </summary>
		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool bShow = false;
			if(cmbType.SelectedIndex==1)
				bShow = true;
			chkDayOfWeek1.Visible = bShow;
			chkDayOfWeek2.Visible = bShow;
			chkDayOfWeek3.Visible = bShow;
			chkDayOfWeek4.Visible = bShow;
			chkDayOfWeek5.Visible = bShow;
			chkDayOfWeek6.Visible = bShow;
			chkDayOfWeek7.Visible = bShow;
		}

		private void cmbStatus_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableControlsOnStatus();
		}

		/// <summary>
		/// Index 1 of cmbStatus is "Enabled". The times, the type and the weekdays can be changed
		/// only while the status is enabled. The visibility of chkDayOfWeek1 stands for all seven
		/// boxes, because cmbType_SelectedIndexChanged sets them together. This method ignores
		/// m_bAllowDataEdit, so whichever of it and UpdateScreenAccess runs last sets these
		/// controls' Enabled state.
		/// </summary>
		private void EnableControlsOnStatus()
		{
			bool bEnable = false;
			if(cmbStatus.SelectedIndex==1)
				bEnable = true;
			ticStartTime.Enabled = bEnable;
			ticEndTime.Enabled = bEnable;
			cmbType.Enabled = bEnable;
			if(chkDayOfWeek1.Visible)
			{
				chkDayOfWeek1.Enabled = bEnable;
				chkDayOfWeek2.Enabled = bEnable;
				chkDayOfWeek3.Enabled = bEnable;
				chkDayOfWeek4.Enabled = bEnable;
				chkDayOfWeek5.Enabled = bEnable;
				chkDayOfWeek6.Enabled = bEnable;
				chkDayOfWeek7.Enabled = bEnable;
			}
		}

		protected override void InitalizeScreenText()
		{
			// to display the language for the text.
			m_oResourceManger = CResourceManger.GetInstance();
			// The order of the items fixes the stored codes: Status 0 is Disabled and 1 is
			// Enabled; Type 0 is Every Day and 1 is Day Of Week. The defaults are Enabled and
			// Every Day.
			cmbStatus.Items.Add(m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_16","Disabled "));
			cmbStatus.Items.Add(m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_17","Enabled	 "));
			cmbStatus.SelectedIndex = 1;
			cmbType.Items.Add(m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_18","Every Day "));
			cmbType.Items.Add(m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_19","Day Of Week "));
			cmbType.SelectedIndex = 0;

			cmdOk.Text = m_oResourceManger.GetResourceString("R5M_COMMON_1","Ok");
			cmdCancel.Text = m_oResourceManger.GetResourceString("R5M_COMMON_2","&Cancel");
			cmdEdit.Text = m_oResourceManger.GetResourceString("R5M_COMMON_8","&Edit");
			groupBox1.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_2","Time Window Info ");
			label1.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_3","&Name ");
			label2.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_4","Descri&ption ");
			label3.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_5","&Status ");
			label4.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_6","Start T&ime ");
			label5.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_7","En&d Time ");
			label6.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_8","T&ype ");
			chkDayOfWeek1.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_9","&Mo ");
			chkDayOfWeek2.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_10","&Tu ");
			chkDayOfWeek3.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_11","&We ");
			chkDayOfWeek4.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_12","T&h ");
			chkDayOfWeek5.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_13","F&r ");
			chkDayOfWeek6.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_14","S&a ");
			chkDayOfWeek7.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_15","S&u ");
			lblLegend.Text = m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_39","* = mandatory fields"); 

		}

		/// <summary>
		/// The help topic depends on the mode: "Add" when editing is allowed, otherwise "View".
		/// ShowDialog blocks until Ok or Cancel sets DialogResult.
		/// </summary>
		public override void DisplayDialog()
		{
			if(m_bAllowDataEdit)
				m_sDialogHelpString = m_oResourceManger.GetResourceString("R5M_HELP_68","Add a TimeWindow");
			else
				m_sDialogHelpString = m_oResourceManger.GetResourceString("R5M_HELP_69","View a TimeWindow");
			GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpNavigator(this as Control,HelpNavigator.Topic);
            GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this as Control,m_sDialogHelpString);
            this.Icon = GlobalSettings.CGlobalSettings.GetProjectIcon();
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowDialog(this.Parent);
			
		}


		public override void DestroyDialog()
		{
			this.Close();
		}

		public override bool AllowDataEdit
		{
			get
			{
				return m_bAllowDataEdit;
			}

			set
			{
				// Sets the caption to "New" or "View" and then reapplies the editable state of
				// every control.
				m_bAllowDataEdit = value;
				if (m_bAllowDataEdit)
					Text=m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_1","Window Data")+" - "+m_oResourceManger.GetResourceString("R5M_COMMON_14","New");
				else
					Text=m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_1","Window Data")+" - "+m_oResourceManger.GetResourceString("R5M_COMMON_15","View");
				UpdateScreenAccess();
			}

		}

		public override object Data
		{
			get
			{
				return m_oTimeWindowData;
			}

			set
			{
				// A value of a different type makes the cast throw. Null is accepted, and in that
				// case PopulateScreenWithData leaves the controls unchanged.
				m_oTimeWindowData = (CTimeWindowData) value;
				PopulateScreenWithData();
			}

		}

		protected override void PopulateScreenWithData()
		{
			if(m_oTimeWindowData!=null)
			{
				txtName.Text = m_oTimeWindowData.WindowName;
				txtDescription.Text = m_oTimeWindowData.Description; 
				// Status and Type are used directly as combo indexes, so each must be 0 or 1, or
				// the assignment throws. Setting these indexes also fires the change handlers,
				// which show or hide the weekday boxes and enable or disable the controls.
				cmbStatus.SelectedIndex = (int) m_oTimeWindowData.Status;
				ticStartTime.Value = m_oTimeWindowData.StartTime; 
				ticEndTime.Value = m_oTimeWindowData.EndTime; 
				cmbType.SelectedIndex = (int) m_oTimeWindowData.Type;
				bytTypeData = m_oTimeWindowData.DayOfWeek; 

				// The weekday boxes are decoded only for the Day Of Week type; otherwise they keep
				// their current states.
				if(cmbType.SelectedIndex == 1)
				{
					CheckWeekDay();
				}
			}
		}
		protected override void UpdateScreenAccess()
		{
			// The text boxes use ReadOnly instead of Enabled, so their text can still be selected
			// in view mode. The Edit button is offered only in view mode.
			txtName.ReadOnly = !m_bAllowDataEdit;
			txtDescription.ReadOnly = !m_bAllowDataEdit;
			cmbStatus.Enabled = m_bAllowDataEdit;
			ticStartTime.Enabled = m_bAllowDataEdit;
			ticEndTime.Enabled = m_bAllowDataEdit; 
			cmbType.Enabled = m_bAllowDataEdit;
			chkDayOfWeek1.Enabled = m_bAllowDataEdit;
			chkDayOfWeek2.Enabled = m_bAllowDataEdit;
			chkDayOfWeek3.Enabled = m_bAllowDataEdit;
			chkDayOfWeek4.Enabled = m_bAllowDataEdit;
			chkDayOfWeek5.Enabled = m_bAllowDataEdit;
			chkDayOfWeek6.Enabled = m_bAllowDataEdit;
			chkDayOfWeek7.Enabled = m_bAllowDataEdit;
			cmdEdit.Enabled = !m_bAllowDataEdit;
		}


		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// If validation fails, the dialog stays open and the record is left unchanged.
			if (!ValidateData()) 
			{ 
				return; 
			}
			m_oTimeWindowData.WindowName = (txtName.Text).Trim();
			m_oTimeWindowData.Description = txtDescription.Text; 
			// Status is written before CalculateWeekDayValue, because that method can overwrite it
			// with 0.
			m_oTimeWindowData.Status = (short) cmbStatus.SelectedIndex;
			m_oTimeWindowData.StartTime = ticStartTime.Value;
			m_oTimeWindowData.EndTime = ticEndTime.Value;
			m_oTimeWindowData.Type = (short) cmbType.SelectedIndex;
			CalculateWeekDayValue();
			m_oTimeWindowData.DayOfWeek = bytTypeData;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Day Of Week with no box checked gives 0 and forces the status to Disabled (0). Every Day
		/// always stores 0, whatever the boxes show.
		/// </summary>
		private void CalculateWeekDayValue()
		{
			if(cmbType.SelectedIndex == 1)
			{
				bytTypeData =  FormWeekDayByte();
				if(bytTypeData == 0)
				{
					m_oTimeWindowData.Status = 0;
					return;
				}
			}
			else
			{
				bytTypeData = 0;
			}
		}

		private byte FormWeekDayByte()
		{
			//A value between 1 and 127. 
			//A value of 0 indicates that the Status column is set to “Disabled”.
			//Sunday = 1
			//Monday = 2
			//Tuesday = 4
			//Wednesday = 8
			//Thursday = 16
			//Friday = 32
			//Saturday = 64
			byte bytWeekDays = 0;
			// Case 0 reads the Sunday box (chkDayOfWeek7), and cases 1 to 6 read Monday to
			// Saturday (chkDayOfWeek1 to 6). For example, Mo, We and Fr checked give 2|8|32 = 42,
			// and all seven give 127.
			for(byte bytLoop=0;bytLoop<=6;bytLoop++)
			{
				switch (bytLoop)
				{
					case 0:
						if(chkDayOfWeek7.Checked)
							bytWeekDays|=1;
						break;
					case 1:
						if(chkDayOfWeek1.Checked)
							bytWeekDays|=2;
						break;
					case 2:
						if(chkDayOfWeek2.Checked)
							bytWeekDays|=4;
						break;
					case 3:
						if(chkDayOfWeek3.Checked)
							bytWeekDays|=8;
						break;
					case 4:
						if(chkDayOfWeek4.Checked)
							bytWeekDays|=16;
						break;
					case 5:
						if(chkDayOfWeek5.Checked)
							bytWeekDays|=32;
						break;
					case 6:
						if(chkDayOfWeek6.Checked)
							bytWeekDays|=64;
						break;
				}
			}
			return bytWeekDays;
		}


		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Only Ok writes to the record, so Cancel changes just the Dirty flag. The button's
			// DialogResult of Cancel closes the dialog.
			m_oTimeWindowData.Dirty = false;
		}

		private void CheckWeekDay()
		{
			int iDayBit=1;
			// All the boxes are cleared first, so any bit that is not set leaves its day
			// unchecked.
			chkDayOfWeek1.Checked = false;
			chkDayOfWeek2.Checked = false;
			chkDayOfWeek3.Checked = false;
			chkDayOfWeek4.Checked = false;
			chkDayOfWeek5.Checked = false;
			chkDayOfWeek6.Checked = false;
			chkDayOfWeek7.Checked = false;
			// Pass n tests bit value 2^(n-1): pass 1 tests 1 (Sunday, chkDayOfWeek7) and pass 7
			// tests 64 (Saturday). For example, 42 checks Mo, We and Fr. Bit value 128 is never
			// tested.
			for(byte bytLoop=1;bytLoop<=7;bytLoop++)
			{
				byte bytResult = (byte) (bytTypeData & iDayBit);
				iDayBit = iDayBit * 2;
				if(bytResult!=0)
				{
					switch (bytLoop)
					{
						case 1:
							chkDayOfWeek7.Checked = true;
							break;
						case 2:
							chkDayOfWeek1.Checked = true;
							break;
						case 3:
							chkDayOfWeek2.Checked = true;
							break;
						case 4:
							chkDayOfWeek3.Checked = true;
							break;
						case 5:
							chkDayOfWeek4.Checked = true;
							break;
						case 6:
							chkDayOfWeek5.Checked = true;
							break;
						case 7:
							chkDayOfWeek6.Checked = true;
							break;
					}
				}

			}
		}
		private bool ValidateData()
		{
			try
			{
				// The converted name is written back into the text box, so the user sees it and
				// cmdOk_Click saves it.
				txtName.Text = GlobalSettings.CUtility.ConvertSpecialChars(txtName.Text);
				if ((txtName.Text.Trim()== "") )
				{throw new RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_5","All the required fields are not entered."));}
				// The duplicate check runs only when the trimmed name differs from the record's
				// current name, so saving a record under its own name passes. A false result from
				// CheckDuplicateRecord counts as a duplicate.
				if (((txtName.Text.Trim()) != (m_oTimeWindowData.WindowName)) && CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.TimeWindow, txtName.Text.Trim())== false)
				{throw new RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6","Duplicate entry. The record you are trying to add is already existing."));}
				return true;
			}		
			catch	(RAMVGeneralException ex)
			{CErrorLog.GetInstance().ShowMessage(ex);
				// Only RAMVGeneralException is caught and shown; any other exception passes to the
				// caller.
				return false;
			}
		}
	}
}
