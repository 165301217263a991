using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelToolbar;
using BRATEZA.PanelConfig.PanelView;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using RAMV.GlobalSettings;
using TransferToolPanel;
using Xunit;

namespace Communication.Tests
{
    /// <summary>
    /// The editor's panel commands (029 CCommunication over 020's link and 031's messages) against
    /// the panel stand-in (stubs/TransferToolPanel) on 127.0.0.1: the editor window is opened as
    /// the main window opens it, its account pointing at the stand-in, and each command is given
    /// to the editor's tool-bar operations by its tag, dialogs answered as a user would.
    /// </summary>
    public class PanelLinkTests
    {
        // The panel of the configuration: node 2 of network group 1
        private const string Configuration =
            "<CONFIGURATION><NETWORK><netGroup>1</netGroup><netNode>2</netNode><PANEL><label>Hall</label>" +
            "<Logical_Grouping><COUNTER_ADMIN><COUNTER><siNumber>5</siNumber></COUNTER></COUNTER_ADMIN></Logical_Grouping>" +
            "</PANEL></NETWORK></CONFIGURATION>";

        private static readonly Lazy<IContainer> Container = new Lazy<IContainer>(() =>
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "panellink-tests-" + Guid.NewGuid().ToString("N"))).FullName);
            return ContainerBridge.Initialize(new IContainerRegister[]
            {
                new FeatureFlagContainerRegister(),
                new BRATEZA.PanelConfig.Common.Bootstrap(),
                new Ixdalin.BT.RPS.Service.Bootstrap(),
                new BRATEZA.PanelConfig.MagicPanelDependency.Bootstrap()
            });
        });

        private static PanelStandIn Panel() =>
            new PanelStandIn(0, 2, 1, new Dictionary<string, string> { ["ADMIN"] = "1234" }, Path.Combine("Data", "history.xml"));

        private static CMagicPanelFrmPanelView Open(int port)
        {
            _ = Container.Value;
            string name = "Link" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var account = CAccountData.Create();
            account.Name = name;
            account.PifDataFile = name + ".xml";
            account.IPAddress = "127.0.0.1";
            account.PanelPort = port.ToString();
            var folder = Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetDataBaseFolder(), name)).FullName;
            File.WriteAllText(Path.Combine(folder, name + ".xml"), Configuration);
            var view = new CMagicPanelFrmPanelView("1033", 1, null);
            Assert.True(view.bModify(InterfaceModifiers.Init, new SortedList { { InterfaceModifiers.AccountInformation, account }, { InterfaceModifiers.CallbackRamVMain, null } }));
            Assert.True(view.bModify(InterfaceModifiers.InitOver, null));
            return view;
        }

        private static IConfigurationNode PanelNode(CMagicPanelFrmPanelView view) => view.Environment.m_oSubNodes[0].GetNode("PANEL");

        private static CMagicPanelCommunicationHandler Link(CMagicPanelFrmPanelView view) =>
            view.Environment.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler;

        /// <summary>A tag given to the editor's tool-bar operations, as its menus and buttons do</summary>
        private static bool Command(CMagicPanelFrmPanelView view, string tag) =>
            ((CToolBarOperationsManager)view.Environment.GetObject(CEnvironmentClassKeys.OperationsManagerKey))
                .ProcessButton(tag, new SortedList { { CKeys.MainMenu, view.Menu }, { CKeys.ToolBar, view.ToolBar } });

        /// <summary>Runs the command while answering each dialog of type T that shows</summary>
        private static bool Answering<T>(Func<bool> command, Action<T> answer) where T : Form
        {
            using (var timer = new Timer { Interval = 100 })
            {
                var answered = new HashSet<Form>();
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.OfType<T>().Where(f => f.Visible && answered.Add(f)).ToList())
                    {
                        answer(form);
                    }
                };
                timer.Start();
                return command();
            }
        }

        private static void Login(CConnectBaseClass dialog, string passcode)
        {
            dialog.Controls["m_otxtLoginID"].Text = "ADMIN";
            dialog.Controls["m_otxtPasscode"].Text = passcode;
            ((Button)dialog.Controls["m_obtnOK"]).PerformClick();
        }

        private static bool Connect(CMagicPanelFrmPanelView view) =>
            Answering<CConnectBaseClass>(() => view.ProcessButton(MagicPanelSpecificButtonTags.Connect), dialog => Login(dialog, "1234"));

        private static void WaitFor(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        [Fact]
        public void Connect_logs_in_to_the_panel_with_the_operator_of_the_connect_dialog()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                Assert.True(Connect(view));
                var node = (CTreeNodePanel)PanelNode(view);
                Assert.True(Link(view).LoggedIn);
                Assert.True(node.IsPhysicallyConnected && node.IsLoggedIn);
                Assert.Equal((2, 1), (node.ConnectionPanelNo, node.ConnectionNetworkNo));
            }
        }

        [Fact]
        public void A_wrong_passcode_is_refused_and_the_connect_dialog_says_why()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                string status = null;
                Assert.False(Answering<CConnectBaseClass>(() => view.ProcessButton(MagicPanelSpecificButtonTags.Connect), dialog =>
                {
                    Login(dialog, "9999");
                    WaitFor(() => dialog.Controls["m_olblStatus"].Text != "");
                    status = dialog.Controls["m_olblStatus"].Text;
                    dialog.Close();
                }));
                Assert.EndsWith("CMR_AUTH_FAILED", status);
                Assert.Null(Link(view));
            }
        }

        [Fact]
        public void The_configuration_sent_to_the_panel_reads_back_the_same()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                Assert.True(Connect(view));
                Assert.True(Command(view, MagicPanelSpecificButtonTags.SendRecv));
                WaitFor(() => panel.Downloads == 1);

                var file = new CCommunication(view.Environment).PanelFileName("Configuration", (CTreeNodePanel)PanelNode(view));
                File.Delete(file);
                Assert.True(Command(view, MagicPanelSpecificButtonTags.GetConfig));
                var sent = File.ReadAllBytes(view.Environment.m_sConfigurationXMLFileName);
                WaitFor(() => File.Exists(file) && File.ReadAllBytes(file).SequenceEqual(sent));
            }
        }

        [Fact]
        public void The_panel_history_is_read_into_a_file_the_history_viewer_opens()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                Assert.True(Connect(view));
                var node = (CTreeNodePanel)PanelNode(view);
                var communication = new CCommunication(view.Environment);
                var file = communication.PanelFileName("History", node);
                File.Delete(file);
                Assert.True(communication.GetHistoryInformation(node));
                WaitFor(() => File.Exists(file) && File.ReadAllText(file).TrimEnd().EndsWith("</History>"));

                var error = ValidationErrors.None;
                new CHistoryFileReader().ReadHistoryFile(new List<string> { file }, ref error, new CObserver());
                Assert.Equal(ValidationErrors.None, error);
                Assert.Contains("<numberOfEntries>5</numberOfEntries>", File.ReadAllText(file));
            }
        }

        [Fact]
        public void The_locate_LED_of_the_selected_device_goes_on_and_off()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                Assert.True(Connect(view));
                var counter = PanelNode(view).GetNode("Logical_Grouping").GetNode("COUNTER_ADMIN").GetNode("COUNTER");
                view.Environment.m_oCurrentTreeNode = counter;

                Assert.True(Command(view, MagicPanelSpecificButtonTags.LEDBlinkPromotionMsg));
                WaitFor(() => panel.LedsOn.Count == 1);
                Assert.EndsWith(".5.0", panel.LedsOn.Single());
                Assert.True(Command(view, MagicPanelSpecificButtonTags.StopLEDBlink));
                WaitFor(() => panel.LedsOn.Count == 0);
            }
        }

        [Fact]
        public void Reboot_asks_for_the_timeout_and_reboots_the_panel()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                Assert.True(Connect(view));
                Assert.True(Answering<CRebootPanel>(() => Command(view, MagicPanelSpecificButtonTags.Reboot), dialog =>
                {
                    dialog.Controls.Find("m_otxt_RebootTime", true)[0].Text = "5";
                    ((Button)dialog.Controls["m_ocmdOK"]).PerformClick();
                }));
                WaitFor(() => panel.Reboots == 1);
            }
        }

        [Fact]
        public void Disconnect_logs_out_and_closes_the_link()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                Assert.True(Connect(view));
                var link = Link(view);
                Assert.True(view.ProcessButton(MagicPanelSpecificButtonTags.Disconnect));
                WaitFor(() => panel.Disconnects == 1 && !link.GetPhysicalConnection(MessageHandlerTypes.TransferTool).IsConnected);
                Assert.Null(Link(view));
                Assert.False(((CTreeNodePanel)PanelNode(view)).IsPhysicallyConnected);
            }
        }

        [Fact]
        public void Connect_with_no_panel_listening_shows_the_socket_error()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var view = Open(port))
            {
                string error = null;
                Assert.False(Answering<Form>(() => view.ProcessButton(MagicPanelSpecificButtonTags.Connect), form =>
                {
                    if (form is CConnectBaseClass dialog)
                    {
                        dialog.BeginInvoke((MethodInvoker)(() => { Login(dialog, "1234"); dialog.Close(); }));
                    }
                    else if (form is ErrorDialog errorDialog)
                    {
                        error = errorDialog.Controls.Find("m_otxt_ErrorNumber", true)[0].Text;
                        errorDialog.Close();
                    }
                }));
                Assert.Equal(((int)PhysicalConnectionErrorCodes.SocketError).ToString(), error);
                Assert.Null(Link(view));
            }
        }
    }
}
