/*
 * Drives the shared classic main window through ClassicStart.Run, so each test body runs on the
 * window's UI thread and the collection runs the tests one at a time. A test seeds rows, clicks
 * menu paths, and registers dialog answers with OnDialog, OnMessageBox or OnFileDialog before the
 * click that opens the dialog, because that click blocks in the dialog's modal loop until the
 * watcher answers it. Key sends keyboard messages through the control's preprocessing and its
 * WndProc. DoEvents pumps the loop so that queued selection and paint work is done before an
 * assertion runs. Tests that replace a shared list's filter put the old one back before asserting,
 * so a failed assertion does not leave a changed filter for later tests.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRATEZA;
using BRATEZA.Archive;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.ST.RPS.CrossCutting.DI;
using RAMV.GlobalSettings;
using Xunit;
using static Launcher.Tests.ClassicStart;

namespace Launcher.Tests
{
    /// <summary>
    /// The classic main window's grid under the keyboard, the panel and template dialogs, the
    /// default export and backup folders and the history filter's Clear, each from the launcher's start.
    /// </summary>
    [Collection("Classic")]
    public class MainWindowTests
    {
        /// <summary>
        /// WndProc is protected, so it is reached by reflection. Key uses this cached MethodInfo to
        /// hand a message to the control after preprocessing, as the message loop would.
        /// </summary>
        private static readonly MethodInfo sm_oWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>Presses and releases a key on the control as the message loop hands it on.</summary>
        private static void Key(Control oControl, Keys eKey)
        {
            // The key-down message comes first and the key-up second, in the order of a real
            // press.
            foreach (int iMsg in new[] { 0x100, 0x101 })
            {
                // The whole Keys value goes into wParam, including any modifier bits such as
                // Control in Keys.Home | Keys.Control.
                Message oMessage = Message.Create(oControl.Handle, iMsg, (IntPtr)(int)eKey, IntPtr.Zero);
                // A key-down reaches WndProc only when PreProcessMessage has not consumed it.
                // Dialog keys such as Tab can be taken at that stage. The key-up always reaches
                // WndProc.
                if (iMsg == 0x101 || !oControl.PreProcessMessage(ref oMessage))
                {
                    sm_oWndProc.Invoke(oControl, new object[] { oMessage });
                }
            }
        }

        /// <summary>
        /// The row count comes from the DataView bound as DataSource, and each index that
        /// IsSelected reports is kept. An empty view gives an empty array.
        /// </summary>
        private static int[] SelectedRows(DataGrid oGrid)
        {
            return Enumerable.Range(0, ((DataView)oGrid.DataSource).Count).Where(oGrid.IsSelected).ToArray();
        }

        /// <summary>
        /// This pumps messages for the given time in 10 ms steps, so that work the grid queues
        /// (selection, painting, timers) is done before the caller asserts. It runs nested inside
        /// the job on the UI thread.
        /// </summary>
        private static void DoEvents(int iMilliseconds)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(iMilliseconds);
            while (DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static void SelectRow(CCruxDialog oMain, string sName)
        {
            DataView oView = (DataView)Grid(oMain).DataSource;
            // The current row is set to the first row whose Name matches. When no row matches,
            // FindIndex gives -1, and that value is assigned.
            Grid(oMain).CurrentRowIndex = oView.Cast<DataRowView>().ToList().FindIndex(r => r["Name"].ToString() == sName);
        }

        private static bool Listed(CCruxDialog oMain, string sName)
        {
            // This reads the view that is bound now, so the answer depends on which list the grid
            // shows and on that list's filter.
            return ((DataView)Grid(oMain).DataSource).Cast<DataRowView>().Any(r => r["Name"].ToString() == sName);
        }

        [Fact]
        public void Keyboard_PassesOverAnEmptyList_AndMovesTheSelectionOnAFullOne()
        {
            Run(oMain =>
            {
                foreach (string sName in new[] { "KEY-A", "KEY-B", "KEY-C" })
                {
                    // Three panels give the main grid enough rows for the arrow and Home checks
                    // below.
                    Seed.Row("&Panels", sName);
                }
                Click(oMain, "&Lists", "&Panels");
                // Locate with no match: Enter and the arrows in the empty found-items grid.
                OnDialog<Form>(f => { Find<TextBox>(f, "txtFind").Text = "no such panel"; f.DialogResult = DialogResult.OK; }, f => f.Controls.Find("txtFind", true).Length == 1);
                // This answers the search-items dialog that opens after the find dialog returns
                // OK. Its grid is empty because no panel matches the search text.
                OnDialog<CSearchItemsDialog>(d =>
                {
                    DataGrid oFound = Find<DataGrid>(d, "dgSearchItems");
                    Key(oFound, Keys.Enter);
                    Key(oFound, Keys.Down);
                    Key(oFound, Keys.Home);
                    Key(oFound, Keys.End);
                    Assert.Empty(SelectedRows(oFound));
                    // Tab moves on from the empty grid.
                    oFound.Focus();
                    Key(oFound, Keys.Tab);
                    Assert.NotSame(oFound, d.ActiveControl);
                    d.DialogResult = DialogResult.Cancel;
                });
                // The Locate click returns only after both registered answers have closed their
                // dialogs.
                Click(oMain, "&File", "&Locate");

                DataGrid oGrid = Grid(oMain);
                // Starting at row 0, two Down presses must leave row 2 as the only selected row.
                // DoEvents(500) lets the grid apply the selection first.
                oGrid.CurrentRowIndex = 0;
                Key(oGrid, Keys.Down);
                Key(oGrid, Keys.Down);
                DoEvents(500);
                Assert.Equal(new[] { 2 }, SelectedRows(oGrid));
                // Control+Home must bring the selection back to row 0 alone.
                Key(oGrid, Keys.Home | Keys.Control);
                DoEvents(500);
                Assert.Equal(new[] { 0 }, SelectedRows(oGrid));

                // The last panel stays selected; the shorter operator list does not hold that row.
                int iLast = ((DataView)oGrid.DataSource).Count - 1;
                oGrid.CurrentRowIndex = iLast;
                DoEvents(500);
                // The Operators list is bound to the same grid. The assertion confirms that the
                // new view has no row at the old last index, so after Down the only selected row
                // must be the grid's own current row.
                Click(oMain, "&Lists", "&Operators");
                Assert.True(((DataView)oGrid.DataSource).Count <= iLast);
                Key(oGrid, Keys.Down);
                DoEvents(500);
                Assert.Equal(new[] { oGrid.CurrentRowIndex }, SelectedRows(oGrid));
            });
        }

        [Fact]
        public void LanguageMenu_KeepsItsEntriesAcrossSwitches_AndEachSwitches()
        {
            Run(oMain =>
            {
                // The lookup uses the exact menu texts, ampersand mnemonics included. Single
                // throws if a text is missing or appears more than once.
                Menu oLanguage = oMain.Menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "&Configuration").MenuItems.Cast<MenuItem>().Single(m => m.Text == "L&anguage");
                // The entries are read again on each call and only visible ones are kept, so every
                // call shows the menu as it is after the latest switch.
                Func<string[]> oShown = () => oLanguage.MenuItems.Cast<MenuItem>().Where(m => m.Visible).Select(m => m.Text).ToArray();
                string[] aFirst = oShown();
                Assert.Contains("Gree&k", aFirst);
                Assert.DoesNotContain("&Danish", aFirst);
                // Each pair holds a menu text and the LangId value expected in the ini file's
                // Installation section after clicking it. English comes last, so the run ends in
                // English.
                foreach (var oSwitch in new[] { Tuple.Create("&German", "1031"), Tuple.Create("Gree&k", "1032"), Tuple.Create("&English", "9") })
                {
                    Click(oMain, "&Configuration", "L&anguage", oSwitch.Item1);
                    Assert.Equal(oSwitch.Item2, new CIni(CGlobalSettings.IniFileName).IniReadValue("Installation", "LangId"));
                    // Assert.Equal compares arrays in order, so after every switch the visible
                    // entries must match the first list in the same order.
                    Assert.Equal(aFirst, oShown());
                }
            });
        }

        [Fact]
        public void Dialog_OverAListWithRows_IsDrawn()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "DRAWN");
                Click(oMain, "&Lists", "&Panels");
                SelectRow(oMain, "DRAWN");
                int iGridPaints = 0, iDialogPaints = 0;
                // The paint counters are attached inside the answer, so only paints made while the
                // dialog is open are counted. Invalidate plus DoEvents(500) forces at least one
                // dialog paint.
                OnDialog<CPanelDataView>(d =>
                {
                    Grid(oMain).Paint += (s, e) => iGridPaints++;
                    d.Paint += (s, e) => iDialogPaints++;
                    d.Invalidate();
                    DoEvents(500);
                    Find<Button>(d, "btnCancel").PerformClick();
                });
                Click(oMain, "&File", "&View");
                Assert.True(iDialogPaints > 0, "the dialog was not drawn");
                Assert.True(iGridPaints < 3, "the grid painted " + iGridPaints + " times behind the dialog");
            });
        }

        [Fact]
        public void HistoryFilter_Clear_SetsTheRangeFromMidnight_AndOkKeepsIt()
        {
            Run(oMain =>
            {
                // The history list is one shared instance, so its filter is saved before the
                // dialog replaces it.
                CFilterData oBefore = CHistoryList.GetInstance().FilterData;
                Click(oMain, "&Lists", "&History");
                // Clear, then OK. The filter read after the Filter click is the one that OK
                // stored.
                OnDialog<CFilterDialog>(d =>
                {
                    Find<Button>(d, "cmdClear").PerformClick();
                    Find<Button>(d, "cmdOK").PerformClick();
                });
                Click(oMain, "&File", "&Filter");
                CFilterData oCleared = CHistoryList.GetInstance().FilterData;
                // The other tests share the list: its filter goes back.
                CHistoryList.GetInstance().Filter(oBefore);
                Assert.Equal(new DateTime(2000, 1, 1), oCleared?.DateStart);
                Assert.Equal(new DateTime(2024, 1, 1), oCleared?.DateEnd);
            });
        }

        [Fact]
        public void ActivityFilter_CancelAfterARefusedOk_KeepsTheGroups()
        {
            Run(oMain =>
            {
                CFilterData oBefore = CActivityList.GetInstance().FilterData;
                // The test's own filter object is handed to the activity list, so after Cancel its
                // fields show what the dialog wrote into it.
                CFilterData oFilter = new CFilterData();
                CActivityList.GetInstance().Filter(oFilter);
                Click(oMain, "&Lists", "&Activities");
                string sRefused = null;
                OnDialog<CFilterDialog>(d =>
                {
                    // Unchecking the first group and setting the start after the end gives OK a
                    // range to refuse. The message-box answer is registered before OK because that
                    // click blocks on the box.
                    Find<CheckedListBox>(d, "lstEventGroups").SetItemChecked(0, false);
                    Find<DateTimePicker>(d, "dtpDateStart").Value = new DateTime(2001, 1, 1);
                    Find<DateTimePicker>(d, "dtpDateEnd").Value = new DateTime(2000, 1, 1);
                    OnMessageBox(DialogResult.OK, s => sRefused = s);
                    Find<Button>(d, "cmdOK").PerformClick();
                    // Cancel closes the dialog once the refusal has been answered.
                    Find<Button>(d, "cmdCancel").PerformClick();
                });
                Click(oMain, "&File", "&Filter");
                CActivityList.GetInstance().Filter(oBefore);
                Assert.NotNull(sRefused);
                Assert.Empty(oFilter.EventGroups);
            });
        }

        [Fact]
        public void HistoryFilter_StartTimeAfterTheEndOnOneDay_IsRefused()
        {
            Run(oMain =>
            {
                CFilterData oBefore = CHistoryList.GetInstance().FilterData;
                // Start and end fall on one day, 8:00 to 12:00. Setting the start time to 14:00
                // puts the start after the end on that day.
                CFilterData oFilter = new CFilterData { DateStart = new DateTime(2024, 5, 1, 8, 0, 0), DateEnd = new DateTime(2024, 5, 1, 12, 0, 0) };
                CHistoryList.GetInstance().Filter(oFilter);
                Click(oMain, "&Lists", "&History");
                string sRefused = null;
                OnDialog<CFilterDialog>(d =>
                {
                    Find<DateTimePicker>(d, "dtpTimeStart").Value = new DateTime(2024, 5, 1, 14, 0, 0);
                    OnMessageBox(DialogResult.OK, s => sRefused = s);
                    Find<Button>(d, "cmdOK").PerformClick();
                    Find<Button>(d, "cmdCancel").PerformClick();
                });
                Click(oMain, "&File", "&Filter");
                CHistoryList.GetInstance().Filter(oBefore);
                Assert.NotNull(sRefused);
                // A start still at 8:00 shows that the refused OK did not write into the filter.
                Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0), oFilter.DateStart);
            });
        }

        [Theory]
        [InlineData("&Panels", "NEW-PANEL")]
        [InlineData("&Templates", "NEW-TEMPLATE")]
        public void New_RefusesAnEmptyName_ThenStoresTheAccount(string sList, string sName)
        {
            Run(oMain =>
            {
                Click(oMain, "&Lists", sList);
                string sRefused = null;
                OnDialog<CPanelDataView>(d =>
                {
                    ComboBox oType = Find<ComboBox>(d, "cmbPanelType");
                    // The index of the item whose text is MagicPanel is selected. FindIndex gives
                    // -1 if there is no such item.
                    oType.SelectedIndex = oType.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == "MagicPanel");
                    // The error dialog's answer is registered before the first OK, which is
                    // clicked with an empty name. It keeps the label text and then presses OK.
                    OnDialog<CErrorLog>(e => { sRefused = Find<Label>(e, "lblErrorMessage").Text; Find<Button>(e, "btnOK").PerformClick(); });
                    Find<Button>(d, "btnOk").PerformClick();
                    Assert.True(d.Visible, "an empty name was accepted");
                    Find<TextBox>(d, "txtName").Text = sName;
                    // The second OK, now with a name, closes the dialog and stores the account.
                    Find<Button>(d, "btnOk").PerformClick();
                });
                Click(oMain, "&File", "&New");
                Assert.Equal("All the required fields are not entered.", sRefused);
                DataRowView oRow = ((DataView)Grid(oMain).DataSource).Cast<DataRowView>().Single(r => r["Name"].ToString() == sName);
                Assert.Equal("MagicPanel", oRow["PanelType"].ToString());
                // The improved interface's service lists the panel accounts too.
                Assert.Equal(sList == "&Panels", Container.Instance.Resolve<IConfigurationService>().GetConfigurations().Any(c => c.ConfigurationName == sName));
            });
        }

        [Theory]
        [InlineData("&Export", "ExportedConfigurations", "&Import")]
        [InlineData("&Backup", "DatabaseBackup", "&Restore")]
        public void AllAccounts_GoIntoTheDefaultFolder_AndComeBack(string sSave, string sFolder, string sLoad)
        {
            Run(oMain =>
            {
                string sName = "KEPT-" + sFolder;
                // A unique file name for each run means a file left by an earlier run cannot
                // satisfy the File.Exists check.
                string sFile = sFolder + "-" + Guid.NewGuid().ToString("N") + ".exp";
                Seed.Row("&Panels", sName);
                Click(oMain, "&Lists", "&Panels");
                // The file dialog's answer is registered before the save click. Export goes
                // through its All submenu, while Backup is a single item.
                OnFileDialog(sFile);
                if (sSave == "&Export")
                {
                    Click(oMain, "&File", sSave, "&All");
                }
                else
                {
                    Click(oMain, "&File", sSave);
                }
                Assert.True(File.Exists(Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath), sFolder, sFile)), sFile + " not in " + sFolder);

                SelectRow(oMain, sName);
                // Delete asks for confirmation, and the registered answer is Yes.
                OnMessageBox(DialogResult.Yes);
                Click(oMain, "&File", "&Delete");
                Assert.False(Listed(oMain, sName));

                // Other accounts of the file clash by name on import: they are skipped.
                OnFileDialog(sFile);
                // Skip All in the rename dialog handles the name clashes. If that dialog never
                // opens, Run drops the unused answer.
                OnDialog<CChangeImportPanelName>(d => Find<Button>(d, "btnSkipAll").PerformClick());
                Click(oMain, "&File", sLoad);
                Assert.True(Listed(oMain, sName), sName + " is not back");
            });
        }
    }
}
