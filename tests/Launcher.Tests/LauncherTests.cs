/*
 * Drives the classic interface end to end. Each test passes Run a callback that receives the main
 * window, seeds rows through Seed where needed, opens a list or command with Click and checks the
 * grid's DataView or the database. Dialogs, message boxes and file dialogs that a command opens
 * are answered by handlers set with OnDialog, OnMessageBox and OnFileDialog before the Click that
 * triggers them. The assertions after each Click rely on those handlers having run by then.
 * GridHas and Select read whatever list the grid currently shows, so a Lists entry must be clicked
 * first. The Collection attribute keeps these tests from running in parallel with the rest of the
 * Classic collection.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA;
using BRATEZA.Archive;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using Xunit;
using static Launcher.Tests.ClassicStart;

namespace Launcher.Tests
{
    /// <summary>
    /// The jobs of the classic interface, each from the launcher's start, through the main
    /// window's menus and the dialogs they open.
    /// </summary>
    [Collection("Classic")]
    public class LauncherTests
    {
        /// <summary>
        /// Compares each row's cell as text, so the match is exact and case-sensitive, and an empty
        /// list gives false. The cast throws if the grid is bound to anything but a DataView.
        /// </summary>
        private static bool GridHas(CCruxDialog oMain, string sColumn, string sValue)
        {
            return ((DataView)Grid(oMain).DataSource).Cast<DataRowView>().Any(r => r[sColumn].ToString() == sValue);
        }

        /// <summary>
        /// Makes the first row whose column text equals sValue the current row, and fails the test
        /// if there is none. The View, Delete and Export steps in this class call it first.
        /// </summary>
        private static void Select(CCruxDialog oMain, string sColumn, string sValue)
        {
            DataView oView = (DataView)Grid(oMain).DataSource;
            int i = oView.Cast<DataRowView>().ToList().FindIndex(r => r[sColumn].ToString() == sValue);
            Assert.True(i >= 0, sValue + " not in the list");
            Grid(oMain).CurrentRowIndex = i;
        }

        /// <summary>Seeds the panel sName, exports it as the selection and returns the export file.</summary>
        private static string ExportPanel(CCruxDialog oMain, string sName)
        {
            Seed.Row("&Panels", sName);
            Click(oMain, "&Lists", "&Panels");
            Select(oMain, "Name", sName);
            // A random file name in the temp folder keeps the exports of different tests apart.
            string sFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".exp");
            // The path is set before the Export command, so the save dialog it opens is answered
            // with this file.
            OnFileDialog(sFile);
            Click(oMain, "&File", "&Export", "&Selection");
            Assert.True(File.Exists(sFile), "nothing exported");
            return sFile;
        }

        private static void Press(Form oForm, string sButton)
        {
            Find<Button>(oForm, sButton).PerformClick();
        }

        [Fact]
        public void MainWindow_OpensAsAdmin()
        {
            Run(oMain =>
            {
                // The other tests assume the window starts with ADMIN logged in, as checked here.
                Assert.Equal("ADMIN", oMain.GetLoggedOperator.UserName);
                Assert.Contains("&Lists", oMain.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            });
        }

        /// <summary>
        /// Each case seeds one row under the menu's own caption and looks for it in that list's
        /// column. Seed.Row has no case for Operators or Activities and stores nothing for them, so
        /// those cases look for ADMIN rows that are already there.
        /// </summary>
        [Theory]
        [InlineData("&Panels", "Name", "PANEL-LIST")]
        [InlineData("&Templates", "Name", "TEMPLATE-LIST")]
        [InlineData("&Operators", "UserName", "ADMIN")]
        [InlineData("Time &Windows", "Name", "NIGHT-LIST")]
        [InlineData("&History", "Details", "HISTORY-LIST")]
        [InlineData("&Activities", "Group", "ADMIN")]
        public void EachList_ShowsItsRows(string sMenu, string sColumn, string sValue)
        {
            Run(oMain =>
            {
                Seed.Row(sMenu, sValue);
                Click(oMain, "&Lists", sMenu);
                Assert.True(GridHas(oMain, sColumn, sValue), sValue + " missing in " + sMenu);
            });
        }

        /// <summary>
        /// Views the row (its dialog's text box shows sShown), then deletes it from the list.
        /// </summary>
        private static void ViewThenDelete<TDialog>(CCruxDialog oMain, string sColumn, string sValue, string sTextBox, string sCancel, string sShown) where TDialog : Form
        {
            string sSeen = null;
            Select(oMain, sColumn, sValue);
            // sSeen stays null if the View dialog never opens, so the Equal below fails instead of
            // passing.
            OnDialog<TDialog>(d => { sSeen = Find<TextBox>(d, sTextBox).Text; Press(d, sCancel); });
            Click(oMain, "&File", "&View");
            Assert.Equal(sShown, sSeen);

            // The row is picked again before Delete rather than relying on the selection made for
            // View.
            Select(oMain, sColumn, sValue);
            // Answers Yes to the confirmation that Delete asks for.
            OnMessageBox(DialogResult.Yes);
            Click(oMain, "&File", "&Delete");
            Assert.False(GridHas(oMain, sColumn, sValue));
        }

        [Fact]
        public void Operator_CreateViewDelete()
        {
            Run(oMain =>
            {
                Click(oMain, "&Lists", "&Operators");
                OnDialog<COperatorDataView>(d =>
                {
                    Find<TextBox>(d, "txtUserName").Text = "joe";
                    Find<TextBox>(d, "txtFullName").Text = "Joe";
                    Find<TextBox>(d, "txtPassword").Text = "PW1";
                    Find<TextBox>(d, "txtConfirmPassword").Text = "PW1";
                    Press(d, "btnOk");
                });
                Click(oMain, "&File", "&New");
                // The user name typed as "joe" is looked for as JOE, so the list holds it
                // upper-cased.
                Assert.True(GridHas(oMain, "UserName", "JOE"));

                // The full name keeps the case it was typed in ("Joe"), unlike the user name.
                ViewThenDelete<COperatorDataView>(oMain, "UserName", "JOE", "txtFullName", "btnCancel", "Joe");
            });
        }

        [Fact]
        public void TimeWindow_CreateViewDelete()
        {
            Run(oMain =>
            {
                Click(oMain, "&Lists", "Time &Windows");
                OnDialog<CTimeWindowDataViewDialog>(d =>
                {
                    Find<TextBox>(d, "txtName").Text = "NIGHT";
                    Press(d, "cmdOk");
                });
                Click(oMain, "&File", "&New");
                Assert.True(GridHas(oMain, "Name", "NIGHT"));

                ViewThenDelete<CTimeWindowDataViewDialog>(oMain, "Name", "NIGHT", "txtName", "cmdCancel", "NIGHT");
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ChangePassword_NeedsTheOldPassword(bool bRightOld)
        {
            Run(oMain =>
            {
                string sBefore = oMain.GetLoggedOperator.Password;
                // With bRightOld false, the old password given is WRONG, so the stored password
                // must stay sBefore. A message box is expected in both cases.
                string sNew = bRightOld ? "NEWPW" : "OTHER";
                string sMessage = null;
                OnDialog<CPassword>(d =>
                {
                    Find<TextBox>(d, "txtOldPassword").Text = bRightOld ? sBefore : "WRONG";
                    Find<TextBox>(d, "txtNewPassword").Text = sNew;
                    Find<TextBox>(d, "txtConfirmPassword").Text = sNew;
                    OnMessageBox(DialogResult.OK, s => sMessage = s);
                    Press(d, "btnOK");
                    // After a refused change the dialog can still be open; setting DialogResult
                    // closes the modal dialog so Click can return.
                    if (d.Visible)
                    {
                        d.DialogResult = DialogResult.Cancel;
                    }
                });
                Click(oMain, "&File", "Change &Password");
                // Read back through the database rather than GetLoggedOperator, so the check
                // covers what was saved.
                string sAfter = ((COperatorData)CDatabaseManager.GetInstance().GetRecord(DataType.OperatorName, "ADMIN")).Password;
                Assert.Equal(bRightOld ? sNew : sBefore, sAfter);
                Assert.NotNull(sMessage);
            });
        }

        [Fact]
        public void Filter_KeepsTheMatchingRows()
        {
            Run(oMain =>
            {
                // One event is dated in the past and one now. The filter on details must keep only
                // FILTER-KEEP rows, whatever their date.
                Seed.History("FILTER-KEEP", new System.DateTime(2009, 9, 28));
                Seed.History("FILTER-DROP", System.DateTime.Now);
                Click(oMain, "&Lists", "&History");
                OnDialog<CFilterDialog>(d =>
                {
                    Find<TextBox>(d, "txtDetails").Text = "FILTER-KEEP";
                    Press(d, "cmdOK");
                });
                Click(oMain, "&File", "&Filter");
                DataRowView[] aRows = ((DataView)Grid(oMain).DataSource).Cast<DataRowView>().ToArray();
                // NotEmpty comes first because Assert.All passes on an empty list.
                Assert.NotEmpty(aRows);
                Assert.All(aRows, r => Assert.Contains("FILTER-KEEP", r["Details"].ToString()));
            });
        }

        [Fact]
        public void SystemNote_IsAdded()
        {
            Run(oMain =>
            {
                OnDialog<CSystemNotes>(d =>
                {
                    Find<TextBox>(d, "txtNote").Text = "Serviced today";
                    Press(d, "btnAddNote");
                    Press(d, "btnOK");
                });
                Click(oMain, "&File", "System &Notes");
                // The note is read back through the data layer, keyed by an ArrayList of a string
                // and an int, rather than from the dialog.
                CSystemNotesData oNote = (CSystemNotesData)CDatabaseManager.GetInstance().GetRecord(DataType.SystemNotes, new ArrayList { "0", 3 });
                Assert.Contains("Serviced today", oNote.Memo);
            });
        }

        [Fact]
        public void Locate_FindsTheItems()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "LOCATE-ME");
                Click(oMain, "&Lists", "&Panels");
                int iFound = -1;
                // The first form of Locate is recognised only by holding exactly one txtFind
                // control. The lower-case, partial "locate-m" must find LOCATE-ME, so the search
                // ignores case and matches part of a name.
                OnDialog<Form>(f => { Find<TextBox>(f, "txtFind").Text = "locate-m"; f.DialogResult = DialogResult.OK; }, f => f.Controls.Find("txtFind", true).Length == 1);
                // Counts the rows of the result dialog's grid, then cancels it.
                OnDialog<CSearchItemsDialog>(d => { iFound = ((DataView)Find<DataGrid>(d, "dgSearchItems").DataSource).Count; Press(d, "btnCancel"); });
                Click(oMain, "&File", "&Locate");
                Assert.Equal(1, iFound);
            });
        }

        [Fact]
        public void Configuration_ExportThenImport_AsksForANewName()
        {
            Run(oMain =>
            {
                string sFile = ExportPanel(oMain, "EXPORTED");

                // The same export file is offered again, this time to the import's open dialog.
                OnFileDialog(sFile);
                bool bStayedOpen = false;
                OnDialog<CChangeImportPanelName>(d =>
                {
                    // A pasted name with an illegal character is refused (the error dialog); the dialog stays open
                    // (Mono's modal loop ends a closing form after the next message) for another name
                    OnDialog<CErrorLog>(e => Press(e, "btnOK"));
                    Find<TextBox>(d, "txtRevisedPnlName").Text = "IMPORTED/2";
                    Press(d, "btnOK");
                    // The retry runs 300 ms later from a timer, after the refused OK has been
                    // handled. bStayedOpen records whether the dialog was still visible then, and
                    // only then is the valid name entered.
                    Timer oLater = new Timer { Interval = 300 };
                    oLater.Tick += (s, e) => { oLater.Dispose(); if (bStayedOpen = d.Visible) { Find<TextBox>(d, "txtRevisedPnlName").Text = "IMPORTED"; Press(d, "btnOK"); } };
                    oLater.Start();
                });
                Click(oMain, "&File", "&Import");
                // Checks both that the bad name was refused and that the panel arrived under the
                // corrected name.
                Assert.True(bStayedOpen);
                Assert.True(GridHas(oMain, "Name", "IMPORTED"));
            });
        }

        [Fact]
        public void Import_RenameCancelAnsweredNo_KeepsTheDialogOpen()
        {
            Run(oMain =>
            {
                string sFile = ExportPanel(oMain, "UNCANCELLED");

                OnFileDialog(sFile);
                bool bStayedOpen = false;
                OnDialog<CChangeImportPanelName>(d =>
                {
                    // No to "cancel the import?" goes back to the dialog: the typed name is not taken unchecked
                    OnMessageBox(DialogResult.No);
                    Find<TextBox>(d, "txtRevisedPnlName").Text = "UNCANCELLED/2";
                    Press(d, "btnCancel");
                    Timer oLater = new Timer { Interval = 300 };
                    // Same timer retry as the import test above, now with a name that has no
                    // slash.
                    oLater.Tick += (s, e) => { oLater.Dispose(); if (bStayedOpen = d.Visible) { Find<TextBox>(d, "txtRevisedPnlName").Text = "UNCANCELLED2"; Press(d, "btnOK"); } };
                    oLater.Start();
                });
                Click(oMain, "&File", "&Import");
                Assert.True(bStayedOpen);
                // The slashed name must never reach the list, whichever name the later OK used.
                Assert.False(GridHas(oMain, "Name", "UNCANCELLED/2"));
            });
        }
    }
}
