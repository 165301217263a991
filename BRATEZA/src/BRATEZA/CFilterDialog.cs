/*
 * Shows a modal dialog that edits a CFilterData object for either the history list or the activity
 * list. The caller sets FilterData, then calls DisplayDialog, which copies the stored values into
 * the controls. For the activity list it switches the event-group table and several label keys,
 * then fills the checked list from the database, localizes the text and shows the form. OK checks
 * that the start is not after the end and writes every field back. Clear only resets the controls.
 * The panel-name and account combos reload their items from the database each time they drop down.
 */
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using RAMV.GlobalSettings;
using BRATEZA.UTIL;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA
{
    /// <summary>
    /// Dialog that edits the filter settings of the history and activity lists.
    /// </summary>
    public class CFilterDialog : BaseDialog
    {
        #region Private Data

        /// <summary>
        /// Designer-created controls: each date range uses one picker for the date and one for the
        /// time, and the two are joined again on OK.
        /// </summary>
        private System.Windows.Forms.GroupBox fraRangeStart;
        private System.Windows.Forms.Label lblDateStart;
        private System.Windows.Forms.Label lblTimeStart;
        private System.Windows.Forms.DateTimePicker dtpTimeStart;
        private System.Windows.Forms.DateTimePicker dtpDateStart;
        private System.Windows.Forms.GroupBox fraCaption;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.GroupBox fraRangeEnd;
        private System.Windows.Forms.Label lblDateEnd;
        private System.Windows.Forms.DateTimePicker dtpTimeEnd;
        private System.Windows.Forms.DateTimePicker dtpDateEnd;
        private System.Windows.Forms.CheckedListBox lstEventGroups;
        private System.Windows.Forms.Label lblPanelName;
        private System.Windows.Forms.Label lblPanelType;

        private System.Windows.Forms.Label lblAreaNo;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.TextBox txtAreaNo;
        private System.Windows.Forms.TextBox txtDetails;
        private System.Windows.Forms.TextBox txtPanelType;
        private System.Windows.Forms.ComboBox cmbPanelName;
        private System.Windows.Forms.ComboBox cmbAcctNo;

        /// <summary>
        /// Working copy of the selected event groups, one entry per lstEventGroups item by index:
        /// the group id when checked, 0 when unchecked.
        /// </summary>
        private ArrayList oEventGroups;
        /// <summary>
        /// Fixed in the constructor; selects the history or activity tables and the resource keys
        /// used for labels.
        /// </summary>
        private Lists m_eListType;
        /// <summary>
        /// Read by DisplayDialog and written only by cmdOK_Click; it must be set through FilterData
        /// before DisplayDialog runs, because DisplayDialog dereferences it.
        /// </summary>
        private CFilterData m_oFilterData;

        /// <summary>
        /// Table that FillEventGroups reads; DisplayDialog replaces this history default with
        /// ActivityTypes for the activity list.
        /// </summary>
        private DataBaseManager.TableType eEventGroupsTableName = DataBaseManager.TableType.HistoryGroupsEvent;
        private CResourceManger m_oResourceManger = CResourceManger.GetInstance();
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.Label lblAcctNo;
        /// <summary>
        /// Group ids of the listed items in list order, rebuilt by FillEventGroups; cmdOK_Click
        /// copies from it by index into oEventGroups.
        /// </summary>
        private ArrayList oEventGroupsTemp;
        private System.Windows.Forms.Label lblEndTime;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CFilterDialog"/> class.
        /// </summary>
        /// <param name="eListType">Type of the e list.</param>
        public CFilterDialog(Lists eListType)
        {
            // UpdateAccessibilityNames is called only after InitializeComponent, because the
            // controls it works on must already exist.
            CAccessibilityControl oAccessiblity = new CAccessibilityControl();

            m_eListType = eListType;
            this.InitializeComponent();

            oAccessiblity.UpdateAccessibilityNames(this);
        }

        /// <summary>
        /// Releases the unmanaged resources and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest in both cases.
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.fraRangeStart = new System.Windows.Forms.GroupBox();
            this.lblTimeStart = new System.Windows.Forms.Label();
            this.lblDateStart = new System.Windows.Forms.Label();
            this.dtpTimeStart = new System.Windows.Forms.DateTimePicker();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.fraCaption = new System.Windows.Forms.GroupBox();
            this.cmbAcctNo = new System.Windows.Forms.ComboBox();
            this.cmbPanelName = new System.Windows.Forms.ComboBox();
            this.lblAcctNo = new System.Windows.Forms.Label();
            this.txtPanelType = new System.Windows.Forms.TextBox();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.txtAreaNo = new System.Windows.Forms.TextBox();
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblAreaNo = new System.Windows.Forms.Label();
            this.lblPanelType = new System.Windows.Forms.Label();
            this.lblPanelName = new System.Windows.Forms.Label();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.fraRangeEnd = new System.Windows.Forms.GroupBox();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblDateEnd = new System.Windows.Forms.Label();
            this.dtpTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            this.lstEventGroups = new System.Windows.Forms.CheckedListBox();
            this.lblGroups = new System.Windows.Forms.Label();
            this.fraRangeStart.SuspendLayout();
            this.fraCaption.SuspendLayout();
            this.fraRangeEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraRangeStart
            // 
            this.fraRangeStart.Controls.Add(this.lblTimeStart);
            this.fraRangeStart.Controls.Add(this.lblDateStart);
            this.fraRangeStart.Controls.Add(this.dtpTimeStart);
            this.fraRangeStart.Controls.Add(this.dtpDateStart);
            this.fraRangeStart.Location = new System.Drawing.Point(8, 8);
            this.fraRangeStart.Name = "fraRangeStart";
            this.fraRangeStart.Size = new System.Drawing.Size(240, 88);
            this.fraRangeStart.TabIndex = 0;
            this.fraRangeStart.TabStop = false;
            this.fraRangeStart.Text = "Start Range";
            // 
            // lblTimeStart
            // 
            this.lblTimeStart.Location = new System.Drawing.Point(8, 56);
            this.lblTimeStart.Name = "lblTimeStart";
            this.lblTimeStart.Size = new System.Drawing.Size(104, 24);
            this.lblTimeStart.TabIndex = 3;
            this.lblTimeStart.Text = "Start Ti&me (hh:mm)";
            // 
            // lblDateStart
            // 
            this.lblDateStart.Location = new System.Drawing.Point(8, 16);
            this.lblDateStart.Name = "lblDateStart";
            this.lblDateStart.Size = new System.Drawing.Size(104, 32);
            this.lblDateStart.TabIndex = 1;
            this.lblDateStart.Text = "&Start Date (mm/dd/yr)";
            // 
            // dtpTimeStart
            // 
            this.dtpTimeStart.CustomFormat = "";
            this.dtpTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeStart.Location = new System.Drawing.Point(120, 56);
            this.dtpTimeStart.Name = "dtpTimeStart";
            this.dtpTimeStart.ShowUpDown = true;
            this.dtpTimeStart.Size = new System.Drawing.Size(112, 20);
            this.dtpTimeStart.TabIndex = 4;
            this.dtpTimeStart.Value = new System.DateTime(2003, 5, 13, 10, 41, 25, 23);
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.CustomFormat = "";
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateStart.Location = new System.Drawing.Point(120, 16);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Size = new System.Drawing.Size(112, 20);
            this.dtpDateStart.TabIndex = 2;
            this.dtpDateStart.Value = new System.DateTime(1900, 1, 1, 10, 41, 0, 0);
            // 
            // fraCaption
            // 
            this.fraCaption.Controls.Add(this.cmbAcctNo);
            this.fraCaption.Controls.Add(this.cmbPanelName);
            this.fraCaption.Controls.Add(this.lblAcctNo);
            this.fraCaption.Controls.Add(this.txtPanelType);
            this.fraCaption.Controls.Add(this.txtDetails);
            this.fraCaption.Controls.Add(this.txtAreaNo);
            this.fraCaption.Controls.Add(this.lblDetails);
            this.fraCaption.Controls.Add(this.lblAreaNo);
            this.fraCaption.Controls.Add(this.lblPanelType);
            this.fraCaption.Controls.Add(this.lblPanelName);
            this.fraCaption.Location = new System.Drawing.Point(8, 200);
            this.fraCaption.Name = "fraCaption";
            this.fraCaption.Size = new System.Drawing.Size(392, 160);
            this.fraCaption.TabIndex = 10;
            this.fraCaption.TabStop = false;
            this.fraCaption.Text = "Panel";
            // 
            // cmbAcctNo
            // 
            this.cmbAcctNo.Location = new System.Drawing.Point(128, 56);
            this.cmbAcctNo.Name = "cmbAcctNo";
            this.cmbAcctNo.Size = new System.Drawing.Size(248, 21);
            this.cmbAcctNo.TabIndex = 14;
            this.cmbAcctNo.DropDown += new System.EventHandler(this.cmbAcctNo_DropDown);
            // 
            // cmbPanelName
            // 
            this.cmbPanelName.Location = new System.Drawing.Point(128, 24);
            this.cmbPanelName.Name = "cmbPanelName";
            this.cmbPanelName.Size = new System.Drawing.Size(248, 21);
            this.cmbPanelName.TabIndex = 12;
            this.cmbPanelName.DropDown += new System.EventHandler(this.cmbPanelName_DropDown);
            // 
            // lblAcctNo
            // 
            this.lblAcctNo.Location = new System.Drawing.Point(8, 56);
            this.lblAcctNo.Name = "lblAcctNo";
            this.lblAcctNo.Size = new System.Drawing.Size(112, 32);
            this.lblAcctNo.TabIndex = 13;
            this.lblAcctNo.Text = "Accoun&t #:";
            // 
            // txtPanelType
            // 
            this.txtPanelType.Location = new System.Drawing.Point(128, 56);
            this.txtPanelType.MaxLength = 25;
            this.txtPanelType.Name = "txtPanelType";
            this.txtPanelType.Size = new System.Drawing.Size(248, 20);
            this.txtPanelType.TabIndex = 14;
            this.txtPanelType.Text = "";
            this.txtPanelType.Visible = false;
            // 
            // txtDetails
            // 
            this.txtDetails.Location = new System.Drawing.Point(128, 128);
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.Size = new System.Drawing.Size(248, 20);
            this.txtDetails.TabIndex = 18;
            this.txtDetails.Text = "";
            // 
            // txtAreaNo
            // 
            this.txtAreaNo.Location = new System.Drawing.Point(128, 96);
            this.txtAreaNo.MaxLength = 32;
            this.txtAreaNo.Name = "txtAreaNo";
            this.txtAreaNo.Size = new System.Drawing.Size(248, 20);
            this.txtAreaNo.TabIndex = 16;
            this.txtAreaNo.Text = "";
            // 
            // lblDetails
            // 
            this.lblDetails.Location = new System.Drawing.Point(8, 128);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(112, 23);
            this.lblDetails.TabIndex = 17;
            this.lblDetails.Text = "Detai&ls:";
            // 
            // lblAreaNo
            // 
            this.lblAreaNo.Location = new System.Drawing.Point(8, 96);
            this.lblAreaNo.Name = "lblAreaNo";
            this.lblAreaNo.Size = new System.Drawing.Size(112, 23);
            this.lblAreaNo.TabIndex = 15;
            this.lblAreaNo.Text = "&User / Area #:";
            // 
            // lblPanelType
            // 
            this.lblPanelType.Location = new System.Drawing.Point(8, 56);
            this.lblPanelType.Name = "lblPanelType";
            this.lblPanelType.Size = new System.Drawing.Size(112, 23);
            this.lblPanelType.TabIndex = 13;
            this.lblPanelType.Text = "&Panel Type:";
            this.lblPanelType.Visible = false;
            // 
            // lblPanelName
            // 
            this.lblPanelName.Location = new System.Drawing.Point(8, 24);
            this.lblPanelName.Name = "lblPanelName";
            this.lblPanelName.Size = new System.Drawing.Size(112, 23);
            this.lblPanelName.TabIndex = 11;
            this.lblPanelName.Text = "Panel &Name:";
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(408, 192);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.TabIndex = 21;
            this.cmdClear.Text = "Cle&ar";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(408, 296);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.TabIndex = 22;
            this.cmdOK.Text = "&OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(408, 328);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "&Cancel";
            // 
            // fraRangeEnd
            // 
            this.fraRangeEnd.Controls.Add(this.lblEndTime);
            this.fraRangeEnd.Controls.Add(this.lblDateEnd);
            this.fraRangeEnd.Controls.Add(this.dtpTimeEnd);
            this.fraRangeEnd.Controls.Add(this.dtpDateEnd);
            this.fraRangeEnd.Location = new System.Drawing.Point(8, 104);
            this.fraRangeEnd.Name = "fraRangeEnd";
            this.fraRangeEnd.Size = new System.Drawing.Size(240, 88);
            this.fraRangeEnd.TabIndex = 5;
            this.fraRangeEnd.TabStop = false;
            this.fraRangeEnd.Text = "End Range";
            // 
            // lblEndTime
            // 
            this.lblEndTime.Location = new System.Drawing.Point(8, 48);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(96, 32);
            this.lblEndTime.TabIndex = 8;
            this.lblEndTime.Text = "&End Time (hh:mm)";
            // 
            // lblDateEnd
            // 
            this.lblDateEnd.Location = new System.Drawing.Point(8, 16);
            this.lblDateEnd.Name = "lblDateEnd";
            this.lblDateEnd.Size = new System.Drawing.Size(96, 32);
            this.lblDateEnd.TabIndex = 6;
            this.lblDateEnd.Text = "End &Date (mm/dd/yr)";
            // 
            // dtpTimeEnd
            // 
            this.dtpTimeEnd.CustomFormat = "";
            this.dtpTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeEnd.Location = new System.Drawing.Point(120, 48);
            this.dtpTimeEnd.Name = "dtpTimeEnd";
            this.dtpTimeEnd.ShowUpDown = true;
            this.dtpTimeEnd.Size = new System.Drawing.Size(112, 20);
            this.dtpTimeEnd.TabIndex = 9;
            this.dtpTimeEnd.Value = new System.DateTime(2003, 5, 13, 10, 41, 25, 23);
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.CustomFormat = "";
            this.dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateEnd.Location = new System.Drawing.Point(120, 16);
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.Size = new System.Drawing.Size(112, 20);
            this.dtpDateEnd.TabIndex = 7;
            this.dtpDateEnd.Value = new System.DateTime(2003, 5, 13, 10, 41, 25, 38);
            // 
            // lstEventGroups
            // 
            this.lstEventGroups.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lstEventGroups.CheckOnClick = true;
            this.lstEventGroups.Items.AddRange(new object[] {
            "Alm/Tbl/Res",
            "Open/Close",
            "Test/Status",
            "System",
            "Access",
            "Walk Test"});
            this.lstEventGroups.Location = new System.Drawing.Point(272, 40);
            this.lstEventGroups.Name = "lstEventGroups";
            this.lstEventGroups.Size = new System.Drawing.Size(216, 124);
            this.lstEventGroups.TabIndex = 20;
            // 
            // lblGroups
            // 
            this.lblGroups.Location = new System.Drawing.Point(272, 8);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Size = new System.Drawing.Size(208, 23);
            this.lblGroups.TabIndex = 19;
            this.lblGroups.Text = "Event &Groups:";
            // 
            // CFilterDialog
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(490, 367);
            this.Controls.Add(this.lblGroups);
            this.Controls.Add(this.lstEventGroups);
            this.Controls.Add(this.fraRangeEnd);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.fraCaption);
            this.Controls.Add(this.fraRangeStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFilterDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.fraRangeStart.ResumeLayout(false);
            this.fraCaption.ResumeLayout(false);
            this.fraRangeEnd.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Displays the filter dialog.
        /// </summary>
        /// <returns>DialogResult.</returns>
        public DialogResult DisplayDialog()
        {
            // The same DateTime goes to both pickers of a range; the date picker shows only its
            // date part and the time picker only its time of day.
            this.dtpDateStart.Value = this.m_oFilterData.DateStart;
            this.dtpTimeStart.Value = this.m_oFilterData.DateStart;
            this.dtpDateEnd.Value = this.m_oFilterData.DateEnd;
            this.dtpTimeEnd.Value = this.m_oFilterData.DateEnd;
            // The combo has no items yet, so only its text is set; items load when the list is
            // dropped down.
            this.cmbAcctNo.Text = this.m_oFilterData.AcctNo;
            this.txtAreaNo.Text = this.m_oFilterData.AreaNo;
            this.txtDetails.Text = this.m_oFilterData.Details;
            // A copy of the filter data's ArrayList: edits made in cmdOK_Click reach the filter
            // data only when OK stores them, not when the dialog is cancelled.
            this.oEventGroups = this.m_oFilterData.EventGroups == null ? null : new ArrayList(this.m_oFilterData.EventGroups);

            this.cmbPanelName.Text = this.m_oFilterData.PanelName;

            this.txtPanelType.Text = this.m_oFilterData.PanelType;
            // Help resource key for the history list, replaced below for the activity list.
            string sResourceString = "R5M_HELP_16";

            // These strings are resource keys, not visible text: InitalizeScreenText passes the
            // current Text of the form, fraCaption, lblGroups and lblAreaNo to GetResourceString
            // as keys, so they must be set before that call. For the history list the designer
            // text itself serves as the key.
            if (this.m_eListType == Lists.ActivityList)
            {
                this.Text = "R5M_FILTER_15";
                this.eEventGroupsTableName = DataBaseManager.TableType.ActivityTypes;
                lblAreaNo.Text = "R5M_FILTER_16";
                lblGroups.Text = "R5M_FILTER_17";
                fraCaption.Text = "R5M_FILTER_18";
                sResourceString = "R5M_HELP_67";

            }
            // Must run after oEventGroups is copied and the table name is chosen, since it sets
            // the check marks from the former and reads rows from the latter.
            FillEventGroups();
            InitalizeScreenText();

            Icon = CGlobalSettings.GetProjectIcon();
            // The keyword is cleared before the navigator is set, and the real keyword is applied
            // afterwards.
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString(sResourceString, "filter"));


            // Blocks until cmdOK_Click sets DialogResult.OK or the Cancel button closes the form
            // with DialogResult.Cancel.
            return base.ShowDialog(this.Parent);
        }

        /// <summary>
        /// Destorys the dialog.
        /// </summary>
        public void DestroyDialog()
        {
            // Closes the form and ends any modal loop started by DisplayDialog.
            this.Close();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Initalizes the screen text.
        /// </summary>
        private void InitalizeScreenText()
        {
            CResourceManger oResourceManger = CResourceManger.GetInstance();

            // Uses whatever key DisplayDialog left in Text, so the title differs between history
            // and activity lists.
            this.Text = oResourceManger.GetResourceString(this.Text, "Filter");

            this.cmdOK.Text = oResourceManger.GetResourceString("R5M_COMMON_1", "Ok");
            this.cmdCancel.Text = oResourceManger.GetResourceString("R5M_COMMON_2", "&Cancel");
            this.cmdClear.Text = oResourceManger.GetResourceString("R5M_COMMON_3", "Cle&ar");

            this.fraRangeStart.Text = oResourceManger.GetResourceString("R5M_FILTER_2", "Start Range");
            this.fraRangeEnd.Text = oResourceManger.GetResourceString("R5M_FILTER_3", "End Range");

            this.fraCaption.Text = oResourceManger.GetResourceString(this.fraCaption.Text, "History / Activity");

            this.lblGroups.Text = oResourceManger.GetResourceString(this.lblGroups.Text, "History Groups / Activity Groups");

            this.lblDateStart.Text = oResourceManger.GetResourceString("R5M_FILTER_6", "&Start Date (mm/dd/yr)");
            this.lblTimeStart.Text = oResourceManger.GetResourceString("R5M_FILTER_7", "Start Ti&me (hh:mm)");
            this.lblDateEnd.Text = oResourceManger.GetResourceString("R5M_FILTER_8", "End &Date (mm/dd/yr)");
            this.lblEndTime.Text = oResourceManger.GetResourceString("R5M_FILTER_9", "&End Time (hh:mm)");
            this.lblPanelName.Text = oResourceManger.GetResourceString("R5M_FILTER_10", "Panel &Name:");
            this.lblAcctNo.Text = oResourceManger.GetResourceString("R5M_FILTER_11", "Accoun&t #:");
            this.lblAreaNo.Text = oResourceManger.GetResourceString(this.lblAreaNo.Text, "Area/User");
            this.lblDetails.Text = oResourceManger.GetResourceString("R5M_FILTER_13", "Detai&ls:");
            this.lblPanelType.Text = oResourceManger.GetResourceString("R5M_FILTER_14", "&Panel Type:");
        }


        /// <summary>
        /// OK button event handler
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {

            // Rebuilds the working copy in list order before validation; a failed check below
            // still leaves these changes in the copy, but not in the filter data. Example: items
            // with ids 1, 3, 4 and the second one unchecked give [1, 0, 4].
            for (int i = 0; i < this.lstEventGroups.Items.Count; i++)
            {
                if (this.lstEventGroups.GetItemChecked(i))
                {
                    // Indexes line up because FillEventGroups built oEventGroupsTemp in the same
                    // order it added the list items, and it padded oEventGroups to at least the
                    // item count.
                    this.oEventGroups[i] = this.oEventGroupsTemp[i];
                }
                else
                {
                    this.oEventGroups[i] = 0;
                }
            }

            DateTime oDateTimeStart;
            DateTime oDateTimeEnd;

            // Dates are compared first and the times only when the dates are equal. The pickers
            // carry both parts, so only the date of a date picker and the time of day of a time
            // picker are compared.
            if (System.DateTime.Compare(this.dtpDateStart.Value.Date, this.dtpDateEnd.Value.Date) > 0)
            {
                // Returning without setting DialogResult keeps the dialog open so the user can
                // correct the range.
                CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_FILTERDIALOG_1", " Start Date/Time should be less than End Date/Time "), m_oResourceManger.GetResourceString("R5M_SPLASH_8", "RPS"), MessageBoxButtons.OK);
                return;
            }
            if (System.DateTime.Compare(this.dtpDateStart.Value.Date, this.dtpDateEnd.Value.Date) == 0 && TimeSpan.Compare(this.dtpTimeStart.Value.TimeOfDay, this.dtpTimeEnd.Value.TimeOfDay) > 0)
            {
                // An equal date with a later start time is rejected; equal date and time pass, so
                // an empty range of one instant is allowed.
                CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_FILTERDIALOG_1", " Start Date/Time should be less than End Date/Time "), m_oResourceManger.GetResourceString("R5M_SPLASH_8", "RPS"), MessageBoxButtons.OK);
                return;
            }

            // Takes the year, month and day from the date picker and the hour, minute and second
            // from the time picker, dropping milliseconds. For example, 05/13 on the date picker
            // and 10:41:25.023 on the time picker give 05/13 10:41:25.
            oDateTimeStart = new DateTime(this.dtpDateStart.Value.Year, this.dtpDateStart.Value.Month, this.dtpDateStart.Value.Day,
                    this.dtpTimeStart.Value.Hour, this.dtpTimeStart.Value.Minute, this.dtpTimeStart.Value.Second);
            this.m_oFilterData.DateStart = oDateTimeStart;

            oDateTimeEnd = new DateTime(this.dtpDateEnd.Value.Year, this.dtpDateEnd.Value.Month, this.dtpDateEnd.Value.Day,
                    this.dtpTimeEnd.Value.Hour, this.dtpTimeEnd.Value.Minute, this.dtpTimeEnd.Value.Second);
            this.m_oFilterData.DateEnd = oDateTimeEnd;

            // The combo text is taken as typed, so a value not in the drop-down list is accepted.
            this.m_oFilterData.AcctNo = this.cmbAcctNo.Text;
            this.m_oFilterData.AreaNo = this.txtAreaNo.Text;
            this.m_oFilterData.Details = this.txtDetails.Text;
            this.m_oFilterData.PanelName = this.cmbPanelName.Text;

            this.m_oFilterData.PanelType = this.txtPanelType.Text;

            // The filter data now holds this working list instance, so the next DisplayDialog
            // copies it again instead of editing it in place.
            this.m_oFilterData.EventGroups = this.oEventGroups;

            // Setting DialogResult on a modal form closes it, and DisplayDialog returns OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clear button event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            // Resets only the controls; the filter data and oEventGroups change only if OK is
            // pressed afterwards.
            int index = 0;

            for (index = 0; index < this.lstEventGroups.Items.Count; index++)
            {
                this.lstEventGroups.SetItemChecked(index, true);
            }
            // The date pickers parse these strings through their Text property, which depends on
            // the current culture's date format. The time pickers are set to 00:00 (today at midnight).
            this.dtpDateStart.Text = "01/01/2000";
            this.dtpDateEnd.Text = "01/01/2024";
            // DateTime.Today has a time of 00:00:00, so both times become midnight.
            this.dtpTimeStart.Value = DateTime.Today;
            this.dtpTimeEnd.Value = DateTime.Today;
            this.txtAreaNo.Text = "";
            this.txtDetails.Text = "";
            cmbPanelName.Text = "";

            cmbAcctNo.Text = "";

        }

        /// <summary>
        /// Fills the event groups.
        /// </summary>
        private void FillEventGroups()
        {
            // Both the item list and the id list are rebuilt from scratch on every call.
            this.lstEventGroups.Items.Clear();
            DataTable currentTable = CDatabaseManager.GetInstance().GetDataTable(this.eEventGroupsTableName);
            currentTable.TableName = "EventTable";
            this.lstEventGroups.Items.Clear();
            oEventGroupsTemp = new ArrayList();

            foreach (DataRow DR in currentTable.Rows)
            {
                // Only rows whose CategoryID is 0 become list entries.
                if ((int)DR["CategoryID"] == 0)
                {
                    int eventGroupId = 0;
                    // Rows with these IDs are left out of the list and out of oEventGroupsTemp,
                    // which keeps the two lists aligned.
                    if ((int)DR["ID"] != 2 && (int)DR["ID"] != 5 && (int)DR["ID"] != 6 && (int)DR["ID"] != 84)
                    {
                        if (this.eEventGroupsTableName == DataBaseManager.TableType.ActivityTypes)
                        {
                            // DisplayText is passed both as the resource key and as the fallback
                            // text.
                            this.lstEventGroups.Items.Add(m_oResourceManger.GetResourceString(DR["DisplayText"].ToString(), DR["DisplayText"].ToString()));
                            // For activity types the item's id comes from the ID column; for
                            // history groups it comes from GroupID.
                            eventGroupId = (int)DR["ID"];
                        }
                        else
                        {
                            this.lstEventGroups.Items.Add(m_oResourceManger.GetResourceString(DR["DisplayText"].ToString(), DR["DisplayText"].ToString()));
                            eventGroupId = (int)DR["GroupID"];
                        }

                        oEventGroupsTemp.Add(eventGroupId);
                    }
                }
            }

            // With no stored groups an empty list is created, so the loop below checks every item
            // and appends its id.
            if (this.oEventGroups == null)
            {
                this.oEventGroups = new ArrayList(lstEventGroups.Items.Count);
            }
            for (int idx = 0; idx < this.lstEventGroups.Items.Count; idx++)
            {
                // Stored entries set the check mark (any value above 0 means checked); items
                // beyond the stored count start checked and get their id appended. Example: stored
                // [3, 0] with list ids 3, 7, 9 gives checked, unchecked, checked and a working
                // list of [3, 0, 9].
                if (this.oEventGroups.Count > idx)
                {
                    // Stored entries must be boxed ints for this cast to succeed.
                    this.lstEventGroups.SetItemChecked(idx, ((int)this.oEventGroups[idx] > 0));
                }
                else
                {
                    this.lstEventGroups.SetItemChecked(idx, true);
                    this.oEventGroups.Add(oEventGroupsTemp[idx]);
                }
            }
        }

        /// <summary>
        /// Gets or sets the filter data.
        /// </summary>
        public CFilterData FilterData
        {
            // Must be assigned before DisplayDialog; after OK it holds the edited values.
            get { return this.m_oFilterData; }
            set { this.m_oFilterData = value; }
        }

        /// <summary>
        /// Fillies the panel names.
        /// </summary>
        private void PopulatePanelNameCombo()
        {
            // Items are rebuilt on every drop-down, so panel names added to the database after the
            // dialog opened still appear.
            this.cmbPanelName.Items.Clear();

            DataBaseManager.CDatabaseManager oDatabaseManager = BRATEZA.DataBaseManager.CDatabaseManager.GetInstance();
            // If the list type matches neither case, this empty table is used and the combo gets
            // no items.
            DataTable oTableDataPanelName = new System.Data.DataTable();

            switch (this.m_eListType)
            {
                case Lists.HistoryList:
                    oTableDataPanelName = oDatabaseManager.GetDataTable(DataBaseManager.TableType.HistoryFilter_PanelName);
                    break;
                case Lists.ActivityList:
                    oTableDataPanelName = oDatabaseManager.GetDataTable(DataBaseManager.TableType.ActivityFilter_PanelName);
                    break;
            }

            foreach (DataRow oDataRow in oTableDataPanelName.Rows)
            {
                // Rows with an empty panel name are skipped, so no blank entry appears in the
                // drop-down.
                if (oDataRow["PanelName"].ToString() != "")
                {
                    this.cmbPanelName.Items.Add(oDataRow["PanelName"].ToString());
                }
            }
        }

        /// <summary>
        /// Fillies the account number combo box.
        /// </summary>
        private void PopulateAccountNumberCombo()
        {
            // Rebuilt on every drop-down, like the panel-name combo.
            this.cmbAcctNo.Items.Clear();

            DataBaseManager.CDatabaseManager oDatabaseManager = BRATEZA.DataBaseManager.CDatabaseManager.GetInstance();
            // Empty fallback table when the list type matches neither case, leaving the combo
            // without items.
            DataTable oTableDataPanelName = new System.Data.DataTable();

            switch (this.m_eListType)
            {
                case Lists.HistoryList:
                    oTableDataPanelName = oDatabaseManager.GetDataTable(DataBaseManager.TableType.HistoryFilter_AcctNo);
                    break;
                case Lists.ActivityList:
                    oTableDataPanelName = oDatabaseManager.GetDataTable(DataBaseManager.TableType.ActivityFilter_AcctNo);
                    break;
            }

            foreach (DataRow oDataRow in oTableDataPanelName.Rows)
            {
                // Rows with an empty account number are skipped.
                if (oDataRow["AccountNum"].ToString() != "")
                {
                    this.cmbAcctNo.Items.Add(oDataRow["AccountNum"].ToString());
                }
            }
        }
        

        /// <summary>
        /// Handles the DropDown event of the cmbPanelName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmbPanelName_DropDown(object sender, EventArgs e)
        {
            // Reloads the items just before the list opens, so the entries match the current
            // database contents.
            this.PopulatePanelNameCombo();
        }

        /// <summary>
        /// Handles the DropDown event of the cmbAcctNo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmbAcctNo_DropDown(object sender, EventArgs e)
        {
            // Reloads the account numbers each time the list opens, reading the history or
            // activity table according to m_eListType.
            this.PopulateAccountNumberCombo();
        }


        #endregion


    }

}
