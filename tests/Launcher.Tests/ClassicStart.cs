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

        public static void Run(Action<CCruxDialog> oJob)
        {
            Exception oFailure = null;
            Thread oThread = new Thread(() =>
            {
                try
                {
                    if (sm_oContainer == null)
                    {
                        sm_oContainer = ContainerBridge.Initialize(new IContainerRegister[]
                        {
                            new FeatureFlagContainerRegister(), new BRATEZA.PanelConfig.Common.Bootstrap(),
                            new BRATEZA.PanelConfig.MagicPanelDependency.Bootstrap(), new Ixdalin.BT.RPS.Service.Bootstrap(),
                            new RAMVMain.Bootstrap()
                        });
                    }
                    EventHandler oIdle = null;
                    oIdle = (s, e) =>
                    {
                        CCruxDialog oMain = Application.OpenForms.OfType<CCruxDialog>().FirstOrDefault(f => f.Visible);
                        if (oMain == null)
                        {
                            return;
                        }
                        Application.Idle -= oIdle;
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
                            oMain.Close();
                        }
                    };
                    Application.Idle += oIdle;
                    // A dialog left open by a failing job is reported and closed, so the run ends.
                    System.Windows.Forms.Timer oWatchdog = new System.Windows.Forms.Timer { Interval = 20000 };
                    oWatchdog.Tick += (s, e) =>
                    {
                        oWatchdog.Stop();
                        Form[] aOpen = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
                        oFailure = oFailure ?? new TimeoutException("Left open: " + string.Join("; ", aOpen.Select(f => f.GetType().Name + " '" + f.Text + "' " + GetMessage(f))));
                        foreach (Form oForm in aOpen.Reverse())
                        {
                            oForm.DialogResult = DialogResult.Cancel;
                            oForm.Close();
                        }
                    };
                    oWatchdog.Start();
                    CMain.Load(sm_oContainer.Resolve<ILogger>(), new string[0]);
                }
                catch (Exception oException)
                {
                    oFailure = oException;
                }
            });
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            Assert.True(oThread.Join(TimeSpan.FromSeconds(90)), "the classic interface did not close");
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
                T oDialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal && (oMatch == null || oMatch(f)));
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
            return oField == null ? "" : (string)oField.GetValue(oForm);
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
