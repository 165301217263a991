/*
 * Creates a throwaway account whose configuration file holds the XML in Configuration, opens the
 * panel editor on it with the Init and InitOver modifiers, and double-clicks tree nodes to get the
 * node dialog the editor picks. A WinForms timer polls for the visible dialog while the double
 * click runs the dialog's modal loop. The timer hands the dialog to the test's action, closes the
 * dialog if it is still open, and records any failure for the caller to rethrow. Tests then check
 * either the dialog's controls or the node afterwards, which shows that Cancel and a refused OK
 * leave the node as it was.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.PanelView;
using RAMV.GlobalSettings;
using Xunit;

namespace PanelGui.Tests
{
    /// <summary>
    /// The node dialogs as the editor opens them on a double click: its GUI manager picks the
    /// panel's dialog for the node, laid out from the layout its definition names.
    /// </summary>
    public class NodeDialogTests
    {
        /// <summary>
        /// The XML gives each test its node. It holds a zone with a label and an elapse condition,
        /// a module in slot 3 that holds an O500 with siNumber 7, a relay and an input port, one
        /// battery directly under the panel and one inside a BCM module, and a panel-level state
        /// condition that refers to siNumber 2.
        /// </summary>
        private const string Configuration =
            "<CONFIGURATION><NETWORK><PANEL><label>Hall</label>" +
            "<Logical_Grouping><Zone><label>Stairs</label><siNumber>4</siNumber><RULE_STATE><CONDITION_ELAPSE /></RULE_STATE></Zone></Logical_Grouping>" +
            "<LSN1500_MODULE><slotNumber>3</slotNumber><O500><siNumber>7</siNumber></O500><RELAY><label>Door</label></RELAY><LSNI_IN2_PORT /></LSN1500_MODULE>" +
            "<BATTERY /><FPE8000_BCM_MODULE><BATTERY /></FPE8000_BCM_MODULE>" +
            "<RULE_STATE><CONDITION_STATE><conditionSiNumber>2</conditionSiNumber></CONDITION_STATE></RULE_STATE>" +
            "</PANEL></NETWORK></CONFIGURATION>";

        private static CMagicPanelFrmPanelView Open()
        {
            // Reading Value makes sure the lazy container shared with MppReportTests exists before
            // the editor is built.
            _ = MppReportTests.Container.Value;
            // A unique name gives each test its own folder and data file, so tests never edit the
            // same configuration.
            var name = "Dialogs" + Guid.NewGuid().ToString("N");
            var account = CAccountData.Create();
            account.Name = name;
            account.PifDataFile = name + ".xml";
            // This creates a folder named after the account under the database folder and writes
            // the XML there as the account's PifDataFile.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetDataBaseFolder(), name)).FullName, name + ".xml"), Configuration);
            var view = new CMagicPanelFrmPanelView("1033", 1, null);
            // Init receives the account, a null main callback and an About menu item. InitOver
            // follows it, and both calls must return true.
            Assert.True(view.bModify(InterfaceModifiers.Init, new SortedList { { InterfaceModifiers.AccountInformation, account }, { InterfaceModifiers.CallbackRamVMain, null }, { InterfaceModifiers.AboutBox, new MenuItem("About") } }));
            Assert.True(view.bModify(InterfaceModifiers.InitOver, null));
            return view;
        }

        /// <summary>
        /// Double-clicks the node in the editor's tree; act works the dialog once it is shown.
        /// </summary>
        private static IConfigurationNode DoubleClick(CMagicPanelFrmPanelView view, string path, Action<CNodeDialog> act)
        {
            // Each path segment is looked up by name with GetNode, starting from the environment's
            // first root node, so paths begin with PANEL below that root.
            var node = path.Split('/').Aggregate(view.Environment.m_oSubNodes[0], (parent, name) => parent.GetNode(name));
            var tree = (TreeView)view.PanelTreeView;
            // TreeViewDoubleClick receives only the tree, so the selection chooses the node.
            // Single fails unless exactly one tree node carries that configuration node as its
            // Tag.
            tree.SelectedNode = Nodes(tree.Nodes).Single(treeNode => treeNode.Tag == node);
            Exception failure = null;
            // The WinForms timer ticks on the UI thread every 100 ms, also inside the dialog's
            // modal loop. It is disposed when the using block ends.
            using (var timer = new Timer { Interval = 100 })
            {
                var acted = false;
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<CNodeDialog>().FirstOrDefault(form => form.Visible);
                    if (dialog == null)
                    {
                        return;
                    }
                    try
                    {
                        // one dialog per double click: another one is a fault
                        Assert.False(acted, "a second dialog opened");
                        acted = true;
                        act(dialog);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    // A dialog still open after act is closed here, so the double-click call
                    // returns even when the action threw or left the dialog open.
                    if (dialog.Visible)
                    {
                        dialog.Close();
                    }
                };
                timer.Start();
                ((CGenericNodeControl)view.Environment.GetObject(CEnvironmentClassKeys.NodeControl)).TreeViewDoubleClick(tree);
            }
            // A failure caught in the tick is raised here, after the double click has returned.
            Assert.Null(failure);
            return node;
        }

        /// <summary>
        /// Flattens the tree depth first, with each node listed before its children.
        /// </summary>
        private static TreeNode[] Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(Nodes(node.Nodes))).ToArray();

        [Fact]
        public void An_address_out_of_range_is_refused()
        {
            using (var view = Open())
            {
                var detector = DoubleClick(view, "PANEL/LSN1500_MODULE/O500", dialog =>
                {
                    // 60000 goes into the address box. OK must leave the dialog open, and the
                    // siNumber that stays at 7 afterwards shows nothing was written.
                    dialog.FirstControl<TextBox>("m_otxti_rr20005").Text = "60000";
                    dialog.FirstControl<Button>("m_obtn_ok").PerformClick();
                    Assert.True(dialog.Visible);
                });

                Assert.Equal("7", detector.GetPropertyValue("siNumber"));
            }
        }

        [Fact]
        public void Cancel_leaves_the_node_unchanged()
        {
            using (var view = Open())
            {
                var zone = DoubleClick(view, "PANEL/Logical_Grouping/Zone", dialog =>
                {
                    // The label is changed and then Cancel is pressed. The zone keeps "Stairs"
                    // only if Cancel does not write back.
                    dialog.FirstControl<TextBox>("m_otxt_rr20003").Text = "Kitchen";
                    dialog.FirstControl<Button>("m_obtn_cancel").PerformClick();
                });

                Assert.Equal("Stairs", zone.GetPropertyValue("label"));
            }
        }

        [Fact]
        public void A_networked_rule_condition_opens_the_elapse_dialog_and_a_delay_offers_its_time()
        {
            using (var view = Open())
            {
                DoubleClick(view, "PANEL/RULE_STATE/CONDITION_STATE", dialog =>
                {
                    Assert.IsType<CConditionElapseBaseDlg>(dialog);
                    // The number, node type and comparator come from the condition's
                    // conditionSiNumber 2, and Steady is the radio button checked at the start.
                    Assert.Equal(("2", "State", "Equal"), (dialog.FirstControl<TextBox>("m_otxti_Number").Text, dialog.FirstControl<ComboBox>("m_ocmb_NodeType").Text, dialog.FirstControl<ComboBox>("m_ocmb_Comperator").Text));
                    Assert.True(dialog.FirstControl<RadioButton>("m_orad_Steady").Checked);
                    dialog.FirstControl<RadioButton>("m_orad_Steady_Delay").Checked = true;
                    // Choosing Steady_Delay enables the delay box, fills it with 10 and shows the
                    // Restart check box.
                    Assert.Equal((true, "10", true), (dialog.FirstControl<TextBox>("m_otxti_Steady_Delayed").Enabled, dialog.FirstControl<TextBox>("m_otxti_Steady_Delayed").Text, dialog.FirstControl<CheckBox>("m_ochk_Restart").Visible));
                    dialog.FirstControl<Button>("m_obtn_cancel").PerformClick();
                });

                // The panel's rule still holds exactly one sub-node, the state condition, and its
                // dependency object has the all-conditions type.
                var condition = view.Environment.m_oSubNodes[0].GetNode("PANEL").GetNode("RULE_STATE").m_oSubNodes.Single();
                Assert.Equal("CONDITION_STATE", condition.GetNodeName());
                Assert.IsType<CAllConditionsDependency>(view.Environment.DependencyManager.GetDependencyObject(condition));
            }
        }

        [Fact]
        public void A_delay_condition_with_no_condition_or_trigger_to_work_on_opens_on_itself()
        {
            using (var view = Open())
            {
                var elapse = DoubleClick(view, "PANEL/Logical_Grouping/Zone/RULE_STATE/CONDITION_ELAPSE", dialog =>
                {
                    Assert.IsType<CConditionElapseBaseDlg>(dialog);
                    // With nothing else to work on, the dialog opens on the elapse node itself,
                    // with the delay option checked.
                    Assert.True(dialog.FirstControl<RadioButton>("m_orad_Steady_Delay").Checked);
                    dialog.FirstControl<Button>("m_obtn_cancel").PerformClick();
                });

                // The same object is still the only sub-node, so opening the dialog did not
                // replace it.
                Assert.Same(elapse, view.Environment.m_oSubNodes[0].GetNode("PANEL").GetNode("Logical_Grouping").GetNode("Zone").GetNode("RULE_STATE").m_oSubNodes.Single());
            }
        }

        [Theory]
        [InlineData("PANEL/BATTERY", false)]
        [InlineData("PANEL/FPE8000_BCM_MODULE/BATTERY", true)]
        public void The_battery_capacity_is_hidden_unless_a_battery_controller_module_holds_the_battery(string path, bool shown)
        {
            using (var view = Open())
            {
                // The capacity box's visibility must equal shown. It is true only for the battery
                // under the BCM module.
                DoubleClick(view, path, dialog => Assert.Equal(shown, dialog.FirstControl<Control>("m_otxti_rr20102").Visible));
            }
        }

        [Fact]
        public void A_hidden_group_box_gives_its_place_to_the_boxes_and_buttons_below()
        {
            using (var view = Open())
            {
                DoubleClick(view, "PANEL/LSN1500_MODULE/RELAY", dialog =>
                {
                    // The group is hidden while the dialog is open. The checks below need 6-pixel
                    // gaps from the box above down to the OK button.
                    dialog.FirstControl<GroupBoxExtended>("m_ogrp_AllowedAdmin").IsVisible = false;

                    var above = dialog.FirstControl<GroupBoxExtended>("m_ogrp_rr62551");
                    var below = dialog.FirstControl<GroupBoxExtended>("m_ogrp_rr20010");
                    Assert.Equal(above.Bottom + 6, below.Top);
                    Assert.Equal(below.Bottom + 6, dialog.FirstControl<Button>("m_obtn_ok").Top);
                });
            }
        }

        [Fact]
        public void A_low_voltage_threshold_not_below_the_high_one_is_flagged_until_the_pair_is_valid()
        {
            using (var view = Open())
            {
                DoubleClick(view, "PANEL/LSN1500_MODULE/LSNI_IN2_PORT", dialog =>
                {
                    var low = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr30168");
                    // Index 3 in the low-threshold list makes the pair invalid, so Error is set.
                    // Index 0 clears the error, and the first item of the high-threshold list
                    // becomes disabled.
                    low.SelectedIndex = 3;
                    Assert.NotEmpty(low.Error);

                    low.SelectedIndex = 0;
                    Assert.Empty(low.Error);
                    Assert.False(((ComboBoxExtendedItem)dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr30169").Items[0]).Enabled);
                });
            }
        }
    }
}
