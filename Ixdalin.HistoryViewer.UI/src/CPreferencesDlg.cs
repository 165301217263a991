/*
 * Lets the user edit the history viewer's preferences: what to restore at program start, how XML
 * loading treats unknown or missing attributes, and whether system colors are used. The
 * constructor fetches shared settings objects from the observer by name, and Load copies the
 * preferences into the check boxes. OK copies them back through SavePreferences, redraws any
 * active filter and find highlighting on the main grid, and disposes the dialog. The four reset
 * buttons change the shared settings at once and raise flags that the public Reset properties
 * expose. Highlight clearing and reapplying runs on the main grid's thread through BeginInvoke
 * followed at once by EndInvoke, so each step finishes before the next starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.ControlLibrary;
using Ixdalin.HistoryViewer.Operations;
using System.Drawing;
using BRATEZA.UTIL;

namespace Ixdalin.HistoryViewer.UI
{
    public partial class CPreferencesDlg : Form
    {
        /// <summary>
        /// Settings objects fetched from the observer by name; the `as` casts leave a field null
        /// when the stored object is missing or of another type.
        /// </summary>
        private CPreferencesWindowSettings m_oPrefSettings;
        private CMainWindowSettings m_oMainSettings;
        private CFindWindowSettings m_oFindSettings;
        private CFilterWindowSettings m_oFilterSettings;
        private CFilterOperation m_oFilterOperation;
        private CSearchOperation m_oSearchOperation;
        private CPanelOverviewWindowSettings m_oPanelOvwSettings;
        private DataGridView m_oDataGridView;
        /// <summary>
        /// The observer supplies settings, resources, the main form and grid, and the highlight
        /// state (FilterHighLight, SearchResultKeyList, ColorSequence) read below.
        /// </summary>
        private CObserver m_oObs;
        private CCurrentGraphicsParameters m_oGraphicsParam;
        /// <summary>
        /// Reset flags start false and are only ever set to true, by the reset handlers or by
        /// SavePreferences; nothing in this class clears them.
        /// </summary>
        private bool m_bResetColumns;
        private CHelper m_oHelper;
        private DataGridViewCellStyle m_oStyle;
        /// <summary>
        /// True from Load until the first check box is first painted, so the focus rectangle is
        /// drawn on that one paint only.
        /// </summary>
        private bool IsfirstCheckBox;
        private bool m_bResetFilter;
        private bool m_bResetFind;
        private bool m_bResetWindow;

        /// <summary>
        /// Parameterless delegate types used to hand the grid-highlighting methods to BeginInvoke
        /// on the main grid.
        /// </summary>
        private delegate void ApplyClearColorToGrid();
        private delegate void ApplyColorToGrid();

        /// <summary>
        /// Help page name passed to CHelper.ShowHelp together with the observer's help path.
        /// </summary>
        private const string m_sHelpKey = "HistoryViewer_Preferences.htm";

        /// <summary>
        /// Read-only access to the reset flags; once set, a flag stays true for the life of the
        /// dialog.
        /// </summary>
        public bool ResetColumns
        {
            get
            {
                return this.m_bResetColumns;
            }
        }

        public bool ResetFilter
        {
            get
            {
                return this.m_bResetFilter;
            }
        }

        public bool ResetFind
        {
            get
            {
                return this.m_bResetFind;
            }
        }

        public bool ResetWindow
        {
            get
            {
                return this.m_bResetWindow;
            }
        }

        /// <summary>
        /// Builds the controls only; no observer or settings objects are attached.
        /// </summary>
        public CPreferencesDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the grid and observer, then looks up each window's settings by its CPreference
        /// name. The filter operation is built from the main and find settings just fetched, so
        /// those lookups must come first. The Paint handler for the first check box is wired here
        /// rather than in InitializeComponent.
        /// </summary>
        public CPreferencesDlg(DataGridView m_odataGrid, CObserver oObs)
        {
            InitializeComponent();
            m_oDataGridView = m_odataGrid;
            m_oObs = oObs;
            m_oHelper = new CHelper();
            m_oStyle = new DataGridViewCellStyle();
            m_oFilterSettings = m_oObs.GetData(CPreference.FilterWindowSettingsName) as CFilterWindowSettings;
            m_oFindSettings = m_oObs.GetData(CPreference.FindWindowSettingsName) as CFindWindowSettings;
            m_oMainSettings = m_oObs.GetData(CPreference.MainWindowSettingsName) as CMainWindowSettings;
            m_oPanelOvwSettings = m_oObs.GetData(CPreference.PanelOverviewSettingsName) as CPanelOverviewWindowSettings;
            m_oPrefSettings = m_oObs.GetData(CPreference.PreferencesWindowSettingsName) as CPreferencesWindowSettings;
            m_oFilterOperation = new CFilterOperation(m_oObs, m_oMainSettings, m_oFindSettings);
            m_oSearchOperation = new CSearchOperation(m_oObs);
            m_ocbLoadColumnSettings.Paint += new PaintEventHandler(this.m_ocbLoadColumnSettings_Paint);
        }
        /// <summary>
        /// Fills the controls from the preferences, first creating a preferences object and
        /// registering it with the observer when none was found.
        /// </summary>
        private void CPreferencesDlg_Load(object sender, EventArgs e)
        {
            // Built from this form's Graphics and used below to convert the stored position and
            // size.
            m_oGraphicsParam = CCurrentGraphicsParameters.GetInstance(this.CreateGraphics());
            // KeyPreview lets the form's KeyDown handler see the Alt shortcuts before the focused
            // control does.
            KeyPreview = true;
            if (m_oPrefSettings == null)
            {
                m_oPrefSettings = CPreferencesWindowSettings.GetInstance();
                m_oObs.AttachData(CPreference.PreferencesWindowSettingsName, m_oPrefSettings);
            }
            m_ocbLoadColumnSettings.Checked = m_oPrefSettings.LoadColumnSettings;
            m_ocbLoadSearchOptions.Checked = m_oPrefSettings.LoadSearchOptions;
            m_ocbLoadFilterSettings.Checked = m_oPrefSettings.LoadFilterSettings;
            m_ocbLoadWindowAppearane.Checked = m_oPrefSettings.LoadWindowAppearance;
            m_ocbAutomatically.Checked = m_oPrefSettings.AutoApplyFilter;
            m_ocbAsk.Checked = m_oPrefSettings.AskApplyFilter;
            m_ocbContinueUnknown.Checked = m_oPrefSettings.AutoLoadUnknownAttrib;
            m_ocbInformUnknown.Checked = m_oPrefSettings.AskUnknownAttrib;
            // The CheckedChanged handlers are already wired, so setting Automatically above
            // disabled Ask, but Ask's stored value was assigned after it and may have re-checked
            // it. This block restores the rule that Ask is off whenever Automatically is on.
            // Example: AutoApplyFilter true and AskApplyFilter true leave Ask unchecked and
            // disabled. The unknown and missing pairs get the same treatment.
            if (m_ocbAutomatically.Checked)
            {
                m_ocbAsk.Checked = false;
                m_ocbAsk.Enabled = false;
            }
            if (m_ocbContinueUnknown.Checked)
            {
                m_ocbInformUnknown.Checked = false;
                m_ocbInformUnknown.Enabled = false;
            }
            m_ocbContinueMissing.Checked = m_oPrefSettings.AutoLoadMissingAttrib;
            m_ocbInformMissing.Checked = m_oPrefSettings.AskMissingAttrib;
            if (m_ocbContinueMissing.Checked)
            {
                m_ocbInformMissing.Checked = false;
                m_ocbInformMissing.Enabled = false;
            }
            m_ocbUseSysColors.Checked = m_oPrefSettings.UseSystemColors;
            // The stored position and size go through the graphics parameters before being applied
            // to the form.
            Location = m_oGraphicsParam.ConvertLocation(m_oPrefSettings.Position);
            Size = m_oGraphicsParam.ConvertSize(m_oPrefSettings.Size);
            // Start with focus on the first check box and arm the one-time focus rectangle drawn
            // by its Paint handler.
            ActiveControl = m_ocbLoadColumnSettings;
            IsfirstCheckBox = true;
            this.m_ocbLoadColumnSettings.BringToFront();
            this.m_ocbLoadColumnSettings.Focus();
        }
        /// <summary>
        /// Draws a focus rectangle only on the first paint after Load and only if the box has
        /// focus; the flag is cleared on every call, so later paints use the default drawing.
        /// </summary>
        private void m_ocbLoadColumnSettings_Paint(object sender, PaintEventArgs e)
        {
            if (this.m_ocbLoadColumnSettings.Focused && IsfirstCheckBox)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, e.ClipRectangle, m_ocbLoadColumnSettings.ForeColor, m_ocbLoadColumnSettings.BackColor);
            }
            IsfirstCheckBox = false;
        }
        /// <summary>
        /// Automatic apply and Ask are exclusive: checking Automatically clears and disables Ask.
        /// Unchecking only re-enables Ask; its earlier checked state is not restored.
        /// </summary>
        private void m_ocbAutomatically_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ocbAutomatically.Checked)
            {
                m_ocbAsk.Checked = false;
                m_ocbAsk.Enabled = false;
            }
            else
            {
                m_ocbAsk.Enabled = true;
            }
        }

        /// <summary>
        /// Same exclusion for the unknown-attribute pair: Continue clears and disables Inform.
        /// </summary>
        private void m_ocbContinueUnknown_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ocbContinueUnknown.Checked)
            {
                m_ocbInformUnknown.Checked = false;
                m_ocbInformUnknown.Enabled = false;
            }
            else
            {
                m_ocbInformUnknown.Enabled = true;
            }
        }

        /// <summary>
        /// Same exclusion for the missing-attribute pair.
        /// </summary>
        private void m_ocbContinueMissing_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ocbContinueMissing.Checked)
            {
                m_ocbInformMissing.Checked = false;
                m_ocbInformMissing.Enabled = false;
            }
            else
            {
                m_ocbInformMissing.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the preferences, then, if filter or find highlighting is active, clears it and
        /// redraws it with the just-saved preferences, and disposes the dialog. Any exception shows
        /// an error box and leaves the dialog open.
        /// </summary>
        private void m_obtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // SavePreferences catches its own errors, so a failure there still lets the
                // highlight refresh run.
                SavePreferences();                
                if (this.m_oFilterSettings.IsHighlightActive)
                {
                    // Only filter highlighting is active: clear it and reapply it.
                    if (!this.m_oFindSettings.IsHighlightActive)
                    {
                        ApplyClearColorToGrid clearHighLight = ClearHighLightFilter;
                        // EndInvoke right after BeginInvoke blocks until the clearing has finished
                        // on the grid's thread, so the reapply below never overlaps it.
                        m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(clearHighLight));

                        m_oObs.HighLightingGridFilter(m_oPrefSettings, m_oFilterSettings);                        
                    }
                    else if (m_oObs.ColorSequence.Count > 0 )
                    {
                        // "FILTER" first: both highlights are cleared, filter highlighting is
                        // reapplied, then find highlighting after it.
                        if (m_oObs.ColorSequence[0] == "FILTER")
                        {
                            ApplyClearColorToGrid clearHighLight = ClearHighLightFilter;
                            m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(clearHighLight));

                            ApplyClearColorToGrid clearHighLightFind = ClearHighLightFind;
                            m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(clearHighLightFind));

                            m_oObs.HighLightingGridFilter(m_oPrefSettings, m_oFilterSettings);

                            ApplyColorToGrid findColor = new ApplyColorToGrid(FindHighlight);
                            m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(findColor));
                            
                        }
                        else
                        {
                            // Any other first entry: find is cleared first and then reapplied
                            // before the filter highlighting.
                            ApplyClearColorToGrid clearHighLightFind = ClearHighLightFind;
                            m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(clearHighLightFind));

                            ApplyClearColorToGrid clearHighLight = ClearHighLightFilter;
                            m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(clearHighLight));
                            
                            ApplyColorToGrid findColor = new ApplyColorToGrid(FindHighlight);       // Should be called before Filterhighlight()
                            m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(findColor));
                            
                            m_oObs.HighLightingGridFilter(m_oPrefSettings, m_oFilterSettings);
                                                        
                        }
                    }

                }                
                else if (this.m_oFindSettings.IsHighlightActive )
                {
                    // Only find highlighting is active: clear it and reapply it.
                    ApplyClearColorToGrid clearHighLightFind = ClearHighLightFind;
                    m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(clearHighLightFind));

                    ApplyColorToGrid findColor = new ApplyColorToGrid(FindHighlight);
                    m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(findColor));
                }
                // Reached only when nothing above threw; Dispose closes and releases the form.
                Dispose();         
            }
            catch (Exception ex)
            {
                MessageBox.Show(m_oObs.MainForm, String.Format("{0} - {1}", m_oObs.GetResource(CMessage.UnexpectedError), ex.Message), 
                    m_oObs.GetResource(CMessage.PreferencesTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each reset button asks a Yes/No question and resets only on Yes. The changes go straight
        /// into the shared settings objects, and the empty Cancel handler does not undo them.
        /// </summary>
        private void m_obtnReset1_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show(m_oObs.MainForm, m_oObs.GetResource(CMessage.LoadColumnSettings), m_oObs.GetResource(CMessage.ResetQuestion), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    ResetLoadColumnSettings();
                }
                catch (Exception exp)
                {
                    MessageBox.Show(m_oObs.MainForm, string.Format("{0}  - {1}", m_oObs.GetResource(CMessage.UnexpectedError), exp.Message),
                            m_oObs.GetResource(CMessage.PreferencesTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void m_obtnReset2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(m_oObs.MainForm, m_oObs.GetResource(CMessage.LoadSeachOptions), m_oObs.GetResource(CMessage.ResetSearchOptions),
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    ResetLoadSearchOptions();
                }
                catch (Exception exp)
                {
                    MessageBox.Show(m_oObs.MainForm, string.Format("{0}  - {1}", m_oObs.GetResource(CMessage.UnexpectedError), exp.Message),
                        m_oObs.GetResource(CMessage.PreferencesTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void m_obtnReset3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(m_oObs.MainForm, m_oObs.GetResource(CMessage.LoadFilterSettings), m_oObs.GetResource(CMessage.ResetFilterSettings),
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {                
                try
                {
                    ResetLoadFilterSettings();
                }
                catch (Exception exp)
                {
                    MessageBox.Show(m_oObs.MainForm, string.Format("{0}  - {1}", m_oObs.GetResource(CMessage.UnexpectedError), exp.Message),
                        m_oObs.GetResource(CMessage.PreferencesTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void m_obtnReset4_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(m_oObs.MainForm, m_oObs.GetResource(CMessage.LoadWindowSettings), m_oObs.GetResource(CMessage.ResetWindowSettings),
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    ResetLoadWindowAppearance();
                }
                catch (Exception exp)
                {
                    MessageBox.Show(m_oObs.MainForm, string.Format("{0}  - {1}", m_oObs.GetResource(CMessage.UnexpectedError), exp.Message),
                        m_oObs.GetResource(CMessage.PreferencesTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Restores the default column layout for nine columns: identity order, all visible, sizes
        /// from DefaultColumnSize, and sort order descending on column 0 and none elsewhere.
        /// Example: ColumnOrder becomes {0:0, 1:1, …, 8:8}.
        /// </summary>
        private void ResetLoadColumnSettings()
        {
            m_oMainSettings.IsAllColumnShown = true;
            m_oMainSettings.ColumnOrder = new Dictionary<int, int>();
            m_oMainSettings.ColumnVisibility = new Dictionary<int, bool>();

            for (int icount = 0; icount < 9; icount++)
            {
                m_oMainSettings.ColumnOrder.Add(icount, icount);
            }

            m_oMainSettings.ColumnSize = new Dictionary<int, int>();
            // Sizes follow DefaultColumnSize's own count rather than the fixed nine, so a shorter
            // default list leaves the remaining columns without a size entry.
            for (int icount = 0; icount < m_oMainSettings.DefaultColumnSize.Count; icount++)
            {
                m_oMainSettings.ColumnSize.Add(icount, m_oMainSettings.DefaultColumnSize[icount]);
            }

            m_oMainSettings.ColumnVisibility = new Dictionary<int, bool>();
            for (int icount = 0; icount < 9; icount++)
            {
                m_oMainSettings.ColumnVisibility.Add(icount, true);
            }

            m_oMainSettings.ColumnSortOrder = new Dictionary<int, SortOrder>();
            for (int icount = 0; icount < 9; icount++)
            {
                if (icount == 0)
                {
                    m_oMainSettings.ColumnSortOrder.Add(icount, SortOrder.Descending);
                }
                else
                {
                    m_oMainSettings.ColumnSortOrder.Add(icount, SortOrder.None);
                }
            }
            m_bResetColumns = true;            
        }

        /// <summary>
        /// Sets OnProgramStart on the find settings and raises the find flag; the other find
        /// settings are left as they are.
        /// </summary>
        private void ResetLoadSearchOptions()
        {
            m_oFindSettings.OnProgramStart = true;
            m_bResetFind = true;
        }
        /// <summary>
        /// Same as above for the filter settings.
        /// </summary>
        private void ResetLoadFilterSettings()
        {
            m_oFilterSettings.OnProgramStart = true;
            m_bResetFilter = true;
        }
        /// <summary>
        /// Marks the filter and find windows not visible, sets OnProgramStart on the main settings,
        /// and raises the window flag, which also stops SavePreferences from storing the dialog
        /// position.
        /// </summary>
        private void ResetLoadWindowAppearance()
        {
            m_oFilterSettings.IsVisible = false;
            m_oFindSettings.IsVisible = false;
            m_oMainSettings.OnProgramStart = true;
            m_bResetWindow = true;            
        }     

        /// <summary>
        /// Alt plus a letter moves focus to one control, e.g. Alt+R to the first reset button and
        /// Alt+U to the system-colors box; F1 clicks Help. The tests are independent, and a key
        /// event carries one KeyCode, so at most one of them matches.
        /// </summary>
        private void CPreferencesDlg_KeyDown(object sender, KeyEventArgs e)
        {
            KeyPreview = false;
            if (e.Alt && (e.KeyCode == Keys.C))
            {
                m_ocbLoadColumnSettings.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.S)
            {
                m_ocbLoadSearchOptions.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.F)
            {
                m_ocbLoadFilterSettings.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.W)
            {
                m_ocbLoadWindowAppearane.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.R)
            {
                m_obtnReset1.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.E)
            {
                m_obtnReset2.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.T)
            {
                m_obtnReset3.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.D)
            {
                m_obtnReset4.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.L)
            {
                m_ocbAutomatically.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.H)
            {
                m_ocbAsk.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.O)
            {
                m_ocbContinueUnknown.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.I)
            {
                m_ocbInformUnknown.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.A)
            {
                m_ocbContinueMissing.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.M)
            {
                m_ocbInformMissing.Focus();
            }
            if (e.Alt == true && e.KeyCode == Keys.U)
            {
                m_ocbUseSysColors.Focus();
            }
            if(e.KeyCode == Keys.F1)
            {
                m_obtnHelp.PerformClick();
            }
            KeyPreview = true;
        }

        private void m_obtnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the page named by m_sHelpKey from the observer's help path.
        /// </summary>
        private void m_obtnHelp_Click(object sender, EventArgs e)
        {
            m_oHelper.ShowHelp(this, m_oObs.HistoryViewerHelpPath,  CPreferencesDlg.m_sHelpKey);
        }

        private void CPreferencesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Copies every check box into the preferences object, then turns unchecked Load options
        /// into resets. Unchecked column settings reset the layout at once; unchecked search and
        /// filter options only raise their flags; unchecked window appearance raises its flag and
        /// clears the filter and find windows' visible flags. Errors are shown here and not
        /// rethrown.
        /// </summary>
        private void SavePreferences()
        {
            try
            {
                m_oPrefSettings.LoadColumnSettings = m_ocbLoadColumnSettings.Checked;
                m_oPrefSettings.LoadSearchOptions = m_ocbLoadSearchOptions.Checked;
                m_oPrefSettings.LoadFilterSettings = m_ocbLoadFilterSettings.Checked;
                m_oPrefSettings.LoadWindowAppearance = m_ocbLoadWindowAppearane.Checked;
                m_oPrefSettings.AutoApplyFilter = m_ocbAutomatically.Checked;
                m_oPrefSettings.AskApplyFilter = m_ocbAsk.Checked;
                m_oPrefSettings.AutoLoadUnknownAttrib = m_ocbContinueUnknown.Checked;
                m_oPrefSettings.AskUnknownAttrib = m_ocbInformUnknown.Checked;
                m_oPrefSettings.AutoLoadMissingAttrib = m_ocbContinueMissing.Checked;
                m_oPrefSettings.AskMissingAttrib = m_ocbInformMissing.Checked;
                m_oPrefSettings.UseSystemColors = m_ocbUseSysColors.Checked;
                // The position check runs before the block below, so unchecking Load window
                // appearance in this same save still stores the position; only an earlier Reset
                // click skips it.
                if (!m_bResetWindow)
                {
                    m_oPrefSettings.Position = Location;
                }
                m_oPrefSettings.Size = Size;

                if (m_ocbLoadColumnSettings.Checked == false)
                {
                    ResetLoadColumnSettings();
                }
                if (m_ocbLoadSearchOptions.Checked == false)
                {
                    m_bResetFind = true;
                }
                if (m_ocbLoadFilterSettings.Checked == false)
                {
                    m_bResetFilter = true;
                }
                if (m_ocbLoadWindowAppearane.Checked == false)
                {
                    m_bResetWindow = true;
                    m_oFilterSettings.IsVisible = false;
                    m_oFindSettings.IsVisible = false;                        
                }

            }
            catch (Exception exp)
            {
                MessageBox.Show(m_oObs.MainForm, string.Format("{0}  - {1}", m_oObs.GetResource(CMessage.UnexpectedError), exp.Message),
                            m_oObs.GetResource(CMessage.PreferencesTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Removes filter highlighting: for every highlighted row and every selected filter column,
        /// resets the row colors and sets a regular font on that cell. Example: rows {3, 7} and
        /// columns {1, 4} give four ClearHighlighting calls. All exceptions are swallowed.
        /// </summary>
        private void ClearHighLightFilter()
        {
            try
            {
                Font font = new Font(m_oObs.MainDatagrid.DefaultCellStyle.Font.FontFamily,
                      m_oObs.MainDatagrid.DefaultCellStyle.Font.Size, FontStyle.Regular);

                foreach (int rowIndex in m_oObs.FilterHighLight)
                {
                    if (m_oFilterSettings.SelectedColumns.Count > 0)
                    {
                        for (int iCount = 0; iCount < m_oFilterSettings.SelectedColumns.Count; iCount++)
                        {
                            ClearHighlighting(rowIndex, (int)m_oFilterSettings.SelectedColumns[iCount], font);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reapplies find highlighting for every key and each value in its list in
        /// SearchResultKeyList, in bold, using system highlight colors or Aqua and Aquamarine
        /// depending on UseSystemColors. The font comes from the grid passed to the constructor,
        /// not the observer's main grid. Exceptions are swallowed, so a failure stops the loop and
        /// leaves the remaining entries unhighlighted.
        /// </summary>
        private void FindHighlight()
        {
            try
            {
                if(m_oObs.SearchResultKeyList.Count > 0)
                {
                    Dictionary<int, List<int>> m_oHighlightSearchSettings = m_oObs.SearchResultKeyList;

                    Font font = new Font(m_oDataGridView.DefaultCellStyle.Font.FontFamily,
                        m_oDataGridView.DefaultCellStyle.Font.Size, FontStyle.Bold);

                    IDictionaryEnumerator m_oListenumerator = (IDictionaryEnumerator)m_oHighlightSearchSettings.GetEnumerator();
                    while (m_oListenumerator.MoveNext())
                    {
                        int iKey = Convert.ToInt32(m_oListenumerator.Key);
                        IEnumerator m_oValueEnumerator = (m_oListenumerator.Value as List<int>).GetEnumerator();
                        while (m_oValueEnumerator.MoveNext())
                        {
                            int ivalue = Convert.ToInt32(m_oValueEnumerator.Current);
                            if (m_oPrefSettings.UseSystemColors)
                            {
                                m_oObs.HighlightingFindGridRowSystemColor(iKey, ivalue, SystemColors.Highlight,
                                SystemColors.HighlightText, font);
                            }
                            else
                            {
                                m_oObs.HighlightingFindGridRow(iKey, ivalue, Color.Aqua, Color.Aquamarine, font);
                            }
                        }
                    }
                }                
            }
            catch { }
        }
        /// <summary>
        /// Walks the same key-to-list map as FindHighlight and asks the observer to clear each
        /// entry with a regular font. There is no count check; an empty map skips the loop.
        /// </summary>
        private void ClearHighLightFind()
        {
            try
            {
                Font font = new Font(m_oDataGridView.DefaultCellStyle.Font.FontFamily,
                   m_oDataGridView.DefaultCellStyle.Font.Size, FontStyle.Regular);

                IDictionaryEnumerator m_oListenumerator = (IDictionaryEnumerator)m_oObs.SearchResultKeyList.GetEnumerator();
                while (m_oListenumerator.MoveNext())
                {
                    int iKey = Convert.ToInt32(m_oListenumerator.Key);
                    IEnumerator m_oValueEnumerator = (m_oListenumerator.Value as List<int>).GetEnumerator();
                    while (m_oValueEnumerator.MoveNext())
                    {                                      
                        int ivalue = Convert.ToInt32(m_oValueEnumerator.Current);
                        m_oObs.ClearFindHighlighting(iKey, ivalue, font);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Color.Empty leaves the row style unset, so the row falls back to inherited colors; only
        /// the one cell gets the new font. An out-of-range row or column index throws and is
        /// ignored.
        /// </summary>
        private void ClearHighlighting(int m_oRowindex, int m_oCellindex, Font font)
        {
            try
            {
                m_oObs.MainDatagrid.Rows[m_oRowindex].DefaultCellStyle.BackColor = Color.Empty;
                m_oObs.MainDatagrid.Rows[m_oRowindex].DefaultCellStyle.ForeColor = Color.Empty;
                m_oObs.MainDatagrid.Rows[m_oRowindex].Cells[m_oCellindex].Style.Font = font;
            }
            catch { }
        }
    }
}
