/*
 * A docked pane that edits the filter settings and starts filter actions on a background worker.
 * The constructor takes the shared filter, find and preference settings from the observer,
 * creating and attaching any that are missing. It also builds a CFilterOperation and subscribes to
 * the docking manager. Each time the pane is shown, its checked lists are refilled with the
 * distinct values of the loaded records, and the settings are kept or reset depending on whether a
 * filter or highlight is active. The buttons copy the controls into the settings, set flags on the
 * pane and the observer, and start the worker. RemoveDataSet moves itself onto the UI thread
 * before restoring the view's row filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.ControlLibrary;
using Ixdalin.HistoryViewer.ControlLibrary.CustomEditControl;
using Ixdalin.HistoryViewer.ControlLibrary.Docking;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;

namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// The filter pane's fields, constructor, properties and event handlers.
    /// </summary>
    public partial class CFilterSettingsDlg : UserControl
    {
        #region Controls
        private IContainer components = null;
        private GroupBox m_ogrp_Main;
        private Button m_obtn_Apply;
        private Button m_obtn_ClearHighlighting;
        private Button m_obtn_Highlight;
        private Button m_obtn_Remove;
        private Button m_obtn_Reset;
        private BackgroundWorker m_oBackGroundWorker;
        private Panel panel1;
        private GroupBoxBar m_oGroupBoxBar;
        private CollapsibleGroupBox m_oTypeSetting;
        private TabControl m_otbcTabControl;
        private TabPage m_oTypeEvents;
        private GroupBox m_ogrp_EventData;
        private CheckedListBox m_ocklEvent;
        private TabPage m_oTypeAdministration;
        private GroupBox m_ogrp_Admin;
        private CheckedListBox m_oclb_Admin;
        private TabPage m_oTypeReportAdmin;
        private GroupBox m_ogrp_ReportAdmin;
        private CheckedListBox m_oclb_ReportAdmin;
        private CollapsibleGroupBox m_oOperatorSetting;
        private CheckedListBox m_oclbOperator;
        private CollapsibleGroupBox m_oLabelSetting;
        private TextBox m_otxtbLabel;
        private Label m_olblLabel;
        private CollapsibleGroupBox m_oPhysicalAddressSetting;
        private NewCustomEditBox physicalToBox;
        private IntegerTextBox integerTextBox13;
        private IntegerTextBox integerTextBox14;
        private IntegerTextBox integerTextBox15;
        private IntegerTextBox integerTextBox16;
        private NewCustomEditBox physicalFromBox;
        private IntegerTextBox integerTextBox9;
        private IntegerTextBox integerTextBox10;
        private IntegerTextBox integerTextBox11;
        private IntegerTextBox integerTextBox12;
        private Label m_oModuleFrm;
        private Label m_oModuleTo;
        private Label m_oFromPhysical;
        private Label m_oToPhysical;
        private CollapsibleGroupBox m_oDeviceTypeSetting;
        private CheckedListBox m_oclb_DeviceType;
        private CollapsibleGroupBox m_oLogicalAddressSetting;
        private NewCustomEditBox m_otxtbLogicalTo;
        private IntegerTextBox integerTextBox7;
        private IntegerTextBox integerTextBox8;
        private NewCustomEditBox m_otxtbLogicalFrom;
        private IntegerTextBox integerTextBox5;
        private IntegerTextBox integerTextBox6;
        private Label m_olblLogicalFrom;
        private Label m_olblLogicalTo;
        private Label m_olblGrpSubFrm;
        private Label m_olblGrpSubTo;
        private CollapsibleGroupBox m_oNodeIdSetting;
        private NewCustomEditBox m_otxtTo;
        private IntegerTextBox integerTextBox3;
        private IntegerTextBox integerTextBox4;
        private NewCustomEditBox m_otxtbFrom;
        private IntegerTextBox integerTextBox1;
        private IntegerTextBox integerTextBox2;
        private Label m_olblNodeFrom;
        private Label m_olblNetNodeFrom;
        private Label m_olblNetNodeTo;
        private Label m_olblNodeTo;
        private CollapsibleGroupBox m_oTimeSetting;
        private Label m_olblFrom;
        private DateTimePicker m_odtpFrom;
        private Label m_olblTo;
        private DateTimePicker toPicker;
        #endregion

        #region Fields
        /// <summary>Help topic of the filter pane.</summary>
        public static string m_sHelpKey = "Filter.htm";
        private const int PM_REMOVE = 1;

        [DllImport("user32.dll", EntryPoint = "PeekMessage", CharSet = CharSet.Auto)]
        private static extern bool PeekMessage([In, Out] ref MSG msg, HandleRef hwnd, int msgMin, int msgMax, int remove);

        /// <summary>
        /// observer and m_oObs both receive the same CObserver in the constructor.
        /// </summary>
        private CObserver observer;
        private CObserver m_oObs;
        private DataGridView m_oGridView;
        /// <summary>
        /// Taken from the observer at construction and read again each time the pane is shown,
        /// because the main view can change after loading.
        /// </summary>
        private DataView oDataView;
        /// <summary>
        /// These settings objects are the same instances the observer holds, so changes here are
        /// seen through the observer.
        /// </summary>
        private CFilterWindowSettings m_oFilterSettings;
        private CFindWindowSettings m_oFindSettings;
        private CPreferencesWindowSettings m_oPrefSettings;
        private CMainWindowSettings m_oMainSettings;
        /// <summary>
        /// Built once in the constructor with the observer, main settings and find settings.
        /// </summary>
        private CFilterOperation m_oFilterOperation;
        private CHelper m_oHelper = new CHelper();
        private DataGridViewCellStyle m_oStyle = new DataGridViewCellStyle();
        private ToolStripMenuItem oTSMI;
        /// <summary>The filter pane's docking content, once it has been shown.</summary>
        private object sender;
        /// <summary>
        /// The group last expanded, set only when its control name parses as a GroupBoxValue.
        /// </summary>
        private GroupBoxValue m_oSelectedGroup;
        private bool IsSpacehandled;

        /// <summary>
        /// Checked texts of each list, replaced in full by that list's SelectedIndexChanged
        /// handler.
        /// </summary>
        private List<string> oDevice = new List<string>();
        private List<string> oOperator = new List<string>();
        private List<string> oEvent = new List<string>();
        private List<string> oAdmin = new List<string>();
        private List<string> oRepAdmin = new List<string>();
        private StringBuilder sItems = new StringBuilder();
        private StringBuilder sItemsEvent = new StringBuilder();
        private StringBuilder sItemsAdmin = new StringBuilder();
        private StringBuilder sItemsRAdmin = new StringBuilder();
        private StringBuilder sTypeDisplay = new StringBuilder();
        private string sTimeText = string.Empty;
        private string sNodeText = string.Empty;
        private string sLogicalText = string.Empty;
        private string sPhysicalText = string.Empty;
        private string sDeviceOperator = string.Empty;
        private string sNoneOperator = string.Empty;
        private string sLabelText = string.Empty;
        private string sTypeTitle = string.Empty;
        #endregion

        #region Constructor
        public CFilterSettingsDlg(CObserver oObs, DataGridView oGridView)
        {
            observer = oObs;
            m_oObs = oObs;
            m_oGridView = oGridView;
            oDataView = oObs.MainDataView;
            // Each settings object comes from the observer, or is created and attached when
            // missing, so other panes reading the observer see the same instance.
            m_oFilterSettings = oObs.GetData(CPreference.FilterWindowSettingsName) as CFilterWindowSettings;
            if (m_oFilterSettings == null)
            {
                m_oFilterSettings = CFilterWindowSettings.GetInstance();
                oObs.AttachData(CPreference.FilterWindowSettingsName, m_oFilterSettings);
            }
            m_oFindSettings = oObs.GetData(CPreference.FindWindowSettingsName) as CFindWindowSettings;
            if (m_oFindSettings == null)
            {
                m_oFindSettings = CFindWindowSettings.GetInstance();
                oObs.AttachData(CPreference.FindWindowSettingsName, m_oFindSettings);
            }
            m_oPrefSettings = oObs.GetData(CPreference.PreferencesWindowSettingsName) as CPreferencesWindowSettings;
            if (m_oPrefSettings == null)
            {
                m_oPrefSettings = CPreferencesWindowSettings.GetInstance();
                oObs.AttachData(CPreference.PreferencesWindowSettingsName, m_oPrefSettings);
            }
            // Main settings fall back to GetInstance without being attached to the observer.
            m_oMainSettings = oObs.GetData(CPreference.MainWindowSettingsName) as CMainWindowSettings ?? CMainWindowSettings.GetInstance();
            // The filter operation gets the find settings so that filtering can keep a
            // show-matching find's clause.
            m_oFilterOperation = new CFilterOperation(oObs, m_oMainSettings, m_oFindSettings);
            InitializeComponent();
            // The pane's worker is published on the observer as FilterBackgroundWorker.
            oObs.FilterBackgroundWorker = m_oBackGroundWorker;
            if (oObs.DockingMgr != null)
            {
                // Every content the docking manager shows raises this handler, which then picks
                // out this pane.
                oObs.DockingMgr.ContentShown += DockingMgr_ContentShown;
            }
        }
        #endregion

        #region Properties
        public Button HighlightButton { get { return m_obtn_Highlight; } }
        public Button ApplyButton { get { return m_obtn_Apply; } }
        public Button ClearButton { get { return m_obtn_ClearHighlighting; } }
        public Button RemoveButton { get { return m_obtn_Remove; } }
        /// <summary>Set while the worker applies the filter.</summary>
        public bool IsApplyFilter { get; set; }
        /// <summary>Set while the worker removes the filter.</summary>
        public bool IsRemoveFilter { get; set; }
        /// <summary>Set while the worker highlights the filtered entries.</summary>
        public bool IsHighLightFilter { get; set; }
        /// <summary>Set while the worker clears the highlighting.</summary>
        public bool IsClearFilter { get; set; }
        #endregion

        #region Handlers
        private void CFilterSettingsDlg_Load(object sender, EventArgs e)
        {
            UpdateUITexts();
        }

        /// <summary>Fills the pane from the loaded entries whenever the filter pane is shown.</summary>
        private void DockingMgr_ContentShown(object oContent, EventArgs e)
        {
            Content oShown = oContent as Content;
            // Content of another pane is ignored. A null argument, or one that is not a Content,
            // passes through and refreshes the pane anyway.
            if (oShown != null && oShown.Control != this)
            {
                return;
            }
            if (oShown != null)
            {
                // The docking content is kept only when one was passed.
                sender = oShown;
            }
            // Re-read because the observer's main view may have been replaced since construction.
            oDataView = observer.MainDataView;
            UpdateUITexts();
            // A missing view or an empty table leaves the lists unfilled and shows the not-loaded
            // state instead.
            if (oDataView == null || oDataView.Table.Rows.Count == 0)
            {
                EntriesNotLoaded();
                return;
            }
            // The lists are rebuilt from the loaded data on every show, and Items.Clear drops any
            // earlier checks.
            FillList(m_oclb_DeviceType, "deviceTypeSaved", null);
            FillList(m_oclbOperator, "operatorIDDisplay", null);
            FillList(m_ocklEvent, "typeSaved", DataType.Event);
            FillList(m_oclb_Admin, "typeSaved", DataType.Administration);
            FillList(m_oclb_ReportAdmin, "typeSaved", DataType.ReportAdministration);
            // An active filter or highlight keeps the current settings; otherwise the pane starts
            // from reset ones.
            if (m_oFilterSettings.IsFilterActive || m_oFilterSettings.IsHighlightActive)
            {
                DefaultFilterSettings();
            }
            else
            {
                ResetFilterSettings();
            }
            UpdateUI();
        }

        /// <summary>The distinct values of a column of the loaded entries (of one record kind).</summary>
        private void FillList(CheckedListBox oList, string sColumn, DataType? eType)
        {
            oList.Items.Clear();
            // Deleted rows are skipped because reading their values throws
            // DeletedRowInaccessibleException.
            IEnumerable<DataRow> oRows = oDataView.Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
            if (eType.HasValue)
            {
                // For the type lists only rows of one kind count, compared with the enum value's
                // name.
                oRows = oRows.Where(r => Convert.ToString(r["eventtypeType"]) == eType.Value.ToString());
            }
            // Empty values are left out and duplicates merged. The list is sorted with the default
            // string comparer, and each item uses the value as both its text and its value.
            foreach (string sValue in oRows.Select(r => Convert.ToString(r[sColumn])).Where(s => !string.IsNullOrEmpty(s)).Distinct().OrderBy(s => s))
            {
                oList.Items.Add(new CComboBoxItemsClass(sValue, sValue));
            }
        }

        /// <summary>Takes the values of the pane's controls into the filter settings.</summary>
        private void StoreFilterValues()
        {
            // Both the picker values and their display texts are stored.
            m_oFilterSettings.FromTimeFilter = m_odtpFrom.Value;
            m_oFilterSettings.ToTimeFilter = toPicker.Value;
            m_oFilterSettings.FromTime = m_odtpFrom.Text;
            m_oFilterSettings.ToTime = toPicker.Text;
            // Node and logical boxes hand their whole value to the settings' own parsers.
            m_oFilterSettings.FromNodeID.SetNodeID(m_otxtbFrom.Value);
            m_oFilterSettings.ToNodeID.SetNodeID(m_otxtTo.Value);
            m_oFilterSettings.FromLogical.SetLogicalAddress(m_otxtbLogicalFrom.Value);
            m_oFilterSettings.ToLogical.SetLogicalAddress(m_otxtbLogicalTo.Value);
            // Physical boxes give their parts separated by '-'.
            m_oFilterSettings.FromPhys.SetString(physicalFromBox.Value, '-');
            m_oFilterSettings.ToPhys.SetString(physicalToBox.Value, '-');
            m_oFilterSettings.LabelFilterString = m_otxtbLabel.Text;
            UpdateGroupBoxBar();
        }

        private void RunFilterWorker()
        {
            // RunWorkerAsync throws InvalidOperationException while the worker runs, so a click
            // during a run starts nothing, although the flag that click set remains.
            if (!m_oBackGroundWorker.IsBusy)
            {
                m_oBackGroundWorker.RunWorkerAsync();
            }
        }

        public void m_obtn_Apply_Click(object sender, EventArgs e)
        {
            // The controls are copied into the settings first, so the settings match what the pane
            // shows when the worker starts.
            StoreFilterValues();
            // Applying a filter turns off highlight mode, both in the settings and on the
            // observer.
            m_oFilterSettings.IsFilterActive = true;
            m_oFilterSettings.IsHighlightActive = false;
            observer.IsApplyFilter = true;
            observer.IsHighLightFilter = false;
            IsApplyFilter = true;
            RunFilterWorker();
        }

        public void m_obtn_Remove_Click(object sender, EventArgs e)
        {
            // Removing needs no values from the controls, only the flag.
            IsRemoveFilter = true;
            RunFilterWorker();
        }

        public void m_obtn_Highlight_Click(object sender, EventArgs e)
        {
            StoreFilterValues();
            // Highlighting turns off the observer's apply flag and sets its highlight flag before
            // the run.
            observer.IsHighLightFilter = true;
            observer.IsApplyFilter = false;
            IsHighLightFilter = true;
            RunFilterWorker();
        }

        public void m_obtn_ClearHighlighting_Click(object sender, EventArgs e)
        {
            // Clearing needs no values from the controls, only the flag.
            IsClearFilter = true;
            RunFilterWorker();
        }

        private void m_obtn_Reset_Click(object sender, EventArgs e)
        {
            // Resetting changes only the settings and lists; no worker run is started.
            ResetFilterSettings();
            DefaultCheckedListBox();
        }

        /// <summary>Shows all entries again (or the find's matches), ending the filter.</summary>
        private void RemoveDataSet()
        {
            // The filter worker calls this; the view the grid paints and the controls change on the UI thread.
            if (InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has run this method.
                Invoke((MethodInvoker)RemoveDataSet);
                return;
            }
            string sFind = null;
            // With show-matching on, the find's saved clause stays as the row filter, so only the
            // matches remain shown; otherwise every record shows.
            if (m_oFindSettings.IsMatchingActive && observer.ShowMatchingActive)
            {
                observer.PreviousOperation.TryGetValue("FIND", out sFind);
            }
            observer.MainDataView.RowFilter = sFind ?? string.Empty;
            m_oFilterSettings.IsFilterActive = false;
            observer.IsApplyFilter = false;
            // With no filter left, Remove is disabled and Apply and Highlight are enabled again.
            m_obtn_Remove.Enabled = false;
            m_obtn_Apply.Enabled = true;
            m_obtn_Highlight.Enabled = true;
            // In resource 10247's text, %x becomes the grid's row count and %y the table's row
            // count, for example 40 and 250.
            string sMsg = observer.GetResource(10247).Replace("%x", m_oGridView.Rows.Count.ToString()).Replace("%y", observer.MainDataView.Table.Rows.Count.ToString());
            observer.MainStatusSrip.Items[1].Text = sMsg;
            observer.MainStatusSrip.Items[0].Text = observer.GetResource(10051);
        }

        private void m_oGroupBoxBar_CheckChanged(object sender, GroupBoxEventArgs e)
        {
            UpdateGroupBoxBar();
        }

        private void m_oGroupBoxBar_AfterExpand(object sender, GroupBoxEventArgs e)
        {
            // The expanded group is remembered by its position in the bar.
            m_oFilterSettings.ExpandedFilterGroup = m_oGroupBoxBar.Items.IndexOf(e.GroupBox);
            GroupBoxValue eValue;
            // A group whose name does not parse as a GroupBoxValue leaves m_oSelectedGroup
            // unchanged.
            if (Enum.TryParse(e.GroupBox.Name, out eValue))
            {
                m_oSelectedGroup = eValue;
            }
        }

        private void m_oGroupBoxBar_AfterCollapse(object sender, GroupBoxEventArgs e)
        {
            // Collapsing a different group leaves the remembered index alone; only collapsing that
            // group clears it to -1.
            if (m_oFilterSettings.ExpandedFilterGroup == m_oGroupBoxBar.Items.IndexOf(e.GroupBox))
            {
                m_oFilterSettings.ExpandedFilterGroup = -1;
            }
        }

        private void m_otbcTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected type tab is remembered by its index.
            m_oFilterSettings.SelectedType = m_otbcTabControl.SelectedIndex;
        }

        private static List<string> CheckedTexts(CheckedListBox oList)
        {
            // Each checked item contributes its ToString text.
            return oList.CheckedItems.Cast<object>().Select(o => o.ToString()).ToList();
        }

        private void m_oclb_DeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The whole checked set is taken again on every change, then the group's title is
            // updated.
            oDevice = CheckedTexts(m_oclb_DeviceType);
            DeviceTypeFilterTitleName();
        }

        private void m_oclbOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            oOperator = CheckedTexts(m_oclbOperator);
            OperatorFilterTitleName();
        }

        private void m_ocklEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            oEvent = CheckedTexts(m_ocklEvent);
            EventFilterTitleName();
        }

        private void m_oclb_Admin_SelectedIndexChanged(object sender, EventArgs e)
        {
            oAdmin = CheckedTexts(m_oclb_Admin);
            AdminFilterTitleName();
        }

        private void m_oclb_ReportAdmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            oRepAdmin = CheckedTexts(m_oclb_ReportAdmin);
            ReportAdminFilterTitleName();
        }

        private void m_otxtbLabel_TextChanged(object sender, EventArgs e)
        {
            LabelFilterTitleName();
        }

        private void m_ocstbFrm_ValueChanged(object sender, EventArgs e)
        {
            // One handler serves the six address boxes. A sender that is neither a node box nor a
            // logical box is treated as a physical box.
            if (sender == m_otxtbFrom || sender == m_otxtTo)
            {
                NodeIDFilterTitleName();
            }
            else if (sender == m_otxtbLogicalFrom || sender == m_otxtbLogicalTo)
            {
                LogicalFilterTitleName();
            }
            else
            {
                PhysicalFilterTitleName();
            }
        }

        private void m_odtpFrom_ValueChanged(object sender, EventArgs e)
        {
            // Both time pickers refresh the same title.
            TimeFilterTitleName();
        }

        private void m_odtpTo_ValueChanged(object sender, EventArgs e)
        {
            TimeFilterTitleName();
        }
        #endregion
    }
}
