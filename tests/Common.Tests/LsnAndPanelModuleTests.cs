/*
 * Reads a configuration of one panel carrying an ONBOARD node and one LSN module, whose loop holds
 * a detector, a RAS sensor and an LSNi RAS element. The tests check how the sensors of a loop are
 * listed and classed, how a detector's physical address is formed and parsed back, and where a
 * panel module lands in the tree view. OpenPanel builds a fresh environment and temporary files
 * for each test and returns the PANEL node. The Type attribute of each definition, a semicolon
 * list such as 'SENSORS;LSN_SENSORS', is what sets the three loop devices apart.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;
using Ixdalin.BT.RPS.Domain.Data;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// The LSN loop of a panel (sensor lists, physical addresses) and the place of panel modules
    /// in the configuration tree view, as the node controls and dependency rules use them.
    /// </summary>
    [Collection("The current environment")]
    public class LsnAndPanelModuleTests
    {
        /// <summary>
        /// DETECTOR and RAS_SENSOR1 carry the same Type list and differ only in element name, while
        /// LSNI_RAS has a type of its own. The module's Type list carries PANELMODULES, the group
        /// the tree-view test looks for.
        /// </summary>
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' SubNodesPossible='PANEL' /></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' SubNodesPossible='ONBOARD;LSN1500_MODULE' /></PANEL>" +
            "<ONBOARD><DEFAULT_PROPERTIES DisplayName='On board' /></ONBOARD>" +
            "<LSN1500_MODULE><DEFAULT_PROPERTIES DisplayName='LSN module' Type='PANELMODULES;LSNMODULES' SubNodesPossible='LSN_BUS' />" +
            "<PropertyNames><slot /></PropertyNames></LSN1500_MODULE>" +
            "<LSN_BUS><DEFAULT_PROPERTIES DisplayName='Loop' SubNodesPossible='DETECTOR;RAS_SENSOR1;LSNI_RAS' /><PropertyNames><port /></PropertyNames></LSN_BUS>" +
            "<DETECTOR><DEFAULT_PROPERTIES DisplayName='Detector' Type='SENSORS;LSN_SENSORS' /><PropertyNames><comAdr /></PropertyNames></DETECTOR>" +
            "<RAS_SENSOR1><DEFAULT_PROPERTIES DisplayName='RAS sensor' Type='SENSORS;LSN_SENSORS' /><PropertyNames><comAdr /></PropertyNames></RAS_SENSOR1>" +
            "<LSNI_RAS><DEFAULT_PROPERTIES DisplayName='LSNi RAS' Type='LSNi_RAS_TYPE' /><PropertyNames><comAdr /></PropertyNames></LSNI_RAS>" +
            "</NodeDefinitions>";

        private const string Configuration =
            "<CONFIGURATION><CONFIG_NETWORK><PANEL><ONBOARD />" +
            "<LSN1500_MODULE><slot>3</slot><LSN_BUS><port>2</port>" +
            "<DETECTOR><comAdr>5</comAdr></DETECTOR><RAS_SENSOR1><comAdr>6</comAdr></RAS_SENSOR1><LSNI_RAS><comAdr>7</comAdr></LSNI_RAS>" +
            "</LSN_BUS></LSN1500_MODULE></PANEL></CONFIG_NETWORK></CONFIGURATION>";

        /// <summary>
        /// Unlike the core model tests, the root is not added to the environment's m_oSubNodes. The
        /// tests reach the tree only through the returned node and its m_oParent.
        /// </summary>
        private static IConfigurationNode OpenPanel()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lsn-" + System.Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            File.WriteAllText(Path.Combine(folder, "configuration.xml"), Configuration);
            var environment = new CEnvironmentClass(null);
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var nodes = new List<IConfigurationNode>();
            Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, Path.Combine(folder, "configuration.xml"), false));
            return nodes.Single().GetNode("PANEL");
        }

        [Fact]
        public void The_sensors_of_a_loop_leave_out_ras_sensors_and_keep_lsni_ras_elements()
        {
            var module = OpenPanel().GetNode("LSN1500_MODULE");
            var bus = module.GetNode("LSN_BUS");

            // With false as the second argument, EnumerateSensors yields DETECTOR and then
            // LSNI_RAS, and skips RAS_SENSOR1.
            Assert.Equal(new[] { "DETECTOR", "LSNI_RAS" }, LsniRasLogic.EnumerateSensors(module, false).Select(node => node.m_sSaveName));
            // IsLsnSensor is narrower than the enumeration: it rejects both the RAS sensor and the
            // LSNi RAS element, so only the detector counts.
            Assert.True(LsniRasLogic.IsLsnSensor(bus.GetNode("DETECTOR").m_oDefaultNode));
            Assert.False(LsniRasLogic.IsLsnSensor(bus.GetNode("RAS_SENSOR1").m_oDefaultNode));
            Assert.False(LsniRasLogic.IsLsnSensor(bus.GetNode("LSNI_RAS").m_oDefaultNode));
        }

        [Fact]
        public void A_loop_device_is_found_again_by_its_physical_address()
        {
            var panel = OpenPanel();
            var detector = panel.GetNode("LSN1500_MODULE").GetNode("LSN_BUS").GetNode("DETECTOR");

            // The address is built from the module's slot, the loop's port and the detector's
            // comAdr, giving four dot-separated parts, the last of them 0 here.
            var address = detector.GetPhysicalAddress();

            Assert.Equal("3.2.5.0", address.ToString());
            Assert.True(PhysicalAddress.TryParse("3.2.5.0", out var parsed));
            // FindConfigurationNode resolves the parsed address to the very same node object, not
            // to an equal one.
            Assert.Same(detector, panel.FindConfigurationNode(parsed));
            // A three-part string is rejected, so TryParse needs all four parts.
            Assert.False(PhysicalAddress.TryParse("3.2.5", out _));
        }

        [Fact]
        public void A_panel_module_added_to_the_tree_view_goes_under_the_panel_modules_group()
        {
            var panel = OpenPanel();
            var network = panel.m_oParent;
            // The network node gets a bare TreeNode before LoadTreeBranch fills the tree view
            // below it.
            network.LinkedTreeNode = new TreeNode();
            network.LoadTreeBranch();
            var module = panel.GetNode("LSN1500_MODULE");

            // The tree view as the legacy loader builds it holds the module right under the panel.
            module.LinkedTreeNode.Remove();
            // AddUiNode places the module by its Type. The panel ends up with two children, with a
            // group named PANELMODULES at index 1 that holds the module.
            panel.AddUiNode(module);

            var group = panel.LinkedTreeNode.Nodes[1];
            Assert.Equal(DeviceTypeName, group.Name);
            Assert.Same(group, module.LinkedTreeNode.Parent);
            Assert.Equal(2, panel.LinkedTreeNode.Nodes.Count);

            // RemoveUiNode takes the module out again and leaves the group with no nodes.
            panel.RemoveUiNode(module);
            Assert.Empty(group.Nodes);
        }

        /// <summary>
        /// Matches PANELMODULES in the Type list of the LSN1500_MODULE definition.
        /// </summary>
        private const string DeviceTypeName = "PANELMODULES";
    }
}
