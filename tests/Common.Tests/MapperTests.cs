/*
 * Reads a configuration rooted at CONFIG, with a header, one network node and one switch with one
 * port, into a node tree. It then makes that environment the current one in CommonContainer's
 * environment provider and maps the root through the container's IMapper to a
 * ConfigurationNetwork. The asserts trace where each value lands: the header file name becomes the
 * system name; netGroup, netNode, label and siNumber of the NETWORK node fill the single node and
 * its panel; and the switch and port numbers carry across.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.Mapper;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// The node tree of a configuration mapped to the safety system overview export.
    /// </summary>
    [Collection("The current environment")]
    public class MapperTests
    {
        /// <summary>
        /// The NETWORK definition holds every property the mapper reads for a node. PANEL declares
        /// none of its own, yet the mapped panel's label and SI number come out of the NETWORK
        /// values.
        /// </summary>
        private const string Definitions =
            "<NodeDefinitions>" +
            "<CONFIG><DEFAULT_PROPERTIES SubNodesPossible='HEADER,NODES,SWITCHES' /></CONFIG>" +
            "<HEADER><DEFAULT_PROPERTIES /><PropertyNames><filename /></PropertyNames></HEADER>" +
            "<NODES><DEFAULT_PROPERTIES SubNodesPossible='NETWORK' /></NODES>" +
            "<NETWORK><DEFAULT_PROPERTIES SubNodesPossible='PANEL' /><PropertyNames><nodeType /><label /><netGroup /><netNode /><siNumber /></PropertyNames></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES /></PANEL>" +
            "<SWITCHES><DEFAULT_PROPERTIES SubNodesPossible='SWITCH' /></SWITCHES>" +
            "<SWITCH><DEFAULT_PROPERTIES SubNodesPossible='PORT' /><PropertyNames><number /></PropertyNames></SWITCH>" +
            "<PORT><DEFAULT_PROPERTIES /><PropertyNames><portNumber /></PropertyNames></PORT>" +
            "</NodeDefinitions>";

        /// <summary>
        /// The header file name is Site.xml, while the mapped system name is 'Site', the name
        /// without its extension.
        /// </summary>
        private const string Configuration =
            "<CONFIGURATION><CONFIG><HEADER><filename>Site.xml</filename></HEADER>" +
            "<NODES><NETWORK><nodeType>FPA5000</nodeType><label>Hall</label><netGroup>1</netGroup><netNode>2</netNode><siNumber>7</siNumber><PANEL /></NETWORK></NODES>" +
            "<SWITCHES><SWITCH><number>4</number><PORT><portNumber>3</portNumber></PORT></SWITCH></SWITCHES>" +
            "</CONFIG></CONFIGURATION>";

        [Fact]
        public void A_configuration_tree_is_mapped_to_the_overview_of_its_panels_and_switches()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mapper-" + System.Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            File.WriteAllText(Path.Combine(folder, "configuration.xml"), Configuration);
            // The environment is created with account version Version4Iteration3 for the mapping
            // below.
            var environment = new CEnvironmentClass(null) { GetCurrentAccountVersion = AccountVersion.Version4Iteration3 };
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var nodes = new List<IConfigurationNode>();
            Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, Path.Combine(folder, "configuration.xml"), false));
            ((EnvironmentProvider)CommonContainer.Resolve<IEnvironmentProvider>()).SetCurrentEnvironment(environment);

            // The environment is made current before mapping, and the mapper is resolved from the
            // same container as the environment provider.
            var network = CommonContainer.Resolve<IMapper>().Map<IConfigurationNode, ConfigurationNetwork>(nodes.Single());

            Assert.Equal("Site", network.Header.SystemName);
            var node = Assert.Single(network.Nodes);
            // Text values become numbers: netGroup '1', netNode '2' and siNumber '7' come out as
            // 1, 2 and 7.
            Assert.Equal((1, 2, "Hall", 7), (node.NetGroup, node.NetNode, node.Panel.Label, node.Panel.SiNumber));
            Assert.Equal((4, 3), (network.Switches.Single().Number, network.Switches.Single().Ports.Single().PortNumber));
        }
    }
}
