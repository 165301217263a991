using System;
using System.Collections.Generic;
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
        private static void Open(CCruxDialog oMain, string sName, Action<CMagicPanelFrmPanelView> oJob, string sList = "&Panels")
        {
            Click(oMain, "&Lists", sList);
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
                    Panel(v).SetPropertyValue("label", "Hall");
                    Click(v, "&File", "&Save");
                });
                string sLabel = null;
                Open(oMain, "EDIT-AGAIN", v => sLabel = Panel(v).GetPropertyValue("label"));
                Assert.Equal("Hall", sLabel);
            });
        }

        [Fact]
        public void Open_Template_EditsInTemplateMode_NoPanelConnectionOffered()
        {
            Run(oMain =>
            {
                Seed.Row("&Templates", "EDIT-TEMPLATE");
                string[] oEntries = null;
                string sSend = null;
                bool bTemplateMode = false;
                Open(oMain, "EDIT-TEMPLATE", v =>
                {
                    bTemplateMode = v.Environment.IsInTemplateMode;
                    ((TreeView)v.PanelTreeView).SelectedNode = ((TreeView)v.PanelTreeView).Nodes[0];
                    var oControl = (CGenericNodeControl)v.Environment.GetObject(CEnvironmentClassKeys.NodeControl);
                    IEnumerable<MenuItem> Entries(Menu.MenuItemCollection oItems) => oItems.Cast<MenuItem>().SelectMany(m => new[] { m }.Concat(Entries(m.MenuItems)));
                    oEntries = Entries(oControl.BuildContextMenu().MenuItems).Select(m => m.Text).ToArray();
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
