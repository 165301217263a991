using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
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
        private static void Open(CCruxDialog oMain, string sName, Action<CMagicPanelFrmPanelView> oJob)
        {
            Click(oMain, "&Lists", "&Panels");
            DataView oView = (DataView)Grid(oMain).DataSource;
            Grid(oMain).CurrentRowIndex = oView.Cast<DataRowView>().ToList().FindIndex(r => r["Name"].ToString() == sName);
            bool bHidden = false;
            OnDialog<CMagicPanelFrmPanelView>(v =>
            {
                bHidden = !oMain.Visible;
                oJob(v);
                Click(v, "&File", "E&xit");
            });
            Click(oMain, "&File", "&Open");
            Assert.True(bHidden, "the main window was not hidden");
            Assert.True(oMain.Visible, "the main window is not back");
        }

        /// <summary>
        /// Selects oBelow in the tree and double-clicks the element of the list with this node name.
        /// </summary>
        private static IConfigurationNode AddElement(CMagicPanelFrmPanelView oView, IConfigurationNode oBelow, string sName)
        {
            ((TreeView)oView.PanelTreeView).SelectedNode = oBelow.LinkedTreeNode;
            ListView oList = Find<TabPage>(oView, "m_otabpage_configDlg").Controls.OfType<ListView>().Single();
            oList.Items.Cast<ListViewItem>().Single(i => ((IDefaultConfigurationNode)i.Tag).m_sNodeName == sName).Selected = true;
            typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oList, new object[] { EventArgs.Empty });
            return oBelow.m_oSubNodes.Last(n => n.GetNodeName() == sName);
        }

        /// <summary>
        /// Opens the node's dialog with a double-click on its tree node.
        /// </summary>
        private static void DoubleClick(CMagicPanelFrmPanelView oView, IConfigurationNode oNode)
        {
            TreeView oTree = (TreeView)oView.PanelTreeView;
            oTree.SelectedNode = oNode.LinkedTreeNode;
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oTree, new object[] { EventArgs.Empty });
        }

        private static IConfigurationNode Panel(CMagicPanelFrmPanelView oView)
        {
            return oView.Environment.m_oSubNodes.Single().GetNode("PANEL");
        }

        [Fact]
        public void Open_ShowsANewConfiguration_SaveWritesItsFile()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-NEW");
                string sFile = null, sRoot = null;
                Open(oMain, "EDIT-NEW", v =>
                {
                    sRoot = ((TreeView)v.PanelTreeView).Nodes[0].Text;
                    sFile = v.Environment.m_sConfigurationXMLFileName;
                    Assert.False(File.Exists(sFile));
                    Click(v, "&File", "&Save");
                });
                Assert.Equal("Network", sRoot);
                Assert.True(File.Exists(sFile), "nothing saved");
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
                    Panel(v).SetPropertyValue("label", "Hall");
                    Click(v, "&File", "&Save");
                });
                string sLabel = null;
                Open(oMain, "EDIT-AGAIN", v => sLabel = Panel(v).GetPropertyValue("label"));
                Assert.Equal("Hall", sLabel);
            });
        }

        [Fact]
        public void ElementList_AddsAPrinterWithItsDefaultRules()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-PRINTER");
                IConfigurationNode oPrinter = null;
                Open(oMain, "EDIT-PRINTER", v => oPrinter = AddElement(v, Panel(v), "PRINTER"));
                Assert.NotNull(oPrinter);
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
                    IConfigurationNode oModule = AddElement(v, Panel(v), "LSN1500_MODULE");
                    OnDialog<CNodeDialog>(d =>
                    {
                        Find<TextBox>(d, "m_otxt_rr20003").Text = "Loop A";
                        Find<Button>(d, "m_obtn_ok").PerformClick();
                    });
                    DoubleClick(v, oModule);
                    iBranch = oModule.LinkedTreeNode.Nodes.Count;
                    OnDialog<CNodeDialog>(d =>
                    {
                        Find<TextBox>(d, "m_otxti_rr20081").Text = oModule.GetPropertyValue("slotNumber");
                        OnMessageBox(DialogResult.OK, sText => sSaid = sText);
                        Find<Button>(d, "m_obtn_ok").PerformClick();
                        bStayedOpen = d.Visible;
                        Find<Button>(d, "m_obtn_cancel").PerformClick();
                    });
                    DoubleClick(v, oModule);
                    sLabel = oModule.GetPropertyValue("label");
                    sRedundant = oModule.GetPropertyValue("redundantModule");
                });
                Assert.Equal("Loop A", sLabel);
                Assert.Equal(3, iBranch);
                Assert.True(bStayedOpen, "the dialog closed on a wrong value");
                Assert.Contains("10283", sSaid);
                Assert.Equal("0", sRedundant);
            });
        }

        [Fact]
        public void NodeDialog_Ok_KeepsTheChangedValue()
        {
            Run(oMain =>
            {
                Seed.Row("&Panels", "EDIT-DIALOG");
                string sLabel = null;
                Open(oMain, "EDIT-DIALOG", v =>
                {
                    TreeView oTree = (TreeView)v.PanelTreeView;
                    oTree.SelectedNode = Panel(v).LinkedTreeNode;
                    OnDialog<CNodeDialog>(d =>
                    {
                        Find<TextBox>(d, "m_otxt_rr20003").Text = "Store";
                        Find<Button>(d, "m_obtn_ok").PerformClick();
                    });
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oTree, new object[] { EventArgs.Empty });
                    sLabel = Panel(v).GetPropertyValue("label");
                });
                Assert.Equal("Store", sLabel);
            });
        }
    }
}
