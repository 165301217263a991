/*
 * Lists the history files that are open in the viewer and shows whether each one is loaded into
 * the main grid. Load and unload of the selected rows run on a BackgroundWorker. The observer
 * raises PanelChanged to add rows, and this pane handles it. Each row's Tag holds the full path,
 * which is the key into the settings' FileLoadMapping. StartWork locks the pane and sets the
 * observer's IsFromPanelOviewLoad flag. The worker's completion handler then undoes that,
 * refreshes the status bar and main form controls, and reinitialises the filter settings if the
 * filter pane is showing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.ControlLibrary.Docking;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;

namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// The panel overview pane: the history files of the opened file or folder, whether each is
    /// loaded into the grid, and buttons to load (merge) or unload the selected files.
    /// </summary>
    public partial class CPanelOverviewDlg : UserControl
    {
        private readonly CObserver m_oObs;
        private readonly CFilterSettingsDlg m_oFilterDlg;
        private readonly CFilterOperation m_oFilterOperation;
        private readonly PanelOverviewOperations m_oPanelOperations;
        private readonly CPanelOverviewWindowSettings m_oPanelSettings;
        private readonly BackgroundWorker m_oPanelBackgroundWorker;
        private Content m_oFilterContent;
        private ListView m_olvPanels;
        private Button m_obtnLoad;
        private Button m_obtnUnload;
        private Panel m_oButtonPanel;
        private int m_iFilecount;

        public CPanelOverviewDlg(CObserver oObs, CFilterSettingsDlg oFilterDlg, CFilterOperation oFilterOperation)
        {
            m_oObs = oObs;
            m_oFilterDlg = oFilterDlg;
            m_oFilterOperation = oFilterOperation;
            m_oPanelOperations = new PanelOverviewOperations(oObs);
            m_oPanelSettings = m_oObs.GetData(CPreference.PanelOverviewSettingsName) as CPanelOverviewWindowSettings;
            m_oPanelBackgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            m_oPanelBackgroundWorker.DoWork += m_oPanelBackgroundWorker_DoWork;
            m_oPanelBackgroundWorker.RunWorkerCompleted += m_oPanelBackgroundWorker_RunWorkerCompleted;
            // The worker is handed to the observer so that other code can see whether a panel load
            // is running.
            m_oObs.PanelBackgroundWorker = m_oPanelBackgroundWorker;
            m_oObs.PanelChanged += OnPanelChanged;
            // InitializeComponent creates the list and buttons, so it has to run before
            // UpdateUITexts, which writes into their columns and texts.
            InitializeComponent();
            UpdateUITexts();
        }

        /// <summary>The list of files (Tag: the file's full path).</summary>
        public ListView PanelList
        {
            get { return m_olvPanels; }
        }

        /// <summary>The number of files listed.</summary>
        public int Filecount
        {
            get { return m_iFilecount; }
            set { m_iFilecount = value; }
        }

        /// <summary>The filter pane, refreshed after files are loaded or unloaded.</summary>
        public void FilterContentObject(Content oFilter)
        {
            m_oFilterContent = oFilter;
        }

        /// <summary>Shows each file's load state.</summary>
        public void UpdatePanelStatus()
        {
            foreach (ListViewItem oItem in m_olvPanels.Items)
            {
                bool bLoaded;
                // TryGetValue leaves bLoaded false when the path is missing, so a file that is not
                // in the mapping shows as not loaded.
                m_oPanelSettings.FileLoadMapping.TryGetValue(oItem.Tag.ToString(), out bLoaded);
                oItem.SubItems[2].Text = m_oObs.GetResource(bLoaded ? 10357 : 10358);
            }
            // Both buttons follow only whether something is selected, not the load state of the
            // selected files.
            m_obtnLoad.Enabled = m_olvPanels.SelectedItems.Count > 0;
            m_obtnUnload.Enabled = m_olvPanels.SelectedItems.Count > 0;
        }

        public void UpdateUITexts()
        {
            m_olvPanels.Columns[0].Text = m_oObs.GetResource(10355);
            m_olvPanels.Columns[1].Text = m_oObs.GetResource(10053);
            m_olvPanels.Columns[2].Text = m_oObs.GetResource(10356);
            m_obtnLoad.Text = m_oObs.GetResource(10353);
            m_obtnUnload.Text = m_oObs.GetResource(10354);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                UpdatePanelStatus();
            }
        }

        private void OnPanelChanged(string sFileName, bool bLoaded, bool bAdd)
        {
            // Rows are matched by full path, so a second event for a file that is already listed
            // adds no duplicate row.
            ListViewItem oItem = m_olvPanels.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag.ToString() == sFileName);
            if (oItem == null && bAdd)
            {
                oItem = new ListViewItem(new[] { Path.GetFileName(sFileName), CHelper.HistoryTittleNodeSingle(sFileName, m_oObs), string.Empty });
                oItem.Tag = sFileName;
                m_olvPanels.Items.Add(oItem);
                m_iFilecount++;
            }
            // The load state shown comes from FileLoadMapping through UpdatePanelStatus.
            UpdatePanelStatus();
        }

        private void m_obtnLoad_Click(object sender, EventArgs e)
        {
            StartWork(true);
        }

        private void m_obtnUnload_Click(object sender, EventArgs e)
        {
            StartWork(false);
        }

        private void StartWork(bool bLoad)
        {
            // A second run is refused while either this pane's worker or the main form's worker is
            // busy.
            if (m_olvPanels.SelectedItems.Count == 0 || m_oPanelBackgroundWorker.IsBusy || m_oObs.MainBackgroundWorker.IsBusy)
            {
                return;
            }
            m_oObs.IsFromPanelOviewLoad = true;
            // The pane stays disabled with a wait cursor until RunWorkerCompleted restores both.
            Enabled = false;
            Application.UseWaitCursor = true;
            m_oPanelBackgroundWorker.RunWorkerAsync(bLoad);
        }

        private void m_oPanelBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ListView.SelectedListViewItemCollection oItems = null;
            // The selection belongs to the UI thread, so it is read through Invoke before the
            // worker uses it.
            Invoke((MethodInvoker)delegate { oItems = m_olvPanels.SelectedItems; });
            if ((bool)e.Argument)
            {
                // Loading runs on the worker thread.
                m_oPanelOperations.LoadFile(oItems, true);
            }
            else
            {
                // The unload narrows the view the grid paints: on Mono that is done on the UI thread.
                Invoke((MethodInvoker)delegate { m_oPanelOperations.UnloadFile(oItems); });
            }
        }

        private void m_oPanelBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Application.UseWaitCursor = false;
            m_oObs.IsFromPanelOviewLoad = false;
            Enabled = true;
            UpdatePanelStatus();
            m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10051);
            // The second status field shows a label followed by the grid's row count in brackets.
            m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0}({1})", m_oObs.GetResource(10065), m_oObs.MainDatagrid.Rows.Count);
            m_oObs.EnableDisableMainFrmControls(true);
            if (m_oFilterContent != null && m_oFilterContent.Visible)
            {
                m_oFilterDlg.InitializeFilterSetting();
            }
        }

        private void InitializeComponent()
        {
            m_olvPanels = new ListView();
            m_obtnLoad = new Button();
            m_obtnUnload = new Button();
            m_oButtonPanel = new Panel();
            SuspendLayout();
            m_olvPanels.Dock = DockStyle.Fill;
            m_olvPanels.View = View.Details;
            m_olvPanels.FullRowSelect = true;
            m_olvPanels.HideSelection = false;
            m_olvPanels.Name = "m_olvPanels";
            m_olvPanels.Columns.Add("File", 220);
            m_olvPanels.Columns.Add("Node", 100);
            m_olvPanels.Columns.Add("Status", 90);
            m_olvPanels.SelectedIndexChanged += (s, e) => UpdatePanelStatus();
            m_olvPanels.DoubleClick += m_obtnLoad_Click;
            m_obtnLoad.Name = "m_obtnLoad";
            m_obtnLoad.Size = new System.Drawing.Size(90, 24);
            m_obtnLoad.Location = new System.Drawing.Point(4, 4);
            m_obtnLoad.Enabled = false;
            m_obtnLoad.Click += m_obtnLoad_Click;
            m_obtnUnload.Name = "m_obtnUnload";
            m_obtnUnload.Size = new System.Drawing.Size(90, 24);
            m_obtnUnload.Location = new System.Drawing.Point(100, 4);
            m_obtnUnload.Enabled = false;
            m_obtnUnload.Click += m_obtnUnload_Click;
            m_oButtonPanel.Dock = DockStyle.Bottom;
            m_oButtonPanel.Height = 32;
            m_oButtonPanel.Controls.Add(m_obtnLoad);
            m_oButtonPanel.Controls.Add(m_obtnUnload);
            Controls.Add(m_olvPanels);
            Controls.Add(m_oButtonPanel);
            Name = "CPanelOverviewDlg";
            Size = new System.Drawing.Size(420, 200);
            ResumeLayout(false);
        }
    }
}
