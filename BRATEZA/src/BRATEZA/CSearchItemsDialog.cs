/*
 * Shows a bound DataView of search results in a modal grid dialog and returns whether the user
 * chose View, Open, Report or Cancel. The caller binds data with SetGridDataBinding and sets
 * TableStyle and CurrentList before DisplayDialog, because the title reads the bound DataView and
 * LoadScreenSettings reads TableStyles[0] and the list kind. The button click handlers store the
 * choice in m_eSearchItemsDialogResult, which DisplayDialog resets to Cancel before showing and
 * returns afterwards. Double-click or Enter maps to View or Open depending on the list kind.
 * Column widths are restored from a per-list user registry key on display and written back when
 * the dialog closes. SModemDetails holds a modem name with its two strings and displays as the
 * name.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BRATEZA.ExceptionHandler;
using RAMV.GlobalSettings;
using BRATEZA.UTIL;

#endregion

namespace BRATEZA
{
    /// <summary>
    /// Summary description for CSearchItemsDialog.
    /// </summary>
    public class CSearchItemsDialog : BaseDialog
    {
        #region VARIABLES

        private BRATEZA.RAMVControls.RAMVDataGrid dgSearchItems;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// This defines the comman operations and their state at the time of Dialog creation
        /// </summary>
        private SearchItemsDialogOperation m_oSearchItemsDialogOperation;

        /// <summary>
        /// This getsset the operation selected by the user from Search Items Dialog.
        /// </summary>
        private SearchItemsDialogResult m_eSearchItemsDialogResult;

        /// <summary>
        /// Kind of list shown; picks the default action for double-click and Enter and the registry
        /// key for column widths, and holds the enum's zero value until CurrentList is set.
        /// </summary>
        private Lists m_eLists;

        /// <summary>
        /// Shared resource manager instance, used here for the help keyword; InitalizeScreenText
        /// fetches its own instance.
        /// </summary>
        CResourceManger m_oResourceManger = CResourceManger.GetInstance();

        #endregion

        #region CONSTRUCTOR & DESTRUCTOR

        /// <summary>
        /// Constructor for the search items dialog
        /// </summary>
        public CSearchItemsDialog()
        {
            // Created before InitializeComponent but applied after it, since
            // UpdateAccessibilityNames walks controls that must already exist.
            CAccessibilityControl oAccessibilityObject = new CAccessibilityControl();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            oAccessibilityObject.UpdateAccessibilityNames(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region WINDOWS FORM DESIGNER GENERATED CODE

        /// <summary>
        /// This instantiates all the member variables.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgSearchItems = new BRATEZA.RAMVControls.RAMVDataGrid();
            this.btnView = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgSearchItems)).BeginInit();
            this.SuspendLayout();
            // 
            // dgSearchItems
            // 
            this.dgSearchItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSearchItems.CaptionVisible = false;
            this.dgSearchItems.DataMember = "";
            this.dgSearchItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgSearchItems.Location = new System.Drawing.Point(8, 8);
            this.dgSearchItems.Name = "dgSearchItems";
            this.dgSearchItems.Size = new System.Drawing.Size(456, 260);
            this.dgSearchItems.TabIndex = 0;
            this.dgSearchItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgSearchItems_KeyPress);
            this.dgSearchItems.DoubleClick += new System.EventHandler(this.dgSearchItems_DoubleClick);
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnView.Location = new System.Drawing.Point(488, 16);
            this.btnView.Name = "btnView";
            this.btnView.TabIndex = 1;
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOpen.Location = new System.Drawing.Point(488, 48);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnReport
            // 
            this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnReport.Location = new System.Drawing.Point(488, 112);
            this.btnReport.Name = "btnReport";
            this.btnReport.TabIndex = 3;
            this.btnReport.Text = "Report";
            this.btnReport.Visible = false;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(488, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CSearchItemsDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.MinimumSize = new System.Drawing.Size(592, 311);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 277);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.dgSearchItems);
            this.Name = "CSearchItemsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CSearchItemsDialog";
            this.Resize += new System.EventHandler(this.CSearchItemsDialog_Resize);
            this.Closed += new System.EventHandler(this.CSearchItemsDialog_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.dgSearchItems)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// This initializes the user grid reference to the grid within the dialog and it also
        /// sets the datasource and data member to the grid 
        /// </summary>
        /// <param name="oDataView"></param>
        public void SetGridDataBinding(DataView oDataView)
        {
            // An empty data member makes the DataView itself the grid's list, which
            // AddNewRowsAllowed and GetSelectedKey rely on.
            dgSearchItems.SetDataBinding(oDataView, "");
            dgSearchItems.SetLastColumnMaxSize(false);
            // Must follow the binding, because AddNewRowsAllowed looks up the list through the
            // BindingContext for the grid's current DataSource.
            AddNewRowsAllowed(false);
            dgSearchItems.Select(0);
        }

        /// <summary>
        /// This method sets the dialog resources and it displays the dialog.
        /// </summary>
        /// <returns></returns>
        public SearchItemsDialogResult DisplayDialog()
        {
            // Both calls need prior setup: the title casts the grid's DataSource to DataView, and
            // LoadScreenSettings indexes TableStyles[0] and reads m_eLists.
            InitalizeScreenText();
            LoadScreenSettings();

            this.Icon = CGlobalSettings.GetProjectIcon();

            // The keyword is first set to empty and the navigator to Topic, then the keyword is
            // set to the resource string or its fallback "Found Items Window".
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_26", "Found Items Window"));
            // Reset before showing so a close by Escape or the window's close box returns Cancel;
            // each button's click handler overwrites it before its DialogResult closes the form.
            m_eSearchItemsDialogResult = SearchItemsDialogResult.Cancel;
            this.ShowDialog(this.Parent);
            return this.m_eSearchItemsDialogResult;
        }
        /// <summary>
        /// This initalises the screen text from the resource files.
        /// </summary>
        public void InitalizeScreenText()
        {
            CResourceManger oResourceManager = CResourceManger.GetInstance();
            // Counts the rows of the underlying table, not of the view, so a view filtered to 3 of
            // 10 rows titles as "Items Found : 10" with the fallback text; a non-DataView source
            // throws InvalidCastException.
            this.Text = oResourceManager.GetResourceString("R5M_SEARCHITEMS_1", "Items Found ") + ": " + ((DataView)dgSearchItems.DataSource).Table.Rows.Count.ToString();
            this.btnView.Text = oResourceManager.GetResourceString("R5M_COMMON_5", "&View");
            this.btnOpen.Text = oResourceManager.GetResourceString("R5M_COMMON_6", "&Open");
            this.btnReport.Text = oResourceManager.GetResourceString("R5M_COMMON_7", "&Report");
            this.btnCancel.Text = oResourceManager.GetResourceString("R5M_COMMON_2", "&Cancel");
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// This method enables the AddNewRow.
        /// We do this since actually we cannot invoke the AllowNew flag to true or false
        /// So finding the View of the DataGrid the AllowNew flag is set to the value that we pass.
        /// </summary>
        /// <param name="bAllowed"></param>
        private void AddNewRowsAllowed(bool bAllowed)
        {
            DataView oDataView;

            // The CurrencyManager's List for this source and member pair is the bound DataView, so
            // setting AllowNew here changes the same view the grid displays.
            oDataView = (DataView)((CurrencyManager)this.BindingContext[dgSearchItems.DataSource, dgSearchItems.DataMember]).List;
            oDataView.AllowNew = bAllowed;
        }

        /// <summary>
        /// This event gets called when user resize the dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CSearchItemsDialog_Resize(object sender, System.EventArgs e)
        {
            // Recomputes the last column's width so the grid keeps filling its new size after the
            // anchored resize.
            dgSearchItems.SetLastColumnMaxSize(false);
        }

        /// <summary>
        /// This event gets called when user clicks on view button.
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="oEventArgs"></param>
        private void btnView_Click(object oSender, System.EventArgs oEventArgs)
        {
            // Runs before the form closes through the button's DialogResult OK, so DisplayDialog
            // returns View.
            m_eSearchItemsDialogResult = SearchItemsDialogResult.View;
        }

        /// <summary>
        /// This event gets called when user clicks on open button.
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="oEventArgs"></param>
        private void btnOpen_Click(object oSender, System.EventArgs oEventArgs)
        {
            m_eSearchItemsDialogResult = SearchItemsDialogResult.Open;
        }

        /// <summary>
        /// Report starts hidden, so this handler only runs if the button is made visible from
        /// outside.
        /// </summary>
        private void btnReport_Click(object oSender, System.EventArgs oEventArgs)
        {
            m_eSearchItemsDialogResult = SearchItemsDialogResult.Report;
        }

        /// <summary>
        /// This event gets called when user clicks on cancel button.
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="oEventArgs"></param>
        private void btnCancel_Click(object oSender, System.EventArgs oEventArgs)
        {
            m_eSearchItemsDialogResult = SearchItemsDialogResult.Cancel;
        }

        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// This propery internally sets and gets the operations
        /// </summary>
        public SearchItemsDialogOperation OperationStatus
        {
            get
            {
                return m_oSearchItemsDialogOperation;
            }

            set
            {
                //Set the operation status and also intialize the dialog with the created operation status.
                m_oSearchItemsDialogOperation = value;
                // Applies each flag to its button at once; a later SetOperations call overrides
                // Open, Report and View but leaves Cancel.
                btnCancel.Enabled = m_oSearchItemsDialogOperation.Cancel;
                btnOpen.Enabled = m_oSearchItemsDialogOperation.Open;
                btnView.Enabled = m_oSearchItemsDialogOperation.View;
                btnReport.Enabled = m_oSearchItemsDialogOperation.Report;
            }
        }

        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// This list gives the keys to enable the field.
        /// If the element is present with the Key specified we enable the operation
        /// </summary>
        /// <param name="oListOperationSecurity"></param>
        public void SetOperations(System.Collections.Hashtable oListOperationSecurity)
        {
            // The Hashtable indexer yields null for a missing key and unboxing null to bool
            // throws, so all three keys must be present; Report is driven by the AccountNoteReport
            // entry.
            btnOpen.Enabled = (bool)oListOperationSecurity[ToolBarItems.Open];
            btnReport.Enabled = (bool)oListOperationSecurity[ToolBarItems.AccountNoteReport];
            btnView.Enabled = (bool)oListOperationSecurity[ToolBarItems.View];
        }

        /// <summary>
        /// Returns the value of the given column of the currently selected row.
        /// </summary>
        /// <param name="sKeyName"></param>
        public string GetSelectedKey(string sKeyName)
        {
            // Reads the named column from the grid's current row; a non-string value, DBNull
            // included, makes the cast throw InvalidCastException.
            return (string)((DataRowView)dgSearchItems.BindingContext[dgSearchItems.DataSource,
                dgSearchItems.DataMember].Current).Row[sKeyName];
        }

        #endregion

        private void dgSearchItems_DoubleClick(object sender, System.EventArgs e)
        {
            // Only acts when the grid reports a row was clicked, so double-clicks elsewhere on the
            // grid do nothing.
            if (dgSearchItems.RowClicked)
            {
                PerformDefaultOperation();
            }
        }

        private void PerformDefaultOperation()
        {
            // PerformClick raises the click only when the button can be selected, so a View or
            // Open disabled by OperationStatus or SetOperations blocks the default action; list
            // kinds not named here do nothing.
            switch (m_eLists)
            {
                case Lists.HistoryList:
                case Lists.OperatorList:
                case Lists.ActivityList:
                case Lists.TimeWindowList:
                    btnView.PerformClick();
                    break;
                case Lists.PanelAccountList:
                case Lists.TemplateAccountList:
                    btnOpen.PerformClick();
                    break;
            }
        }

        private void dgSearchItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys.Enter is 13, the carriage-return character KeyPress delivers for the Enter key.
            if (e.KeyChar == (char)Keys.Enter)
            {
                PerformDefaultOperation();
            }
        }

        #region PUBLIC PROPERTIES
        public DataGridTableStyle TableStyle
        {
            set
            {
                // Clearing first keeps exactly one style, the TableStyles[0] that
                // LoadScreenSettings and SaveScreenSettings index; hiding row headers changes the
                // caller's style object too.
                dgSearchItems.TableStyles.Clear();
                value.RowHeadersVisible = false;
                dgSearchItems.TableStyles.Add(value);
            }
        }

        /// <summary>
        /// Exposes the grid itself, so callers can change its binding or styles directly.
        /// </summary>
        public BRATEZA.RAMVControls.RAMVDataGrid ViewDataGrid
        {
            get
            {
                return dgSearchItems;
            }
        }
        #endregion

        public Lists CurrentList
        {
            set
            {
                m_eLists = value;
            }
        }

        private void LoadScreenSettings()
        {
            // Panel is the fallback key; each named list kind switches to its own subkey, and
            // unnamed kinds keep Panel.
            string sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Panel\";

            switch (m_eLists)
            {
                case Lists.ActivityList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Activity\";
                    break;
                case Lists.HistoryList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\History\";
                    break;
                case Lists.OperatorList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Operator\";
                    break;
                case Lists.PanelAccountList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Panel\";
                    break;
                case Lists.TemplateAccountList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Template\";
                    break;
                case Lists.TimeWindowList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\TimeWindow\";
                    break;
            }

            // Each column i reads value "Column" + i; the default "-1" means nothing stored and
            // the width is left alone, and a non-numeric stored value makes int.Parse throw.
            for (int i = 0; i < dgSearchItems.TableStyles[0].GridColumnStyles.Count; i++)
            {
                int iValue = int.Parse(CGlobalSettings.ReadUserConfigRegKey(sKeyName, "Column" + i.ToString(), "-1"));
                if (iValue != -1)
                {
                    // Columns whose current width is 0 stay hidden; for example, a stored 120 is
                    // applied only to a column that is already visible.
                    if (dgSearchItems.TableStyles[0].GridColumnStyles[i].Width != 0)
                    {
                        dgSearchItems.TableStyles[0].GridColumnStyles[i].Width = iValue;
                    }
                }
            }
        }

        private void SaveScreenSettings()
        {
            string sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Panel\";
            switch (m_eLists)
            {
                case Lists.ActivityList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Activity\";
                    break;
                case Lists.HistoryList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\History\";
                    break;
                case Lists.OperatorList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Operator\";
                    break;
                case Lists.PanelAccountList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Panel\";
                    break;
                case Lists.TemplateAccountList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\Template\";
                    break;
                case Lists.TimeWindowList:
                    sKeyName = @"Software\Ixdalin\FSP_5000_RPS\Settings\Locate\TimeWindow\";
                    break;
            }

            // Writes every column's width under the same per-list key, zero-width columns
            // included; those zeros are never applied back, since reloading skips columns whose
            // current width is 0.
            for (int i = 0; i < dgSearchItems.TableStyles[0].GridColumnStyles.Count; i++)
            {
                CGlobalSettings.WriteUserConfigRegKey(sKeyName, "Column" + i.ToString(), dgSearchItems.TableStyles[0].GridColumnStyles[i].Width.ToString());
            }
        }

		private void CSearchItemsDialog_Closed(object sender, EventArgs e)
		{
			// Closed fires however the dialog ends, so widths are saved after every showing,
			// Cancel included.
			SaveScreenSettings();
		}
	}

    #region PUBLIC STRUCTURES

    /// <summary>
    /// This structure repesents resource of the modem with the modem name
    /// and initialization string and de-initialization string.
    /// </summary>
    public struct SModemDetails
    {
        #region MEMBERS

        /// <summary>
        /// ModemName is the text shown in the user interface through ToString; InitString and
        /// ResetString are carried as data.
        /// </summary>
        public string ModemName;
        public string InitString;
        public string ResetString;

        #endregion

        /// <summary>
        /// Overrides the ToString() method which returns the string displayed in GUI.
        /// </summary>
        /// <returns>Overriden string</returns>
        public override string ToString()
        {
            return ModemName;
        }

    }

    #endregion
}
