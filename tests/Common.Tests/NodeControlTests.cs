using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRATEZA.PanelConfig.Common;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// The node control: a configuration opened into its tree view, nodes added and deleted there
    /// through the tree's own operations, and the result saved with the Save button.
    /// </summary>
    [Collection("The current environment")]
    public class NodeControlTests
    {
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' SubNodesPossible='PANEL' /></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' SubNodesPossible='LSN1500_MODULE' /><PropertyNames><label /></PropertyNames></PANEL>" +
            "<LSN1500_MODULE><DEFAULT_PROPERTIES DisplayName='Loop' Max='3' /><PropertyNames><label default='Loop' /></PropertyNames></LSN1500_MODULE>" +
            "</NodeDefinitions>";

        private const string Configuration =
            "<CONFIGURATION><CONFIG_NETWORK><PANEL><label>P1</label>" +
            "<LSN1500_MODULE><label>Loop 1</label></LSN1500_MODULE>" +
            "</PANEL></CONFIG_NETWORK></CONFIGURATION>";

        [Fact]
        public void Nodes_added_and_deleted_in_the_tree_view_are_saved_with_the_save_button()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "node-control-" + System.Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            var file = Path.Combine(folder, "configuration.xml");
            File.WriteAllText(file, Configuration);
            var environment = new CEnvironmentClass(null);
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var control = new CGenericNodeControl(environment);

            Assert.True(control.InitTreeView(file, true));
            var tree = control.PanelView_TreeView;
            var panelTreeNode = tree.Nodes[0].Nodes[0];
            Assert.Single(panelTreeNode.Nodes);

            Assert.True(control.ProcessDragAndDrop(panelTreeNode, environment.m_oDefaultNodesTable["LSN1500_MODULE"], 2));
            Assert.False(control.ProcessDragAndDrop(panelTreeNode, environment.m_oDefaultNodesTable["LSN1500_MODULE"], 1));
            tree.SelectedNode = panelTreeNode.Nodes[0];
            Assert.True(control.ProcessKeyPress(Keys.Delete));

            var panel = (IConfigurationNode)panelTreeNode.Tag;
            Assert.Equal(new[] { "Loop", "Loop" }, panel.m_oSubNodes.Select(loop => loop.GetPropertyValue("label")));
            Assert.Equal(2, panelTreeNode.Nodes.Count);
            Assert.True(control.ProcessPanelViewButtonPress(ButtonTags.Save));
            Assert.Equal(2, XElement.Load(file).Descendants("LSN1500_MODULE").Count());
        }
    }
}
