/*
 * Drives a CMagicPanelFrmPanelView against a local PanelStandIn listening on its own port, the way
 * a user would. Open creates an account and its configuration file, then initialises and shows the
 * view. Each test then connects, clicks a context-menu entry or a toolbar tag, and checks the
 * result both in the view and in the counters the PanelStandIn keeps. Answering handles dialogs by
 * polling Application.OpenForms on a WinForms timer while the command runs, so modal dialogs the
 * command shows are still answered. WaitFor pumps the message loop until a condition holds or ten
 * seconds pass.
 */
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
            "<LSN1500_MODULE><LSN_BUS><O410I><siNumber>7</siNumber><subNumber>1</subNumber></O410I></LSN_BUS></LSN1500_MODULE>" +
            "</PANEL></NETWORK></CONFIGURATION>";

        /// <summary>
        /// The Lazy runs once per test process, so all tests share one container. The environment
        /// variable is set before the container is initialised.
        /// </summary>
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

        /// <summary>
        /// Each test gets a new PanelStandIn. The dictionary gives the login ADMIN the passcode
        /// 1234, the pair that Login and Connect enter.
        /// </summary>
        private static PanelStandIn Panel() =>
            new PanelStandIn(0, 2, 1, new Dictionary<string, string> { ["ADMIN"] = "1234" }, Path.Combine("Data", "history.xml"));

        /// <summary>
        /// Each call makes an account with a new random name, so its data folder and configuration
        /// file, &lt;name&gt;.xml as PifDataFile names it, do not clash with other tests.
        /// </summary>
        private static CMagicPanelFrmPanelView Open(int port, int panelType = 8)
        {
            // Reading Container.Value builds the container before the view needs it.
            _ = Container.Value;
            string name = "Link" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var account = CAccountData.Create();
            account.Name = name;
            account.PifDataFile = name + ".xml";
            account.IPAddress = "127.0.0.1";
            account.PanelPort = port.ToString();
            account.Category = InterfaceModifiers.Panel;
            var folder = Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetDataBaseFolder(), name)).FullName;
            File.WriteAllText(Path.Combine(folder, name + ".xml"), Configuration);
            // A 2.13 panel (type 8) unless given
            var view = new CMagicPanelFrmPanelView("1033", panelType, null);
            // Init passes the account and a null RamVMain callback, and InitOver completes the
            // set-up. Both must return true before the view is shown.
            Assert.True(view.bModify(InterfaceModifiers.Init, new SortedList { { InterfaceModifiers.AccountInformation, account }, { InterfaceModifiers.CallbackRamVMain, null } }));
            Assert.True(view.bModify(InterfaceModifiers.InitOver, null));
            view.Show();
            return view;
        }

        /// <summary>
        /// The first sub-node of the environment is the configuration's NETWORK root, and the panel
        /// sits directly under it.
        /// </summary>
        private static IConfigurationNode PanelNode(CMagicPanelFrmPanelView view) => view.Environment.m_oSubNodes[0].GetNode("PANEL");

        /// <summary>Clicks the entry with text number iText of the node's context menu, as the tree builds it</summary>
        private static void Menu(CMagicPanelFrmPanelView view, IConfigurationNode node, int iText)
        {
            ((TreeView)view.PanelTreeView).SelectedNode = node.LinkedTreeNode;
            // The tree node is selected first, since BuildContextMenu takes no node argument.
            var menu = ((CGenericNodeControl)view.Environment.GetObject(CEnvironmentClassKeys.NodeControl)).BuildContextMenu();
            // Entries flattens the submenus, so an entry at any depth is found. Its text is
            // compared with the resource for iText in the view's language, and First fails if no
            // entry matches.
            Entries(menu.MenuItems).First(m => m.Text == view.Environment.GetResource(iText)).PerformClick();
        }

        /// <summary>
        /// Depth-first order: each item is followed by all the items beneath it.
        /// </summary>
        private static IEnumerable<MenuItem> Entries(Menu.MenuItemCollection items) =>
            items.Cast<MenuItem>().SelectMany(m => new[] { m }.Concat(Entries(m.MenuItems)));

        /// <summary>Clicks the entry, logging in to the panel through the connect dialog it opens</summary>
        private static void LoggedIn(CMagicPanelFrmPanelView view, IConfigurationNode node, int iText) =>
            Answering<CConnectBaseClass>(() => { Menu(view, node, iText); return true; }, dialog => Login(dialog, "1234"));

        /// <summary>
        /// Returns null when the communication object is absent or of another type; the tests read
        /// null as "no link".
        /// </summary>
        private static CMagicPanelCommunicationHandler Link(CMagicPanelFrmPanelView view) =>
            view.Environment.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler;

        /// <summary>Runs the command while answering each dialog of type T that shows</summary>
        private static bool Answering<T>(Func<bool> command, Action<T> answer) where T : Form
        {
            // The timer ticks every 100 ms on the UI thread, also inside the message loop of a
            // modal dialog. The using block disposes it once the command returns.
            using (var timer = new Timer { Interval = 100 })
            {
                // HashSet.Add returns false for a form already seen, so a dialog still open on
                // later ticks is not answered twice.
                var answered = new HashSet<Form>();
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because an answer may close forms and change
                    // OpenForms while it is being walked.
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
            // The controls are found by name directly on the dialog, and the login ID is always
            // ADMIN.
            dialog.Controls["m_otxtLoginID"].Text = "ADMIN";
            dialog.Controls["m_otxtPasscode"].Text = passcode;
            ((Button)dialog.Controls["m_obtnOK"]).PerformClick();
        }

        /// <summary>
        /// Clicks the Connect tag, logs in with the right passcode and returns what ProcessButton
        /// returns.
        /// </summary>
        private static bool Connect(CMagicPanelFrmPanelView view) =>
            Answering<CConnectBaseClass>(() => view.ProcessButton(MagicPanelSpecificButtonTags.Connect), dialog => Login(dialog, "1234"));

        private static void WaitFor(Func<bool> condition)
        {
            // Polls for at most ten seconds, with DoEvents letting UI-thread work run. The final
            // Assert turns a timeout into a failure.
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
                Assert.True(node.IsPhysicallyConnected && node.IsLoggedIn);
                // The connection reports panel 2 in network 1.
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
                // With the wrong passcode the dialog stays open. The answer waits for the status
                // label to fill, reads it and closes the dialog itself, after which the Connect
                // command returns false.
                Assert.False(Answering<CConnectBaseClass>(() => view.ProcessButton(MagicPanelSpecificButtonTags.Connect), dialog =>
                {
                    Login(dialog, "9999");
                    WaitFor(() => dialog.Controls["m_olblStatus"].Text != "");
                    status = dialog.Controls["m_olblStatus"].Text;
                    dialog.Close();
                }));
                Assert.EndsWith("CMR_AUTH_FAILED", status);
                // A refused login leaves no communication object behind.
                Assert.Null(Link(view));
            }
        }

        // The network node's entries: 92063 the configuration to the panel, 92059 from it, 94247 history, 92050 restart
        [Fact]
        public void The_configuration_sent_to_the_panel_reads_back_the_same()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                var network = view.Environment.m_oSubNodes[0];
                // The entry's login dialog is answered first. A Downloads count of 1 on the
                // PanelStandIn shows that the transfer arrived.
                LoggedIn(view, network, 92063);
                WaitFor(() => panel.Downloads == 1);

                // PanelFileName gives where a file read from this panel is stored. Deleting it
                // first means any file found later comes from this read.
                var file = new CCommunication(view.Environment).PanelFileName("Configuration", (CTreeNodePanel)PanelNode(view));
                File.Delete(file);
                // No login dialog is answered here; the session opened for the download is used.
                Menu(view, network, 92059);
                var sent = File.ReadAllBytes(view.Environment.m_sConfigurationXMLFileName);
                // The file read back must equal, byte for byte, the configuration file the
                // environment sent.
                WaitFor(() => File.Exists(file) && File.ReadAllBytes(file).SequenceEqual(sent));
            }
        }

        [Fact]
        public void The_panel_history_is_read_into_a_file_the_history_viewer_opens_with_all_entries()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                Assert.True(Connect(view));
                var file = new CCommunication(view.Environment).PanelFileName("History", (CTreeNodePanel)PanelNode(view));
                File.Delete(file);
                Menu(view, view.Environment.m_oSubNodes[0], 94247);
                // Waiting for the closing tag keeps the file from being read while it is still
                // being written.
                WaitFor(() => File.Exists(file) && File.ReadAllText(file).TrimEnd().EndsWith("</History>"));

                var error = ValidationErrors.None;
                // The history viewer's reader must report no validation error. The entry count is
                // then checked in the file text.
                new CHistoryFileReader().ReadHistoryFile(new List<string> { file }, ref error, new CObserver());
                Assert.Equal(ValidationErrors.None, error);
                Assert.Contains("<numberOfEntries>8</numberOfEntries>", File.ReadAllText(file));
            }
        }

        [Fact]
        public void The_locate_LED_entry_of_a_detector_of_a_compact_account_stops_at_the_login_the_session_key_guards()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port, 113))
            {
                // A compact account (4.0 on, type 113) logs in only with the session key, which does not ship: the login is not sent
                var detector = PanelNode(view).GetNode("LSN1500_MODULE").GetNode("LSN_BUS").GetNode("O410I");
                bool refused = false;
                // Every form that shows is answered: a login dialog gets the right passcode, and
                // any form other than the view is closed.
                Answering<Form>(() => { Menu(view, detector, 94761); return true; }, form =>
                {
                    if (form is CConnectBaseClass dialog)
                    {
                        Login(dialog, "1234");
                        // refused is true when the dialog is still visible with OK enabled after
                        // OK was clicked.
                        refused = dialog.Visible && dialog.Controls["m_obtnOK"].Enabled;
                    }
                    if (form != view)
                    {
                        form.Close();
                    }
                });
                Assert.True(refused);
                // Nothing reached the PanelStandIn: there is no login and no LED switched on.
                Assert.False(((CTreeNodePanel)PanelNode(view)).IsLoggedIn);
                Assert.Empty(panel.LedsOn);
            }
        }

        [Fact]
        public void Restart_reboots_the_panel_after_the_timeout_and_a_command_it_then_refuses_says_so()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                var network = view.Environment.m_oSubNodes[0];
                bool stayedOpen = false;
                // The reboot dialog shows inside the LoggedIn call, after that call's own login
                // dialog has been answered.
                Answering<CRebootPanel>(() => { LoggedIn(view, network, 92050); return true; }, dialog =>
                {
                    // A timeout past the limit is refused with a message and the dialog stays open for a right one
                    Control time = dialog.Controls.Find("m_otxt_RebootTime", true)[0];
                    var ok = (Button)dialog.Controls["m_ocmdOK"];
                    // 70000 is over the allowed limit. The message box that OK raises is found and
                    // closed by its type name.
                    time.Text = "70000";
                    Answering<Form>(() => { ok.PerformClick(); return true; }, box => { if (box.GetType().Name == "MessageBoxForm") box.Close(); });
                    // A one-shot timer checks 300 ms later that the dialog is still open, records
                    // this in stayedOpen, and then enters a valid 5.
                    var later = new Timer { Interval = 300 };
                    // The assignment inside the if both records and tests visibility, and the
                    // timer disposes itself on its first tick.
                    later.Tick += (s, e) => { later.Dispose(); if (stayedOpen = dialog.Visible) { time.Text = "5"; ok.PerformClick(); } };
                    later.Start();
                });
                WaitFor(() => panel.Reboots == 1);
                Assert.True(stayedOpen);
                // The PanelStandIn received the corrected value 5, not 70000.
                Assert.Equal(5, panel.RebootTimeout);

                // The reboot ended the session: the panel refuses the next command (not connected)
                string error = null;
                // WaitFor inside the command keeps pumping messages until the ErrorDialog answer
                // has set error.
                Answering<ErrorDialog>(() => { Menu(view, network, 92059); WaitFor(() => error != null); return true; }, dialog =>
                {
                    error = dialog.Controls.Find("m_otxt_ErrorNumber", true)[0].Text;
                    dialog.Close();
                });
                // The error number shown is the numeric value of CMR_NOT_CONNECTED.
                Assert.Equal(((int)BRATEZA.PanelConfig.TransferToolMessages.StatusTypeEnums.CMR_NOT_CONNECTED).ToString(), error);
            }
        }

        [Fact]
        public void Disconnect_logs_out_and_closes_the_link()
        {
            using (var panel = Panel())
            using (var view = Open(panel.Port))
            {
                Assert.True(Connect(view));
                // The link is taken before disconnecting, because Link(view) returns null
                // afterwards and its physical connection could not be reached.
                var link = Link(view);
                Assert.True(view.ProcessButton(MagicPanelSpecificButtonTags.Disconnect));
                // Both the PanelStandIn's disconnect count and the TransferTool connection of the
                // old link must reflect the disconnect.
                WaitFor(() => panel.Disconnects == 1 && !link.GetPhysicalConnection(MessageHandlerTypes.TransferTool).IsConnected);
                Assert.Null(Link(view));
                Assert.False(((CTreeNodePanel)PanelNode(view)).IsPhysicallyConnected);
            }
        }

        [Fact]
        public void Connect_with_no_panel_listening_shows_the_socket_error()
        {
            // Binding to port 0 gets a free port from the system. Stopping the listener leaves
            // nothing listening there, so the connect fails.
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
                        // The login and close are queued with BeginInvoke, so they run on the
                        // dialog's thread after this tick returns.
                        dialog.BeginInvoke((MethodInvoker)(() => { Login(dialog, "1234"); dialog.Close(); }));
                    }
                    else if (form is ErrorDialog errorDialog)
                    {
                        error = errorDialog.Controls.Find("m_otxt_ErrorNumber", true)[0].Text;
                        errorDialog.Close();
                    }
                }));
                // The error shown is the numeric code of SocketError, and neither a link nor a
                // physical connection remains.
                Assert.Equal(((int)PhysicalConnectionErrorCodes.SocketError).ToString(), error);
                Assert.Null(Link(view));
                Assert.False(((CTreeNodePanel)PanelNode(view)).IsPhysicallyConnected);
            }
        }
    }
}
