using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRATEZA;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Launcher.Tests
{
    /// <summary>
    /// Starts the classic interface as the launcher does (container, then CMain.Load) on an STA
    /// thread over a fresh data folder, runs a job in the open main window and closes it.
    /// </summary>
    internal static class ClassicStart
    {
        private static IContainer sm_oContainer;

        static ClassicStart()
        {
            string sHome = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sHome);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", sHome);
        }

        private static CCruxDialog sm_oMain;
        private static Exception sm_oStartFailure;

        /// <summary>
        /// Starts the classic interface once (on its own STA thread, as the launcher's Main
        /// would) and waits until its main window is shown.
        /// </summary>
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
                    sm_oContainer = ContainerBridge.Initialize(new IContainerRegister[]
                    {
                        new FeatureFlagContainerRegister(), new BRATEZA.PanelConfig.Common.Bootstrap(),
                        new Ixdalin.BT.RPS.Service.Bootstrap(),
                        new RAMVMain.Bootstrap()
                    });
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
                    CMain.Load(sm_oContainer.Resolve<ILogger>(), new string[0]);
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
            Assert.True(oShown.WaitOne(TimeSpan.FromSeconds(60)), "the main window did not open");
            return sm_oMain;
        }

        /// <summary>
        /// Runs a job in the open main window (on its thread). A dialog the job leaves open is
        /// reported and closed.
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
            if (!oDone.WaitOne(TimeSpan.FromSeconds(30)))
            {
                oMain.Invoke((Action)(() =>
                {
                    Form[] aOpen = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != oMain).ToArray();
                    oFailure = new TimeoutException("Left open: " + string.Join("; ", aOpen.Select(f => f.GetType().Name + " '" + f.Text + "' " + GetMessage(f))));
                    foreach (Form oForm in Enumerable.Reverse(aOpen))
                    {
                        oForm.DialogResult = DialogResult.Cancel;
                    }
                }));
                oDone.WaitOne(TimeSpan.FromSeconds(30));
            }
            if (oFailure != null)
            {
                throw new Exception("Job failed: " + oFailure.Message, oFailure);
            }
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

        /// <summary>
        /// Runs oAction on the next visible dialog of type T once it is shown (modally, by a
        /// click that follows this call).
        /// </summary>
        public static void OnDialog<T>(Action<T> oAction, Func<T, bool> oMatch = null) where T : Form
        {
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 150 };
            oTimer.Tick += (s, e) =>
            {
                T oDialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (oMatch == null || oMatch(f)));
                if (oDialog == null)
                {
                    return;
                }
                oTimer.Stop();
                oTimer.Dispose();
                oAction(oDialog);
            };
            oTimer.Start();
        }

        /// <summary>Closes the next message box with the given answer, handing its text on.</summary>
        public static void OnMessageBox(DialogResult eAnswer, Action<string> oText = null)
        {
            OnDialog<Form>(f =>
            {
                oText?.Invoke(string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text)) + "|" + GetMessage(f));
                f.DialogResult = eAnswer;
            }, f => f.GetType().Name == "MessageBoxForm");
        }

        private static string GetMessage(Form oForm)
        {
            var oField = oForm.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return oField != null ? (string)oField.GetValue(oForm)
                : string.Join(" | ", All(oForm).Select(c => c.Text).Where(t => t != ""));
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control oParent)
        {
            foreach (Control oChild in oParent.Controls)
            {
                yield return oChild;
                foreach (Control oInner in All(oChild))
                {
                    yield return oInner;
                }
            }
        }

        public static T Find<T>(Form oForm, string sName) where T : Control
        {
            return (T)oForm.Controls.Find(sName, true).Single();
        }

        public static DataGrid Grid(CCruxDialog oMain)
        {
            return Find<DataGrid>(oMain, "dgList");
        }

        public static int Rows(CCruxDialog oMain)
        {
            return ((System.Data.DataView)Grid(oMain).DataSource).Count;
        }
    }
}
