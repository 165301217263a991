/*
 * Opens the configuration editor as the main window does and works its dialogs from a WinForms
 * timer. The call that shows each dialog returns only after the dialog closes, so the Tick handler
 * has to do the work while it is open. Container is built once, on first use, after pointing
 * XDG_DATA_HOME at a temporary folder. Open writes one small configuration into a named account
 * folder under the database folder, then calls Init and InitOver in that order. One test finds
 * Hall and replaces it with Lobby; the other compares the open account with a copy that has one
 * changed slot number and one extra counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelToolbar;
using BRATEZA.PanelConfig.PanelView;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using RAMV.GlobalSettings;
using Xunit;

namespace PanelView.Tests
{
    /// <summary>
    /// The configuration editor as the main window opens it (Init with the account, InitOver),
    /// over a configuration file in the account's folder of the database folder.
    /// </summary>
    public class PanelViewTests
    {
        /// <summary>
        /// Holds one panel labelled Hall, a counter 5 and a module in slot 3. The compare test
        /// builds its second file from this text by string replacement, so those exact fragments
        /// must stay as written.
        /// </summary>
        private const string Configuration =
            "<CONFIGURATION><NETWORK><netGroup>2</netGroup><PANEL><label>Hall</label>" +
            "<Logical_Grouping><COUNTER_ADMIN><COUNTER><siNumber>5</siNumber></COUNTER></COUNTER_ADMIN></Logical_Grouping>" +
            "<LSN1500_MODULE><slotNumber>3</slotNumber></LSN1500_MODULE>" +
            "</PANEL></NETWORK></CONFIGURATION>";

        /// <summary>
        /// Lazy, so the environment variable is set and the container built only once, then shared
        /// by both tests.
        /// </summary>
        private static readonly Lazy<IContainer> Container = new Lazy<IContainer>(() =>
        {
            // Set before Initialize runs, so services built during it already see the temporary
            // folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "panelview-tests-" + Guid.NewGuid().ToString("N"))).FullName);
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
            // Forces the container into being before the editor is constructed; the value itself
            // is not used.
            _ = Container.Value;
            var account = CAccountData.Create();
            account.Name = name;
            // The file name set here matches the file written below, so the editor finds the
            // configuration as name.xml inside the account's folder.
            account.PifDataFile = name + ".xml";
            var folder = Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetDataBaseFolder(), name)).FullName;
            File.WriteAllText(Path.Combine(folder, name + ".xml"), Configuration);

            var view = new CMagicPanelFrmPanelView("1033", 1, null);
            // Init gets the account, a null main-window callback and an About menu item in a
            // SortedList keyed by modifier; both Init and InitOver must report success before the
            // view is returned.
            Assert.True(view.bModify(InterfaceModifiers.Init, new SortedList { { InterfaceModifiers.AccountInformation, account }, { InterfaceModifiers.CallbackRamVMain, null }, { InterfaceModifiers.AboutBox, new MenuItem("About") } }));
            Assert.True(view.bModify(InterfaceModifiers.InitOver, null));
            return view;
        }

        [Fact]
        public void Find_and_replace_selects_the_node_holding_the_text_and_replaces_it()
        {
            using (var view = Open("Depot"))
            using (var timer = new Timer { Interval = 100 })
            {
                var tree = (TreeView)view.PanelTreeView;
                TreeNode found = null;
                // Polls every 100 ms until a visible find dialog exists, then stops the timer
                // first so the dialog is worked only once.
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<CFindDialog>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                    {
                        return;
                    }
                    timer.Stop();
                    // Controls are looked up by their names inside the dialog, so renaming them
                    // there breaks this test.
                    Control Child(string name) => dialog.Controls[name];
                    Child("m_otxtFind").Text = "Hall";
                    Child("m_otxtReplace").Text = "Lobby";
                    ((Button)Child("m_obtnFindNext")).PerformClick();
                    // The selection is captured after Find Next and before Replace, so found is
                    // the tree node that matched Hall.
                    found = tree.SelectedNode;
                    ((Button)Child("m_obtnReplace")).PerformClick();
                    dialog.Close();
                };
                timer.Start();

                // Single requires exactly one toolbar item tagged FindNode; clicking it shows the
                // find dialog, and the assertions below run only after the handler has closed it.
                view.ToolBar.Items.Cast<ToolStripItem>().Single(button => (string)button.Tag == MagicPanelSpecificButtonTags.FindNode).PerformClick();

                var panel = view.Environment.m_oSubNodes[0].GetNode("PANEL");
                // The matched tree node's Tag must be the PANEL node itself, and that node's label
                // must now read Lobby.
                Assert.Same(panel, found?.Tag);
                Assert.Equal("Lobby", panel.GetPropertyValue("label"));
            }
        }

        [Fact]
        public void Compare_lists_a_changed_property_and_a_node_only_in_the_picked_account()
        {
            using (var view = Open("CompareOpen"))
            using (var timer = new Timer { Interval = 100 })
            {
                // The picked account sits beside the open one under the database folder, with the
                // folder and file names that are passed to DisplayDialog.
                var picked = Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetDataBaseFolder(), "ComparePicked")).FullName;
                // Two edits give exactly two differences: slot 3 becomes 4, and a second counter 6
                // is inserted just before the closing COUNTER_ADMIN tag.
                File.WriteAllText(Path.Combine(picked, "ComparePicked.xml"), Configuration
                    .Replace("<slotNumber>3<", "<slotNumber>4<")
                    .Replace("</COUNTER_ADMIN>", "<COUNTER><siNumber>6</siNumber></COUNTER></COUNTER_ADMIN>"));
                List<CCompareResult> results = null;
                // Copies the results while the dialog is still open, then closes it so
                // DisplayDialog can return.
                timer.Tick += (s, e) =>
                {
                    var shown = Application.OpenForms.OfType<CCompareAccountsDialog>().FirstOrDefault(f => f.Visible);
                    if (shown != null)
                    {
                        timer.Stop();
                        results = shown.Results.ToList();
                        shown.Close();
                    }
                };
                timer.Start();

                using (var compare = new CCompareAccountsDialog(view.Environment))
                {
                    compare.DisplayDialog("CompareOpen", "ComparePicked", "ComparePicked.xml");
                }

                // Node1 comes from the open account and Node2 from the picked one. The slot number
                // gives a property mismatch with Node1 at 3 and Node2 at 4. The new counter has no
                // counterpart in the source, so its Node1 is null and its Node2 holds siNumber 6.
                Assert.Equal(2, results.Count);
                var property = results.Single(r => r.DifferenceType == CompareType.PropertyMismatch);
                var node = results.Single(r => r.DifferenceType == CompareType.NodeNotPresentInSource);
                Assert.Equal(new[] { "slotNumber" }, property.PropertyNames.Cast<string>());
                Assert.Equal(("3", "4"), (property.Node1.GetPropertyValue("slotNumber"), property.Node2.GetPropertyValue("slotNumber")));
                Assert.Null(node.Node1);
                Assert.Equal("6", node.Node2.GetPropertyValue("siNumber"));
            }
        }
    }
}
