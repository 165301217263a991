using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRATEZA;
using Ixdalin.BT.RPS.Launcher;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Launcher.Tests
{
    /// <summary>
    /// Starts the classic interface as the launcher does (the launcher's container registers,
    /// then CMain.Load) on an STA thread over a fresh data folder, and runs each job in the open
    /// main window. Modal dialogs are answered from a watcher thread that looks for them through
    /// the UI thread's message loop (which also runs inside modal loops).
    /// </summary>
    internal static class ClassicStart
    {
        private sealed class Expectation
        {
            public Func<Form, bool> Match;
            public Action<Form> Action;
        }

        private static readonly List<Expectation> sm_oExpected = new List<Expectation>();
        private static readonly Dictionary<Form, DateTime> sm_oSeen = new Dictionary<Form, DateTime>();
        private static readonly HashSet<Form> sm_oHandled = new HashSet<Form>();
        private static CCruxDialog sm_oMain;
        private static Thread sm_oThread;
        private static Exception sm_oStartFailure;
        private static Exception sm_oDialogFailure;
        private static int sm_iCheckPending;

        static ClassicStart()
        {
            string sHome = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sHome);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", sHome);
        }

        private static CCruxDialog Start()
        {
            if (sm_oMain != null || sm_oStartFailure != null)
            {
                return sm_oMain;
            }
            ManualResetEvent oShown = new ManualResetEvent(false);
            Thread oThread = new Thread(() =>
            {
                try
                {
                    IContainer oContainer = ContainerBridge.Initialize(new BootstrapBridge().GetContainerServiceRegisters());
                    EventHandler oIdle = null;
                    oIdle = (s, e) =>
                    {
                        sm_oMain = Application.OpenForms.OfType<CCruxDialog>().FirstOrDefault(f => f.Visible);
                        if (sm_oMain != null)
                        {
                            Application.Idle -= oIdle;
                            oShown.Set();
                        }
                    };
                    Application.Idle += oIdle;
                    CMain.Load(oContainer.Resolve<ILogger>(), new string[0]);
                }
                catch (Exception oException)
                {
                    sm_oStartFailure = oException;
                    oShown.Set();
                }
            });
            oThread.IsBackground = true;
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            sm_oThread = oThread;
            Assert.True(oShown.WaitOne(TimeSpan.FromSeconds(60)), "the main window did not open");
            return sm_oMain;
        }

        /// <summary>
        /// Closes the main window through File/Exit and waits until the classic start has
        /// ended (GDI+ must not be painting while the process shuts down).
        /// </summary>
        public static void Stop()
        {
            if (sm_oMain != null)
            {
                sm_oMain.BeginInvoke((Action)(() => Click(sm_oMain, "&File", "E&xit")));
                sm_oThread.Join(TimeSpan.FromSeconds(30));
            }
        }

        /// <summary>
        /// Runs a job in the open main window (on its thread). Dialogs the job leaves open are
        /// reported and closed, and unused dialog answers are dropped.
        /// </summary>
        public static void Run(Action<CCruxDialog> oJob)
        {
            CCruxDialog oMain = Start();
            if (sm_oStartFailure != null)
            {
                throw new Exception("Start failed: " + sm_oStartFailure.Message, sm_oStartFailure);
            }
            Exception oFailure = null;
            ManualResetEvent oDone = new ManualResetEvent(false);
            sm_oDialogFailure = null;
            oMain.BeginInvoke((Action)(() =>
            {
                try
                {
                    oJob(oMain);
                }
                catch (Exception oException)
                {
                    oFailure = oException;
                }
                finally
                {
                    oDone.Set();
                }
            }));
            DateTime dtEnd = DateTime.Now.AddSeconds(30);
            while (!oDone.WaitOne(100) && DateTime.Now < dtEnd)
            {
                if (Interlocked.Exchange(ref sm_iCheckPending, 1) == 0)
                {
                    oMain.BeginInvoke((Action)CheckDialogs);
                }
            }
            IAsyncResult oCleanup = oMain.BeginInvoke((Action)(() =>
            {
                Form[] aOpen = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != oMain).ToArray();
                if (aOpen.Length > 0 && oFailure == null)
                {
                    oFailure = new TimeoutException("Left open: " + string.Join("; ", aOpen.Select(f => f.GetType().Name + " '" + f.Text + "'")));
                }
                foreach (Form oForm in Enumerable.Reverse(aOpen))
                {
                    oForm.DialogResult = DialogResult.Cancel;
                }
                sm_oExpected.Clear();
                sm_oSeen.Clear();
                sm_oHandled.Clear();
                // libgdiplus frees fonts unsafely when the finalizer thread deletes them while
                // this thread draws: finalize the job's leftovers while this thread waits.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }));
            Assert.True(oCleanup.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30)), "the main window does not respond");
            bool bDone = oDone.WaitOne(TimeSpan.FromSeconds(30));
            oFailure = oFailure ?? sm_oDialogFailure;
            if (oFailure != null)
            {
                throw new Exception("Job failed: " + oFailure.Message, oFailure);
            }
            Assert.True(bDone, "the job did not end");
        }

        /// <summary>
        /// On the UI thread: answers the first shown dialog that an expectation matches, once the
        /// dialog has been shown for a moment (its Load and Shown handlers have run).
        /// </summary>
        private static void CheckDialogs()
        {
            Interlocked.Exchange(ref sm_iCheckPending, 0);
            foreach (Form oForm in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != sm_oMain && !sm_oHandled.Contains(f)).ToArray())
            {
                if (!sm_oSeen.TryGetValue(oForm, out DateTime dtSeen))
                {
                    sm_oSeen[oForm] = DateTime.Now;
                    continue;
                }
                Expectation oExpected = sm_oExpected.FirstOrDefault(x => x.Match(oForm));
                if (oExpected == null || DateTime.Now - dtSeen < TimeSpan.FromMilliseconds(200))
                {
                    continue;
                }
                sm_oExpected.Remove(oExpected);
                sm_oHandled.Add(oForm);
                try
                {
                    oExpected.Action(oForm);
                }
                catch (Exception oException)
                {
                    sm_oDialogFailure = sm_oDialogFailure ?? oException;
                    oForm.DialogResult = DialogResult.Cancel;
                }
                return;
            }
        }

        /// <summary>Answers the next shown dialog of type T (that oMatch accepts) with oAction.</summary>
        public static void OnDialog<T>(Action<T> oAction, Func<T, bool> oMatch = null) where T : Form
        {
            sm_oExpected.Add(new Expectation
            {
                Match = f => f is T oDialog && (oMatch == null || oMatch(oDialog)),
                Action = f => oAction((T)f)
            });
        }

        /// <summary>Closes the next message box with the given answer, handing its text on.</summary>
        public static void OnMessageBox(DialogResult eAnswer, Action<string> oText = null)
        {
            OnDialog<Form>(f =>
            {
                oText?.Invoke((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f));
                f.DialogResult = eAnswer;
            }, f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Answers the next file dialog with this file (typed into its name box).</summary>
        public static void OnFileDialog(string sFile)
        {
            OnDialog<Form>(f =>
            {
                f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
                ((Button)f.AcceptButton).PerformClick();
            }, f => f.GetType().Name == "DialogForm" && f.AcceptButton != null);
        }

        /// <summary>Clicks the menu item at this path of texts (e.g. "&amp;Lists", "&amp;Operators").</summary>
        public static void Click(Form oForm, params string[] aPath)
        {
            Menu oMenu = oForm.Menu;
            MenuItem oItem = null;
            foreach (string sText in aPath)
            {
                oItem = oMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == sText);
                oMenu = oItem;
            }
            oItem.PerformClick();
        }

        public static T Find<T>(Form oForm, string sName) where T : Control
        {
            return (T)oForm.Controls.Find(sName, true).Single();
        }

        public static DataGrid Grid(CCruxDialog oMain)
        {
            return Find<DataGrid>(oMain, "dgList");
        }
    }
}

namespace Launcher.Tests
{
    /// <summary>All tests share the one running classic interface, closed after the last.</summary>
    [CollectionDefinition("Classic")]
    public class ClassicCollection : ICollectionFixture<ClassicFixture>
    {
    }

    public sealed class ClassicFixture : IDisposable
    {
        public void Dispose()
        {
            ClassicStart.Stop();
        }
    }
}
