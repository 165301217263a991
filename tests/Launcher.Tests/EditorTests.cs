/*
 * Runs the panel configuration editor inside the shared classic main window and checks what it
 * shows, saves and refuses. Each test runs as one job through Run, seeds an account, then calls
 * Open, which registers an answer for the editor window before clicking File/Open. The job then
 * drives the editor from inside that answer. Every dialog a step will show is answered by an
 * OnDialog registration made before the step that opens it, because the opening click does not
 * return until the dialog closes. Tree and list activations are raised through reflection, while
 * drags, real clicks and key presses go through xdotool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRATEZA;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.PanelView;
using Xunit;
using static Launcher.Tests.ClassicStart;

namespace Launcher.Tests
{
    /// <summary>
    /// The configuration editor as the classic main window opens it: File/Open on a panel account.
    /// </summary>
    [Collection("Classic")]
    public class EditorTests
    {
        /// <summary>
        /// Opens the panel account in the editor through File/Open, runs oJob in the open editor
        /// (the main window hidden meanwhile), closes it through its File/Exit; the main window is back.
        /// </summary>
        private static void Open(CCruxDialog oMain, string sName, Action<CMagicPanelFrmPanelView> oJob, string sList = "&Panels")
        {
            // Shows the account list (Panels, or Templates for a template account) so the grid
            // holds the row to open.
            Click(oMain, "&Lists", sList);
            DataView oView = (DataView)Grid(oMain).DataSource;
            // Moves the grid's current row to the account with this name; FindIndex gives -1 when
            // no row carries it.
            Grid(oMain).CurrentRowIndex = oView.Cast<DataRowView>().ToList().FindIndex(r => r["Name"].ToString() == sName);
            // Set inside the editor's answer, so it records the main window's state while the
            // editor is up.
            bool bHidden = false;
            // Registered before File/Open is clicked, so CheckDialogs answers the editor window
            // once it has been shown for a moment.
            OnDialog<CMagicPanelFrmPanelView>(v =>
            {
                bHidden = !oMain.Visible;
                oJob(v);
                // Leaving through the editor's own File/Exit lets its closing logic run, which a
                // test reopening the account relies on.
                Click(v, "&File", "E&xit");
            });
            Click(oMain, "&File", "&Open");
            // Both checks run after Click has returned, which the test expects only once the
            // editor has run its job and closed.
            Assert.True(bHidden, "the main window was not hidden");
            Assert.True(oMain.Visible, "the main window is not back");
        }

        /// <summary>A new panel account whose configuration file holds a panel with an O410i on an LSN bus for each
        /// given sub-number (SI number 5), labelled A, B, ...</summary>
        private static void Account(string sName, params string[] aSubNumbers)
        {
            // For "1", "2" this gives two O410I elements labelled A and B, both with siNumber 5
            // and subNumbers 1 and 2.
            string sDevices = string.Concat(aSubNumbers.Select((s, i) => $"<O410I><label>{(char)('A' + i)}</label><siNumber>5</siNumber><subNumber>{s}</subNumber></O410I>"));
            // The devices sit in the LSN_BUS of a module in slot 3.
            PanelAccount(sName, "<LSN1500_MODULE><slotNumber>3</slotNumber><LSN_BUS>" + sDevices + "</LSN_BUS></LSN1500_MODULE>");
        }

        /// <summary>A new panel account whose configuration file holds a panel with these elements.</summary>
        private static void PanelAccount(string sName, string sPanel)
        {
            // The list row comes first; the editor then finds the file written below in the
            // account's folder.
            Seed.Row("&Panels", sName);
            // The folder is named after the account and sits under the database folder.
            string sFolder = Directory.CreateDirectory(Path.Combine(RAMV.GlobalSettings.CGlobalSettings.GetDataBaseFolder(), sName)).FullName;
            // The XML holds only CONFIGURATION/NETWORK/PANEL with the given elements inside.
            File.WriteAllText(Path.Combine(sFolder, sName + ".xml"), "<CONFIGURATION><NETWORK><PANEL>" + sPanel + "</PANEL></NETWORK></CONFIGURATION>");
        }

        /// <summary>
        /// Selects oBelow in the tree and double-clicks the element of the list with this node name.
        /// </summary>
        private static IConfigurationNode AddElement(CMagicPanelFrmPanelView oView, IConfigurationNode oBelow, string sName)
        {
            ((TreeView)oView.PanelTreeView).SelectedNode = oBelow.LinkedTreeNode;
            // The element list is the single ListView on the configuration tab page; it offers the
            // elements that fit the selected tree node.
            ListView oList = Find<TabPage>(oView, "m_otabpage_configDlg").Controls.OfType<ListView>().Single();
            // Items are matched by the node name of their default node, held in the item's Tag;
            // Single fails if the list offers that element more or less than once.
            oList.Items.Cast<ListViewItem>().Single(i => ((IDefaultConfigurationNode)i.Tag).m_sNodeName == sName).Selected = true;
            // Raising the protected OnItemActivate does what a double-click on the selected item
            // does, without real input.
            typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oList, new object[] { EventArgs.Empty });
            // Last picks the newest sub node of that name, so repeated calls each return the
            // element they added.
            return oBelow.m_oSubNodes.Last(n => n.GetNodeName() == sName);
        }

        /// <summary>
        /// Opens the node's dialog with a double-click on its tree node.
        /// </summary>
        private static void DoubleClick(CMagicPanelFrmPanelView oView, IConfigurationNode oNode)
        {
            // The node control works on the tree's selection, so the node is selected before the
            // double-click.
            TreeView oTree = (TreeView)oView.PanelTreeView;
            oTree.SelectedNode = oNode.LinkedTreeNode;
            // OnDoubleClick is protected, so reflection raises it on the tree.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oTree, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The entries (with those of its sub-menus) of the context menu the tree shows for the selected node.
        /// </summary>
        private static IEnumerable<MenuItem> ContextMenu(CMagicPanelFrmPanelView oView)
        {
            // Flattens the menu depth first, each entry followed by the entries of its sub-menu.
            IEnumerable<MenuItem> Entries(Menu.MenuItemCollection oItems) => oItems.Cast<MenuItem>().SelectMany(m => new[] { m }.Concat(Entries(m.MenuItems)));
            // BuildContextMenu builds the menu for the node selected at this moment; ToList keeps
            // that snapshot.
            return Entries(((CGenericNodeControl)oView.Environment.GetObject(CEnvironmentClassKeys.NodeControl)).BuildContextMenu().MenuItems).ToList();
        }

        private static IConfigurationNode Panel(CMagicPanelFrmPanelView oView)
        {
            // Single expects exactly one network node under the environment.
            return oView.Environment.m_oSubNodes.Single().GetNode("PANEL");
        }

        /// <summary>The zones added (double-clicked in the element list) to the Logical grouping of a new account, which holds its Counters.</summary>
        private static IConfigurationNode[] NewZones(CMagicPanelFrmPanelView oView, int iCount)
        {
            // A new account's panel already holds Logical_Grouping, so the zones go below it.
            IConfigurationNode oGrouping = Panel(oView).GetNode("Logical_Grouping");
            // Each AddElement reselects the grouping, so every zone lands directly under it.
            return Enumerable.Range(0, iCount).Select(i => AddElement(oView, oGrouping, "Zone")).ToArray();
        }

        /// <summary>Selects the node in the tree and clicks the first entry of its context menu that oEntry picks.</summary>
        private static void Menu(CMagicPanelFrmPanelView oView, IConfigurationNode oNode, Func<BRATEZA.UTIL.CExtendedMenuItem, bool> oEntry)
        {
            ((TreeView)oView.PanelTreeView).SelectedNode = oNode.LinkedTreeNode;
            // First clicks the earliest matching entry in the flattened menu, sub-menu entries
            // included.
            ContextMenu(oView).OfType<BRATEZA.UTIL.CExtendedMenuItem>().First(oEntry).PerformClick();
        }

        /// <summary>
        /// Picks the entry that adds a RULE_STATE node.
        /// </summary>
        private static bool RuleEntry(BRATEZA.UTIL.CExtendedMenuItem oItem) => (oItem.Tag as IDefaultConfigurationNode)?.m_sNodeName == "RULE_STATE";

        /// <summary>Each rule of the node: its label and its sub nodes.</summary>
        private static string[] Rules(IConfigurationNode oNode)
        {
            // A rule whose tree text is "Rule X" with a condition and an administration gives
            // "Rule X: CONDITION_STATE,GENERAL_ADMINISTRATION"; a rule with no tree node gives
            // only ": " and its sub node names.
            return oNode.m_oSubNodes.Select(r => r.LinkedTreeNode?.Text + ": " + string.Join(",", r.m_oSubNodes.Select(c => c.GetNodeName()))).ToArray();
        }

        /// <summary>
        /// Runs xdotool (the real pointer and keyboard) with these arguments, this thread's messages handled meanwhile.
        /// </summary>
        private static void Xdotool(string sArguments)
        {
            // xdotool's input reaches this UI thread as ordinary messages, so the thread must not
            // block while the process runs.
            using (Process oProcess = Process.Start("xdotool", sArguments))
            {
                // Waits at most 15 seconds, pumping messages every 20 ms; posted CheckDialogs
                // calls run here too, so a dialog opened by the input can be answered.
                for (DateTime dtEnd = DateTime.Now.AddSeconds(15); !oProcess.HasExited && DateTime.Now < dtEnd; Thread.Sleep(20))
                {
                    Application.DoEvents();
                }
            }
            // Handles what the input queued just before the process ended.
            Application.DoEvents();
        }

        /// <summary>
        /// Drags the node onto oOnto in the tree with the real pointer, Ctrl held (Mono's X11 drag hands the drop no
        /// key state); the first steps go towards the target.
        /// </summary>
        private static void CtrlDrag(CMagicPanelFrmPanelView oView, IConfigurationNode oNode, IConfigurationNode oOnto)
        {
            TreeView oTree = (TreeView)oView.PanelTreeView;
            // The node must be scrolled into view, or its Bounds would point outside the visible
            // tree.
            oNode.LinkedTreeNode.EnsureVisible();
            // Aims 8 pixels right and 6 down from the node's corner, inside its label.
            Point oFrom = oTree.PointToScreen(oNode.LinkedTreeNode.Bounds.Location + new Size(8, 6));
            Point oTo = oTree.PointToScreen(oOnto.LinkedTreeNode.Bounds.Location + new Size(8, 6));
            // Gives +2 when the target is lower and -2 when higher; from y 100 to y 140 the first
            // two moves reach y 102 and 104.
            int iStep = Math.Sign(oTo.Y - oFrom.Y) * 2;
            // Ctrl goes down before the button; two small steps start the drag, then the pointer
            // jumps to the target, moves 2 pixels sideways, and is released before Ctrl is let go.
            Xdotool($"mousemove {oFrom.X} {oFrom.Y} keydown ctrl sleep 0.2 mousedown 1 mousemove {oFrom.X + 4} {oFrom.Y + iStep} sleep 0.2 mousemove {oFrom.X + 8} {oFrom.Y + 2 * iStep} sleep 0.2 mousemove {oTo.X} {oTo.Y} sleep 0.3 mousemove {oTo.X + 2} {oTo.Y} sleep 0.3 mouseup 1 keyup ctrl");
        }

        /// <summary>
        /// A new account has no file until the first save.
        /// </summary>
        [Fact]
        public void Open_ShowsANewConfiguration_SaveWritesItsFile()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-NEW");
                string sFile = null, sRoot = null;
                // File name and root text are read inside the editor; the asserts run after it has
                // closed.
                Open(oMain, "EDIT-NEW", v =>
                {
                    sRoot = ((TreeView)v.PanelTreeView).Nodes[0].Text;
                    sFile = v.Environment.m_sConfigurationXMLFileName;
                    // The editor must not write the file just by opening.
                    Assert.False(File.Exists(sFile));
                    Click(v, "&File", "&Save");
                });
                Assert.Equal("Network", sRoot);
                Assert.True(File.Exists(sFile), "nothing saved");
                // The system counters the counter rule adds on load are not written
                Assert.DoesNotContain("FIRE_LOCAL", File.ReadAllText(sFile));
            });
        }

        [Fact]
        public void Open_Again_ShowsTheSavedTree()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-AGAIN");
                Open(oMain, "EDIT-AGAIN", v =>
                {
                    // Sets the label on the model directly, without its dialog.
                    Panel(v).SetPropertyValue("label", "Hall");
                    Click(v, "&File", "&Save");
                });
                string sLabel = null;
                // A second Open loads the account from the file the first one saved.
                Open(oMain, "EDIT-AGAIN", v => sLabel = Panel(v).GetPropertyValue("label"));
                Assert.Equal("Hall", sLabel);
            });
        }

        [Fact]
        public void ContextMenu_AddsARuleUnderAZoneAndThePanel_KeptOnReopen()
        {
            Run(oMain =>
            {
                // One zone without rules under the grouping.
                PanelAccount("EDIT-RULES", "<Logical_Grouping><Zone /></Logical_Grouping>");
                // Local helper that finds the zone again in each editor session, since every Open
                // builds new nodes.
                IConfigurationNode Zone(CMagicPanelFrmPanelView v) => Panel(v).GetNode("Logical_Grouping").GetNode("Zone");
                // The rules each node's tree shows, by their names
                string[][] Rules(CMagicPanelFrmPanelView v) => new[] { Zone(v), Panel(v) }.Select(n => n.LinkedTreeNode.Nodes.Cast<TreeNode>().Where(t => ((IConfigurationNode)t.Tag).GetNodeName() == "RULE_STATE").Select(t => t.Text).ToArray()).ToArray();
                string[][] aShown = null;
                Open(oMain, "EDIT-RULES", v =>
                {
                    // The context menu is built from the node control after selecting each node in
                    // turn.
                    var oControl = (CGenericNodeControl)v.Environment.GetObject(CEnvironmentClassKeys.NodeControl);
                    // The zone appears twice, so it gets two rules; the panel gets one.
                    foreach (IConfigurationNode oNode in new[] { Zone(v), Zone(v), Panel(v) })
                    {
                        ((TreeView)v.PanelTreeView).SelectedNode = oNode.LinkedTreeNode;
                        // Single requires exactly one top-level entry adding RULE_STATE.
                        oControl.BuildContextMenu().MenuItems.OfType<BRATEZA.UTIL.CExtendedMenuItem>().Single(m => (m.Tag as IDefaultConfigurationNode)?.m_sNodeName == "RULE_STATE").PerformClick();
                    }
                    aShown = Rules(v);
                    Click(v, "&File", "&Save");
                });
                string[][] aReopened = null;
                Open(oMain, "EDIT-RULES", v => aReopened = Rules(v));
                // The second rule goes before the default rule, which stays last; each rule is shown once
                Assert.Equal(new[] { "Rule 84616", "Rule 84617", "84618" }, aShown[0]);
                // One click on the panel leaves two rule nodes under it.
                Assert.Equal(2, aShown[1].Length);
                // Reopened, the rules carry the names they had
                Assert.Equal(aShown, aReopened);
            });
        }

        [Fact]
        public void ZoneContextMenu_TemplateDialog_TakesNoEmptyName()
        {
            Run(oMain =>
            {
                // The zone already has a RULE_STATE.
                PanelAccount("EDIT-TEMPLATE-NAME", "<Logical_Grouping><Zone><RULE_STATE /></Zone></Logical_Grouping>");
                bool bNamed = false;
                string sTemplates = null;
                Open(oMain, "EDIT-TEMPLATE-NAME", v =>
                {
                    // Templates land in this folder; the path is read before the editor closes.
                    sTemplates = v.Environment.TemplatesFullPath;
                    OnDialog<BRATEZA.PanelConfig.ConfigControl.CAddNewTemplate>(d =>
                    {
                        // OK is clicked while the name box is still empty.
                        Find<Button>(d, "m_oOk").PerformClick();
                        Find<TextBox>(d, "m_otxt_TemplateName").Text = "Zone";
                        // With a name typed, OK must be enabled.
                        bNamed = Find<Button>(d, "m_oOk").Enabled;
                        // Cancel closes the dialog without saving a template.
                        Find<Button>(d, "m_oCancel").PerformClick();
                    });
                    ((TreeView)v.PanelTreeView).SelectedNode = Panel(v).GetNode("Logical_Grouping").GetNode("Zone").LinkedTreeNode;
                    // The template entry is matched by its Modifier rather than its text.
                    ContextMenu(v).OfType<BRATEZA.UTIL.CExtendedMenuItem>().Single(m => m.Modifier == "AddNewTemplate").PerformClick();
                });
                // A template saved with an empty name would be the file ".xml" in that folder.
                Assert.False(File.Exists(Path.Combine(sTemplates, ".xml")), "OK took an empty name");
                Assert.True(bNamed, "OK stays off with a name");
            });
        }

        [Fact]
        public void ElementList_AddsTwoNumberedZonesToANewAccount()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-ZONES");
                string[] aZones = null;
                // Each zone gives its tree text and siNumber, for instance "Zone 1".
                Open(oMain, "EDIT-ZONES", v => aZones = NewZones(v, 2).Select(z => z.LinkedTreeNode.Text + " " + z.GetPropertyValue("siNumber")).ToArray());
                Assert.Equal(new[] { "Zone 1", "Zone 2" }, aZones);
            });
        }

        [Fact]
        public void CtrlDrag_OfARuleOntoAZoneWithoutRules_BringsItsDefaultRule_ARuleAddedThenGoesBeforeIt()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-RULE-COPY");
                string[] aRules = null;
                Open(oMain, "EDIT-RULE-COPY", v =>
                {
                    // Two zones without rules.
                    IConfigurationNode[] aZone = NewZones(v, 2);
                    // Adds a rule to the first zone.
                    Menu(v, aZone[0], RuleEntry);
                    // Ctrl-drags the first zone's first rule onto the second zone, copying it.
                    CtrlDrag(v, aZone[0].m_oSubNodes[0], aZone[1]);
                    // Adds a further rule to the second zone after the copy.
                    Menu(v, aZone[1], RuleEntry);
                    aRules = Rules(aZone[1]);
                });
                Assert.Equal(new[] { "Rule 84616: CONDITION_STATE,GENERAL_ADMINISTRATION", "Rule 84617: CONDITION_STATE,GENERAL_ADMINISTRATION", "84618: GENERAL_ADMINISTRATION" }, aRules);
            });
        }

        [Fact]
        public void Template_OfAZoneWithTwoRules_InsertedOnAnEmptyZone_GivesThoseRules()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-TEMPLATE-RULES");
                string[][] aZones = null;
                Open(oMain, "EDIT-TEMPLATE-RULES", v =>
                {
                    IConfigurationNode[] aZone = NewZones(v, 2);
                    Menu(v, aZone[0], RuleEntry);
                    Menu(v, aZone[0], RuleEntry);
                    // Saves the zone, which has two added rules, as the template TWO-RULES,
                    // choosing the m_orad_NodeName option.
                    OnDialog<BRATEZA.PanelConfig.ConfigControl.CAddNewTemplate>(d =>
                    {
                        Find<TextBox>(d, "m_otxt_TemplateName").Text = "TWO-RULES";
                        Find<RadioButton>(d, "m_orad_NodeName").Checked = true;
                        Find<Button>(d, "m_oOk").PerformClick();
                    });
                    // The template entry opens the dialog answered above.
                    Menu(v, aZone[0], m => m.Modifier == "AddNewTemplate");
                    // The add-from-template entry opens the template manager; Add inserts the
                    // selected template on the node the menu was opened for.
                    OnDialog<BRATEZA.PanelConfig.ConfigControl.CManageTemplates>(d =>
                    {
                        // Selects TWO-RULES by its shown text.
                        d.Templates.SelectedIndex = d.Templates.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "TWO-RULES");
                        // The Add button is the one labelled Add in the manager's FlowLayoutPanel.
                        d.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Add").PerformClick();
                        d.Close();
                    });
                    Menu(v, aZone[1], m => m.Modifier == "AddFromTemplate");
                    aZones = aZone.Select(Rules).ToArray();
                });
                // The rules in their order, the default rule last and without condition
                Assert.Equal(new[] { "Rule 84616: CONDITION_STATE,GENERAL_ADMINISTRATION", "Rule 84617: CONDITION_STATE,GENERAL_ADMINISTRATION", "84618: GENERAL_ADMINISTRATION" }, aZones[1]);
                // The zone built from the template matches its source zone rule for rule.
                Assert.Equal(aZones[0], aZones[1]);
            });
        }

        [Fact]
        public void ElementList_AddsAPrinterWithItsDefaultRules()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-PRINTER");
                IConfigurationNode oPrinter = null;
                // The printer goes directly under the panel.
                Open(oMain, "EDIT-PRINTER", v => oPrinter = AddElement(v, Panel(v), "PRINTER"));
                Assert.NotNull(oPrinter);
                // Eight RULE_EVENT sub nodes, each holding exactly one sub node.
                Assert.Equal(8, oPrinter.m_oSubNodes.Count(n => n.GetNodeName() == "RULE_EVENT" && n.m_iNoOfSubNodes == 1));
            });
        }

        [Fact]
        public void LsnModuleDialog_Ok_KeepsAChangedValue_AndRefusesTheModuleAsItsOwnRedundantModule()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-LSN");
                string sLabel = null, sRedundant = null, sSaid = null;
                bool bStayedOpen = false;
                int iBranch = 0;
                Open(oMain, "EDIT-LSN", v =>
                {
                    // A new LSN module under the panel.
                    IConfigurationNode oModule = AddElement(v, Panel(v), "LSN1500_MODULE");
                    // First dialog: a new text in m_otxt_rr20003 and OK.
                    OnDialog<CNodeDialog>(d =>
                    {
                        Find<TextBox>(d, "m_otxt_rr20003").Text = "Loop A";
                        Find<Button>(d, "m_obtn_ok").PerformClick();
                    });
                    DoubleClick(v, oModule);
                    // Counts the module's tree children after the first dialog has closed.
                    iBranch = oModule.LinkedTreeNode.Nodes.Count;
                    OnDialog<CNodeDialog>(d =>
                    {
                        // Types the module's own slot number into the m_otxti_rr20081 box.
                        Find<TextBox>(d, "m_otxti_rr20081").Text = oModule.GetPropertyValue("slotNumber");
                        // Registered inside the dialog's answer, before OK, because OK shows the
                        // message box modally.
                        OnMessageBox(DialogResult.OK, sText => sSaid = sText);
                        Find<Button>(d, "m_obtn_ok").PerformClick();
                        // Read after the message box has closed; the dialog is expected still
                        // open.
                        bStayedOpen = d.Visible;
                        // Cancel leaves the stored value unchanged.
                        Find<Button>(d, "m_obtn_cancel").PerformClick();
                    });
                    DoubleClick(v, oModule);
                    // Both values are read after both dialogs have closed.
                    sLabel = oModule.GetPropertyValue("label");
                    sRedundant = oModule.GetPropertyValue("redundantModule");
                });
                Assert.Equal("Loop A", sLabel);
                Assert.Equal(3, iBranch);
                Assert.True(bStayedOpen, "the dialog closed on a wrong value");
                // The message text is expected to hold this resource number.
                Assert.Contains("10283", sSaid);
                // The refused value was not taken.
                Assert.Equal("0", sRedundant);
            });
        }

        [Fact]
        public void NewModulesAndDetectors_GetTheirOwnNumbers_BothModuleDialogsConfirm()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-NUMBERS");
                string[] aSlots = null, aAddresses = null;
                string sSaid = null;
                Open(oMain, "EDIT-NUMBERS", v =>
                {
                    // Two modules added one after the other; the second gets the next free slot.
                    IConfigurationNode[] aModules = { AddElement(v, Panel(v), "LSN1500_MODULE"), AddElement(v, Panel(v), "LSN1500_MODULE") };
                    // The detectors go on the second module's bus.
                    IConfigurationNode oBus = aModules[1].GetNode("LSN_BUS");
                    AddElement(v, oBus, "O410I");
                    AddElement(v, oBus, "O410I");
                    foreach (IConfigurationNode oModule in aModules)
                    {
                        // Each module's dialog gets the label "Loop " plus its slot number, then
                        // OK.
                        OnDialog<CNodeDialog>(d =>
                        {
                            Find<TextBox>(d, "m_otxt_rr20003").Text = "Loop " + oModule.GetPropertyValue("slotNumber");
                            // Registered in case OK shows a message box; sSaid stays null when
                            // none appears.
                            OnMessageBox(DialogResult.OK, sText => sSaid = sText);
                            Find<Button>(d, "m_obtn_ok").PerformClick();
                        });
                        DoubleClick(v, oModule);
                    }
                    aSlots = aModules.Select(m => m.GetPropertyValue("slotNumber") + " " + m.GetPropertyValue("label")).ToArray();
                    // Each detector gives "siNumber-subNumber".
                    aAddresses = oBus.m_oSubNodes.Select(n => n.GetPropertyValue("siNumber") + "-" + n.GetPropertyValue("subNumber")).ToArray();
                });
                // An LSN module takes two slots
                Assert.Equal(new[] { "1 Loop 1", "3 Loop 3" }, aSlots);
                // The two detectors get different addresses, 1-1 and 2-2.
                Assert.Equal(new[] { "1-1", "2-2" }, aAddresses);
                // Neither OK was questioned by a message box.
                Assert.Null(sSaid);
            });
        }

        [Fact]
        public void Open_Template_EditsInTemplateMode_NoPanelConnectionOffered()
        {
            Run(oMain =>
            {
                // The account is a row of the Templates list and is opened from there.
                Seed.Row("&Templates", "EDIT-TEMPLATE");
                string[] oEntries = null;
                string sSend = null;
                bool bTemplateMode = false;
                Open(oMain, "EDIT-TEMPLATE", v =>
                {
                    bTemplateMode = v.Environment.IsInTemplateMode;
                    ((TreeView)v.PanelTreeView).SelectedNode = ((TreeView)v.PanelTreeView).Nodes[0];
                    oEntries = ContextMenu(v).Select(m => m.Text).ToArray();
                    // The text of the menu entry that must be absent, read from the editor's
                    // resources.
                    sSend = v.Environment.GetResource(92063);
                }, "&Templates");
                Assert.True(bTemplateMode);
                Assert.NotEmpty(oEntries);
                // Neither the login nor the configuration's transfer to the panel (as a panel account's network node offers)
                Assert.DoesNotContain("Login", oEntries);
                Assert.DoesNotContain(sSend, oEntries);
            });
        }

        [Fact]
        public void ToolsHistory_ListsOnlyTheOpenAccountsRows()
        {
            Run(oMain =>
            {
                // Two accounts whose names share the prefix EDIT-HIST.
                Seed.Row("&Panels", "EDIT-HIST");
                Seed.Row("&Panels", "EDIT-HIST 2");
                Seed.History("EDIT-HIST-ROW", DateTime.Now, "EDIT-HIST");
                Seed.History("EDIT-HIST 2-ROW", DateTime.Now, "EDIT-HIST 2");
                // The older row is dated well before the others.
                Seed.History("EDIT-HIST 2-OLD", new DateTime(2009, 9, 28), "EDIT-HIST 2");
                string[] aAll = { "EDIT-HIST 2-OLD", "EDIT-HIST 2-ROW", "EDIT-HIST-ROW" };
                // Resets the history list so its rows are not limited by another test's filter.
                CHistoryList.GetInstance().Filter(null); // the main window's list as it starts (other tests filter it)
                foreach (string sName in new[] { "EDIT-HIST", "EDIT-HIST 2" })
                {
                    string[] aShown = null;
                    Open(oMain, sName, v =>
                    {
                        // Tools/History shows the open account's history in a CUnitHistory dialog.
                        OnDialog<CUnitHistory>(d =>
                        {
                            aShown = ((DataView)Find<DataGrid>(d, "dgList").DataSource).Cast<DataRowView>().Select(r => r["Details"].ToString()).ToArray();
                            d.Close();
                        });
                        Click(v, "&Tools", "&History");
                    });
                    // The prefix "EDIT-HIST-" does not match "EDIT-HIST 2-...", so each account
                    // keeps only its own rows.
                    Assert.Equal(aAll.Where(s => s.StartsWith(sName + "-")), aShown);
                }
                // Then the main window's History list: every account's rows, one account's by its name, all again.
                Func<string[]> oListed = () => ((DataView)Grid(oMain).DataSource).Cast<DataRowView>().Select(r => r["Details"].ToString()).Where(s => s.StartsWith("EDIT-HIST")).OrderBy(s => s).ToArray();
                Click(oMain, "&Lists", "&History");
                Assert.Equal(aAll, oListed());
                // The second pass filters with an empty name, and StartsWith("") accepts every
                // row.
                foreach (string sPanel in new[] { "EDIT-HIST 2", "" })
                {
                    // The filter dialog takes the panel name and OK.
                    OnDialog<CFilterDialog>(d => { Find<ComboBox>(d, "cmbPanelName").Text = sPanel; Find<Button>(d, "cmdOK").PerformClick(); });
                    Click(oMain, "&File", "&Filter");
                    Assert.Equal(aAll.Where(s => s.StartsWith(sPanel)), oListed());
                }
            });
        }

        [Fact]
        public void NodeDialog_Ok_KeepsTheChangedValue()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-DIALOG");
                string sLabel = null;
                bool bRefused = false, bOnScreen = false;
                Open(oMain, "EDIT-DIALOG", v =>
                {
                    // The panel's dialog: new label, then two values tried for the m_otxti_rr20005
                    // box.
                    OnDialog<CNodeDialog>(d =>
                    {
                        Find<TextBox>(d, "m_otxt_rr20003").Text = "Store";
                        Button oOk = Find<Button>(d, "m_obtn_ok");
                        // OK must be off while 99999 is entered.
                        Find<TextBox>(d, "m_otxti_rr20005").Text = "99999";
                        bRefused = !oOk.Enabled;
                        // A value within range turns OK on again.
                        Find<TextBox>(d, "m_otxti_rr20005").Text = "7";
                        // The whole dialog must lie inside the primary screen.
                        bOnScreen = Screen.PrimaryScreen.Bounds.Contains(d.Bounds);
                        // The mouse clicks OK where it shows.
                        Point oAt = oOk.PointToScreen(new Point(oOk.Width / 2, oOk.Height / 2));
                        // A real click in the middle of OK.
                        Xdotool($"mousemove {oAt.X} {oAt.Y} click 1");
                    });
                    // Double-clicking the panel opens the dialog answered above.
                    DoubleClick(v, Panel(v));
                    // Gives "label/netNode", expected "Store/7".
                    sLabel = Panel(v).GetPropertyValue("label") + "/" + Panel(v).GetPropertyValue("netNode");
                });
                Assert.True(bRefused, "OK took a net node number past the limit");
                Assert.True(bOnScreen, "the panel's dialog is not on the screen");
                Assert.Equal("Store/7", sLabel);
            });
        }

        private static IConfigurationNode Bus(CMagicPanelFrmPanelView oView)
        {
            // The bus of the single LSN module that Account writes.
            return Panel(oView).GetNode("LSN1500_MODULE").GetNode("LSN_BUS");
        }

        [Fact]
        public void NodeDialogs_Ok_CloseOneAfterAnother_KeepingTheirValues()
        {
            Run(oMain =>
            {
                Account("EDIT-LABEL", "1");
                string[] aLabels = null;
                Open(oMain, "EDIT-LABEL", v =>
                {
                    // The panel, its module and the detector on the bus.
                    IConfigurationNode[] aNodes = { Panel(v), Panel(v).GetNode("LSN1500_MODULE"), Bus(v).m_oSubNodes[0] };
                    foreach (IConfigurationNode oNode in aNodes)
                    {
                        OnDialog<CNodeDialog>(d =>
                        {
                            // Each dialog gets its node's name in m_otxt_rr20003 and is closed
                            // with OK.
                            Find<TextBox>(d, "m_otxt_rr20003").Text = oNode.GetNodeName();
                            Find<Button>(d, "m_obtn_ok").PerformClick();
                        });
                        // Keys go to the focused window (there is no window manager): the editor is focused, Enter opens the selected node's dialog;
                        // the editor stays the active form meanwhile.
                        ((TreeView)v.PanelTreeView).SelectedNode = oNode.LinkedTreeNode;
                        ((TreeView)v.PanelTreeView).Focus();
                        // Focuses the editor window, then presses Return, which opens the dialog
                        // of the selected node.
                        Xdotool($"windowfocus {v.Handle} key Return");
                    }
                    // The keyboard follows the pointer again, as on the X server's start.
                    Xdotool("windowfocus 1");
                    aLabels = aNodes.Select(n => n.GetPropertyValue("label")).ToArray();
                });
                // Each node kept the text typed in its own dialog.
                Assert.Equal(new[] { "PANEL", "LSN1500_MODULE", "O410I" }, aLabels);
            });
        }

        [Fact]
        public void CtrlDrag_CopiesTheDevice()
        {
            Run(oMain =>
            {
                Account("EDIT-COPY", "1");
                string[] aLabels = null;
                Open(oMain, "EDIT-COPY", v =>
                {
                    IConfigurationNode oBus = Bus(v);
                    // The device is dragged onto its own bus.
                    CtrlDrag(v, oBus.m_oSubNodes[0], oBus);
                    // Each device gives "label siNumber-subNumber".
                    aLabels = oBus.m_oSubNodes.Select(n => n.GetPropertyValue("label") + " " + n.GetPropertyValue("siNumber") + "-" + n.GetPropertyValue("subNumber")).ToArray();
                });
                // The copy gets the next address
                Assert.Equal(new[] { "A 5-1", "A 6-2" }, aLabels);
            });
        }

        [Theory]
        [InlineData("1", new[] { "Logical address 5-1 can not be used on multiple devices at the same time!" })]
        [InlineData("2", new string[0])]
        public void ConsistencyCheck_ListsDevicesSharingAnAddress(string sSecondAddress, string[] aExpected)
        {
            Run(oMain =>
            {
                // Two devices with subNumbers "1" and the given one; "1" makes both use address
                // 5-1.
                Account("EDIT-CHECK" + sSecondAddress, "1", sSecondAddress);
                string[] aListed = new string[0];
                Open(oMain, "EDIT-CHECK" + sSecondAddress, v =>
                {
                    OnDialog<CConsistencyCheckDialog>(d =>
                    {
                        // Third column of each result, with duplicates removed.
                        aListed = d.Results.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).Distinct().ToArray();
                        d.DialogResult = DialogResult.OK;
                    });
                    // The check is started from the toolbar button carrying the consistency-check
                    // tag.
                    v.ToolBar.Items.Cast<ToolStripItem>().Single(b => (string)b.Tag == BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.ConsistencyCheck).PerformClick();
                });
                Assert.Equal(aExpected, aListed);
            });
        }

        [Fact]
        public void QuickReport_OfTheLsnModule_ListsOnlyTheNodesWithAnSiType()
        {
            Run(oMain =>
            {
                // Two O410I devices, subNumbers 1 and 2.
                Account("EDIT-REPORT", "1", "2");
                string[] aShown = null;
                Open(oMain, "EDIT-REPORT", v =>
                {
                    ((TreeView)v.PanelTreeView).SelectedNode = Panel(v).GetNode("LSN1500_MODULE").LinkedTreeNode;
                    // The report manager opens first; its Open button shows the quick report,
                    // answered by the nested registration made before the click.
                    OnDialog<BRATEZA.PanelConfig.MagicPanelReports.CReportManager>(m =>
                    {
                        OnDialog<BRATEZA.PanelConfig.MagicPanelReports.CQuickReport>(r =>
                        {
                            // Columns 1 and 3 of each row of the quick report's list, joined.
                            aShown = r.Controls.Find("m_oQRViewer", true).Single().Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + i.SubItems[3].Text).ToArray();
                            r.Close();
                        });
                        Find<Button>(m, "m_obtnOpen").PerformClick();
                        // The manager is closed after the quick report has closed.
                        m.Close();
                    });
                    v.ToolBar.Items.Cast<ToolStripItem>().Single(b => (string)b.Tag == BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.Report).PerformClick();
                });
                Assert.Equal(new[] { "O410i : 1", "O410i : 2" }, aShown);
            });
        }

        [Fact]
        public void SummaryByName_OfABus_ListsEachDeviceName()
        {
            Run(oMain =>
            {
                Account("EDIT-SUMMARY", "1");
                string[] aNames = null;
                Open(oMain, "EDIT-SUMMARY", v =>
                {
                    // Adds an OT410I next to the existing O410I.
                    AddElement(v, Bus(v), "OT410I");
                    ((TreeView)v.PanelTreeView).SelectedNode = Bus(v).LinkedTreeNode;
                    OnDialog<BRATEZA.PanelConfig.MagicPanelReports.CSummaryDialog>(d =>
                    {
                        aNames = d.Table.Rows.Cast<DataRow>().Select(r => r["Element"].ToString()).ToArray();
                        d.Close();
                    });
                    // The summary entry is matched by its Modifier.
                    ContextMenu(v).OfType<BRATEZA.UTIL.CExtendedMenuItem>().Single(m => m.Modifier == "SummaryForLSNBUSByName").PerformClick();
                });
                // One row per device, each with its element name.
                Assert.Equal(new[] { "O410i", "Ot410i" }, aNames);
            });
        }
    }
}
