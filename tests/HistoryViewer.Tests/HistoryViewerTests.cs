/*
 * Drives the history viewer's main window end to end on one shared STA thread provided by Gui,
 * reaching private fields and handlers through reflection. Every test hands its body to Gui.Run,
 * which queues it on that thread, blocks until it ends and rethrows any failure with its original
 * stack. The constructor resets the process-wide settings singletons, Start builds and shows the
 * main form, and Pump spins the message loop until a condition holds or a timeout passes, so
 * worker completions reach the form. Dispose waits for idle workers and closes every open form.
 * Parallel test runs are turned off because all tests share those singletons and the one GUI
 * thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;
using Ixdalin.HistoryViewer.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HistoryViewer.Tests
{
    /// <summary>The history viewer's jobs, run through its main window as Program.Main starts it.</summary>
    public class HistoryViewerTests : IDisposable
    {
        /// <summary>
        /// Resolved next to the test assembly, so the test input files must sit in a Data folder of
        /// the build output.
        /// </summary>
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        /// <summary>
        /// The assertions below expect this file to hold eight records, with entry numbers 1 to 8,
        /// three of them FIRE_ALARM.
        /// </summary>
        private static readonly string Node12 = Path.Combine(Data, "panels", "20090928-Node12-001216.045-S001.xml");
        /// <summary>
        /// Set by Start or by the missing-field test; Dispose tears down only when it is non-null,
        /// so reader-only tests skip the form cleanup.
        /// </summary>
        private MainFormHistoryViewer m_oForm;

        /// <summary>
        /// xunit builds a new instance for each test, so this reset runs before every test, on the
        /// GUI thread where the forms later read these settings.
        /// </summary>
        public HistoryViewerTests()
        {
            Gui.Run(() =>
            {
                // The settings objects are process-wide singletons: start each job from the defaults.
                CFilterWindowSettings.GetInstance().Init();
                // Highlight and matching are switched off so find state from an earlier test does
                // not shape the next grid load.
                CFindWindowSettings oFind = CFindWindowSettings.GetInstance();
                oFind.IsHighlightActive = false;
                oFind.IsMatchingActive = false;
                // Emptied so no file mapping kept by an earlier test carries into the panel
                // overview.
                CPanelOverviewWindowSettings.GetInstance().FileLoadMapping.Clear();
                CMainWindowSettings oMain = CMainWindowSettings.GetInstance();
                // Column layout and tool bar state are cleared so the grid comes up with its
                // default columns, which the column-order assertion depends on.
                oMain.ColumnSize.Clear();
                oMain.ColumnVisibility.Clear();
                oMain.ColumnOrder.Clear();
                oMain.ColumnSortOrder.Clear();
                oMain.ToolBarVisibility.Clear();
            });
        }

        /// <summary>
        /// xunit calls this after each test; it runs on the GUI thread because the forms belong to
        /// that thread.
        /// </summary>
        public void Dispose()
        {
            Gui.Run(() =>
            {
                if (m_oForm != null)
                {
                    // Waits up to five seconds for every worker to finish, so that no completion
                    // is still pending when the forms close.
                    Pump(Idle, 5000);
                    // The floating find pane is a form of its own that Mono leaves open after its owner.
                    foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // OpenForms was copied with ToList first, because closing a form removes
                        // it from that collection while it is being walked.
                        oForm.Close();
                        oForm.Dispose();
                    }
                    // The condition is already true, so only Pump's fixed flush rounds run,
                    // letting the close and dispose messages be processed.
                    Pump(() => true);
                }
            });
        }

        /// <summary>
        /// Looks only on the runtime type, so a private field declared on a base class is not
        /// found; an unknown name makes GetField return null and the GetValue call throw.
        /// </summary>
        private static object Field(object oObject, string sName)
        {
            return oObject.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oObject);
        }

        /// <summary>
        /// The params array carries the handler arguments, so Call(x, "m", null, EventArgs.Empty)
        /// passes a null sender and empty event args; an overloaded name makes GetMethod throw an
        /// ambiguity error.
        /// </summary>
        private static object Call(object oObject, string sName, params object[] oArgs)
        {
            return oObject.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(oObject, oArgs);
        }

        /// <summary>
        /// Never fails on its own: after a timeout the caller's assertions report the problem. With
        /// iMilliseconds of 0 the loop body is skipped, since elapsed time is never below zero, and
        /// only the trailing rounds run.
        /// </summary>
        private static void Pump(Func<bool> oDone, int iMilliseconds = 20000)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            while (!oDone() && oWatch.ElapsedMilliseconds < iMilliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Twenty extra rounds of about 5 ms each always follow, so messages posted by the step
            // that made the condition true are handled before the caller asserts.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Opens the filter dialog from the toolbar and sets it to fire alarms.</summary>
        private CFilterSettingsDlg OpenFilterOnFireAlarms()
        {
            // The dialog instance is owned by the main form and is fetched before the button press
            // shows it.
            CFilterSettingsDlg oFilter = (CFilterSettingsDlg)Field(m_oForm, "oFilterDlg");
            Call(m_oForm, "ProcessButtonPress", "Filter");
            Pump(() => oFilter.Visible);
            ((Ixdalin.HistoryViewer.ControlLibrary.CollapsibleGroupBox)Field(oFilter, "m_oTypeSetting")).Checked = true;
            // Items are matched by their ToString text; if FIRE_ALARM is absent, IndexOf gives -1
            // and SetItemChecked throws.
            CheckedListBox oEvents = (CheckedListBox)Field(oFilter, "m_ocklEvent");
            oEvents.SetItemChecked(oEvents.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("FIRE_ALARM"), true);
            return oFilter;
        }

        /// <summary>
        /// Both properties read the field again on each access, so they track a form created by any
        /// test.
        /// </summary>
        private DataGridView Grid { get { return (DataGridView)Field(m_oForm, "m_oDataGridView"); } }
        private CObserver Obs { get { return (CObserver)Field(m_oForm, "m_oObsr"); } }

        /// <summary>
        /// True only when all six workers are idle: the four held by the observer and the two sort
        /// workers held by the form.
        /// </summary>
        private bool Idle()
        {
            return !Obs.MainBackgroundWorker.IsBusy && !Obs.FindBackgroundWorker.IsBusy && !Obs.FilterBackgroundWorker.IsBusy && !Obs.PanelBackgroundWorker.IsBusy
                && !((BackgroundWorker)Field(m_oForm, "m_oSortBackgroundWorker")).IsBusy && !((BackgroundWorker)Field(m_oForm, "m_oSortBw")).IsBusy;
        }

        /// <summary>Starts the viewer as Program.Main does with a folder or file argument.</summary>
        private void Start(string sFolder, string sFile)
        {
            // A null argument becomes an empty string, so Start(null, file) opens one file and
            // Start(folder, null) opens a folder.
            m_oForm = new MainFormHistoryViewer(sFolder ?? string.Empty, sFile ?? string.Empty, "EN-US");
            m_oForm.Show();
            // Waits for at least one row and idle workers; a history with no records would run
            // into the 20 second default timeout.
            Pump(() => Grid.Rows.Count > 0 && Idle());
        }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string; the values come back in the
        /// grid's current row order.
        /// </summary>
        private List<string> Column(string sName)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[sName].Value)).ToList();
        }

        [Fact]
        public void OpenFile_ShowsEveryRecordWithItsColumns()
        {
            Gui.Run(() =>
            {
                Start(null, Node12);
                Assert.Equal(new[] { "timeDisplay", "entryNumber", "nodeID", "logicalAddress", "deviceType", "type", "physicalAddress", "operatorID", "text" },
                    Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // Rows are expected in descending entry order, 8 down to 1, so row 0 holds entry
                // 8.
                Assert.Equal(new[] { "8", "7", "6", "5", "4", "3", "2", "1" }, Column("entryNumber"));
                Assert.Equal("Server room", Column("text")[0]);
                Assert.Equal("1 - 12", Column("nodeID")[0]);
                Assert.Equal("104 - 3", Column("logicalAddress")[0]);
                Assert.Equal("2-2-3-0", Column("physicalAddress")[0]);
            });
        }

        [Fact]
        public void OpenFolder_ListsItsHistoryFilesAndLoadsTheFirst()
        {
            Gui.Run(() =>
            {
                // The folder holds two history files, and which one loads first is not fixed, so
                // the expected count follows the first item's Tag: 8 for Node12, 3 for the other
                // file.
                Start(Path.Combine(Data, "panels"), null);
                CPanelOverviewDlg oPanel = (CPanelOverviewDlg)Field(m_oForm, "oPanelDlg");
                Assert.Equal(2, oPanel.PanelList.Items.Count);
                string sFirst = oPanel.PanelList.Items[0].Tag.ToString();
                Assert.Equal(sFirst.Contains("Node12") ? 8 : 3, Grid.Rows.Count);
            });
        }

        [Fact]
        public void PanelOverview_LoadsAndUnloadsTheSelectedFile()
        {
            Gui.Run(() =>
            {
                Start(Path.Combine(Data, "panels"), null);
                CPanelOverviewDlg oPanel = (CPanelOverviewDlg)Field(m_oForm, "oPanelDlg");
                // Picks the file that is not loaded yet: 8 rows mean Node12 is shown, so Node13 is
                // chosen; loading both gives 8 + 3 = 11 rows.
                ListViewItem oOther = oPanel.PanelList.Items.Cast<ListViewItem>().First(i => Grid.Rows.Count == 8 ? i.Text.Contains("Node13") : i.Text.Contains("Node12"));
                int iFirst = Grid.Rows.Count;
                oOther.Selected = true;
                // Handlers are invoked directly with a null sender, as a click would reach them.
                Call(oPanel, "m_obtnLoad_Click", null, EventArgs.Empty);
                Pump(() => Grid.Rows.Count == 11 && Idle());
                Assert.Equal(11, Grid.Rows.Count);
                Call(oPanel, "m_obtnUnload_Click", null, EventArgs.Empty);
                // Unloading the second file returns the grid to the first file's count.
                Pump(() => Grid.Rows.Count == iFirst && Idle());
                Assert.Equal(iFirst, Grid.Rows.Count);
            });
        }

        [Fact]
        public void PanelOverview_UnloadKeepsTheActiveFilter()
        {
            Gui.Run(() =>
            {
                Start(Path.Combine(Data, "panels"), null);
                int iAll = Grid.Rows.Count;
                // Fire alarms are applied as a filter before the second file is loaded, so the
                // reload and unload must keep honouring it.
                CFilterSettingsDlg oFilter = OpenFilterOnFireAlarms();
                oFilter.m_obtn_Apply_Click(null, EventArgs.Empty);
                Pump(() => Idle() && Grid.Rows.Count < iAll);
                int iFiltered = Grid.Rows.Count;
                Assert.True(iFiltered < iAll);
                CPanelOverviewDlg oPanel = (CPanelOverviewDlg)Field(m_oForm, "oPanelDlg");
                // Picks the one listed file with no rows in the main table's FileName column;
                // quotes are doubled for the DataTable.Select expression, and Single throws unless
                // exactly one file qualifies.
                oPanel.PanelList.Items.Cast<ListViewItem>().Single(i => !Obs.MainDataView.Table.Select("FileName = '" + i.Tag.ToString().Replace("'", "''") + "'").Any()).Selected = true;
                Call(oPanel, "m_obtnLoad_Click", null, EventArgs.Empty);
                Pump(Idle);
                Call(oPanel, "m_obtnUnload_Click", null, EventArgs.Empty);
                Pump(Idle);
                // The filtered count is expected back after load and unload, showing the filter
                // still holds.
                Assert.Equal(iFiltered, Grid.Rows.Count);
            });
        }

        /// <summary>Opens Node12's history and the find pane with this search text.</summary>
        private CFindDialog StartFind(string sText)
        {
            Start(null, Node12);
            CFindDialog oFind = (CFindDialog)Field(m_oForm, "oFindDlg");
            // Opens the find pane through the same path as the toolbar button, then fills its
            // search box.
            Call(m_oForm, "ProcessButtonPress", "Find");
            ((Control)Field(oFind, "m_ocmbFind")).Text = sText;
            return oFind;
        }

        [Fact]
        public void Find_StepsThroughTheHits()
        {
            Gui.Run(() =>
            {
                CFindDialog oFind = StartFind("fire");
                List<System.Drawing.Point> oVisited = new List<System.Drawing.Point>();
                // Four steps over three hits, so the last step has to wrap back to the first hit.
                for (int i = 0; i < 4; i++)
                {
                    oFind.m_obtnFindNext_Click(null, EventArgs.Empty);
                    // Waits both for idle workers and for the pane to be enabled again before
                    // reading the current cell.
                    Pump(() => Idle() && oFind.Enabled);
                    oVisited.Add(new System.Drawing.Point(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColumnIndex));
                }
                // Three records contain the text, so three search result keys are expected.
                Assert.Equal(3, Obs.SearchResultKeyList.Count);
                // Rows 0, 5 and 7 hold FIRE_ALARM in the type column (5); the fourth step wraps around.
                Assert.Equal(new[] { new System.Drawing.Point(0, 5), new System.Drawing.Point(5, 5), new System.Drawing.Point(7, 5), new System.Drawing.Point(0, 5) }, oVisited);
            });
        }

        [Fact]
        public void Find_ShowMatchingUndoAndRemoveHighlighting_TenTimesOver()
        {
            Gui.Run(() =>
            {
                CFindDialog oFind = StartFind("fire");
                // Ten rounds check that repeating the cycle leaves the counts unchanged each time.
                for (int i = 0; i < 10; i++)
                {
                    oFind.m_obtnShowMatching_Click(null, EventArgs.Empty);
                    Pump(() => Idle() && oFind.Enabled);
                    // Show matching narrows 8 rows to the 3 hits; undo brings all 8 back.
                    Assert.Equal(3, Grid.Rows.Count);
                    oFind.m_obtnUndoSearch_Click(null, EventArgs.Empty);
                    Pump(() => Idle() && oFind.Enabled);
                    Assert.Equal(8, Grid.Rows.Count);
                    oFind.m_obtnHighlightAll_Click(null, EventArgs.Empty);
                    Pump(() => Idle() && oFind.Enabled);
                    Assert.Equal(3, Obs.SearchResultKeyList.Count);
                    // Reached through reflection, unlike the handlers called directly above.
                    Call(oFind, "m_obtnRemoveHighlighting_Click", null, EventArgs.Empty);
                    Pump(() => Idle() && oFind.Enabled);
                    Assert.Empty(Obs.SearchResultKeyList);
                }
            });
        }

        [Fact]
        public void Find_ShowMatchingAndUndo_SetTheMainWindowOnItsThread()
        {
            Gui.Run(() =>
            {
                CFindDialog oFind = StartFind("fire");
                // Each subscribed handler below records the thread it runs on, to compare with
                // this GUI thread id.
                int iUiThread = Thread.CurrentThread.ManagedThreadId;
                // A concurrent bag is used because the handlers could be raised from any thread.
                ConcurrentBag<int> oThreads = new ConcurrentBag<int>();
                Grid.EnabledChanged += (s, e) => oThreads.Add(Thread.CurrentThread.ManagedThreadId);
                Obs.MainStatusSrip.Items[0].TextChanged += (s, e) => oThreads.Add(Thread.CurrentThread.ManagedThreadId);
                oFind.m_obtnShowMatching_Click(null, EventArgs.Empty);
                Pump(() => Idle() && oFind.Enabled);
                oFind.m_obtnUndoSearch_Click(null, EventArgs.Empty);
                Pump(() => Idle() && oFind.Enabled);
                // Guards against a pass with nothing recorded, since All over an empty bag would
                // succeed.
                Assert.NotEmpty(oThreads);
                Assert.All(oThreads, i => Assert.Equal(iUiThread, i));
            });
        }

        [Fact]
        public void Find_ShowMatchingNoRow_FindToolBarUndoesIt()
        {
            Gui.Run(() =>
            {
                // The text occurs in no record, so show matching empties the grid.
                CFindDialog oFind = StartFind("Zebra");
                oFind.m_obtnShowMatching_Click(null, EventArgs.Empty);
                // Start waited for rows to appear; here the wait is for the grid to reach zero.
                Pump(() => Idle() && Grid.Rows.Count == 0);
                Assert.Equal(0, Grid.Rows.Count);
                // The find tool bar is the way back: it shows inside its panel.
                ToolStrip oBar = (ToolStrip)Field(m_oForm, "m_oFindToolStrip");
                // The tool bar's bounds must fall inside its parent's client area, so it stays
                // reachable.
                Assert.True(oBar.Parent.ClientRectangle.Contains(oBar.Bounds));
                ((ToolStripButton)Field(m_oForm, "m_oToggleSearchResultToolStripButton")).PerformClick();
                // Toggling the search result back is expected to restore all 8 records.
                Pump(() => Idle() && Grid.Rows.Count == 8);
                Assert.Equal(8, Grid.Rows.Count);
            });
        }

        [Theory]
        [InlineData("type", 3)]
        [InlineData("time", 4)]
        [InlineData("address", 2)]
        public void Filter_ShowsTheMatchingRecordsAndClearing_ShowsAll(string sFilter, int iExpected)
        {
            // Each case enables one filter group: the FIRE_ALARM type, a time window or a logical
            // address range, with expected counts 3, 4 and 2.
            Gui.Run(() =>
            {
                Start(null, Node12);
                CFilterSettingsDlg oFilter = (CFilterSettingsDlg)Field(m_oForm, "oFilterDlg");
                Call(m_oForm, "ProcessButtonPress", "Filter");
                Pump(() => oFilter.Visible);
                if (sFilter == "type")
                {
                    ((Ixdalin.HistoryViewer.ControlLibrary.CollapsibleGroupBox)Field(oFilter, "m_oTypeSetting")).Checked = true;
                    CheckedListBox oEvents = (CheckedListBox)Field(oFilter, "m_ocklEvent");
                    oEvents.SetItemChecked(oEvents.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("FIRE_ALARM"), true);
                }
                else if (sFilter == "time")
                {
                    ((Ixdalin.HistoryViewer.ControlLibrary.CollapsibleGroupBox)Field(oFilter, "m_oTimeSetting")).Checked = true;
                    // The window runs from 200 to 430 seconds after this base value, and four
                    // records are expected inside it.
                    DateTime oBase = CHelper.GetIxdalinDateTime(1254096000, Constants.BaseDateTime.Ticks, true);
                    ((DateTimePicker)Field(oFilter, "m_odtpFrom")).Value = oBase.AddSeconds(200);
                    ((DateTimePicker)Field(oFilter, "toPicker")).Value = oBase.AddSeconds(430);
                }
                else
                {
                    ((Ixdalin.HistoryViewer.ControlLibrary.CollapsibleGroupBox)Field(oFilter, "m_oLogicalAddressSetting")).Checked = true;
                    ((Ixdalin.HistoryViewer.ControlLibrary.CustomEditControl.NewCustomEditBox)Field(oFilter, "m_otxtbLogicalFrom")).Value = "102-0";
                    ((Ixdalin.HistoryViewer.ControlLibrary.CustomEditControl.NewCustomEditBox)Field(oFilter, "m_otxtbLogicalTo")).Value = "103-9";
                }
                // After applying, the pump waits for the expected count; removing the filter must
                // show all 8 records again.
                oFilter.m_obtn_Apply_Click(null, EventArgs.Empty);
                Pump(() => Idle() && Grid.Rows.Count == iExpected);
                Assert.Equal(iExpected, Grid.Rows.Count);
                oFilter.m_obtn_Remove_Click(null, EventArgs.Empty);
                Pump(() => Idle() && Grid.Rows.Count == 8);
                Assert.Equal(8, Grid.Rows.Count);
            });
        }

        [Fact]
        public void Filter_ApplyRemoveHighlightAndClear_SetTheMainWindowOnItsThread()
        {
            Gui.Run(() =>
            {
                Start(null, Node12);
                CFilterSettingsDlg oFilter = OpenFilterOnFireAlarms();
                // Handlers on the dialog's Enabled state and on both status bar texts record the
                // thread each change runs on.
                int iUiThread = Thread.CurrentThread.ManagedThreadId;
                ConcurrentBag<int> oThreads = new ConcurrentBag<int>();
                oFilter.EnabledChanged += (s, e) => oThreads.Add(Thread.CurrentThread.ManagedThreadId);
                Obs.MainStatusSrip.Items[0].TextChanged += (s, e) => oThreads.Add(Thread.CurrentThread.ManagedThreadId);
                Obs.MainStatusSrip.Items[1].TextChanged += (s, e) => oThreads.Add(Thread.CurrentThread.ManagedThreadId);
                // Apply, remove, highlight and clear run in that order, each awaited before the
                // next.
                foreach (EventHandler oClick in new EventHandler[] { oFilter.m_obtn_Apply_Click, oFilter.m_obtn_Remove_Click, oFilter.m_obtn_Highlight_Click, oFilter.m_obtn_ClearHighlighting_Click })
                {
                    oClick(null, EventArgs.Empty);
                    Pump(() => Idle() && oFilter.Enabled);
                }
                // Clearing the highlight after the filter was removed leaves all 8 rows shown.
                Assert.Equal(8, Grid.Rows.Count);
                Assert.NotEmpty(oThreads);
                Assert.All(oThreads, i => Assert.Equal(iUiThread, i));
            });
        }

        [Fact]
        public void Filter_HighlightStoppedWhileItRuns_ClearsTheHighlighting()
        {
            Gui.Run(() =>
            {
                Start(null, Node12);
                CFilterSettingsDlg oFilter = OpenFilterOnFireAlarms();
                // Stop is pressed once the matching rows are painted, before the worker ends.
                Obs.FilterBackgroundWorker.ProgressChanged += (s, e) =>
                {
                    // The handler fires while the worker still runs, so the stop button is pressed
                    // mid-operation.
                    if (e.ProgressPercentage == 90)
                        ((ToolStripButton)Field(m_oForm, "m_oStopOperationToolStripButton")).PerformClick();
                };
                oFilter.m_obtn_Highlight_Click(null, EventArgs.Empty);
                Pump(() => Idle() && oFilter.Enabled);
                Assert.True(Idle());
                // An Empty back color on every row means no highlighting was left behind by the
                // stopped run.
                Assert.All(Grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(System.Drawing.Color.Empty, r.DefaultCellStyle.BackColor));
            });
        }

        [Fact]
        public void Export_WritesTheShownRowsToCsv()
        {
            Gui.Run(() =>
            {
                Start(null, Node12);
                List<string> oColumns = Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToList();
                // A fresh worker with no form handlers replaces the observer's, so Export runs
                // directly on this thread and its result can be checked.
                BackgroundWorker oWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                Obs.ExportBackgroundWorker = oWorker;
                // The process id in the temp file name keeps concurrent test runs from sharing one
                // file.
                string sCsv = Path.Combine(Path.GetTempPath(), "hv-" + Process.GetCurrentProcess().Id + "-test.csv");
                CExportCSVWindowSettings oCsv = CExportCSVWindowSettings.GetInstance();
                oCsv.FilePath = sCsv;
                oCsv.SelectedColumns = oColumns;
                Assert.True(new CExportCSVOperation(Obs).Export(oCsv, oWorker));
                string[] sLines = File.ReadAllLines(sCsv);
                // Nine lines: one header line plus the eight records.
                Assert.Equal(9, sLines.Length);
                Assert.EndsWith(",Detector,FIRE_ALARM,2-2-3-0,,Server room", sLines[1]);
            });
        }

        [Fact]
        public void Export_QuotesACsvValueWithAComma()
        {
            Gui.Run(() =>
            {
                string sFile = Path.Combine(Path.GetTempPath(), "hv-" + Process.GetCurrentProcess().Id + "-comma.xml");
                // A copy of Node12 with a comma inside the text value, to check CSV quoting.
                File.WriteAllText(sFile, File.ReadAllText(Node12).Replace("Server room", "Server room, east"));
                Start(null, sFile);
                BackgroundWorker oWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                Obs.ExportBackgroundWorker = oWorker;
                CExportCSVWindowSettings oCsv = CExportCSVWindowSettings.GetInstance();
                oCsv.FilePath = Path.ChangeExtension(sFile, ".csv");
                oCsv.SelectedColumns = Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToList();
                Assert.True(new CExportCSVOperation(Obs).Export(oCsv, oWorker));
                // A value that holds a comma must be wrapped in double quotes in the CSV line.
                Assert.EndsWith(",Detector,FIRE_ALARM,2-2-3-0,,\"Server room, east\"", File.ReadAllLines(oCsv.FilePath)[1]);
            });
        }

        /// <summary>
        /// Opens the PDF export dialog from the File menu, hands it to oOnDialog while it is shown,
        /// and returns the text of the message box that follows (null if none came).
        /// </summary>
        private string ExportPdfFromTheMenu(string sDirectory, bool bMessageExpected, Action<CExportDlg> oOnDialog)
        {
            // The directory is preset so the dialog proposes a file inside it.
            CExportPDFWindowSettings.GetInstance().Directory = sDirectory;
            string sMessage = null;
            bool bDialogSeen = false;
            // A forms timer fires from whichever message loop runs on this thread, so it can act
            // on the dialog while the menu click has not yet returned.
            using (System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                oTimer.Tick += (s, e) =>
                {
                    foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // bDialogSeen makes oOnDialog run only once, however many ticks see the
                        // dialog open.
                        if (oForm is CExportDlg oDialog && oDialog.Visible && !bDialogSeen)
                        {
                            bDialogSeen = true;
                            oOnDialog(oDialog);
                        }
                        else if (oForm.GetType().Name == "MessageBoxForm" && sMessage == null)
                        {
                            // Mono's message box, shown by the export worker on its own thread.
                            sMessage = (string)oForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oForm);
                            // The close is posted instead of run inline, so it happens outside
                            // this walk over OpenForms.
                            oForm.BeginInvoke((MethodInvoker)oForm.Close);
                        }
                    }
                };
                oTimer.Start();
                ((ToolStripMenuItem)Field(m_oForm, "m_oPortableDocumentFormatPDF")).PerformClick();
                // When no message is expected the timeout is 0, which leaves only Pump's flush
                // rounds.
                Pump(() => sMessage != null, bMessageExpected ? 20000 : 0);
            }
            return sMessage;
        }

        [Fact]
        public void ExportPdfFromTheMenu_WritesTheFileAndShowsTheSuccessText()
        {
            Gui.Run(() =>
            {
                Start(null, Node12);
                // The folder is removed first so that Single below sees only the file this export
                // wrote.
                string sDirectory = Path.Combine(Path.GetTempPath(), "hv-" + Process.GetCurrentProcess().Id + "-pdf");
                if (Directory.Exists(sDirectory))
                    Directory.Delete(sDirectory, true);
                string sMessage = ExportPdfFromTheMenu(sDirectory, true, oDialog => ((Button)Field(oDialog, "m_obtnOK")).PerformClick());
                Assert.Equal("The PDF file was exported successfully.", sMessage);
                // The name is the third part of the loaded file's name ("...-001216.045-...").
                string sFile = Assert.Single(Directory.GetFiles(sDirectory));
                // A PDF file starts with the four bytes "%PDF".
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(sFile), 0, 4));
            });
        }

        [Fact]
        public void ExportPdfFromTheMenu_StoppedBeforeItWrites_KeepsTheExistingFile()
        {
            Gui.Run(() =>
            {
                Start(null, Node12);
                string sPdf = Path.Combine(Path.GetTempPath(), "hv-" + Process.GetCurrentProcess().Id + "-kept.pdf");
                // A known earlier content, checked after the stopped export to show the file was
                // not replaced.
                File.WriteAllText(sPdf, "an earlier file");
                using (System.Windows.Forms.Timer oYes = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // Answers Yes to the question whether to overwrite the file.
                    oYes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                    string sMessage = ExportPdfFromTheMenu(Path.GetTempPath(), true, oDialog =>
                    {
                        ((Control)Field(oDialog, "m_otxtFileName")).Text = sPdf;
                        // The Yes timer runs only around the OK click, when the overwrite question
                        // can appear.
                        oYes.Start();
                        ((Button)Field(oDialog, "m_obtnOK")).PerformClick();
                        oYes.Stop();
                        // Stopped as Ctrl+B does: the export worker waits for this thread before it writes.
                        Obs.ExportBackgroundWorker.CancelAsync();
                    });
                    // Waits for the cancelled export worker to finish before checking its message.
                    Pump(() => !Obs.ExportBackgroundWorker.IsBusy);
                    Assert.Equal("The export was not completed.", sMessage);
                }
                // The earlier content must survive the stopped export.
                Assert.Equal("an earlier file", File.ReadAllText(sPdf));
            });
        }

        [Fact]
        public void ExportPdf_CancelledBeforeTheExport_KeepsTheFileAtTheTarget()
        {
            Gui.Run(() =>
            {
                Start(null, Node12);
                // A fresh worker, so cancellation can be requested before Export ever runs.
                BackgroundWorker oWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                Obs.ExportBackgroundWorker = oWorker;
                string sPdf = Path.Combine(Path.GetTempPath(), "hv-" + Process.GetCurrentProcess().Id + "-existing.pdf");
                File.WriteAllText(sPdf, "an earlier file");
                CExportPDFWindowSettings oPdf = CExportPDFWindowSettings.GetInstance();
                oPdf.FilePath = sPdf;
                oPdf.SelectedColumns = Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToList();
                oPdf.Template = new PDFTemplate { Orientation = Orientation.Horizontal };
                // CancelAsync sets CancellationPending at once, so Export sees the request from
                // its start, returns false and must leave the target file untouched.
                oWorker.CancelAsync();
                Assert.False(new CExportPDFOperation(Obs).Export(oPdf, oWorker));
                Assert.Equal("an earlier file", File.ReadAllText(sPdf));
            });
        }

        [Fact]
        public void MissingRecordField_IsReportedAndTheFileIsNotLoadedWhenRefused()
        {
            Gui.Run(() =>
            {
                ValidationErrors eError = ValidationErrors.None;
                // A standalone observer, unconnected to any form, checks the reader before the
                // window does.
                CObserver oObs = new CObserver();
                string sFile = Path.Combine(Data, "missing-field.xml");
                new CHistoryFileReader().ReadHistoryFile(new List<string> { sFile }, ref eError, oObs);
                Assert.Equal(ValidationErrors.MissingAttribute, eError);
                // Every row read from the file is expected to carry ErrorType "1".
                Assert.All(oObs.GetAllData(oObs.SerializeTables[sFile]).Rows.Cast<DataRow>(), r => Assert.Equal("1", r["ErrorType"]));

                // The answer "don't load" remembered in the preferences (instead of the question).
                CPreferencesWindowSettings oPrefs = CPreferencesWindowSettings.GetInstance();
                // Not asking, and not loading, means the window should refuse the file without a
                // dialog.
                oPrefs.AskMissingAttrib = false;
                oPrefs.AutoLoadMissingAttrib = false;
                try
                {
                    m_oForm = new MainFormHistoryViewer(string.Empty, sFile, "EN-US");
                    m_oForm.Show();
                    // Also waits on the form's backgroundWorker1; the five second cap matters
                    // because no rows will ever appear here.
                    Pump(() => Idle() && Field(m_oForm, "backgroundWorker1") is BackgroundWorker w && !w.IsBusy, 5000);
                    Assert.Equal(0, Grid.Rows.Count);
                }
                finally
                {
                    // The constructor does not reset the preferences singleton, so the ask flag is
                    // restored here for later tests.
                    oPrefs.AskMissingAttrib = true;
                }
            });
        }

        [Fact]
        public void SwitchLanguage_ChangesTheTexts()
        {
            Gui.Run(() =>
            {
                Start(null, Node12);
                // The find pane is opened before the switch so its title can be checked
                // afterwards.
                Call(m_oForm, "ProcessButtonPress", "Find");
                Call(m_oForm, "ProcessButtonPress", CLanguageId.DE);
                Pump(() => Idle() && ((ToolStripMenuItem)Field(m_oForm, "m_oFileToolStripMenuItem")).Text == "&Datei");
                Assert.Equal("&Datei", ((ToolStripMenuItem)Field(m_oForm, "m_oFileToolStripMenuItem")).Text);
                Assert.Equal("Zeitstempel", Grid.Columns["timeDisplay"].HeaderText);
                Assert.True(((ToolStripMenuItem)Field(m_oForm, "m_oDeutsch")).Checked);
                // The find pane's shown title follows the language.
                Func<Control, IEnumerable<Control>> oAll = null;
                // Declared as null first so the lambda can call itself to walk every nested
                // control.
                oAll = c => c.Controls.Cast<Control>().SelectMany(o => new[] { o }.Concat(oAll(o)));
                Control oPane = ((Ixdalin.HistoryViewer.ControlLibrary.Docking.Content)Field(m_oForm, "oFind")).ParentWindowContent;
                // The pane's shown title is found as a Label somewhere under its parent window
                // content.
                Assert.Contains(oAll(oPane), c => c is Label && c.Text == "Suchen");
            });
        }

        [Theory]
        [InlineData("<eventType>FAULT</eventType>", ValidationErrors.None)]
        [InlineData("<colour>red</colour>", ValidationErrors.UnknownAttribute)]
        public void Reader_ReportsMissingAndUnknownRecordFields(string sLastField, ValidationErrors eExpected)
        {
            Gui.Run(() =>
            {
                // Writes a minimal single-record history whose last field varies per case.
                string sFile = Path.Combine(Path.GetTempPath(), "hv-" + Process.GetCurrentProcess().Id + "-record.xml");
                File.WriteAllText(sFile, "<History><language>EN</language><EventData><entryNumber>1</entryNumber><time>1</time>"
                    + "<LogicalAddress><panelID>1</panelID><netID>1</netID><siType>Zone</siType><siNumber>1</siNumber><siSubNumber>0</siSubNumber></LogicalAddress>"
                    + "<PhysicalAddress><moduleNumber>1</moduleNumber><loopNumber>1</loopNumber><deviceNumber>1</deviceNumber><portNumber>0</portNumber></PhysicalAddress>"
                    + "<ISO-String><codePage>0</codePage><text>Hall</text></ISO-String>" + sLastField + "</EventData></History>");
                ValidationErrors eError = ValidationErrors.None;
                // A new observer per case keeps the read isolated from any form.
                new CHistoryFileReader().ReadHistoryFile(new List<string> { sFile }, ref eError, new CObserver());
                Assert.Equal(eExpected, eError);
            });
        }
    }

    /// <summary>
    /// Runs the tests' work on one long-lived STA thread, as Program.Main's thread: Mono's
    /// WindowsFormsSynchronizationContext posts every BackgroundWorker completion to the thread that
    /// first used it, so forms made on xunit's changing pool threads would miss their completions.
    /// </summary>
    internal static class Gui
    {
        /// <summary>
        /// Actions from Run wait here until the GUI thread takes them, one at a time in order.
        /// </summary>
        private static readonly BlockingCollection<Action> s_oQueue = new BlockingCollection<Action>();

        /// <summary>
        /// The static constructor runs once, on first use of Gui, so all tests share one thread.
        /// </summary>
        static Gui()
        {
            Thread oThread = new Thread(() =>
            {
                // The context is installed before any form or worker is created on this thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // GetConsumingEnumerable blocks while the queue is empty, so the thread lives for
                // the whole process; as a background thread it does not keep the process alive.
                foreach (Action oAction in s_oQueue.GetConsumingEnumerable())
                {
                    oAction();
                }
            }) { IsBackground = true, Name = "GUI" };
            // The apartment state must be set before Start; Windows Forms expects STA.
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
        }

        /// <summary>
        /// Blocks the calling test thread until the action has run on the GUI thread.
        /// </summary>
        public static void Run(Action oAction)
        {
            ExceptionDispatchInfo oError = null;
            using (ManualResetEventSlim oDone = new ManualResetEventSlim())
            {
                s_oQueue.Add(() =>
                {
                    // Exceptions are caught here so the GUI loop keeps serving later tests, and
                    // are captured for the caller.
                    try { oAction(); }
                    catch (Exception ex) { oError = ExceptionDispatchInfo.Capture(ex); }
                    finally { oDone.Set(); }
                });
                oDone.Wait();
            }
            // Rethrows on the test thread with the original stack trace, so xunit reports the real
            // failure.
            oError?.Throw();
        }
    }
}
