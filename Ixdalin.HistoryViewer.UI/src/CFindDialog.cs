/*
 * Runs the find panel docked in the main window: the user types a pattern, ticks the grid columns
 * to look in and sets options, and each button stores a mode in the observer's Operation before
 * starting FindBackgroundWorker, or the observer's MainBackgroundWorker for removing highlighting.
 * DoWork reads UI state through Invoke and runs either the dataset search or UndoSearch.
 * RunWorkerCompleted re-enables the main form and picks the button states from Operation and the
 * result list. Search and filter settings live in objects shared through the observer. Load must
 * run before any search: it tags the option boxes, hands the worker to the observer and subscribes
 * to docking events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.ControlLibrary.Docking;
using Ixdalin.HistoryViewer.Operations;
using System.Runtime.InteropServices;


namespace Ixdalin.HistoryViewer.UI
{
    public partial class CFindDialog : UserControl
    {
        #region Member Variables
        /// <summary>
        /// Help page key, passed with the observer's help path whenever help is opened, either from
        /// the docking Help event or from F1.
        /// </summary>
        private const String m_sHelpKey = "HistoryViewer_Search.html";

        private CHelper m_oHelper;
        /// <summary>
        /// Shared hub through which this panel reaches the main grid, its data view, the status and
        /// tool strips, the other workers and the resource strings.
        /// </summary>
        private CObserver m_oObsr;

        /// <summary>
        /// Runs the dataset search with the find settings; it is called from the worker thread.
        /// </summary>
        private CSearchOperation m_oSearchOperation;
        /// <summary>
        /// Find settings kept in the observer, so any code reading that key sees this same object;
        /// the selected columns, options, pattern history and active modes live here rather than in
        /// the controls.
        /// </summary>
        private CFindWindowSettings m_oFindSettings;
        private CMainWindowSettings m_oMainSetting;
        private CFilterWindowSettings m_oFilterSetting;
        private CPreferencesWindowSettings m_oPreferSettings;
        /// <summary>
        /// Collects each new pattern that SearchOperation adds to an already existing history.
        /// </summary>
        List<String> oListDorpDown = new List<string>();
        /// <summary>
        /// Filter dialog handed in through FilterDialogObj; UndoSearch re-initialises it only when
        /// it has been set.
        /// </summary>
        CFilterSettingsDlg oFilterDlg;

        #endregion Member Variables

        #region Events
        /// <summary>
        /// Raised with the combo box text by Show Matching, Highlight All and Find Next before
        /// their worker starts.
        /// </summary>
        public event mainfrmComboBox SearchPatternChanged;

        #endregion Events

        #region Global Members

        /// <summary>
        /// Applies the saved filter again when a search is undone.
        /// </summary>
        CFilterOperation m_oFilterOperation;
        /// <summary>
        /// Docking content of this panel, looked up by its Find title in Load and passed back to
        /// DockingMgr_ContentShown from SearchOprtnBttnClick.
        /// </summary>
        private Content c;

        /// <summary>
        /// Windows message numbers: ProcessKeyPreview uses them to tell key-down messages from
        /// character messages, and RemovePendingMessages to purge the character ones.
        /// </summary>
        const int WM_KEYDOWN = 256;
        const int WM_KEYUP = 257;
        const int WM_CHAR = 258;
        const int WM_SYSCHAR = 262;
        const int WM_SYSKEYDOWN = 260;
        const int WM_IME_CHAR = 646;
        #pragma warning disable 649
        /// <summary>
        /// Sequential layout matching the native message record that PeekMessage fills in; the
        /// fields are only written by the native call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MSG
        {
            public IntPtr hwnd;
            public int message;
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            public int pt_x;
            public int pt_y;
        }


        #pragma warning restore 649
        #endregion Global Members

        #region DllImport declarations
        /// <summary>
        /// Native PeekMessage; called with a remove flag of 1 it takes the found message out of the
        /// queue, which RemovePendingMessages relies on to drain it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PeekMessage", CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern bool PeekMessage([In, Out] ref MSG msg, HandleRef hwnd, int msgMin, int msgMax, int remove);
        #endregion

        #region Properties
        /// <summary>
        /// Exposed publicly; m_ocmbFind_TextChanged itself goes through these properties when it
        /// sets the button states.
        /// </summary>
        public Button ShowMatchingButton
        {
            get { return m_obtnShowMatching; }
        }

        public Button HightlightAllButton
        {
            get { return m_obtnHighlightAll; }
        }

        public Button RemoveHighlightButton
        {
            get { return m_obtnRemoveHighlighting;  }
        }

        public Button UndoSearchButton
        {
            get { return m_obtnUndoSearch; }
        }

        public Button FindNextButton
        {
            get { return m_obtnFindNext; }
        }

        public ComboBox FindSearchStringCmbBox
        {
            get { return m_ocmbFind; }
        }

        #endregion Properties

        #region Constructor
        /// <summary>
        /// Each of the four settings objects is first looked up in the observer; when absent, the
        /// shared instance is fetched and attached under its name, so later lookups by other code
        /// find the same object.
        /// </summary>
        public CFindDialog(CObserver oObsr)
        {
            // Set before InitializeComponent; Load sets it once more after the designer resources
            // have been applied.
            this.Font = SystemFonts.DefaultFont;

            m_oObsr = oObsr;
            m_oHelper = new CHelper();

            m_oFindSettings = m_oObsr.GetData(CPreference.FindWindowSettingsName) as CFindWindowSettings;
            if (m_oFindSettings == null)
            {
                m_oFindSettings = CFindWindowSettings.GetInstance();
                m_oObsr.AttachData(CPreference.FindWindowSettingsName, m_oFindSettings);
            }

            m_oMainSetting = m_oObsr.GetData(CPreference.MainWindowSettingsName) as CMainWindowSettings;
            if (m_oMainSetting == null)
            {
                m_oMainSetting = CMainWindowSettings.GetInstance();
                m_oObsr.AttachData(CPreference.MainWindowSettingsName, m_oMainSetting);
            }

            m_oFilterSetting = m_oObsr.GetData(CPreference.FilterWindowSettingsName) as CFilterWindowSettings;
            if (m_oFilterSetting == null)
            {
                m_oFilterSetting = CFilterWindowSettings.GetInstance();
                m_oObsr.AttachData(CPreference.FilterWindowSettingsName, m_oFilterSetting);
            }

            m_oPreferSettings = m_oObsr.GetData(CPreference.PreferencesWindowSettingsName) as CPreferencesWindowSettings;
            if (m_oPreferSettings == null)
            {
                m_oPreferSettings = CPreferencesWindowSettings.GetInstance();
                m_oObsr.AttachData(CPreference.PreferencesWindowSettingsName, m_oPreferSettings);
            }

            // The controls exist only from here on, so nothing above may touch them.
            InitializeComponent();

            // Applied after InitializeComponent so the stored size overrides the size taken from
            // the designer resources.
            this.Size = m_oFindSettings.Size;

            // Both operations take the observer, and the filter operation also the main and find
            // settings read above, so they must be built after those lookups.
            m_oSearchOperation = new CSearchOperation(m_oObsr);

            m_oFilterOperation = new CFilterOperation(m_oObsr, m_oMainSetting, m_oFindSettings);
        }
        #endregion Constructor

        #region Content Show

        /// <summary>
        /// Handles every content the docking manager shows, but acts only on the one titled with
        /// the Find resource. On first show it fills the look-in list from the grid columns, then
        /// sets the five buttons from the pattern and the active mode, and lets UpdateUI load the
        /// options.
        /// </summary>
        void DockingMgr_ContentShown(Content c, EventArgs cea)
        {
            // This runs for any shown content, before the title check.
            m_ocmbFind.Focus();

           try
            {
                //TO load the column names into _m_oclbLookIn
                //Need to give a custom title name to the pcnCtrl
                if (c.Title == m_oObsr.GetResource((uint)CFixedData.IDS_DLG_TEXT_Find))
                {
                    c.FullTitle = m_oObsr.GetResource((uint)CFixedData.IDS_DLG_TEXT_Find);

                    if (m_oObsr.MainDatagrid != null)
                    {
                        // Both counts must be zero to count as no data: a grid with columns but no
                        // rows still goes on to fill the look-in list.
                        if ((m_oObsr.MainDatagrid.Rows.Count <= 0) && (m_oObsr.MainDatagrid.Columns.Count <= 0))
                        {
                            m_obtnShowMatching.Enabled = false;
                            m_obtnUndoSearch.Enabled = false;
                            m_obtnHighlightAll.Enabled = false;
                            m_obtnRemoveHighlighting.Enabled = false;
                            m_obtnFindNext.Enabled = false;
                            return;
                        }

                        // The list is built only once; later shows keep the existing items and
                        // their checks.
                        if (m_oclbLookIn.Items.Count <= 0)
                        {
                            foreach (DataGridViewColumn item in m_oObsr.MainDatagrid.Columns)
                            {
                                // Each item carries both names: the header text is shown, while
                                // the column Name is what SelectedColumns stores and is compared
                                // with.
                                CComboBoxItemsClass oCBObj = new CComboBoxItemsClass(item.HeaderText, item.Name);
                                ListViewItem itm = new ListViewItem(oCBObj.DisplayObject.ToString());
                                itm.Tag = oCBObj;
                                m_oclbLookIn.Items.Add(itm);
                                m_oclbLookIn.View = View.List;

                                if (m_oFindSettings.SelectedColumns != null && m_oFindSettings.SelectedColumns.Contains(item.Name))
                                {
                                    // The list was empty before this loop, so the item just added
                                    // sits at the same index as its column.
                                    m_oclbLookIn.Items[item.Index].Checked = true;
                                }
                            }
                        }
                    }

                    // Button states here depend on the underlying table, not on the rows a filter
                    // leaves visible.
                    if (m_oObsr.MainDataView.Table.Rows.Count > 0)
                    {
                        // No pattern means nothing to search, so all five buttons stay off.
                        if (String.IsNullOrEmpty(m_ocmbFind.Text))
                        {
                            m_obtnShowMatching.Enabled = false;
                            m_obtnUndoSearch.Enabled = false;
                            m_obtnHighlightAll.Enabled = false;
                            m_obtnRemoveHighlighting.Enabled = false;
                            m_obtnFindNext.Enabled = false;
                        }
                        else if ((!m_oFindSettings.IsHighlightActive) && (!m_oFindSettings.IsMatchingActive)
                                 && m_oObsr.MainDatagrid.Rows.Count > 0)
                        {
                            // When Remove Highlighting is already on, only that button is left
                            // usable; otherwise the panel is in its idle search state.
                            if (m_obtnRemoveHighlighting.Enabled)
                            {
                                m_obtnShowMatching.Enabled = false;
                                m_obtnUndoSearch.Enabled = false;
                                m_obtnRemoveHighlighting.Enabled = true;
                                m_obtnFindNext.Enabled = false;
                                m_obtnHighlightAll.Enabled = false;
                            }
                            else
                            {
                                m_obtnShowMatching.Enabled = true;
                                m_obtnUndoSearch.Enabled = false;
                                m_obtnRemoveHighlighting.Enabled = false;
                                m_obtnFindNext.Enabled = true;
                                m_obtnHighlightAll.Enabled = true;
                            }
                        }
                    }

                    // UpdateUI repeats the button choice, then loads the options and column checks
                    // from the settings and subscribes the look-in handler.
                    if (m_oObsr.MainDataView.Table.Rows.Count > 0)
                    {
                        UpdateUI();
                    }
                }
            }
            catch (Exception ex)
            {
                // The wait cursor is dropped before the message box so the error isn't shown under
                // a busy cursor.
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                    + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
                return;
            }
        }

        #endregion Content Show

        #region Forms Events

        /// <summary>
        /// Opens this panel's help only when the request comes from the Find content; a null
        /// content is ignored.
        /// </summary>
        void DockingMgr_ContentHelp(Content c, EventArgs cea)
        {
            if (c != null && c.Title == m_oObsr.GetResource((uint)CFixedData.IDS_DLG_TEXT_Find))
            {
                m_oHelper.ShowHelp(this, m_oObsr.HistoryViewerHelpPath, m_sHelpKey);
            }
        }

        /// <summary>
        /// Runs the key preview once with a key-down message whose WParam is zero, then tags the
        /// option boxes; m_ocbMatchCase_CheckedChanged ignores untagged senders, so option changes
        /// are only recorded from here on.
        /// </summary>
        private void CFindDialog_Load(object sender, EventArgs e)
        {
            Message msg = new Message();
            msg.Msg = WM_KEYDOWN;
            ProcessKeyPreview(ref msg);

            // FindOptions compares these tags with the sender's tag to decide which setting a
            // check change writes.
            m_ocbMatchCase.Tag = "MatchCase";
            m_ocbMatchWholeWrd.Tag = "MatchWholeWord";
            m_ocbSearchUp.Tag = "SearchUp";
            m_oSearchHidden.Tag = "SearchHiddenColumns";
            m_ocbContinueWith.Tag = "ContinueWithNextRow";

            // The observer's copy is what TrappedKeyDown, Search and SearchOperation check for
            // cancellation, so it must be set before any search starts.
            m_oObsr.FindBackgroundWorker = FindBackgroundWorker;
            // A width of -2 sizes the single column to its header text, which is one space.
            m_oclbLookIn.Columns.Add(" ", -2);
            m_oclbLookIn.AutoArrange = false;

            FindGUITextUpdate();

            // Subscribed in Load rather than in the constructor; from now on every shown content
            // reaches DockingMgr_ContentShown.
            m_oObsr.DockingMgr.ContentShown += new DockingManager.ContentHandler(DockingMgr_ContentShown);
            m_oObsr.DockingMgr.ContentHelp += new DockingManager.ContentHandler(DockingMgr_ContentHelp);

            // Looked up by the localised Find title, the same text DockingMgr_ContentShown and
            // DockingMgr_ContentHelp compare against.
            c = m_oObsr.DockingMgr.Contents[m_oObsr.GetResource((uint)CFixedData.IDS_DLG_TEXT_Find)];

            this.Font = SystemFonts.DefaultFont;
        }

        /// <summary>
        /// Public so TrappedKeyDown and outside callers can run it. With rows in the grid and at
        /// least one column selected, it clears the last result cells, marks matching active,
        /// raises SearchPatternChanged, leaves only Undo Search usable and starts the worker in
        /// IDLE_MATCH mode.
        /// </summary>
        public void m_obtnShowMatching_Click(Object sender, EventArgs e)
        {
            // A null list is replaced with an empty one so the count test below can run; an empty
            // list means nothing happens.
            if (m_oFindSettings.SelectedColumns == null)
            {
                m_oFindSettings.SelectedColumns = new List<string>();
            }

            if (m_oObsr.MainDatagrid.Rows.Count > 0 && m_oFindSettings.SelectedColumns.Count > 0)
            {
                m_oObsr.LogFile("START - Find ShowMatching Operation");
                Application.UseWaitCursor = true;
                // The panel stays disabled until RunWorkerCompleted sets Enabled back to true.
                this.Enabled = false;
                // Focus moves off the panel's controls to the status strip's parent before the
                // search runs.
                m_oObsr.MainStatusSrip.Parent.Focus();
                // (-1, -1) marks that there is no current or previous result cell, so the search
                // starts afresh.
                m_oObsr.FindResultCell = new Point(-1, -1);
                m_oObsr.FindPreResultCell = new Point(-1, -1);

                m_oFindSettings.IsMatchingActive = true; //Show Matching Only
                m_oFindSettings.IsHighlightActive = false; //Highlight matching records

                //For finding the new textbox value
                string m_sHistory = m_ocmbFind.Text;
                SearchPatternChanged(m_sHistory);

                m_obtnShowMatching.Enabled = false;
                m_obtnHighlightAll.Enabled = false;
                m_obtnRemoveHighlighting.Enabled = false;
                m_obtnFindNext.Enabled = false;
                m_obtnUndoSearch.Enabled = true;
                // Operation must be set before SearchOprtnBttnClick starts the worker, since
                // DoWork and RunWorkerCompleted both branch on it.
                m_oObsr.Operation = CurrentOperations.IDLE_MATCH;
                // false leaves the Search Up box as it is.
                SearchOprtnBttnClick(false);
            }
        }

        /// <summary>
        /// Clears both modes, puts the buttons in their idle state, shows status items 0, 1 and 3
        /// with the undo text, then starts the find worker; because Operation is UNDO_SEARCH,
        /// DoWork runs UndoSearch on the UI thread.
        /// </summary>
        public void m_obtnUndoSearch_Click(Object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            this.Enabled = false;
            m_oObsr.MainStatusSrip.Parent.Focus();
            m_oFindSettings.IsMatchingActive = false;
            m_oFindSettings.IsHighlightActive = false;
            m_ocmbFind.Enabled = true;

            m_oFindWindowDefaultButtnState();
            m_oObsr.Operation = CurrentOperations.UNDO_SEARCH;
            m_oObsr.LogFile("START - UndoSearch Operation");
            m_oObsr.MainStatusSrip.Items[3].Visible = true;
            m_oObsr.MainStatusSrip.Items[0].Visible = true;
            m_oObsr.MainStatusSrip.Items[1].Visible = true;
            m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource((uint)CFixedData.IDS_UNDO_SEARCH);
            m_oObsr.Operation = CurrentOperations.UNDO_SEARCH;
            // Operation is not IDLE_REMLT here, so this goes to the find worker.
            UndoRemoveOperation();
        }

        /// <summary>
        /// Nothing is done when there is no data view or it has no rows.
        /// </summary>
        private void m_obtnRemoveHighlighting_Click(Object sender, EventArgs e)
        {
            if (m_oObsr.MainDataView == null || m_oObsr.MainDataView.Count <= 0)
            {
                return;
            }

            if (m_oObsr.MainDatagrid.RowCount > 0)
            {
                Application.UseWaitCursor = true;
                this.Enabled = false;
                m_oObsr.MainStatusSrip.Parent.Focus();
                // The default state is set first, then Undo, Show Matching, Highlight All and
                // Remove Highlighting are set again explicitly; Find Next stays on from the
                // default.
                m_oFindWindowDefaultButtnState();

                m_obtnUndoSearch.Enabled = false;
                m_obtnShowMatching.Enabled = true;
                m_obtnHighlightAll.Enabled = true;
                m_obtnRemoveHighlighting.Enabled = false;
                m_oFindSettings.IsMatchingActive = false;
                m_oFindSettings.IsHighlightActive = false;

                // IDLE_REMLT makes UndoRemoveOperation hand the work to the observer's
                // MainBackgroundWorker with the operation name as argument, and only when neither
                // worker is busy.
                m_oObsr.Operation = CurrentOperations.IDLE_REMLT;
                m_oObsr.LogFile("START - RemoveHighlighting Find Operation");
                UndoRemoveOperation();

                // These steps run on the UI thread right after the main worker is started: the
                // saved filter expression is put back only when the filter is active and a
                // non-empty one is stored under FILTER.
                if (m_oFilterSetting.IsFilterActive && m_oObsr.PreviousOperation.ContainsKey("FILTER")
                    && !string.IsNullOrEmpty(m_oObsr.PreviousOperation["FILTER"]))
                {
                    m_oObsr.MainDataView.RowFilter = m_oObsr.PreviousOperation["FILTER"];
                }

                // Dropping the FIND entry and clearing the colour sequence match what UndoSearch
                // does on the undo path.
                if (m_oObsr.PreviousOperation.ContainsKey("FIND"))
                {
                    m_oObsr.PreviousOperation.Remove("FIND");
                }
                m_oObsr.ColorSequence.Clear();
            }
        }

        /// <summary>
        /// Shared handler for all five option boxes; Continue With is wired through
        /// CheckStateChanged, the others through CheckedChanged. Boxes without a tag, as before
        /// Load has run, are ignored.
        /// </summary>
        private void m_ocbMatchCase_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Tag != null)
            {
                FindOptions((sender as CheckBox).Tag.ToString());
            }
        }

        /// <summary>
        /// Adds each history pattern not yet in the list; entries are never removed here, so a
        /// pattern dropped from the history by its cap of 10 stays in the drop-down.
        /// </summary>
        private void m_ocmbFind_DropDown(object sender, EventArgs e)
        {
            if (m_oFindSettings.PatternHistory != null)
            {
                foreach (string item in m_oFindSettings.PatternHistory)
                {
                    if (!m_ocmbFind.Items.Contains(item))
                    {
                        m_ocmbFind.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Same as Alt+A in TrappedKeyDown.
        /// </summary>
        private void m_obtnSelectAll_Click(object sender, EventArgs e)
        {
            ItemCheckToTrue();
        }

        /// <summary>
        /// Once ItemChecked is subscribed, each uncheck takes that column out of SelectedColumns
        /// through ItemCheckStateUpdate.
        /// </summary>
        private void m_obtnClearAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.m_oclbLookIn.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Attached in UpdateUI; forwards each check change to ItemCheckStateUpdate with the item's
        /// new state.
        /// </summary>
        private void _m_oclbLookIn_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ItemCheckStateUpdate(e.Item, e.Item.Checked);
        }
        #endregion Forms Events

        /// <summary>
        /// Runs on the find worker thread. It first records the stored SearchString in the pattern
        /// history, then reads the pattern from the combo box, stores it and runs the search,
        /// reporting 30, 60 and 100 percent along the way.
        /// </summary>
        private void SearchOperation()
        {
            // The history is fed from SearchString as it stands before it is replaced below; Find
            // Next has already set it from the combo box before starting the worker.
            if (!String.IsNullOrEmpty(m_oFindSettings.SearchString))
            {
                if (m_oFindSettings.PatternHistory != null)
                {
                    if (!m_oFindSettings.PatternHistory.Contains(m_oFindSettings.SearchString))
                    {
                        // A new pattern goes to both lists; a pattern already in the history is
                        // skipped, so each appears there once.
                        oListDorpDown.Add(m_oFindSettings.SearchString);
                        m_oFindSettings.PatternHistory.Add(m_oFindSettings.SearchString);
                    }
                }
                else
                {
                    // The first pattern creates the history; oListDorpDown is not fed on this
                    // path.
                    m_oFindSettings.PatternHistory = new List<string>();
                    m_oFindSettings.PatternHistory.Add(m_oFindSettings.SearchString);
                }

                // At most one pattern is added per call, so dropping the oldest entry at index 0
                // keeps the history at 10: with 10 stored, an 11th pattern pushes the first one
                // out.
                if (m_oFindSettings.PatternHistory.Count > 10)
                {
                    m_oFindSettings.PatternHistory.RemoveAt(0);
                }
            }

            // The find text is read on the UI thread: this runs on the find worker.
            String sFindText = (String)m_oObsr.MainDatagrid.Invoke((Func<String>)(() => m_ocmbFind.Text));
            // An empty pattern or a table with no rows skips the search; 100 percent is still
            // reported below.
            if (!String.IsNullOrEmpty(sFindText) && m_oObsr.MainDataView.Table.Rows.Count > 0)
            {
                 m_oFindSettings.SearchString = sFindText;

                FindBackgroundWorker.ReportProgress(30);
                // A cancel requested through Escape or Ctrl+B before this point skips the search
                // itself.
                if (!m_oObsr.FindBackgroundWorker.CancellationPending)
                {
                    Search();
                }
                FindBackgroundWorker.ReportProgress(60);
            }
            // Reported on every path that reaches here, so the bar ends full even when nothing was
            // searched.
            FindBackgroundWorker.ReportProgress(100);
        }
        #region Before Search

        /// <summary>
        /// Once ItemChecked is subscribed, each check goes through ItemCheckStateUpdate and its cap
        /// of 10 columns.
        /// </summary>
        private void ItemCheckToTrue()
        {
            foreach (ListViewItem item in m_oclbLookIn.Items)
            {
                item.Checked = true;
            }
        }

        #endregion Before Search

        #region Search

        /// <summary>
        /// Returns what SearchInDataset finds, in the same int-to-list shape as the observer's
        /// SearchResultKeyList, which RunWorkerCompleted reads as rows with their matched columns;
        /// returns null when cancellation is already pending.
        /// </summary>
        private Dictionary<int, List<int>> Search()
        {
            Dictionary<int, List<int>> SearchResultKeyList = new Dictionary<int, List<int>>();

            if (!m_oObsr.FindBackgroundWorker.CancellationPending)
            {
                SearchResultKeyList = m_oSearchOperation.SearchInDataset(m_oFindSettings);

                return SearchResultKeyList;
            }
            return null;
        }

        /// <summary>
        /// Keeps SelectedColumns in step with a look-in item's check: a check adds the column's
        /// saved name, an uncheck removes it. Any exception, such as from an item without a
        /// CComboBoxItemsClass tag, is shown with its full text.
        /// </summary>
        private void ItemCheckStateUpdate(ListViewItem oItem, bool bState)
        {
            try
            {
                CComboBoxItemsClass oCBObj = oItem.Tag as CComboBoxItemsClass;

                if (m_oFindSettings.SelectedColumns == null)
                {
                    m_oFindSettings.SelectedColumns = new List<string>();
                }

                if (bState)
                {
                    if (!m_oFindSettings.SelectedColumns.Contains(oCBObj.SaveObject.ToString()))
                    {
                        // Caps the list at 10 names: with 9 stored a tenth is added, with 10
                        // stored a further check is not recorded.
                        if (m_oFindSettings.SelectedColumns.Count <= 9)
                        {
                            m_oFindSettings.SelectedColumns.Add(oCBObj.SaveObject.ToString());
                        }
                    }
                }
                else
                {
                    // Remove takes out the first occurrence; the add paths in this class skip
                    // names already present, so there is only one.
                    if (m_oFindSettings.SelectedColumns.Contains(oCBObj.SaveObject.ToString()))
                    {
                        int indx = m_oFindSettings.SelectedColumns.IndexOf(oCBObj.SaveObject.ToString());
                        m_oFindSettings.SelectedColumns.Remove(oCBObj.SaveObject.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, ex.ToString());
            }
        }

        /// <summary>
        /// Writes the one setting whose box carries the given tag; only CheckState.Checked counts
        /// as true, any other state writes false.
        /// </summary>
        private void FindOptions(String oTag)
        {
            if (m_ocbMatchCase.Tag.ToString() == oTag)
            {
                if (m_ocbMatchCase.CheckState == CheckState.Checked)
                {
                    m_oFindSettings.MatchCase = true;
                }
                else
                {
                    m_oFindSettings.MatchCase = false;
                }
            }

            if (m_ocbMatchWholeWrd.Tag.ToString() == oTag)
            {
                if (m_ocbMatchWholeWrd.CheckState == CheckState.Checked)
                {
                    m_oFindSettings.MatchWholeWord = true;
                }
                else
                {
                    m_oFindSettings.MatchWholeWord = false;
                }
            }

            if (m_ocbSearchUp.Tag.ToString() == oTag)
            {
                if (m_ocbSearchUp.CheckState == CheckState.Checked)
                {
                    m_oFindSettings.SearchUp = true;
                }
                else
                {
                    m_oFindSettings.SearchUp = false;
                }
            }

            if (m_oSearchHidden.Tag.ToString() == oTag)
            {
                if (m_oSearchHidden.CheckState == CheckState.Checked)
                {
                    m_oFindSettings.SearchHidden = true;
                }
                else
                {
                    m_oFindSettings.SearchHidden = false;
                }
            }

            if (m_ocbContinueWith.Tag.ToString() == oTag)
            {
                if (m_ocbContinueWith.CheckState == CheckState.Checked)
                {
                    m_oFindSettings.ContinueWithNext = true;
                }
                else
                {
                    m_oFindSettings.ContinueWithNext = false;
                }
            }
        }

        #endregion Search

        #region Undo Search

        /// <summary>
        /// Runs on the UI thread (the find worker hands it over). It drops the FIND entry and the
        /// colour sequence, then brings back the row filter that was in place before the search.
        /// </summary>
        private void UndoSearch()
        {
            try
            {
                // The find entry and the colour sequence are cleared before the filter branches,
                // which read only the FILTER entry.
                if (m_oObsr.PreviousOperation.ContainsKey("FIND"))
                {
                    m_oObsr.PreviousOperation.Remove("FIND");
                }

                m_oObsr.ColorSequence.Clear();


                // Three cases: an active filter with a saved expression is applied again; an
                // active filter-highlight with a saved expression clears the row filter,
                // re-initialises the filter dialog if one was handed in, applies the filter and
                // repaints its highlighting; otherwise the row filter is cleared so every row
                // shows.
                if (m_oFilterSetting.IsFilterActive && m_oObsr.PreviousOperation.ContainsKey("FILTER")
                    && !string.IsNullOrEmpty(m_oObsr.PreviousOperation["FILTER"]))
                {
                    m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSetting);
                }
                else if (m_oFilterSetting.IsHighlightActive && m_oObsr.PreviousOperation.ContainsKey("FILTER")
                     && !string.IsNullOrEmpty(m_oObsr.PreviousOperation["FILTER"]))
                {
                    m_oObsr.MainDataView.RowFilter = "";
                    if (oFilterDlg != null)
                    {
                        oFilterDlg.InitializeFilterSetting();
                    }
                    m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSetting);
                    
                    m_oObsr.HighLightingGridFilter(m_oPreferSettings, m_oFilterSetting);
                }
                else
                {
                    m_oObsr.MainDataView.RowFilter = "";
                }

                // Status text is filled from a resource template: %x takes the visible grid rows
                // and %y the highlighted rows, so 40 rows shown with 7 highlighted put 40 and 7 in
                // their places.
                if (m_oFilterSetting.IsHighlightActive)
                {
                    String m_sFilteredRecords = m_oObsr.GetResource((uint)CFixedData.IDS_STR_HighlightedRecords);
                    m_sFilteredRecords = m_sFilteredRecords.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                    m_sFilteredRecords = m_sFilteredRecords.Replace("%y", m_oObsr.FilterHighLight.Count.ToString());

                    m_oObsr.MainStatusSrip.Items[1].Text = m_sFilteredRecords;

                    #region Custom tool tip
                    // The tool tip template has three markers: visible rows, all table rows and
                    // highlighted rows.
                    String m_sExpr = m_oObsr.GetResource((uint)CFixedData.IDS_STR_HighlightedEntries);
                    m_sExpr = m_sExpr.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                    m_sExpr = m_sExpr.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());
                    m_sExpr = m_sExpr.Replace("%z", m_oObsr.FilterHighLight.Count.ToString());

                    m_oObsr.MainCustomToolTip.Items[0].Text = m_sExpr;
                    #endregion
                }
                else if (m_oFilterSetting.IsFilterActive)
                {
                    // Filtered case: with 40 of 500 rows shown, %x becomes 40 and %y 500, and the
                    // filter caption is appended.
                    String m_sFilteredRecords = m_oObsr.GetResource((uint)CFixedData.IDS_STR_FilteredRecords);
                    m_sFilteredRecords = m_sFilteredRecords.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                    m_sFilteredRecords = m_sFilteredRecords.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());

                    m_oObsr.MainStatusSrip.Items[1].Text = m_sFilteredRecords + " "
                        + m_oObsr.GetResource((uint)CFixedData.IDS_DLG_TEXT_Filter) + ".";

                    #region Custom tool tip
                    String m_sExpr = m_oObsr.GetResource((uint)CFixedData.IDS_STR_FilteredEntries);
                    m_sExpr = m_sExpr.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                    m_sExpr = m_sExpr.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());
                    m_oObsr.MainCustomToolTip.Items[0].Text = m_sExpr;
                    #endregion
                }
                else
                {
                    // No filter or highlight: the status shows the total caption with the table
                    // count in brackets, so 500 rows ends in (500).
                    m_oObsr.MainStatusSrip.Items[1].Text = m_oObsr.GetResource((uint)CFixedData.IDS_TOTAL_ENTRIES)
                        + " (" + m_oObsr.MainDataView.Table.Rows.Count + ").";
                    #region Custom tool tip
                    m_oObsr.MainCustomToolTip.Items[0].Text = m_oObsr.GetResource((uint)CFixedData.IDS_TOTAL_ENTRIES)
                        + " (" + m_oObsr.MainDataView.Table.Rows.Count + ").";
                    #endregion
                }

                m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource((uint)CFixedData.IDS_STR_Ready);

                #region Custom tool tip
                // Tool tip lines from CConstant.ITEM_CONST_12 to the end hold the summary
                // RunWorkerCompleted writes after a show-matching search; they are blanked here.
                for (int i = CConstant.ITEM_CONST_12; i <= m_oObsr.MainCustomToolTip.Items.Count - 1; i++)
                {
                    m_oObsr.MainCustomToolTip.Items[i].Text = "";
                }
                #endregion
                m_oObsr.LogFile("END - UndoSearch Operation");
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                    + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
            }
        }

        #endregion Undo Search

        #region Find GUI Update

         /// <summary>
         /// Public so the captions can be reloaded from the resources at any time; Load calls it
         /// once.
         /// </summary>
         public void FindGUITextUpdate()
        {
            this.m_olblFindWhat.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_TXT_Find_I_1);
            this.m_olblFindIn.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_TXT_Find_I_2);
            this.m_ogbFindOptions.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_TXT_Find_I_3);
            this.m_ocbMatchCase.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_MNU_Find_MatchCase);
            this.m_ocbMatchWholeWrd.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_CNTXTMNU_Find_MatchWholeWord);
            this.m_ocbSearchUp.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_CNTXTMNU_Find_SearchUp);
            this.m_oSearchHidden.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_CNTXTMNU_FIND_SEARCH_HIDDEN);
            this.m_ocbContinueWith.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_BTN_Find_ContinueSearching);
            this.m_obtnSelectAll.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_BTN_Find_SelectAll);
            this.m_obtnClearAll.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_BTN_Find_Clear);
            this.m_obtnShowMatching.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_BTN_Find_ShowMatching);
            this.m_obtnUndoSearch.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_BTN_Find_UndoSearch);
            this.m_obtnHighlightAll.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_BTN_Find_HighlightAll);
            this.m_obtnRemoveHighlighting.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_BTN_Find_RemoveHighlight);
            this.m_obtnFindNext.Text = m_oObsr.GetResource((uint)mainfrm.CText.IDS_BTN_Find_FindNext);
        }

        /// <summary>
        /// Chooses the button states from the pattern and the active modes as
        /// DockingMgr_ContentShown does, except that in the idle branch Find Next and Highlight All
        /// are left as they are; then loads the options and column checks and subscribes the
        /// look-in handler.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                if (String.IsNullOrEmpty(m_ocmbFind.Text))
                {
                    m_obtnShowMatching.Enabled = false;
                    m_obtnUndoSearch.Enabled = false;
                    m_obtnHighlightAll.Enabled = false;
                    m_obtnRemoveHighlighting.Enabled = false;
                    m_obtnFindNext.Enabled = false;
                }
                else if ((!m_oFindSettings.IsHighlightActive) && (!m_oFindSettings.IsMatchingActive)
                         && m_oObsr.MainDatagrid.Rows.Count > 0)
                {
                    if (m_obtnRemoveHighlighting.Enabled)
                    {
                        m_obtnShowMatching.Enabled = false;
                        m_obtnUndoSearch.Enabled = false;
                        m_obtnRemoveHighlighting.Enabled = true;
                        m_obtnFindNext.Enabled = false;
                        m_obtnHighlightAll.Enabled = false;
                    }
                    else
                    {
                        m_obtnShowMatching.Enabled = true;
                        m_obtnUndoSearch.Enabled = false;
                        m_obtnRemoveHighlighting.Enabled = false;
                    }
                }

                // The settings are pushed into the controls before ItemChecked is subscribed
                // below; after the subscription, check changes go through ItemCheckStateUpdate.
                FindLoadSearchOptions();
                m_oclbLookIn.ItemChecked += new ItemCheckedEventHandler(_m_oclbLookIn_ItemChecked);
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                    + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pushes the stored options into the five boxes, which raises their change handlers and
        /// writes the same values back through FindOptions. Columns are checked when their saved
        /// name is in SelectedColumns; with no list yet, every column is checked and recorded, so
        /// all columns are searched by default.
        /// </summary>
        private void FindLoadSearchOptions()
        {
            m_ocbMatchCase.Checked = m_oFindSettings.MatchCase;
            m_ocbMatchWholeWrd.Checked = m_oFindSettings.MatchWholeWord;
            m_ocbSearchUp.Checked = m_oFindSettings.SearchUp;
            m_oSearchHidden.Checked = m_oFindSettings.SearchHidden;
            m_ocbContinueWith.Checked = m_oFindSettings.ContinueWithNext;

            if (m_oFindSettings.SelectedColumns != null)
            {
                foreach (ListViewItem item in this.m_oclbLookIn.Items)
                {
                    CComboBoxItemsClass oCBObj = item.Tag as CComboBoxItemsClass;

                    if (m_oFindSettings.SelectedColumns.Contains(oCBObj.SaveObject.ToString()))
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }
            }
            else
            {
                m_oFindSettings.SelectedColumns = new List<string>();

                foreach (ListViewItem item in this.m_oclbLookIn.Items)
                {
                    CComboBoxItemsClass oCBObj = item.Tag as CComboBoxItemsClass;
                    item.Checked = true;

                    // The Contains test keeps each name once, also when the ItemChecked handler
                    // has already added it on the check just above.
                    if (!m_oFindSettings.SelectedColumns.Contains(oCBObj.SaveObject.ToString()))
                    {
                        m_oFindSettings.SelectedColumns.Add(oCBObj.SaveObject.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Drains every queued message in the given range for this control's window, so a
        /// suppressed key leaves no character message behind; nothing is done once the control is
        /// disposed.
        /// </summary>
        private void RemovePendingMessages(int msgMin, int msgMax)
        {
            if (!this.IsDisposed)
            {
                MSG msg = new MSG();
                // Reading Handle creates the window handle if it does not exist yet.
                IntPtr ptr = this.Handle;
                while (PeekMessage(ref msg, new HandleRef(this, ptr), msgMin, msgMax, 1)) ;
            }
        }
        #endregion Find GUI Update


        /// <summary>
        /// Sees each key message meant for the panel's child controls before they do. Key-down
        /// messages go to TrappedKeyDown; character messages pass straight to the base class.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            try
            {
                KeyEventArgs e = null;

                if (m.Msg != WM_CHAR && m.Msg != WM_SYSCHAR && m.Msg != WM_IME_CHAR)
                {
                    // The key code comes from WParam and is combined with the modifier keys held
                    // now, so Alt and Ctrl shortcuts can be recognised in TrappedKeyDown.
                    e = new KeyEventArgs((Keys)(int)m.WParam | ModifierKeys);

                    if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                    {
                        TrappedKeyDown(e);
                    }
                    // A key marked suppressed has its pending character messages purged, so the
                    // focused control does not receive the character.
                    if (e.SuppressKeyPress)
                    {
                        RemovePendingMessages(WM_CHAR, WM_CHAR);
                        RemovePendingMessages(WM_SYSCHAR, WM_SYSCHAR);
                        RemovePendingMessages(WM_IME_CHAR, WM_IME_CHAR);
                    }
                    // A handled key ends here and the base class never sees it.
                    if (e.Handled)
                    {
                        return e.Handled;
                    }
                }

                return base.ProcessKeyPreview(ref m);
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                    + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Maps the panel's shortcuts: Alt keys press the panel's buttons or move focus, Ctrl+B
        /// cancels every busy worker, Escape cancels the find worker, F1 opens help and Return runs
        /// Find Next. The button handlers get a fresh object as sender.
        /// </summary>
        private void TrappedKeyDown(KeyEventArgs e)
        {
            Object sender = new Object();
            if (e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.B:
                        {
                            //Empty   
                        }
                        break;
                    case Keys.C:
                        {
                            //Empty
                        }
                        break;
                    case Keys.H:
                        {
                            //Empty
                        }
                        break;
                    case Keys.I:
                        {
                            //Empty
                        }
                        break;
                    case Keys.J:
                        {
                            //Empty
                        }
                        break;
                    case Keys.K:
                        {
                           //Empty
                        }
                        break;
                    case Keys.M:
                        {
                            //Empty
                        }
                        break;
                    // Alt+N moves focus to the pattern box.
                    case Keys.N:
                        {
                            m_ocmbFind.Focus();
                            return;
                        }
                    // Alt+O selects and focuses the first look-in item with its selection shown;
                    // an empty list only turns the selection display and tab stop on.
                    case Keys.O:
                        {

                            this.m_oclbLookIn.HideSelection = false;
                            m_oclbLookIn.TabStop = true;
                            if (m_oclbLookIn.Items.Count > 0)
                            {
                                this.m_oclbLookIn.Items[0].Selected = true;
                                this.m_oclbLookIn.Select();
                                this.m_oclbLookIn.Items[0].Focused = true;
                                return;
                            }
                        }
                        break;
                    // Alt+A checks every column and Alt+L clears every column, like the two
                    // buttons.
                    case Keys.A:
                        {
                            ItemCheckToTrue();
                            return;
                        }
                    case Keys.L:
                        {
                            foreach (ListViewItem item in this.m_oclbLookIn.Items)
                            {
                                item.Checked = false;
                            }
                        }
                        break;
                    // Alt+S, D, G, E and F call the button handlers directly, so the handlers' own
                    // checks decide whether anything happens.
                    case Keys.S:
                        {
                            m_obtnShowMatching_Click(sender, e);
                            return;
                        }
                    case Keys.D:
                        {
                            m_obtnUndoSearch_Click(sender, e);
                            return;
                        }
                    case Keys.G:
                        {
                            m_obtnHighlightAll_Click(sender, e);
                            return;
                        }
                    case Keys.E:
                        {
                            m_obtnRemoveHighlighting_Click(sender, e);
                            return;
                        }
                    case Keys.F:
                        {
                            m_obtnFindNext_Click(sender, e);
                            return;
                        }
                }
            }
            else if (e.Control)
            {
                // Ctrl+B asks each busy worker the observer holds to cancel; a worker stops only
                // where it checks CancellationPending.
                if (e.KeyCode == Keys.B)
                {
                    //Aborts the other opetions
                    if (m_oObsr.FindBackgroundWorker.IsBusy)
                    {
                        m_oObsr.FindBackgroundWorker.CancelAsync();
                    }
                    if (m_oObsr.MainBackgroundWorker.IsBusy)
                    {
                        m_oObsr.MainBackgroundWorker.CancelAsync();
                    }
                    if (m_oObsr.FilterBackgroundWorker.IsBusy)
                    {
                        m_oObsr.FilterBackgroundWorker.CancelAsync();
                    }
                    if (m_oObsr.PanelBackgroundWorker.IsBusy)
                    {
                        m_oObsr.PanelBackgroundWorker.CancelAsync();
                    }
                    if (m_oObsr.ExportBackgroundWorker.IsBusy)
                    {
                        m_oObsr.ExportBackgroundWorker.CancelAsync();
                    }
                }
            }
            else
            {
                // Escape cancels only the find worker, and only while no cancel is already
                // pending.
                if (e.KeyCode == Keys.Escape)
                {
                    if (m_oObsr.FindBackgroundWorker.IsBusy)
                    {
                        if (!m_oObsr.FindBackgroundWorker.CancellationPending)
                        {
                            m_oObsr.FindBackgroundWorker.CancelAsync();
                        }
                    }
                }
                else if (e.KeyCode == Keys.F1)
                {
                        m_oHelper.ShowHelp(this,m_oObsr.HistoryViewerHelpPath, m_sHelpKey);
                        return;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Return acts as Find Next only with a pattern typed and the Find Next button
                    // enabled.
                    if ((!String.IsNullOrEmpty(m_ocmbFind.Text) && m_obtnFindNext.Enabled))
                    {
                        m_obtnFindNext_Click(sender, e);
                    }
                }
            }
        }

        #region Main Form Frame Controls Access via Options

        /// <summary>
        /// Turns the main form's grid, menus and toolbars off or on around a search; DoWork calls
        /// it with false and RunWorkerCompleted with true. A few entries go the opposite way, being
        /// enabled while the rest is off.
        /// </summary>
        private void m_oEnableDisableMainFrmCntrl(Boolean bValue)
        {
            #region Datagrid
            m_oObsr.MainDatagrid.Enabled = bValue;
            #endregion Datagrid

            #region Menu Bar
            m_oObsr.MainMenuStrip.Items[0].Enabled = bValue;

            ToolStripMenuItem item = m_oObsr.MainMenuStrip.Items[1] as ToolStripMenuItem;
            if (item != null)
            {
                // In the second menu every drop-down item follows bValue except the last, which
                // gets the opposite: with false, all items but the last are disabled and the last
                // is enabled.
                for (int i = 0; i < item.DropDownItems.Count; i++)
                {
                    if (i == item.DropDownItems.Count - 1)
                    {
                        if (!bValue)
                        {
                            item.DropDownItems[i].Enabled = true;
                        }
                        else
                        {
                            item.DropDownItems[i].Enabled = false;
                        }
                    }
                    else
                    {
                        if (!bValue)
                        {
                            item.DropDownItems[i].Enabled = false;
                        }
                        else
                        {
                            item.DropDownItems[i].Enabled = true;
                        }
                    }
                }
            }

            // Items 3 and 4 of that menu are disabled whatever bValue is.
            item.DropDownItems[3].Enabled = false;
            item.DropDownItems[4].Enabled = false;

            m_oObsr.MainMenuStrip.Items[2].Enabled = bValue;
            m_oObsr.MainMenuStrip.Items[3].Enabled = bValue;
            m_oObsr.MainMenuStrip.Items[4].Enabled = bValue;
            #endregion Menu Bar

            #region Standard toolbar
            m_oObsr.MainStandardToolStrip.Items[0].Enabled = bValue;
            m_oObsr.MainStandardToolStrip.Items[1].Enabled = bValue;
            m_oObsr.MainStandardToolStrip.Items[3].Enabled = bValue;
            m_oObsr.MainStandardToolStrip.Items[4].Enabled = bValue;
            m_oObsr.MainStandardToolStrip.Items[6].Enabled = bValue;
            m_oObsr.MainStandardToolStrip.Items[7].Enabled = bValue;

            // Standard toolbar item 9 likewise gets the opposite of bValue.
            if (!bValue)
            {
                m_oObsr.MainStandardToolStrip.Items[9].Enabled = true;
            }
            else
            {
                m_oObsr.MainStandardToolStrip.Items[9].Enabled = false;
            }

            #endregion Standard toolbar

            #region Find ToolBar
            m_oObsr.MainFindToolStrip.Enabled = bValue;
            #endregion Find ToolBar

            #region Panels
            m_oObsr.MainToolStrip.Enabled = bValue;
            #endregion Panels
        }

        /// <summary>
        /// Idle state: a new search can start through Show Matching, Highlight All or Find Next,
        /// and there is nothing to undo or remove.
        /// </summary>
        private void m_oFindWindowDefaultButtnState()
        {
            m_obtnShowMatching.Enabled = true;
            m_obtnUndoSearch.Enabled = false;
            m_obtnHighlightAll.Enabled = true;
            m_obtnRemoveHighlighting.Enabled = false;
            m_obtnFindNext.Enabled = true;
        }
        #endregion Main Form Frame Controls Access via Options

        /// <summary>
        /// This function returns the column index for the search operation. 
        /// </summary>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        private static int ColumnIndexForSearch(String sColumnName)
        {
            // Known column names map to 0 to 8; any other name also gives 0, the same as
            // timeDisplay.
            int iColumnIndex = 0;
            switch (sColumnName)
            {
                case "timeDisplay":
                    iColumnIndex = 0;
                    break;
                case "entryNumber":
                    iColumnIndex = 1;
                    break;
                case "nodeID":
                    iColumnIndex = 2;
                    break;
                case "logicalAddress":
                    iColumnIndex = 3;
                    break;
                case "deviceType":
                    iColumnIndex = 4;
                    break;
                case "type":
                    iColumnIndex = 5;
                    break;
                case "physicalAddress":
                    iColumnIndex = 6;
                    break;
                case "operatorID":
                    iColumnIndex = 7;
                    break;
                case "text":
                    iColumnIndex = 8;
                    break;
            }

            return iColumnIndex;
        }

        /// <summary>
        /// Starts a highlight-all search: same checks as Show Matching, but it marks highlighting
        /// active, leaves only Remove Highlighting usable and runs in IDLE_HLGT mode.
        /// </summary>
        public void m_obtnHighlightAll_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_oFindSettings.SelectedColumns == null)
                {
                    m_oFindSettings.SelectedColumns = new List<string>();
                }

                if (m_oObsr.MainDatagrid.Rows.Count > 0 && m_oFindSettings.SelectedColumns.Count > 0)
                {
                    m_oObsr.LogFile("START - HighlightAll Find Operation");
                    Application.UseWaitCursor = true;
                    this.Enabled = false;
                    m_oObsr.MainStatusSrip.Parent.Focus();
                    m_oObsr.FindResultCell = new Point(-1, -1);
                    m_oObsr.FindPreResultCell = new Point(-1, -1);

                    m_oFindSettings.IsMatchingActive = false; //Show Matching Only
                    m_oFindSettings.IsHighlightActive = true; //Highlight matching records

                    //For finding the new textbox value
                    string m_sHistory = m_ocmbFind.Text;
                    SearchPatternChanged(m_sHistory);

                    m_obtnHighlightAll.Enabled = false;
                    m_obtnRemoveHighlighting.Enabled = true;
                    m_obtnFindNext.Enabled = false;
                    m_obtnShowMatching.Enabled = false;
                    m_obtnUndoSearch.Enabled = false;

                    m_oObsr.Operation = CurrentOperations.IDLE_HLGT;
                    SearchOprtnBttnClick(false);
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                    + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Starts a find-next search in IDLE_NEXT mode. Unlike the other two search buttons it
        /// keeps FindResultCell and FindPreResultCell as they were, and stores the pattern in
        /// SearchString before the worker starts.
        /// </summary>
        public void m_obtnFindNext_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_oFindSettings.SelectedColumns == null)
                {
                    m_oFindSettings.SelectedColumns = new List<string>();
                }

                if (m_oObsr.MainDatagrid.Rows.Count > 0 && m_oFindSettings.SelectedColumns.Count > 0)
                {
                    Application.UseWaitCursor = true;
                    this.Enabled = false;
                    m_oObsr.MainStatusSrip.Parent.Focus();

                    //For finding the new textbox value
                    string m_sHistory = m_ocmbFind.Text;
                    SearchPatternChanged(m_sHistory);

                    m_obtnShowMatching.Enabled = false;
                    m_obtnUndoSearch.Enabled = false;
                    m_obtnHighlightAll.Enabled = false;
                    m_obtnRemoveHighlighting.Enabled = true;
                    m_obtnFindNext.Enabled = true;
                    m_oObsr.Operation = CurrentOperations.IDLE_NEXT;
                    // The find toolbar's items 4 and 5 are enabled with it.
                    m_oObsr.MainFindToolStrip.Items[4].Enabled = true;
                    m_oObsr.MainFindToolStrip.Items[5].Enabled = true;

                    // Set here so the history step in SearchOperation records this pattern.
                    m_oFindSettings.SearchString = m_ocmbFind.Text;

                    SearchOprtnBttnClick(false);
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                    + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
                return;
            }
        }

        #region Search Text Changed
        /// <summary>
        /// Public; a null sender marks a call from code, which resets the box to the stored
        /// SearchString or empties it, and setting Text raises TextChanged again with the combo box
        /// as sender. Then toolbar item 2 and the five buttons are set from the pattern, Operation
        /// and the active modes.
        /// </summary>
        public void m_ocmbFind_TextChanged(object sender, EventArgs e)
        {
            if (m_oFindSettings.SearchString != m_ocmbFind.Text)
            {
                if (sender == null)
                {
                    if (!String.IsNullOrEmpty(m_oFindSettings.SearchString))
                    {
                        m_ocmbFind.Text = m_oFindSettings.SearchString;
                    }
                    else
                    {
                        m_ocmbFind.Text = string.Empty;
                    }
                }
                // Toolbar item 2 is turned on when either the stored or the typed pattern is
                // non-empty and FindPrevOperation is not the empty string; with both patterns
                // empty it goes off.
                if (!((String.IsNullOrEmpty(m_oFindSettings.SearchString)) && (String.IsNullOrEmpty(m_ocmbFind.Text))))
                {
                    if (m_oFindSettings.FindPrevOperation != string.Empty)
                    {
                        m_oObsr.MainFindToolStrip.Items[2].Enabled = true;
                    }
                    else
                    {
                        m_oObsr.MainFindToolStrip.Items[2].Enabled = false;
                    }
                }
                else
                {
                    m_oObsr.MainFindToolStrip.Items[2].Enabled = false;
                }
            }

            if (!String.IsNullOrEmpty(m_ocmbFind.Text))
            {
                // These modes count as idle: any pattern lets a new search start.
                if (m_oObsr.Operation == CurrentOperations.IDLE_FIND
                     || m_oObsr.Operation == CurrentOperations.UNDO_SEARCH || m_oObsr.Operation == CurrentOperations.IDLE_REMLT)
                {
                    ShowMatchingButton.Enabled = true;
                    UndoSearchButton.Enabled = false;
                    HightlightAllButton.Enabled = true;
                    RemoveHighlightButton.Enabled = false;
                    FindNextButton.Enabled = true;
                }
                else if (m_oObsr.Operation == CurrentOperations.IDLE_HLGT)
                {
                    // Highlight mode with results leaves only Remove Highlighting usable and turns
                    // off find toolbar items 4 and 5; with no results the idle state returns.
                    if (m_oObsr.SearchResultKeyList.Count > 0)
                    {
                        ShowMatchingButton.Enabled = false;
                        UndoSearchButton.Enabled = false;
                        HightlightAllButton.Enabled = false;
                        RemoveHighlightButton.Enabled = true;
                        FindNextButton.Enabled = false;
                        m_oObsr.MainFindToolStrip.Items[4].Enabled = false;
                        m_oObsr.MainFindToolStrip.Items[5].Enabled = false;
                    }
                    else
                    {
                        m_oFindWindowDefaultButtnState();
                    }
                }
                else if (m_oObsr.Operation == CurrentOperations.IDLE_NEXT)
                {
                    if (m_oObsr.SearchResultKeyList.Count > 0)
                    {
                        ShowMatchingButton.Enabled = false;
                        UndoSearchButton.Enabled = false;
                        HightlightAllButton.Enabled = false;
                        RemoveHighlightButton.Enabled = true;
                        FindNextButton.Enabled = true;
                    }
                    else
                    {
                        m_oFindWindowDefaultButtnState();
                    }
                }
                else if (m_oObsr.Operation == CurrentOperations.IDLE_MATCH)
                {
                    // Show-matching mode leaves only Undo Search usable until the view is
                    // restored.
                    ShowMatchingButton.Enabled = false;
                    UndoSearchButton.Enabled = true;
                    HightlightAllButton.Enabled = false;
                    RemoveHighlightButton.Enabled = false;
                    FindNextButton.Enabled = false;
                }
                else if (m_oFindSettings.IsMatchingActive)
                {
                    // The modes stored in the settings are checked only after Operation, for
                    // values such as IDLE_CNCL that the branches above do not list.
                    ShowMatchingButton.Enabled = false;
                    UndoSearchButton.Enabled = true;
                    HightlightAllButton.Enabled = false;
                    RemoveHighlightButton.Enabled = false;
                    FindNextButton.Enabled = false;
                }
                else if (m_oFindSettings.IsHighlightActive)
                {
                    if (m_oObsr.SearchResultKeyList.Count > 0)
                    {
                        ShowMatchingButton.Enabled = false;
                        UndoSearchButton.Enabled = false;
                        HightlightAllButton.Enabled = false;
                        RemoveHighlightButton.Enabled = true;
                        FindNextButton.Enabled = false;
                    }
                    else
                    {
                        m_oFindWindowDefaultButtnState();
                    }
                }
                else if (m_oObsr.MainDatagrid.Rows.Count > 0)
                {
                    ShowMatchingButton.Enabled = true;
                    UndoSearchButton.Enabled = false;
                    HightlightAllButton.Enabled = true;
                    RemoveHighlightButton.Enabled = false;
                    FindNextButton.Enabled = true;
                }
                else
                {
                    // No grid rows: the find toolbar's items 4 and 5 are turned off and the
                    // panel's buttons are left as they are.
                    m_oObsr.MainFindToolStrip.Items[4].Enabled = false;
                    m_oObsr.MainFindToolStrip.Items[5].Enabled = false;

                }
            }
            else
            {
                  // An empty pattern turns all five buttons off.
                  m_obtnHighlightAll.Enabled = false;
                  m_obtnRemoveHighlighting.Enabled = false;
                  m_obtnFindNext.Enabled = false;
                  m_obtnShowMatching.Enabled = false;  
                  m_obtnUndoSearch.Enabled = false;
            }
        }
        #endregion 


        #region Search Options
        /// <summary>
        /// Starts the worker for the current Operation. A true bFindorMain first copies the
        /// SearchUp setting into its box. A search runs when the grid has rows or an active filter
        /// has a saved expression; IDLE_REMLT goes to the observer's MainBackgroundWorker instead
        /// of the find worker.
        /// </summary>
        public void SearchOprtnBttnClick(Boolean bFindorMain)
        {
            try
            {
                // With no column list yet, the content-shown handler is run for this panel; when
                // the table has rows it creates the list, holding every column, through UpdateUI
                // and FindLoadSearchOptions.
                if (m_oFindSettings.SelectedColumns == null)
                {
                    EventArgs oEvntArgs = new EventArgs();
                    DockingMgr_ContentShown(c, oEvntArgs);
                }

                if (m_oFindSettings.SelectedColumns.Count > 0)
                {
                    if (bFindorMain)
                    {
                        if (m_oFindSettings.SearchUp)
                        {
                            m_ocbSearchUp.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            m_ocbSearchUp.CheckState = CheckState.Unchecked;
                        }
                    }

                    // The saved-filter case lets a search start even when the filter leaves no
                    // visible rows.
                    if ((m_oObsr.MainDatagrid.Rows.Count > 0
                        || (m_oFilterSetting.IsFilterActive && m_oObsr.PreviousOperation.ContainsKey("FILTER")
                        && !string.IsNullOrEmpty(m_oObsr.PreviousOperation["FILTER"]))))
                    {
                        if (m_oObsr.Operation != CurrentOperations.IDLE_REMLT)
                        {
                            m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelStatus].Visible = true;
                            m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelBackBar].Visible = true;
                            // RunWorkerAsync throws on a busy worker, so a second start is skipped
                            // and only the status panels are shown.
                            if (!FindBackgroundWorker.IsBusy)
                            {
                                FindBackgroundWorker.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelStatus].Visible = true;
                            m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelBackBar].Visible = true;

                            // The main worker gets the operation name as its argument and starts
                            // only when neither worker is busy.
                            if (!FindBackgroundWorker.IsBusy && !m_oObsr.MainBackgroundWorker.IsBusy)
                            {
                                m_oObsr.MainBackgroundWorker.RunWorkerAsync(CurrentOperations.IDLE_REMLT.ToString());
                            }
                        }
                    }
                    else
                    {
                        // Nothing to search: the progress bar is hidden.
                        m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelBackBar].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                         + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                         , MessageBoxIcon.Error);
            }
        }
        #endregion Search Options

        /// <summary>
        /// Same dispatch as the end of SearchOprtnBttnClick, without the column and row checks:
        /// undo goes to the find worker, IDLE_REMLT to the main worker.
        /// </summary>
        public void UndoRemoveOperation()
        {
            try
            {
                if (m_oObsr.Operation != CurrentOperations.IDLE_REMLT)
                {
                    m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelStatus].Visible = true;
                    m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelBackBar].Visible = true;

                    if (!FindBackgroundWorker.IsBusy)
                    {
                        FindBackgroundWorker.RunWorkerAsync();
                    }
                }
                else
                {
                    m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelStatus].Visible = true;
                    m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelBackBar].Visible = true;

                    if (!FindBackgroundWorker.IsBusy && !m_oObsr.MainBackgroundWorker.IsBusy)
                    {
                        m_oObsr.MainBackgroundWorker.RunWorkerAsync(CurrentOperations.IDLE_REMLT.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                         + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                         , MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Marks hidden columns in the look-in list: for each ColumnVisibility entry, false paints
        /// that item red and, for the item at iIndex, widens the column and appends the
        /// hidden-column text; true restores the normal colour and trims the caption. Keys are used
        /// as item indexes, so the list order must match the grid's column order.
        /// </summary>
        public void m_oListViewItemsColor(int iIndex)
        {
            try
            {
                foreach(KeyValuePair<int, bool> item in m_oMainSetting.ColumnVisibility)
                {
                    // Fills the list from the grid columns if it is still empty, as
                    // DockingMgr_ContentShown does; after the first pass it is no longer empty.
                    if (m_oObsr.MainDatagrid != null && m_oclbLookIn.Items.Count <= 0)
                    {
                        foreach (DataGridViewColumn column in m_oObsr.MainDatagrid.Columns)
                        {
                            CComboBoxItemsClass oCBObj = new CComboBoxItemsClass(column.HeaderText, column.Name);
                            ListViewItem itm = new ListViewItem(oCBObj.DisplayObject.ToString());
                            itm.Tag = oCBObj;
                            m_oclbLookIn.Items.Add(itm);
                            if (m_oFindSettings.SelectedColumns != null
                                && m_oFindSettings.SelectedColumns.Contains(column.Name))
                            {
                                m_oclbLookIn.Items[column.Index].Checked = true;
                            }
                        }
                    }

                    if (!item.Value)
                    {
                        m_oclbLookIn.Items[item.Key].ForeColor = Color.Red;
                        if (item.Key == iIndex)
                        {
                            // The width comes from measuring a fixed sample caption in the list's
                            // font.
                            int iWidth = (int)m_oclbLookIn.CreateGraphics().MeasureString("PHYSICAL ADDRESS (COLUMN IS CURRENTLY HIDDEN)", m_oclbLookIn.Font).Width;
                            m_oclbLookIn.Columns[0].Width = iWidth;
                            m_oclbLookIn.Items[item.Key].Text = String.Format("{0} {1}", m_oclbLookIn.Items[item.Key].Text, m_oObsr.GetResource((uint)CFixedData.IDS_Text_ColumnHideText));
                        }
                    }
                    else
                    {
                        String[] strArr = null;
                        m_oclbLookIn.Items[item.Key].ForeColor = SystemColors.WindowText;
                        if (!String.IsNullOrEmpty(m_oclbLookIn.Items[item.Key].Text))
                        {
                            // The caption is split at each '(' and replaced by the element at
                            // CConstant.ARRAY_LOW when that element is not empty.
                            strArr = m_oclbLookIn.Items[item.Key].Text.Split('(');
                        }
                        if (!String.IsNullOrEmpty(strArr[CConstant.ARRAY_LOW]))
                        {
                            m_oclbLookIn.Items[item.Key].Text = strArr[CConstant.ARRAY_LOW];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                         + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                         , MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps the filter dialog so UndoSearch can re-initialise its settings; until this is
        /// called that step is skipped.
        /// </summary>
        public void FilterDialogObj(CFilterSettingsDlg m_oFilterDlg)
        {
            oFilterDlg = m_oFilterDlg;
        }

        #region Find Operation

        /// <summary>
        /// Worker-thread body. The first Invoke blocks until the UI thread has disabled the main
        /// form, written the searching status and enabled status item 3. The search modes then run
        /// SearchOperation on this thread, while UNDO_SEARCH runs UndoSearch on the UI thread. A
        /// pending cancel is turned into e.Cancel at the end.
        /// </summary>
        private void FindBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The main form's controls, its status strip and the find text are the UI
                // thread's: they are read and set there, and this worker waits for it.
                m_oObsr.MainDatagrid.Invoke((MethodInvoker)delegate
                {
                    #region Disable main control
                    m_oEnableDisableMainFrmCntrl(false);
                    #endregion Disable main control

                    #region status bar msg
                    // The template's %x takes the pattern and %y the number of visible grid rows,
                    // so searching abc over 250 rows puts abc and 250 in their places.
                    String m_sIncorrectFormat = m_oObsr.GetResource((uint)CFixedData.IDS_STS_SEARCHING);
                    m_sIncorrectFormat = m_sIncorrectFormat.Replace("%x", m_ocmbFind.Text);
                    m_sIncorrectFormat = m_sIncorrectFormat.Replace("%y", m_oObsr.MainDatagrid.Rows.Count.ToString());
                    m_oObsr.MainStatusSrip.Items[0].Text = m_sIncorrectFormat;
                    #endregion Statusbar msg

                    m_oObsr.MainStatusSrip.Items[3].Enabled = true;
                });

                #region Select the Oprn sequence
                if (!e.Cancel)
                {
                    // IDLE_REMLT is not listed: that mode runs on the main worker, not this one.
                    if (m_oObsr.Operation == (CurrentOperations.IDLE_NEXT)
                        || m_oObsr.Operation == (CurrentOperations.IDLE_HLGT)
                        || m_oObsr.Operation == (CurrentOperations.IDLE_MATCH))
                    {
                        //Searching operation as selected ✔
                        SearchOperation();
                    }
                    else if (m_oObsr.Operation == (CurrentOperations.UNDO_SEARCH))
                    {
                        //Undo operations selcted: on the UI thread, which paints the grid of the view it changes
                        m_oObsr.MainDatagrid.Invoke((MethodInvoker)UndoSearch);
                    }                    
                }
                #endregion Select

                // Setting e.Cancel is what makes RunWorkerCompleted see Cancelled; CancelAsync
                // alone only raises the pending flag.
                if (FindBackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // The error is shown here and the worker then ends as not cancelled.
                Application.UseWaitCursor = false;
                MessageBox.Show(m_oObsr.MainForm, m_oObsr.GetResource((uint)CFixedData.IDS_STR_IncorrectFrmt)
                         + " - " + ex.Message, m_oObsr.GetResource((uint)CFixedData.IDS_ERR_ERROR), MessageBoxButtons.OK
                         , MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// ReportProgress raises this through the worker's synchronization context, so it runs on
        /// the UI thread when the worker was started from there; the bar is left alone once a
        /// cancel is pending.
        /// </summary>
        private void FindBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!FindBackgroundWorker.CancellationPending)
            {
                (m_oObsr.MainStatusSrip.Items[(int)MainStatusStrip.PannelBackBar] as ToolStripProgressBar).Value = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// Runs when the find worker ends. It re-enables the main form or, when the grid has
        /// columns but no rows, keeps it disabled except for parts of the find toolbar and hides
        /// the search-and-replace and filter contents. Then it resets everything after a cancel, or
        /// sets the buttons from Operation and the results.
        /// </summary>
        private void FindBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //When you open a blank PCN file search & replace fnctn,UI is blocked until you select new file
            #region Metadata check
            if ((m_oObsr.MainDatagrid.Rows.Count <= 0) && m_oObsr.MainDatagrid.Columns.Count > 0)
            {
                Content cntnr = m_oObsr.DockingMgr.Contents[m_oObsr.GetResource((uint)CFixedData.IDS_TXT_DND_SNR)];
                Content oFilterContent = m_oObsr.DockingMgr.Contents[m_oObsr.GetResource((uint)CFixedData.IDS_TXT_DND_Filter)];
                m_oObsr.EnableDisableMainFrmControls(false);
                m_oObsr.MainMenuEditToolStrip.Enabled = false;
                // The stop button is looked up by name rather than by index.
                m_oObsr.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;

                //Find toolbar operation
                m_oObsr.MainFindToolStrip.Enabled = true;
                m_oObsr.MainFindToolStrip.Items[0].Enabled = true;
                m_oObsr.MainFindToolStrip.Items[2].Enabled = true;
                m_oObsr.MainFindToolStrip.Items[4].Enabled = false;
                m_oObsr.MainFindToolStrip.Items[5].Enabled = false;

                //Close the dialog if it is opened
                if (cntnr.Visible)
                {
                    // Each content is hidden through its docking manager only when it is visible.
                    cntnr.DockingManager.HideContent(cntnr);
                }
                if (oFilterContent.Visible)
                {
                    oFilterContent.DockingManager.HideContent(oFilterContent);
                }
            }
            else
            {
                m_oEnableDisableMainFrmCntrl(true);
                m_oObsr.MainMenuEditToolStrip.Enabled = true;
            }
            #endregion Metadata check

            #region Completed or cancled
            // A cancel undoes the partial search: matching mode clears the row filter, highlight
            // or find-next mode removes the marks from every result cell and empties the result
            // list, and the panel returns to its idle buttons with Operation set to IDLE_CNCL.
            if (e.Cancelled)
            {
                m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource((uint)CFixedData.IDS_CANCELED);

                if (m_oObsr.Operation == (CurrentOperations.IDLE_MATCH)
                    || m_oObsr.Operation == (CurrentOperations.IDLE_HLGT)
                    || m_oObsr.Operation == (CurrentOperations.UNDO_SEARCH)
                    || m_oObsr.Operation == (CurrentOperations.IDLE_REMLT))
                {
                    m_oFindWindowDefaultButtnState();
                }

                this.Enabled = true;

                #region Reset all settings when search is na
                //Clear the row filter after the abort
                if (m_oFindSettings.IsMatchingActive)
                {
                    m_oObsr.MainDataView.RowFilter = "";
                }
                else if (m_oFindSettings.IsHighlightActive || m_oObsr.Operation == CurrentOperations.IDLE_NEXT)
                {
                    // Each result row maps to the columns matched in it, and every pair is cleared
                    // with the grid's regular font: row 3 with columns 1 and 8 clears cells (3, 1)
                    // and (3, 8).
                    if (m_oObsr.SearchResultKeyList.Count > 0)
                    {
                        IDictionaryEnumerator oRowColumn = (IDictionaryEnumerator)m_oObsr.SearchResultKeyList.GetEnumerator();
                        //Font for highlighting
                        Font oFontColor = new Font(m_oObsr.MainDatagrid.DefaultCellStyle.Font.FontFamily,
                                                    m_oObsr.MainDatagrid.DefaultCellStyle.Font.Size, FontStyle.Regular);
                        while (oRowColumn.MoveNext())
                        {
                            int iRow = Convert.ToInt32(oRowColumn.Key);
                            IEnumerator oColumns = (oRowColumn.Value as List<int>).GetEnumerator();
                            while (oColumns.MoveNext())
                            {
                                int iColumn = Convert.ToInt32(oColumns.Current);
                                m_oObsr.ClearFindHighlighting(iRow, iColumn, oFontColor);
                            }
                        }
                        // A new empty dictionary replaces the results, so the count checks in
                        // m_ocmbFind_TextChanged see none.
                        m_oObsr.SearchResultKeyList = new Dictionary<int, List<int>>();
                    }
                }

                // The find toolbar's items 4 and 5 come back only when there is a pattern.
                if (!string.IsNullOrEmpty(m_ocmbFind.Text))
                {
                    m_oObsr.MainFindToolStrip.Items[4].Enabled = true;
                    m_oObsr.MainFindToolStrip.Items[5].Enabled = true;
                }

                m_obtnShowMatching.Enabled = true;
                m_obtnUndoSearch.Enabled = false;
                m_obtnHighlightAll.Enabled = true;
                m_obtnRemoveHighlighting.Enabled = false;
                m_oFindSettings.IsMatchingActive = false; //Show Matching Only
                m_oFindSettings.IsHighlightActive = false; //Highlight matching records

                m_oObsr.MainStatusSrip.Items[3].Visible = false;
                m_oObsr.Operation = CurrentOperations.IDLE_CNCL;

                #region Custom tool tip
                for (int i = CConstant.ITEM_CONST_12; i <= m_oObsr.MainCustomToolTip.Items.Count - 1; i++)
                {
                    m_oObsr.MainCustomToolTip.Items[i].Text = "";
                }
                #endregion

                // %x takes the visible grid rows and %y all table rows.
                String sMessge = m_oObsr.GetResource((uint)CFixedData.IDS_STR_FilteredRecords);
                sMessge = sMessge.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                sMessge = sMessge.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());

                m_oObsr.MainStatusSrip.Items[1].Text = sMessge;

                #endregion Reset all settings

            }
            else
            {
                #region Button state after search
                m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource((uint)CFixedData.IDS_STR_Ready);

                // Normal finish of a search mode: the buttons follow the mode and whether anything
                // was found.
                if (m_oObsr.Operation == (CurrentOperations.IDLE_MATCH)
                    || m_oObsr.Operation == (CurrentOperations.IDLE_NEXT)
                    || m_oObsr.Operation == (CurrentOperations.IDLE_HLGT))
                {
                    if (CurrentOperations.IDLE_MATCH == m_oObsr.Operation)
                    {
                        // ShowMatchingActive comes from the observer; both branches leave only
                        // Undo Search usable, and the second also ends the operation and writes
                        // the result summary into the tool tip.
                        if (m_oObsr.ShowMatchingActive)
                        {
                            m_obtnShowMatching.Enabled = false;
                            m_obtnUndoSearch.Enabled = true;
                            m_obtnHighlightAll.Enabled = false;
                            m_obtnRemoveHighlighting.Enabled = false;
                            m_obtnFindNext.Enabled = false;
                        }
                        else
                        {
                            m_obtnShowMatching.Enabled = false;
                            m_obtnUndoSearch.Enabled = true;
                            m_obtnHighlightAll.Enabled = false;
                            m_obtnRemoveHighlighting.Enabled = false;
                            m_obtnFindNext.Enabled = false;

                            m_oObsr.Operation = CurrentOperations.IDLE_CNCL;
                            #region Custom tool tip
                            // Tool tip lines from ITEM_CONST_12 on form the summary block that
                            // UndoSearch and a cancel blank again: a separator, a heading, the
                            // pattern in quotes and the number of visible rows as results.
                            m_oObsr.MainCustomToolTip.Items[CConstant.ITEM_CONST_12].Text = "-----------------------------------------------------------------------------------------------------------------------";
                            m_oObsr.MainCustomToolTip.Items[CConstant.ITEM_CONST_13].Text = m_oObsr.GetResource((uint)CFixedData.IDS_Help_StrSearchResult);
                            m_oObsr.MainCustomToolTip.Items[CConstant.ITEM_CONST_14].Text = m_oObsr.GetResource((uint)CFixedData.IDS_STR_Pattern) + " : '" + m_oFindSettings.SearchString + "'";
                            m_oObsr.MainCustomToolTip.Items[CConstant.ITEM_CONST_15].Text = m_oObsr.GetResource((uint)CFixedData.IDS_STR_Results) + " : " + m_oObsr.MainDatagrid.Rows.Count;


                            String m_sExpr = m_oObsr.GetResource((uint)CFixedData.IDS_STR_FilteredEntries);
                            m_sExpr = m_sExpr.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                            m_sExpr = m_sExpr.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());

                            m_oObsr.MainCustomToolTip.Items[0].Text = m_sExpr;
                            #endregion
                        }
                    }
                    else if (m_oObsr.SearchResultKeyList.Count <= 0)
                    {
                        //if no match found
                        m_obtnShowMatching.Enabled = false;
                        m_obtnUndoSearch.Enabled = false;
                        m_obtnHighlightAll.Enabled = false;
                        m_obtnRemoveHighlighting.Enabled = true; ;
                        // With no match, Find Next stays usable only in find-next mode; Remove
                        // Highlighting is on in either mode.
                        if (m_oObsr.Operation == CurrentOperations.IDLE_NEXT)
                            m_obtnFindNext.Enabled = true;
                        else
                            m_obtnFindNext.Enabled = false;
                    }
                    else
                    {
                        // Results found: find-next keeps Find Next and Remove Highlighting usable,
                        // highlight-all keeps only Remove Highlighting, and any other mode gets
                        // the idle state.
                        if (m_oObsr.Operation == (CurrentOperations.IDLE_NEXT))
                        {
                            m_obtnShowMatching.Enabled = false;
                            m_obtnUndoSearch.Enabled = false;
                            m_obtnHighlightAll.Enabled = false;
                            m_obtnRemoveHighlighting.Enabled = true;
                            m_obtnFindNext.Enabled = true;
                        }
                        else if (m_oObsr.Operation == (CurrentOperations.IDLE_HLGT))
                        {
                            m_obtnHighlightAll.Enabled = false;
                            m_obtnRemoveHighlighting.Enabled = true;
                            m_obtnFindNext.Enabled = false;
                            m_obtnShowMatching.Enabled = false;
                            m_obtnUndoSearch.Enabled = false;
                        }
                        else
                        {
                            m_oFindWindowDefaultButtnState();
                        }
                    }
                #endregion 
                }
                else if (m_oObsr.Operation == CurrentOperations.UNDO_SEARCH)
                {
                    // After an undo the find toolbar's items 4 and 5 are restored and the
                    // operation is marked ended.
                    m_oObsr.MainFindToolStrip.Items[4].Enabled = true;
                    m_oObsr.MainFindToolStrip.Items[5].Enabled = true;
                    m_oObsr.Operation = (CurrentOperations.IDLE_CNCL);
                }

                m_oObsr.MainStatusSrip.Items[3].Visible = false;
                this.Enabled = true;
            }
            #endregion Completed or cancled

            // Runs after either branch: the wait cursor and status item 3 are cleared and focus
            // goes to the panel's Find Next button.
            Application.UseWaitCursor = false;
            m_oObsr.MainStatusSrip.Items[3].Visible = false;
            this.Focus();

            m_obtnFindNext.Focus();
        }
        #endregion Find Operation

        /// <summary>
        /// Delegate to handle the Search String from Find dialog
        /// </summary>
        /// <param name="sStrng"></param>
        public delegate void mainfrmComboBox(String sStrng);
    }
}
