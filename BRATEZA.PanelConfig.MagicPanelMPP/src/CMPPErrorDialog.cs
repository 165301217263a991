/*
 * Lists the error entries held by a CMPPManager in a read-only grid, one row per node, and lets
 * the user save them as a text file. When the form loads, it builds the table's columns from
 * resource texts, binds the table to the grid, fills it from m_oManager.ErrorNodes and then sizes
 * the grid to fit. The column names are also the keys used to fill each row, so FillDataTable has
 * to look up the same resource IDs as the Load handler. Save asks for a file name and passes it to
 * the manager's CreateErrorReport, while OK and Cancel close the form through their DialogResult
 * values. Load and Save both use m_oManager and m_oEnv, which only the two-argument constructor
 * supplies.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service;

using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    /// <summary>
    /// Displays the errors in the MPP protocol.
    /// </summary>
    public class CMPPErrorDialog : CGeneralForm
    {
        //
        // Control Variables
        //
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// OK Button.
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private Button m_obtn_rrOK;
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Save Button.
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private Button m_obtn_rrSave;
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Required designer variable.
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private System.ComponentModel.Container components = null;
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// MPP Manager 
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private CMPPManager m_oManager;
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Cancel Button
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private Button m_obtn_rrCancel;
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Group Box
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private GroupBox groupBox1;
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Displays number of Nodes/Sections in error msg.
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private Label m_olbl_rrDisplayLabel;
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Grid in which the protocol is displayed.
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private GroupBox groupBox2;
        /// <summary>
        /// Read-only grid with sorting turned off, placed inside groupBox2; the Load handler binds
        /// it to m_oDataTable.
        /// </summary>
        private CRPSGridView m_oDataGrid;
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Datatable to hold the errors in the MPP protocol.
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private System.Data.DataTable m_oDataTable = new System.Data.DataTable();

        //
        // Constructor, Cleanup Etc ...
        //
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Constructor
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        public CMPPErrorDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oEnv">Environment</param>
        /// <param name="oManager">MPPManager</param>
        /*-----------------------------------------------------------------------------------------*/
        public CMPPErrorDialog(
            IEnvironment oEnv, 
            CMPPManager oManager)
            :
            base(oEnv)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Save the MPP Manager
            //
            m_oManager = oManager;
        }

        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; 
        /// otherwise, false.</param>
        /*-----------------------------------------------------------------------------------------*/
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, which is the only time managed
            // components may be released.
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null here unless other
                // code sets it; the check avoids a NullReferenceException.
                if (components != null)
                {
                    // Releases the designer components only; the grid and buttons are in Controls
                    // and go with the form.
                    components.Dispose();
                }
            }
            // The base class disposes in both paths and releases the form's child controls and
            // window handle.
            base.Dispose(disposing);
        }

        //
        // Windows Specific Code    (Designer Managed Code)
        //
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (CMPPErrorDialog));
            this.m_obtn_rrOK = new System.Windows.Forms.Button();
            this.m_obtn_rrSave = new System.Windows.Forms.Button();
            this.m_obtn_rrCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_olbl_rrDisplayLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_oDataGrid = new BRATEZA.UTIL.CRPSGridView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_obtn_rrOK
            // 
            this.m_obtn_rrOK.AccessibleDescription = resources.GetString("m_obtn_rrOK.AccessibleDescription");
            this.m_obtn_rrOK.AccessibleName = resources.GetString("m_obtn_rrOK.AccessibleName");
            this.m_obtn_rrOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_rrOK.Anchor")));
            this.m_obtn_rrOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_rrOK.BackgroundImage")));
            this.m_obtn_rrOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_obtn_rrOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_rrOK.Dock")));
            this.m_obtn_rrOK.Enabled = ((bool)(resources.GetObject("m_obtn_rrOK.Enabled")));
            this.m_obtn_rrOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_rrOK.FlatStyle")));
            this.m_obtn_rrOK.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_rrOK.Font")));
            this.m_obtn_rrOK.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_rrOK.Image")));
            this.m_obtn_rrOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_rrOK.ImageAlign")));
            this.m_obtn_rrOK.ImageIndex = ((int)(resources.GetObject("m_obtn_rrOK.ImageIndex")));
            this.m_obtn_rrOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_rrOK.ImeMode")));
            this.m_obtn_rrOK.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_rrOK.Location")));
            this.m_obtn_rrOK.Name = "m_obtn_rrOK";
            this.m_obtn_rrOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_rrOK.RightToLeft")));
            this.m_obtn_rrOK.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_rrOK.Size")));
            this.m_obtn_rrOK.TabIndex = ((int)(resources.GetObject("m_obtn_rrOK.TabIndex")));
            this.m_obtn_rrOK.Text = resources.GetString("m_obtn_rrOK.Text");
            this.m_obtn_rrOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_rrOK.TextAlign")));
            this.m_obtn_rrOK.Visible = ((bool)(resources.GetObject("m_obtn_rrOK.Visible")));
            // 
            // m_obtn_rrSave
            // 
            this.m_obtn_rrSave.AccessibleDescription = resources.GetString("m_obtn_rrSave.AccessibleDescription");
            this.m_obtn_rrSave.AccessibleName = resources.GetString("m_obtn_rrSave.AccessibleName");
            this.m_obtn_rrSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_rrSave.Anchor")));
            this.m_obtn_rrSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_rrSave.BackgroundImage")));
            this.m_obtn_rrSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_rrSave.Dock")));
            this.m_obtn_rrSave.Enabled = ((bool)(resources.GetObject("m_obtn_rrSave.Enabled")));
            this.m_obtn_rrSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_rrSave.FlatStyle")));
            this.m_obtn_rrSave.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_rrSave.Font")));
            this.m_obtn_rrSave.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_rrSave.Image")));
            this.m_obtn_rrSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_rrSave.ImageAlign")));
            this.m_obtn_rrSave.ImageIndex = ((int)(resources.GetObject("m_obtn_rrSave.ImageIndex")));
            this.m_obtn_rrSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_rrSave.ImeMode")));
            this.m_obtn_rrSave.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_rrSave.Location")));
            this.m_obtn_rrSave.Name = "m_obtn_rrSave";
            this.m_obtn_rrSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_rrSave.RightToLeft")));
            this.m_obtn_rrSave.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_rrSave.Size")));
            this.m_obtn_rrSave.TabIndex = ((int)(resources.GetObject("m_obtn_rrSave.TabIndex")));
            this.m_obtn_rrSave.Text = resources.GetString("m_obtn_rrSave.Text");
            this.m_obtn_rrSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_rrSave.TextAlign")));
            this.m_obtn_rrSave.Visible = ((bool)(resources.GetObject("m_obtn_rrSave.Visible")));
            this.m_obtn_rrSave.Click += new System.EventHandler(this.m_obtn_rrSave_Click);
            // 
            // m_obtn_rrCancel
            // 
            this.m_obtn_rrCancel.AccessibleDescription = resources.GetString("m_obtn_rrCancel.AccessibleDescription");
            this.m_obtn_rrCancel.AccessibleName = resources.GetString("m_obtn_rrCancel.AccessibleName");
            this.m_obtn_rrCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_rrCancel.Anchor")));
            this.m_obtn_rrCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_rrCancel.BackgroundImage")));
            this.m_obtn_rrCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtn_rrCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_rrCancel.Dock")));
            this.m_obtn_rrCancel.Enabled = ((bool)(resources.GetObject("m_obtn_rrCancel.Enabled")));
            this.m_obtn_rrCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_rrCancel.FlatStyle")));
            this.m_obtn_rrCancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_rrCancel.Font")));
            this.m_obtn_rrCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_rrCancel.Image")));
            this.m_obtn_rrCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_rrCancel.ImageAlign")));
            this.m_obtn_rrCancel.ImageIndex = ((int)(resources.GetObject("m_obtn_rrCancel.ImageIndex")));
            this.m_obtn_rrCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_rrCancel.ImeMode")));
            this.m_obtn_rrCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_rrCancel.Location")));
            this.m_obtn_rrCancel.Name = "m_obtn_rrCancel";
            this.m_obtn_rrCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_rrCancel.RightToLeft")));
            this.m_obtn_rrCancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_rrCancel.Size")));
            this.m_obtn_rrCancel.TabIndex = ((int)(resources.GetObject("m_obtn_rrCancel.TabIndex")));
            this.m_obtn_rrCancel.Text = resources.GetString("m_obtn_rrCancel.Text");
            this.m_obtn_rrCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_rrCancel.TextAlign")));
            this.m_obtn_rrCancel.Visible = ((bool)(resources.GetObject("m_obtn_rrCancel.Visible")));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this.m_olbl_rrDisplayLabel);
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // m_olbl_rrDisplayLabel
            // 
            this.m_olbl_rrDisplayLabel.AccessibleDescription = resources.GetString("m_olbl_rrDisplayLabel.AccessibleDescription");
            this.m_olbl_rrDisplayLabel.AccessibleName = resources.GetString("m_olbl_rrDisplayLabel.AccessibleName");
            this.m_olbl_rrDisplayLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rrDisplayLabel.Anchor")));
            this.m_olbl_rrDisplayLabel.AutoSize = ((bool)(resources.GetObject("m_olbl_rrDisplayLabel.AutoSize")));
            this.m_olbl_rrDisplayLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rrDisplayLabel.Dock")));
            this.m_olbl_rrDisplayLabel.Enabled = ((bool)(resources.GetObject("m_olbl_rrDisplayLabel.Enabled")));
            this.m_olbl_rrDisplayLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rrDisplayLabel.Font")));
            this.m_olbl_rrDisplayLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rrDisplayLabel.Image")));
            this.m_olbl_rrDisplayLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rrDisplayLabel.ImageAlign")));
            this.m_olbl_rrDisplayLabel.ImageIndex = ((int)(resources.GetObject("m_olbl_rrDisplayLabel.ImageIndex")));
            this.m_olbl_rrDisplayLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rrDisplayLabel.ImeMode")));
            this.m_olbl_rrDisplayLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rrDisplayLabel.Location")));
            this.m_olbl_rrDisplayLabel.Name = "m_olbl_rrDisplayLabel";
            this.m_olbl_rrDisplayLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rrDisplayLabel.RightToLeft")));
            this.m_olbl_rrDisplayLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rrDisplayLabel.Size")));
            this.m_olbl_rrDisplayLabel.TabIndex = ((int)(resources.GetObject("m_olbl_rrDisplayLabel.TabIndex")));
            this.m_olbl_rrDisplayLabel.Text = resources.GetString("m_olbl_rrDisplayLabel.Text");
            this.m_olbl_rrDisplayLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rrDisplayLabel.TextAlign")));
            this.m_olbl_rrDisplayLabel.Visible = ((bool)(resources.GetObject("m_olbl_rrDisplayLabel.Visible")));
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
            this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
            this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
            this.groupBox2.Controls.Add(this.m_oDataGrid);
            this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
            this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
            this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
            this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
            this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
            this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
            this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = resources.GetString("groupBox2.Text");
            this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
            // 
            // m_oDataGrid
            // 
            this.m_oDataGrid.AccessibleDescription = resources.GetString("m_oDataGrid.AccessibleDescription");
            this.m_oDataGrid.AccessibleName = resources.GetString("m_oDataGrid.AccessibleName");
            this.m_oDataGrid.AllowSorting = false;
            this.m_oDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDataGrid.Anchor")));
            this.m_oDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_oDataGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDataGrid.BackgroundImage")));
            this.m_oDataGrid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.CaptionFont")));
            this.m_oDataGrid.CaptionText = resources.GetString("m_oDataGrid.CaptionText");
            this.m_oDataGrid.CaptionVisible = false;
            this.m_oDataGrid.DataMember = "";
            this.m_oDataGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDataGrid.Dock")));
            this.m_oDataGrid.DoubleClickPerformed = false;
            this.m_oDataGrid.Enabled = ((bool)(resources.GetObject("m_oDataGrid.Enabled")));
            this.m_oDataGrid.Font = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.Font")));
            this.m_oDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_oDataGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDataGrid.ImeMode")));
            this.m_oDataGrid.Location = ((System.Drawing.Point)(resources.GetObject("m_oDataGrid.Location")));
            this.m_oDataGrid.Name = "m_oDataGrid";
            this.m_oDataGrid.ReadOnly = true;
            this.m_oDataGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDataGrid.RightToLeft")));
            this.m_oDataGrid.RowSelectionLogicEnabled = true;
            this.m_oDataGrid.Size = ((System.Drawing.Size)(resources.GetObject("m_oDataGrid.Size")));
            this.m_oDataGrid.TabIndex = ((int)(resources.GetObject("m_oDataGrid.TabIndex")));
            this.m_oDataGrid.Visible = ((bool)(resources.GetObject("m_oDataGrid.Visible")));
            // 
            // CMPPErrorDialog
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_obtn_rrCancel);
            this.Controls.Add(this.m_obtn_rrSave);
            this.Controls.Add(this.m_obtn_rrOK);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = true;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = true;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "CMPPErrorDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.MPPErrorDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        //
        // Event Handling Code (Click Events) ...
        //
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// The Dialog is loaded.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        /*-----------------------------------------------------------------------------------------*/
        private void MPPErrorDialog_Load(object sender, 
            System.EventArgs e)
        {
            //
            // Populate the dialog's Title.
            //
            Text = m_oEnv.m_sGeneralCaption;

            //
            // Populate the data table with required column titles.
            //
            m_oDataTable.Columns.Add(m_oEnv.GetResource(40157),typeof(string));     // Node Type
            // The texts returned by resources become column names. FillDataTable indexes rows by
            // the same texts, so two IDs returning equal text would make Columns.Add throw
            // DuplicateNameException.
            m_oDataTable.Columns.Add(m_oEnv.GetResource(92858),typeof(string));     // SI-Number
            // Holds the node's address property after integer conversion, not its raw value.
            m_oDataTable.Columns.Add(m_oEnv.GetResource(40143),typeof(string));     // Address
            // Holds text that can span several lines; every entry ends with a newline.
            m_oDataTable.Columns.Add(m_oEnv.GetResource(90185),typeof(string));     // Message
            // Holds the display name of the node's parent.
            m_oDataTable.Columns.Add(m_oEnv.GetResource(40158),typeof(string));     // Location

            //
            // Populate the grid with data stored in data table.
            //
            m_oDataGrid.DataSource = m_oDataTable;
            // The table is already the DataSource, so rows added here appear through the binding.
            FillDataTable();

            //
            // Resize the grid columns and rows.
            //
            m_oDataGrid.ResizeAllColums();
            // Runs after the fill so that the column and row sizes are computed from the final set
            // of rows.
            m_oDataGrid.ResizeAllRows(m_oDataTable);
        }

        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Save button is clicked.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        /*-----------------------------------------------------------------------------------------*/
        private void m_obtn_rrSave_Click(object sender, 
            System.EventArgs e)
        {
            //
            // Create a FileSaveDialog to get the file name.
            //
            System.Windows.Forms.SaveFileDialog oSaveDialog =
                new System.Windows.Forms.SaveFileDialog();
            // Together with DefaultExt, a typed name such as "report" is returned as "report.txt".
            oSaveDialog.AddExtension = true;
            oSaveDialog.CheckPathExists = true;
            // Choosing a file name that does not exist yet is accepted without asking.
            oSaveDialog.CreatePrompt = false;
            oSaveDialog.DefaultExt = "txt";
            // The manager supplies the folder the dialog opens in.
            oSaveDialog.InitialDirectory = m_oManager.DefaultPathSpecified;
            // The user must confirm before an existing file is chosen as the target.
            oSaveDialog.OverwritePrompt = true;
            oSaveDialog.ShowHelp = false;
            oSaveDialog.Title = m_oEnv.m_sGeneralCaption;
            oSaveDialog.ValidateNames = true;
            // Only one filter entry exists, so only .txt files are listed.
            oSaveDialog.Filter = "Text files (*.txt)|*.txt";
            oSaveDialog.FilterIndex = 0;
            // Puts the process's current directory back after the dialog closes, so relative paths
            // used elsewhere are unaffected.
            oSaveDialog.RestoreDirectory = true;

            //
            // Show the dialog box and let the user pick a file to save.
            //
            if (oSaveDialog.ShowDialog() == DialogResult.OK &&
                oSaveDialog.FileName != "")
            {
                //
                // Log the error code and nodes in the MPP protocol. 
                //
                m_oManager.CreateErrorReport(oSaveDialog.FileName);
            }
        }

        //
        // Methods
        //
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// The function is used to populate the datatable with the nodes in the MPP protocol.
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private void FillDataTable()
        {
            //
            // Block the updates.
            //
            m_oDataGrid.BeginInit();

            //
            // Clear the datatable.
            //
            m_oDataTable.Clear();

            //
            // Populate the column names in the Grid. 
            //
            string s_NodeType = m_oEnv.GetResource(40157);  // "Node type"
            // These locals must equal the column names created in the Load handler, because they
            // index oDataRow; a name with no matching column throws ArgumentException.
            string s_SiNumber = m_oEnv.GetResource(92858);  // "Node-No"
            string s_Address  = m_oEnv.GetResource(40143);  // "Address"
            string s_ErrorCode1 = m_oEnv.GetResource(40169);// "Error code"
            string s_Location = m_oEnv.GetResource(40158);  // "Position/Location"
            string s_ErrorCode2 = m_oEnv.GetResource(40170);
            // Generic text used for every error code except AddressNotUnique.
            string s_ErrorMessage = m_oEnv.GetResource(10466); // "One of the nodes in the MPP Protocol has 
                                                            // exceeded the limit available for this panel."
            string s_ErrorMessage2 = m_oEnv.GetResource(10477);
            // The trailing space separates the label from the offset number that follows it.
            string s_AOffset = m_oEnv.GetResource(10478) + " ";
            // The trailing space separates the label from the conflicting node's name.
            string s_Conflict = m_oEnv.GetResource(10256) + " ";

            // Same resource as the Message column in Load, so it indexes that column.
            string s_Message = m_oEnv.GetResource(90185);   // Message
            string s_NodeToString = m_oEnv.GetResource(20005);
            // Property key passed to GetPropertyValue to read each node's address.
            string s_Address1 = m_oEnv.GetResource(20012);   // Address
            string s_Address2 = m_oEnv.GetResource(20010);

            // The foreach casts each entry to CErrorNodes, so an entry of any other type throws
            // InvalidCastException. Rows are added in list order, and an empty list leaves the
            // table empty.
            foreach (CErrorNodes oData in m_oManager.ErrorNodes)
            {
                // NewRow gives a detached row with this table's columns; it appears only after
                // Rows.Add.
                DataRow oDataRow = m_oDataTable.NewRow();

                // NodeInQuestion must be non-null here and in the address and location lookups
                // below.
                oDataRow[s_NodeType] = oData.NodeInQuestion.m_sDisplayName;
                oDataRow[s_SiNumber] = oData.SiNumber.ToString();
                // The property value goes through ConvertToInt and back to a string, so the grid
                // shows the converted integer.
                oDataRow[s_Address] = CBasicHelperClass.ConvertToInt((oData.NodeInQuestion.GetPropertyValue(s_Address1))).ToString();

                // Only the address-not-unique case gets detailed text; every other code gets
                // s_ErrorMessage.
                if (oData.ErrorCode == MPPErrorCodes.AddressNotUnique)
                {
                    string message = s_ErrorMessage2;

                    // int.MinValue marks that no offset was recorded; in that case neither the
                    // offset nor a conflict is added.
                    if (oData.MelderpruefplanData.AddressOffsetUsed != int.MinValue)
                    {
                        // With offset 4 the text becomes s_ErrorMessage2 + " " + the offset label
                        // + " 4".
                        message += " " + s_AOffset + oData.MelderpruefplanData.AddressOffsetUsed.ToString();

                        // A conflict is reported only alongside an offset; a null Conflicts adds
                        // nothing.
                        if (oData.Conflicts != null)
                        {
                            // The conflict goes on its own line, e.g. the offset line followed by
                            // the conflict label and the other node's display name.
                            message += Environment.NewLine + s_Conflict + oData.Conflicts.m_sDisplayName;
                        }
                    }

                    // Ends the entry with a newline, matching the generic branch.
                    message += Environment.NewLine;

                    oDataRow[s_Message] = message;
                }
                else
                {
                    // Same trailing newline, so both kinds of entry end alike in the grid.
                    oDataRow[s_Message] = s_ErrorMessage + Environment.NewLine;
                }
                // The node's parent (m_oParent) must be non-null, or this throws
                // NullReferenceException.
                oDataRow[s_Location] = oData.NodeInQuestion.m_oParent.m_sDisplayName;

                // Adding inside BeginInit/EndInit groups the grid's updates until the loop ends.
                m_oDataTable.Rows.Add(oDataRow);
            }

            //
            // Update the row selection.
            //
            m_oDataGrid.EndInit();
        }
    }
}
