/*
 * Opens the panel editor window over a configuration written into an account folder, then drives
 * the editor's jobs through the tree controller that the window stores in its environment. A job
 * starts by selecting a node in the window's TreeView and then uses the controller's context menu,
 * key handling, drag-and-drop or delete entry points. Jobs that open modal dialogs are answered by
 * the When helper. It is started before the job and polls Application.OpenForms on a WinForms
 * timer, whose ticks still fire inside the dialog's message loop. Each test uses its own account
 * name, so the configuration files of different tests never share a folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.ConfigControl;
using BRATEZA.PanelConfig.PanelView;
using BRATEZA.UTIL;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using RAMV.GlobalSettings;
using Xunit;

namespace ConfigControl.Tests
{
    /// <summary>
    /// The editor's jobs through the panel's tree controller (CCFPNodeControl) as the editor window
    /// makes it, over a configuration in the account's folder of the database folder.
    /// </summary>
    public class EditorJobsTests
    {
        /// <summary>
        /// Panel "Hall" has one LSN1500_MODULE in slot 3, and its bus carries two O410I devices, A
        /// and B. Several tests add a zone by inserting text after the label.
        /// </summary>
        private const string Configuration =
            "<CONFIGURATION><NETWORK><PANEL><label>Hall</label>" +
            "<LSN1500_MODULE><slotNumber>3</slotNumber><LSN_BUS><O410I><label>A</label></O410I><O410I><label>B</label></O410I></LSN_BUS></LSN1500_MODULE>" +
            "</PANEL></NETWORK></CONFIGURATION>";

        /// <summary>
        /// This container is built once, on the first Open, with the editor's own registers. The
        /// XDG_DATA_HOME variable is pointed at a fresh temporary folder before Initialize runs.
        /// </summary>
        private static readonly Lazy<IContainer> Container = new Lazy<IContainer>(() =>
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "editorjobs-" + Guid.NewGuid().ToString("N"))).FullName);
            return ContainerBridge.Initialize(new IContainerRegister[]
            {
                new FeatureFlagContainerRegister(),
                new BRATEZA.PanelConfig.Common.Bootstrap(),
                new Ixdalin.BT.RPS.Service.Bootstrap(),
                new BRATEZA.PanelConfig.MagicPanelDependency.Bootstrap()
            });
        });

        /// <summary>
        /// The steps must run in this order. The container must exist, the configuration file must
        /// be in the account folder under the name PifDataFile gives, and only then are Init,
        /// InitOver and Show called. Each bModify call is asserted to succeed.
        /// </summary>
        private static CMagicPanelFrmPanelView Open(string name, string configuration = Configuration)
        {
            _ = Container.Value;
            var account = CAccountData.Create();
            account.Name = name;
            account.PifDataFile = name + ".xml";
            var folder = Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetDataBaseFolder(), name)).FullName;
            File.WriteAllText(Path.Combine(folder, name + ".xml"), configuration);
            var view = new CMagicPanelFrmPanelView("1033", 1, null);
            Assert.True(view.bModify(InterfaceModifiers.Init, new SortedList { { InterfaceModifiers.AccountInformation, account }, { InterfaceModifiers.CallbackRamVMain, null }, { InterfaceModifiers.AboutBox, new MenuItem("About") } }));
            Assert.True(view.bModify(InterfaceModifiers.InitOver, null));
            view.Show();
            return view;
        }

        /// <summary>
        /// The tree controller is read back from the environment's object store under the
        /// NodeControl key.
        /// </summary>
        private static CCFPNodeControl Control(CMagicPanelFrmPanelView view) => (CCFPNodeControl)view.Environment.GetObject(CEnvironmentClassKeys.NodeControl);

        private static IConfigurationNode Panel(CMagicPanelFrmPanelView view) => view.Environment.m_oSubNodes[0].GetNode("PANEL");

        /// <summary>
        /// Only tests whose configuration adds a Logical_Grouping call this, because the chain
        /// assumes both nodes exist.
        /// </summary>
        private static IConfigurationNode Zone(CMagicPanelFrmPanelView view) => Panel(view).GetNode("Logical_Grouping").GetNode("Zone");

        /// <summary>
        /// The tests treat this as the bus of the configuration's original module, even after a
        /// second module has been added.
        /// </summary>
        private static IConfigurationNode Bus(CMagicPanelFrmPanelView view) => Panel(view).GetNode("LSN1500_MODULE").GetNode("LSN_BUS");

        /// <summary>
        /// Selects the node in the tree and clicks the entry of its context menu that matches.
        /// </summary>
        private static void ContextMenu(CMagicPanelFrmPanelView view, IConfigurationNode node, Func<MenuItem, bool> entry)
        {
            ((TreeView)view.PanelTreeView).SelectedNode = node.LinkedTreeNode;
            // The menu is built for the node just selected. First throws when no entry, at any
            // depth, matches.
            Items(Control(view).BuildContextMenu().MenuItems).First(entry).PerformClick();
        }

        /// <summary>
        /// A depth-first walk yields each entry before its own sub-entries, so entries nested in
        /// submenus can be matched too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<MenuItem> Items(Menu.MenuItemCollection items)
        {
            foreach (MenuItem item in items)
            {
                yield return item;
                foreach (var sub in Items(item.MenuItems))
                {
                    yield return sub;
                }
            }
        }

        /// <summary>
        /// Runs the action on each form of the kind that shows (the modal dialogs the job opens).
        /// </summary>
        private static Timer When<T>(Action<T> action, Func<T, bool> match = null) where T : Form
        {
            // A System.Windows.Forms.Timer ticks on the UI thread. Its ticks keep coming while a
            // modal dialog runs its own message loop, which lets the action reach that dialog.
            var timer = new Timer { Interval = 50 };
            // A form may still be visible on the next tick, so each form is handled once only.
            var handled = new System.Collections.Generic.HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !handled.Contains(f) && (match == null || match(f)));
                if (form != null)
                {
                    handled.Add(form);
                    action(form);
                }
            };
            timer.Start();
            // Callers dispose the returned timer in a using block, which stops it once the job is
            // done.
            return timer;
        }

        [Fact]
        public void The_context_menu_adds_a_module_below_the_panel_and_a_device_on_its_bus()
        {
            using (var view = Open("AddJob"))
            {
                // The entry is found by its Tag, the node definition it adds, named
                // LSN1500_MODULE.
                ContextMenu(view, Panel(view), item => (item as CExtendedMenuItem)?.Tag is IDefaultConfigurationNode d && d.m_sNodeName == "LSN1500_MODULE");
                var modules = Panel(view).m_oSubNodes.Where(n => n.GetNodeName() == "LSN1500_MODULE").ToList();
                Assert.Equal(2, modules.Count);
                // The added module comes with a bus of its own.
                Assert.NotNull(modules[1].GetNode("LSN_BUS"));

                ContextMenu(view, Bus(view), item => (item as CExtendedMenuItem)?.Tag is IDefaultConfigurationNode d && d.m_sNodeName == "OT410I");
                // A device added from the bus's menu is appended after the two existing ones.
                Assert.Equal(new[] { "O410I", "O410I", "OT410I" }, Bus(view).m_oSubNodes.Select(n => n.GetNodeName()));
            }
        }
    
        [Fact]
        public void Insert_before_puts_the_device_picked_in_the_insert_dialog_before_the_selected_one()
        {
            using (var view = Open("InsertJob"))
            using (When<CMagicPanelInsertDialog>(dialog =>
            {
                // The list is looked up by control name, with the first ListBox on the dialog as a
                // fallback.
                var possible = (ListBox)dialog.Controls.Find("m_olstPossibleNodes", true).FirstOrDefault() ?? dialog.Controls.OfType<ListBox>().First();
                // The list shows "Ot410i". If it is missing, FindIndex gives -1 and the selection
                // is cleared.
                possible.SelectedIndex = possible.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Ot410i");
                dialog.Controls.OfType<Button>().Single(b => b.Text == ">").PerformClick();
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }))
            {
                // The second device, B, is the anchor, and the new device must land in front of
                // it.
                var second = Bus(view).m_oSubNodes[1];
                ContextMenu(view, second, item => (item as CExtendedMenuItem)?.Modifier == "InsertBefore");

                Assert.Equal(new[] { "O410I", "OT410I", "O410I" }, Bus(view).m_oSubNodes.Select(n => n.GetNodeName()));
                // B is the same object, now moved to index 2.
                Assert.Same(second, Bus(view).m_oSubNodes[2]);
            }
        }

        [Fact]
        public void Dragging_a_device_onto_another_bus_moves_it()
        {
            using (var view = Open("DragJob"))
            {
                ContextMenu(view, Panel(view), item => (item as CExtendedMenuItem)?.Tag is IDefaultConfigurationNode d && d.m_sNodeName == "LSN1500_MODULE");
                var otherBus = Panel(view).m_oSubNodes.Where(n => n.GetNodeName() == "LSN1500_MODULE").Last().GetNode("LSN_BUS");
                var first = Bus(view).m_oSubNodes[0];

                // The other bus's tree node is passed first and the first device's second. The
                // asserts below show that the device is moved onto that bus.
                Assert.True(Control(view).ProcessMoveOperation(otherBus.LinkedTreeNode, first.LinkedTreeNode, DragDropEffects.Move, false, 1, false));

                Assert.Equal(new[] { "B" }, Bus(view).m_oSubNodes.Select(n => n.GetPropertyValue("label")));
                Assert.Same(first, Assert.Single(otherBus.m_oSubNodes));
            }
        }

        [Fact]
        public void Deleting_a_module_or_a_zone_with_its_rules_takes_its_branch_while_the_network_of_a_connected_panel_stays()
        {
            // The zone holds two rules, and the first one carries a condition.
            using (var view = Open("DeleteJob", Configuration.Replace("<label>Hall</label>", "<label>Hall</label><Logical_Grouping><Zone><RULE_STATE><CONDITION_STATE /></RULE_STATE><RULE_STATE /></Zone></Logical_Grouping>")))
            {
                var module = Panel(view).GetNode("LSN1500_MODULE");
                ((TreeView)view.PanelTreeView).SelectedNode = module.LinkedTreeNode;

                // Delete acts on the node selected in the tree. Afterwards the module is gone, its
                // tree link is cleared and the configuration is marked changed.
                Assert.True(Control(view).ProcessKeyPress(Keys.Delete));
                Assert.Null(Panel(view).GetNode("LSN1500_MODULE"));
                Assert.Null(module.LinkedTreeNode);
                Assert.True(view.Environment.m_bConfigFileChanged);

                // The rule's default rule goes with the rule, before the zone's deletion reaches it.
                ((TreeView)view.PanelTreeView).SelectedNode = Zone(view).LinkedTreeNode;
                Assert.True(Control(view).ProcessKeyPress(Keys.Delete));
                // The ?. covers the case where Logical_Grouping itself is gone as well.
                Assert.Null(Panel(view).GetNode("Logical_Grouping")?.GetNode("Zone"));

                // The configuration opens networked: the network of a panel that is connected stays (the rule says why).
                string said = null;
                ((BRATEZA.PanelConfig.MagicPanelDataObjects.CTreeNodePanel)Panel(view)).IsPhysicallyConnected = true;
                // The message box is matched by its type name. Its text is read from a private
                // field through reflection, and setting DialogResult closes the modal box.
                using (When<Form>(box =>
                {
                    said = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box);
                    box.DialogResult = DialogResult.OK;
                }, box => box.GetType().Name == "MessageBoxForm"))
                {
                    ((TreeView)view.PanelTreeView).SelectedNode = view.Environment.m_oSubNodes[0].LinkedTreeNode;
                    // Deleting the network of a connected panel returns false.
                    Assert.False(Control(view).DeleteNode(view.Environment.m_oSubNodes[0], null));
                }
                // The box's text is compared with this exact string.
                Assert.Equal("10528", said);
                // The network stays the single top node.
                Assert.Single(view.Environment.m_oSubNodes);
            }
        }

        [Fact]
        public void A_rule_saved_as_template_is_listed_by_the_template_manager_and_added_again()
        {
            using (var view = Open("TemplateJob", Configuration.Replace("<label>Hall</label>", "<label>Hall</label><Logical_Grouping><Zone><RULE_STATE><label>R1</label></RULE_STATE></Zone></Logical_Grouping>")))
            {
                string[] listed = null;
                // Both dialog handlers run for the whole job. The first names and saves the
                // template, and the second records the listed templates, adds the first one and
                // closes.
                using (When<CAddNewTemplate>(add =>
                {
                    add.Controls.Find("m_otxt_TemplateName", true).Single().Text = "Rules";
                    ((RadioButton)add.Controls.Find("m_orad_NodeName", true).Single()).Checked = true;
                    ((Button)add.Controls.Find("m_oOk", true).Single()).PerformClick();
                }))
                using (When<CManageTemplates>(manage =>
                {
                    listed = manage.Templates.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    manage.Templates.SelectedIndex = 0;
                    manage.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Add").PerformClick();
                    manage.Close();
                }))
                {
                    // The zone is saved as a template before it is added back from one.
                    ContextMenu(view, Zone(view), item => (item as CExtendedMenuItem)?.Modifier == "AddNewTemplate");
                    ContextMenu(view, Zone(view), item => (item as CExtendedMenuItem)?.Modifier == "AddFromTemplate");
                }

                Assert.Equal(new[] { "Rules" }, listed);
                // The template file and the control file, in the templates folder of the program's data
                Assert.Equal(new[] { "Rules.xml", "TemplateControl.xml" }, Directory.GetFiles(Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath), "Templates")).Select(Path.GetFileName).OrderBy(f => f));
                // The zone ends up with two R1 rules: the original and the copy added from the
                // template.
                Assert.Equal(new[] { "R1", "R1" }, Zone(view).m_oSubNodes.Where(n => n.GetNodeName() == "RULE_STATE").Select(n => n.GetPropertyValue("label")));
            }
        }

        [Fact]
        public void The_diagram_report_and_the_network_topology_open_with_the_configuration()
        {
            using (var view = Open("DiagramJob"))
            {
                ((TreeView)view.PanelTreeView).SelectedNode = Panel(view).LinkedTreeNode;
                // Both commands are passed as resource texts looked up by number. Once these calls
                // return, the test expects the report and topology forms checked below to be open.
                Control(view).ProcessContextMenu(view.Environment.GetResource(93875), new MenuItem(view.Environment.GetResource(93875)));
                Control(view).ProcessContextMenu(view.Environment.GetResource(94510), new MenuItem(view.Environment.GetResource(94510)));

                var report = Application.OpenForms.OfType<BRATEZA.PanelConfig.DiagramReports.CFrmDReport>().Single();
                var topology = Application.OpenForms.OfType<BRATEZA.PanelConfig.DiagramReports.CNetworkTopologView>().Single();
                // Three levels below the report's first node, the two devices are counted as
                // "O410i: 2".
                Assert.Contains("O410i: 2", report.Report.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text));
                // The topology lists the configuration's top network node and nothing else.
                Assert.Equal(new[] { view.Environment.m_oSubNodes[0] }, topology.Panels);
                // Both forms are closed here because disposing the view does not close them.
                report.Close();
                topology.Close();
            }
        }
    
        [Fact]
        public void Split_of_a_loop_bus_moves_the_devices_after_the_one_picked_in_its_dialog_onto_a_new_bus()
        {
            using (var view = Open("SplitJob"))
            using (When<CPickSplitNode>(pick =>
            {
                // The first device in the combo box, A, is picked as the split point.
                var devices = pick.Controls.OfType<ComboBox>().Single();
                devices.SelectedIndex = 0;
                pick.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }))
            {
                var module = Panel(view).GetNode("LSN1500_MODULE");
                module.SetPropertyValue("topology", "TOPOT_LOOP");
                // The split entry is matched by its text, a resource string looked up by number.
                ContextMenu(view, Bus(view), item => item.Text == view.Environment.GetResource(90338));

                var buses = module.m_oSubNodes.Where(n => n.GetNodeName() == "LSN_BUS").ToList();
                Assert.Equal("TOPOT_STUB", module.GetPropertyValue("topology"));
                Assert.Equal(new[] { "A" }, buses[0].m_oSubNodes.Select(n => n.GetPropertyValue("label")));
                // A stays on the old bus and B, which came after it, moves to the new one.
                Assert.Equal(new[] { "B" }, buses[1].m_oSubNodes.Select(n => n.GetPropertyValue("label")));
            }
        }

        // Saving networked: the definitions of the panel's nodes the editor's list leaves out, and networks of
        // panels with a FAT and a global offset table, and CAN buses 1 and 2 on board without an RS-232 port.
        private const string NetworkedDefinitions =
            "<NodeDefinitions>" +
            "<NODES><DEFAULT_PROPERTIES DisplayName='Nodes' /></NODES>" +
            "<IMPORTS><DEFAULT_PROPERTIES DisplayName='Imports' /></IMPORTS>" +
            "<USED_OFFSET_TABLES><DEFAULT_PROPERTIES DisplayName='Used offset tables' /></USED_OFFSET_TABLES>" +
            "<USED_OFFSET_TABLE><DEFAULT_PROPERTIES DisplayName='Used offset table' /><PropertyNames><netGroup default='' /><netNode default='' /></PropertyNames></USED_OFFSET_TABLE>" +
            "<OFFSET_TABLE><DEFAULT_PROPERTIES DisplayName='Offset table' /><PropertyNames><offset default='' /></PropertyNames></OFFSET_TABLE>" +
            "<FAT_ADMIN><DEFAULT_PROPERTIES DisplayName='FATs' /></FAT_ADMIN>" +
            "<FAT><DEFAULT_PROPERTIES DisplayName='FAT' /></FAT>" +
            "<ADDRESS_MANAGEMENT><DEFAULT_PROPERTIES DisplayName='Addresses' /></ADDRESS_MANAGEMENT>" +
            "<GLOBAL_OFFSET_TABLE><DEFAULT_PROPERTIES DisplayName='Offsets' /><PropertyNames><offset default='' /></PropertyNames></GLOBAL_OFFSET_TABLE>" +
            "<ONBOARD><DEFAULT_PROPERTIES DisplayName='Onboard' /></ONBOARD>" +
            "<CANBUS><DEFAULT_PROPERTIES DisplayName='CAN bus' /><PropertyNames><port default='' /></PropertyNames></CANBUS>" +
            "</NodeDefinitions>";

        /// <summary>
        /// A network's global offset is its netNode with "0" appended, so node 1 gets "10" and node
        /// 2 gets "20". Passing an empty imports string leaves out the IMPORTS element.
        /// </summary>
        private static string Network(int netNode, string imports) =>
            "<NETWORK><netGroup>1</netGroup><netNode>" + netNode + "</netNode><nodeType>FPA5000</nodeType>" + imports + "<PANEL>" +
            "<Logical_Grouping><FAT_ADMIN><FAT /></FAT_ADMIN><ADDRESS_MANAGEMENT><GLOBAL_OFFSET_TABLE><offset>" + netNode + "0</offset></GLOBAL_OFFSET_TABLE></ADDRESS_MANAGEMENT></Logical_Grouping>" +
            "<ONBOARD><CANBUS><port>1</port></CANBUS><CANBUS><port>2</port></CANBUS></ONBOARD>" +
            "</PANEL></NETWORK>";

        /// <summary>
        /// Reads the configuration with the panel family's reader in the editor's (networked) environment, with the
        /// definitions of the nodes the job needs added, and saves it again; the saved text. The editor's panel
        /// opens at version 1.0 (below 3.1).
        /// </summary>
        private static string ReadAndSaveNetworked(string name, string configuration)
        {
            // The view is opened only to get its networked environment, into which the extra
            // definitions are loaded before the configuration is read.
            using (var view = Open(name))
            {
                var environment = (CEnvironmentClass)view.Environment;
                var folder = Path.Combine(CGlobalSettings.GetDataBaseFolder(), name);
                File.WriteAllText(Path.Combine(folder, "definitions.xml"), NetworkedDefinitions);
                environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
                File.WriteAllText(Path.Combine(folder, "Site.xml"), configuration);
                var nodes = new List<IConfigurationNode>();
                var readWrite = new CMagicPanelXMLReadWrite(environment);
                // Networked mode must already be on when the reader runs.
                Assert.True(environment.NetworkedMode);
                Assert.True(readWrite.ReadConfigurationXMLFile(nodes, Path.Combine(folder, "Site.xml"), false));
                Assert.True(readWrite.SaveXMLFile(nodes.Single(), Path.Combine(folder, "Saved.xml")));
                return File.ReadAllText(Path.Combine(folder, "Saved.xml"));
            }
        }

        [Fact]
        public void A_networked_save_gives_the_panel_without_onboard_rs232_its_can_buses_back_in_order()
        {
            // A single network with an empty IMPORTS element, whose onboard node has CAN buses 1
            // and 2.
            var saved = ReadAndSaveNetworked("CanBusSaveJob", "<CONFIGURATION><PANEL_CLUSTER><NODES>" + Network(1, "<IMPORTS />") + "</NODES></PANEL_CLUSTER></CONFIGURATION>");

            var onboard = System.Xml.Linq.XDocument.Parse(saved).Descendants("ONBOARD").Single();
            Assert.Equal(new[] { "1", "2" }, onboard.Elements("CANBUS").Select(bus => (string)bus.Element("port")));
        }

        [Fact]
        public void A_networked_save_gives_each_panel_with_imports_the_offset_tables_of_the_others_while_a_network_without_imports_gets_none()
        {
            // Network 1 has no IMPORTS element, while network 2 has an empty one.
            var saved = ReadAndSaveNetworked("OffsetTableSaveJob", "<CONFIGURATION><PANEL_CLUSTER><NODES>" + Network(1, "") + Network(2, "<IMPORTS />") + "</NODES></PANEL_CLUSTER></CONFIGURATION>");

            var networks = System.Xml.Linq.XDocument.Parse(saved).Descendants("NETWORK").ToList();
            Assert.Null(networks[0].Element("IMPORTS"));
            // Network 2 gets exactly one used offset table. It points at network 1 and carries
            // that network's offset "10", which Network(1, ...) built.
            var table = Assert.Single(networks[1].Descendants("USED_OFFSET_TABLE"));
            Assert.Equal("1", (string)table.Element("netNode"));
            Assert.Equal("10", (string)table.Element("OFFSET_TABLE").Element("offset"));
        }
    }
}
