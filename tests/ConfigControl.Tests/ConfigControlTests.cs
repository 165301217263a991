/*
 * Checks two panel-specific parts of the configuration tree over a real read of a small
 * configuration. Open writes node definitions and a configuration with one network, one panel and
 * two loop modules (slots 3 and 4) into a new temporary folder. It then loads the definitions
 * through the panel's node creator and reads the file with the XML reader, returning the
 * environment, the single network and the folder. One test drives the sensim dialog's OK button
 * and checks the files it writes. The other asks the addition logic where a dragged module may be
 * inserted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.ConfigControl;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Xunit;

namespace ConfigControl.Tests
{
    /// <summary>
    /// The panel's own pieces of the configuration tree over a configuration read the way the
    /// program reads it (node definitions, the panel's node creator, the core XML reader).
    /// </summary>
    public class ConfigControlTests
    {
        /// <summary>
        /// The NETWORK definition supplies the SaveName CONFIG_NETWORK, so the configuration below
        /// stores the network under that tag.
        /// </summary>
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' SubNodesPossible='PANEL' /><PropertyNames><netGroup default='1' /><netNode default='2' /></PropertyNames></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' ParentNode='NETWORK' SubNodesPossible='LSN1500_MODULE' /></PANEL>" +
            "<LSN1500_MODULE><DEFAULT_PROPERTIES DisplayName='Loop' ParentNode='PANEL' /><PropertyNames><slot default='1' /></PropertyNames></LSN1500_MODULE>" +
            "</NodeDefinitions>";

        private const string Configuration =
            "<CONFIGURATION><version>4.3</version><CONFIG_NETWORK><netGroup>1</netGroup><netNode>2</netNode><PANEL>" +
            "<LSN1500_MODULE><slot>3</slot></LSN1500_MODULE>" +
            "<LSN1500_MODULE><slot>4</slot></LSN1500_MODULE>" +
            "</PANEL></CONFIG_NETWORK></CONFIGURATION>";

        /// <summary>
        /// Each call makes its own folder and environment, so tests share no state; the folder is
        /// returned for checking output files.
        /// </summary>
        private static (CEnvironmentClass, CTreeNodeNetwork, string) Open()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "config-control-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            var file = Path.Combine(folder, "Site.xml");
            File.WriteAllText(file, Configuration);
            var environment = new CEnvironmentClass(null) { m_sAccountName = "Site.xml", m_sConfigurationXMLFileName = file };
            environment.NodeCreator = new CMagicPanelNodeCreator(environment);
            // The node creator must be set before LoadDefaultNodes and the read, or panel node
            // types could not be built.
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var nodes = new List<IConfigurationNode>();
            Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, file, false));
            environment.m_oSubNodes.AddRange(nodes);
            // Single fails unless the read yields exactly one top-level node, the network.
            return (environment, (CTreeNodeNetwork)nodes.Single(), folder);
        }

        [Fact]
        public void The_sensim_dialog_writes_one_file_per_checked_module_named_after_the_configuration_net_node_and_slot()
        {
            var (environment, network, folder) = Open();
            // The panel is the network's first sub-node, and its sub-nodes are the two loop
            // modules.
            var modules = network.m_oSubNodes[0].m_oSubNodes.ToList();

            using (var dialog = new CCreateSensimFile(environment, modules, network))
            {
                // PerformClick raises Click only when the button can be selected, so the form is
                // shown first.
                dialog.Show();
                ((Button)dialog.Controls.Find("m_obtn_Ok", true).Single()).PerformClick();
            }

            // Each file name is the account name without extension, then netGroup, netNode and
            // slot: "Site", 1, 2 and 3 give Site-1-2-3.txt.
            Assert.Contains("Slot=3", File.ReadAllLines(Path.Combine(folder, "Site-1-2-3.txt")));
            Assert.Contains("NetNode=2", File.ReadAllLines(Path.Combine(folder, "Site-1-2-4.txt")));
        }

        [Theory]
        [InlineData(DragDropEffects.Move, int.MinValue)]
        [InlineData(DragDropEffects.Copy, 1)]
        public void A_module_moved_onto_its_own_panel_is_refused_while_a_copy_goes_in(DragDropEffects effect, int expected)
        {
            var (environment, network, _) = Open();
            var panel = network.m_oSubNodes[0];
            // Only the construction matters here; the instance is thrown away.
            _ = new CGenericNodeControl(environment);

            // With Move the result is int.MinValue, meaning the drop is refused; with Copy it is
            // position 1.
            var position = new CMagicPanelAddition(environment).AdjustInsertPositionForMove(1, false, panel, panel.m_oSubNodes[0], effect);

            Assert.Equal(expected, position);
        }
    }
}
