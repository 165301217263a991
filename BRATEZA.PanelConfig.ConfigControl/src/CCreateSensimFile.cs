/*
 * Lists the given module nodes in a grid, one row each, with a check box, display name, output
 * path, browse button and status. Load fills the grid or shows an error and closes when there are
 * no modules. The browse column lets the user pick another output path through a save dialog. OK
 * runs Transformation.MakeSensimFile for each checked row and writes the outcome into the status
 * column. Grid columns are read by index: 0 check box, 1 name, 2 output path, 3 browse, 4 status.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using TrafoValidate;
using Localization;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.MagicPanelGUI;
using System.IO;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CCreateSensimFile : CGeneralForm
    {
        /// <summary>
        /// Outcome of one row: GetStatus maps a ResultCode to it, and GetStatusText turns it into
        /// the status cell text.
        /// </summary>
        enum Status
        {
            Success,
            InProgress,
            Cancelled,
            Failed,
            None
        }

        #region Class Level Declarations

        /// <summary>
        /// Each node becomes one grid row, and the row's Tag refers back to it.
        /// </summary>
        private List<IConfigurationNode> m_oLsnModules = null; //contains "LSN" nodes or MAGIC nodes of current LSN
        /// <summary>
        /// NetGroup and NetNode feed both the default file name and the MakeSensimFile arguments.
        /// </summary>
        private CTreeNodeNetwork m_oNetworkNode = null; //Represents current network node
        /// <summary>
        /// Kept for the whole dialog so that lastErrorText can be read after a failed
        /// MakeSensimFile call.
        /// </summary>
        private Transformation m_oTransformation = null;
        private CCommonlyUsedResources m_oCommonlyUsedResources = null;

        /// <summary>
        /// Provides access to commonly used commands and data
        /// </summary>
        public CCommonlyUsedResources CommonlyUsedResources
        {
            get
            {
                // Fetched from m_oEnv on first use and reused afterwards.
                if (m_oCommonlyUsedResources == null)
                {
                    m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }
                return m_oCommonlyUsedResources;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CCreateSensimFile()
        {
            // Leaves the module list and network node unset; only the other constructor supplies
            // them.
            InitializeComponent();   
            InitDialog();
        }

        /// <summary>
        /// This method is used for creation.
        /// </summary>
        /// <param name="oEnv"></param>
        /// <param name="oLsnModules"></param>
        /// <param name="oNetworkNode"></param>
        public CCreateSensimFile(IEnvironment oEnv, List<IConfigurationNode> oLsnModules, CTreeNodeNetwork oNetworkNode)
            : base(oEnv)
        {
            // InitializeComponent must run first, because InitDialog sets header text on the
            // columns it creates.
            InitializeComponent();
            InitDialog();
            this.m_oLsnModules = oLsnModules;
            this.m_oNetworkNode = oNetworkNode;
        }

        #endregion

        #region Initial Methods

        /// <summary>
        /// Function initializes the dialog
        /// </summary>
        private void InitDialog()
        {
            // The header texts come from environment resources and replace the ones the designer
            // resources applied.
            m_oNameColumn.HeaderText = m_oEnv.GetResource(40157);
            m_oOutputFile.HeaderText = m_oEnv.GetResource(94341);
            m_oStatusColumn.HeaderText = m_oEnv.GetResource(88776);
            m_oTransformation = new Transformation();
            this.m_odg_Modules.CellClick += new DataGridViewCellEventHandler(m_odg_Modules_CellClick);
        }

        #endregion

        
        /// <summary>
        /// table cell click event handler
        /// </summary>

        private void m_odg_Modules_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the browse button column; RowIndex -1 is the header row, so header
            // clicks are ignored.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                // The current path seeds the dialog's file name, so the user starts from the
                // default or the last pick.
                string output = this.m_odg_Modules[2, e.RowIndex].Value.ToString();
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "*.txt";
                saveFileDialog.Filter = "*.txt|*.txt";
                saveFileDialog.FileName = output;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.m_odg_Modules[2, e.RowIndex].Value = saveFileDialog.FileName;
                    // The old status is cleared so that an earlier result is not shown against the
                    // new path.
                    this.m_odg_Modules[4, e.RowIndex].Value = "";
                }
            }
        }
        #region Methods

        /// <summary>
        /// populated the grid with LSN modules with provision to select the modules
        /// </summary>
        private void PopulateGridView()
        {
            if (m_oLsnModules != null)
            {
                foreach(IConfigurationNode oLsnModule in m_oLsnModules)
                {
                    DataGridViewRow oNewRow = new DataGridViewRow();
                    // The cell values follow the column order: checked by default, name, default
                    // path, "..." as button text, empty status. For example, account "Site",
                    // NetGroup 1, NetNode 2 and slot "5" give "Site-1-2-5.txt" in the saved XML
                    // file's folder.
                    oNewRow.CreateCells(m_odg_Modules, new object[] { true, oLsnModule.m_sDisplayName, GetOutputFileName(oLsnModule), "...", "" });
                    // OK reads the slot back from this Tag.
                    oNewRow.Tag = oLsnModule;
                    m_odg_Modules.Rows.Add(oNewRow);
                }
                m_odg_Modules.AutoResizeColumns();
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Loads the Creat Sensim File Dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCreateSensimFile_Load(object sender, EventArgs e)
        {
            m_sHelpString = "36028805310432651.html";
            // With an empty list, the dialog shows an error and closes instead of showing an empty
            // grid.
            if (m_oLsnModules.Count > 0)
            {
                PopulateGridView();
            }
            else
            {
                CMessageBox.Show(m_oEnv.GetResource(94373),m_oEnv.m_sGeneralCaption,
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                this.Close();
            }
        }
       
        /// <summary>
        /// get the output file name
        /// </summary>
        /// <param name="oLsnModule"></param>
        /// <returns></returns>
        private string GetOutputFileName(IConfigurationNode oLsnModule)
        {
            //output file name is the configuration name + "-Net-Node-Slot" + ".txt"
            return Path.Combine(m_oEnv.m_oSavedXMLFileInfo.DirectoryName,
                    m_oEnv.AccountNameWithoutExtension
                    + "-"
                    + m_oNetworkNode.NetGroup.ToString()
                    + "-"
                    + m_oNetworkNode.NetNode.ToString()
                    + "-"
                    + oLsnModule.GetPropertyValue(CommonlyUsedResources.Slot)
                    + ".txt");
        }

        /// <summary>
        /// The saved XML file is the source; group, node and slot are passed as strings.
        /// </summary>
        private ResultCode GenerateSensimFile(string sFileName, string sSlotNum)
        {
            return m_oTransformation.MakeSensimFile(m_oEnv.m_oSavedXMLFileInfo.FullName, sFileName, m_oNetworkNode.NetGroup.ToString(), m_oNetworkNode.NetNode.ToString(), sSlotNum);
        }

        /// <summary>
        /// Success maps to Success and Failure to Failed; any other code maps to InProgress, so
        /// None is only the starting value.
        /// </summary>
        private Status GetStatus(ResultCode oResultCode)
        {
            Status oStatus = Status.None;
            switch (oResultCode)
            {
                case ResultCode.Success:
                    oStatus = Status.Success;
                    break;
                case ResultCode.Failure:
                    oStatus = Status.Failed;
                    break;
                default:
                    oStatus = Status.InProgress;
                    break;
            }
            return oStatus;
        }

        /// <summary>
        /// The Failed text appends lastErrorText, so it must be built right after the failing call,
        /// before another transformation call.
        /// </summary>
        private string GetStatusText(Status oStatus)
        {
            string sStatus = "";
            switch (oStatus)
            {
                case Status.Cancelled:
                    sStatus = "Cancelled";
                    break;
                case Status.Failed:
                    sStatus = "Failed" + " - " + m_oTransformation.lastErrorText();
                    break;
                case Status.InProgress:
                    sStatus = "In Progress";
                    break;
                case Status.Success:
                    sStatus = "Success";
                    break;
                case Status.None:
                    sStatus = "";
                    break;
            }
            return sStatus;
        }
        #endregion

        #region Control events

        /// <summary>
        /// generates the sensim files for selected LSN modules
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obtn_Ok_Click(object sender, EventArgs e)
        {
            for(int  i=0; i<m_odg_Modules.Rows.Count; i++)
            {
                // The check box cell's formatted value is cast to bool; the designer sets its
                // TrueValue and FalseValue.
                if ((bool)m_odg_Modules[0, i].FormattedValue == true)
                {
                    IConfigurationNode oLsnModule = m_odg_Modules.Rows[i].Tag as IConfigurationNode;

                    // The path comes from column 2, so a path picked with browse is used; the slot
                    // comes from the row's node.
                    ResultCode rcResult = GenerateSensimFile(m_odg_Modules[2, i].Value.ToString(), oLsnModule.GetPropertyValue(CommonlyUsedResources.Slot));

                    string sStatus = GetStatusText(GetStatus(rcResult));
                    // Unchecked rows keep whatever status text they had.
                    m_odg_Modules[4, i].Value = sStatus;
                }
            }
            // Resizing lets long failure texts with error details fit.
            m_odg_Modules.AutoResizeColumns();
        }
        #endregion

        /// <summary>
        /// Check all modules
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obtn_CheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_odg_Modules.Rows.Count; i++)
            {
                // Only the cell values change; OK reads them on its next click.
                m_odg_Modules[0, i].Value = true;
            }
        }

        /// <summary>
        /// uncheck all modules
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obtn_UncheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_odg_Modules.Rows.Count; i++)
            {
                m_odg_Modules[0, i].Value = false;
            }
        }

        /// <summary>
        /// Help button click event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obtn_Help_Click(object sender, EventArgs e)
        {
            // Uses the help string set in the Load handler.
            ShowHelp();
        }
    }
}
