using System;
using System.Collections;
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
        private const string Configuration =
            "<CONFIGURATION><NETWORK><PANEL><label>Hall</label>" +
            "<LSN1500_MODULE><slotNumber>3</slotNumber><LSN_BUS><O410I><label>A</label></O410I><O410I><label>B</label></O410I></LSN_BUS></LSN1500_MODULE>" +
            "</PANEL></NETWORK></CONFIGURATION>";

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

        private static CMagicPanelFrmPanelView Open(string name)
        {
            _ = Container.Value;
            var account = CAccountData.Create();
            account.Name = name;
            account.PifDataFile = name + ".xml";
            var folder = Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetDataBaseFolder(), name)).FullName;
            File.WriteAllText(Path.Combine(folder, name + ".xml"), Configuration);
            var view = new CMagicPanelFrmPanelView("1033", 1, null);
            Assert.True(view.bModify(InterfaceModifiers.Init, new SortedList { { InterfaceModifiers.AccountInformation, account }, { InterfaceModifiers.CallbackRamVMain, null }, { InterfaceModifiers.AboutBox, new MenuItem("About") } }));
            Assert.True(view.bModify(InterfaceModifiers.InitOver, null));
            view.Show();
            return view;
        }

        private static CCFPNodeControl Control(CMagicPanelFrmPanelView view) => (CCFPNodeControl)view.Environment.GetObject(CEnvironmentClassKeys.NodeControl);

        private static IConfigurationNode Panel(CMagicPanelFrmPanelView view) => view.Environment.m_oSubNodes[0].GetNode("PANEL");

        private static IConfigurationNode Bus(CMagicPanelFrmPanelView view) => Panel(view).GetNode("LSN1500_MODULE").GetNode("LSN_BUS");

        /// <summary>
        /// Selects the node in the tree and clicks the entry of its context menu that matches.
        /// </summary>
        private static void ContextMenu(CMagicPanelFrmPanelView view, IConfigurationNode node, Func<MenuItem, bool> entry)
        {
            ((TreeView)view.PanelTreeView).SelectedNode = node.LinkedTreeNode;
            Items(Control(view).BuildContextMenu().MenuItems).First(entry).PerformClick();
        }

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
        /// Runs the action on the next form of the kind that shows (a modal dialog the job opens).
        /// </summary>
        private static Timer When<T>(Action<T> action, Func<T, bool> match = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form != null)
                {
                    timer.Stop();
                    action(form);
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void The_context_menu_adds_a_module_below_the_panel_and_a_device_on_its_bus()
        {
            using (var view = Open("AddJob"))
            {
                ContextMenu(view, Panel(view), item => (item as CExtendedMenuItem)?.Tag is IDefaultConfigurationNode d && d.m_sNodeName == "LSN1500_MODULE");
                var modules = Panel(view).m_oSubNodes.Where(n => n.GetNodeName() == "LSN1500_MODULE").ToList();
                Assert.Equal(2, modules.Count);
                Assert.NotNull(modules[1].GetNode("LSN_BUS"));

                ContextMenu(view, Bus(view), item => (item as CExtendedMenuItem)?.Tag is IDefaultConfigurationNode d && d.m_sNodeName == "OT410I");
                Assert.Equal(new[] { "O410I", "O410I", "OT410I" }, Bus(view).m_oSubNodes.Select(n => n.GetNodeName()));
            }
        }
    
        [Fact]
        public void Insert_before_puts_the_device_picked_in_the_insert_dialog_before_the_selected_one()
        {
            using (var view = Open("InsertJob"))
            using (When<CMagicPanelInsertDialog>(dialog =>
            {
                var possible = (ListBox)dialog.Controls.Find("m_olstPossibleNodes", true).FirstOrDefault() ?? dialog.Controls.OfType<ListBox>().First();
                possible.SelectedIndex = possible.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Multisensor detector");
                dialog.Controls.OfType<Button>().Single(b => b.Text == ">").PerformClick();
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }))
            {
                var second = Bus(view).m_oSubNodes[1];
                ContextMenu(view, second, item => (item as CExtendedMenuItem)?.Modifier == "InsertBefore");

                Assert.Equal(new[] { "O410I", "OT410I", "O410I" }, Bus(view).m_oSubNodes.Select(n => n.GetNodeName()));
                Assert.Same(second, Bus(view).m_oSubNodes[2]);
            }
        }

        [Fact]
        public void The_node_dialog_of_the_panel_keeps_the_label_typed_into_it()
        {
            using (var view = Open("DialogJob"))
            using (When<CNodeDialog>(dialog =>
            {
                var grid = dialog.Controls.OfType<DataGridView>().Single();
                grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Tag == "label").Cells[1].Value = "Store";
                dialog.Controls.Find("m_obtn_ok", true).Cast<Button>().Single().PerformClick();
            }))
            {
                Control(view).ShowDialogFor(Panel(view), null, false);

                Assert.Equal("Store", Panel(view).GetPropertyValue("label"));
            }
        }
    }
}
