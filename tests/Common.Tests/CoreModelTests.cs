/*
 * Builds a small definitions file and a configuration file in a fresh temporary folder, loads the
 * definitions into a CEnvironmentClass and reads the configuration through CXMLReadWrite into a
 * single root node. Open does this for each test and also adds that root to the environment's
 * m_oSubNodes, so every test works on its own environment and files. The first test checks the
 * values read, a value supplied by a definition default, and a neverSave property dropped on
 * saving. The second checks that CAddition stops at the Max of a definition.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BRATEZA.PanelConfig.Common;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// The legacy core model: node definitions, a configuration read into a tree of CTreeNode,
    /// the rules of the definitions, and the configuration written back.
    /// </summary>
    [Collection("The current environment")]
    public class CoreModelTests
    {
        /// <summary>
        /// The definitions chain NETWORK, PANEL and LSN1500_MODULE through SubNodesPossible.
        /// NETWORK is written under the save name CONFIG_NETWORK, the loop allows at most two
        /// instances (Max='2'), and its password property carries neverSave.
        /// </summary>
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' SubNodesPossible='PANEL' /></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' SubNodesPossible='LSN1500_MODULE' />" +
            "<PropertyNames><label default='Panel' /><startupLanguage default='en' /></PropertyNames></PANEL>" +
            "<LSN1500_MODULE><DEFAULT_PROPERTIES DisplayName='Loop' Max='2' />" +
            "<PropertyNames><label /><currentConsumption default='0' /><password neverSave='true' /></PropertyNames></LSN1500_MODULE>" +
            "</NodeDefinitions>";

        /// <summary>
        /// The configuration holds one panel with one loop. startupLanguage is absent, so any value
        /// read for it must come from the PANEL definition's default 'en'. The password is present,
        /// so saving can be seen to leave it out.
        /// </summary>
        private const string Configuration =
            "<CONFIGURATION><CONFIG_NETWORK><PANEL><label>P1</label>" +
            "<LSN1500_MODULE><label>Loop 1</label><currentConsumption>12</currentConsumption><password>secret</password></LSN1500_MODULE>" +
            "</PANEL></CONFIG_NETWORK></CONFIGURATION>";

        /// <summary>
        /// Returns the environment and the single root node; Single fails the test if the reader
        /// yields no root or more than one.
        /// </summary>
        private static (CEnvironmentClass, IConfigurationNode) Open(string folder)
        {
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            File.WriteAllText(Path.Combine(folder, "configuration.xml"), Configuration);
            var environment = new CEnvironmentClass(null);
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var nodes = new List<IConfigurationNode>();
            Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, Path.Combine(folder, "configuration.xml"), false));
            // The environment holds the tree that was read, and SaveXMLFile and CAddition are
            // later given this same environment.
            environment.m_oSubNodes.AddRange(nodes);
            return (environment, nodes.Single());
        }

        [Fact]
        public void A_configuration_is_read_into_nodes_and_saved_back_without_never_saved_properties()
        {
            // A folder named by a new GUID keeps this run's files apart from those of other tests.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "core-model-" + System.Guid.NewGuid().ToString("N"))).FullName;
            var (environment, network) = Open(folder);

            var panel = network.GetNode("PANEL");
            var loop = panel.GetNode("LSN1500_MODULE");
            // 'en' appears nowhere in the configuration file, so it is the definition default.
            Assert.Equal(("P1", "en"), (panel.GetPropertyValue("label"), panel.GetPropertyValue("startupLanguage")));
            Assert.Equal(("12", "secret"), (loop.GetPropertyValue("currentConsumption"), loop.GetPropertyValue("password")));

            var saved = Path.Combine(folder, "saved.xml");
            new CXMLReadWrite(environment).SaveXMLFile(network, saved);

            // The saved loop keeps currentConsumption, has no password element because of
            // neverSave, and the panel's defaulted startupLanguage is written out as well.
            var savedLoop = XElement.Load(saved).Descendants("LSN1500_MODULE").Single();
            Assert.Equal("12", (string)savedLoop.Element("currentConsumption"));
            Assert.Null(savedLoop.Element("password"));
            Assert.Equal("en", (string)XElement.Load(saved).Descendants("PANEL").Single().Element("startupLanguage"));
        }

        [Fact]
        public void Adding_nodes_stops_at_the_maximum_the_definition_allows()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "core-model-" + System.Guid.NewGuid().ToString("N"))).FullName;
            var (environment, network) = Open(folder);
            var panel = network.GetNode("PANEL");
            // m_oDefaultNodesTable is keyed by the element name of each definition.
            var loopDefinition = environment.m_oDefaultNodesTable["LSN1500_MODULE"];

            // The panel holds one loop against a Max of 2, so one more is still allowed.
            Assert.True(panel.CanBeSubNode(loopDefinition));
            // Adding one loop gives 1 + 1 = 2, which equals Max, so CanBeSubNode turns false
            // afterwards.
            new CAddition(environment).AddNodes(panel, null, loopDefinition, 1);

            Assert.Equal(2, panel.m_iNoOfSubNodes);
            Assert.False(panel.CanBeSubNode(loopDefinition));
        }
    }
}
