/*
 * Tests for the panel rules. Each one writes the inline node definitions and configuration to a
 * fresh temp folder and loads them through the environment, the panel node creator and the XML
 * reader. It then adds nodes, calls one dependency class or container service on the tree, and
 * asserts on the nodes or the result it returns. A single lazily built container is shared by
 * every test. Tests that resolve services from it first make their own environment the current one
 * on its environment provider, because the provider keeps whichever environment was set last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Device.Patterns;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using Xunit;

namespace Dependency.Tests
{
    /// <summary>
    /// The rules of the panel nodes over a configuration read the way the program reads it:
    /// node definitions, the panel's node creator and the XML reader of the core model.
    /// </summary>
    public class DependencyRulesTests
    {
        /// <summary>
        /// Node type definitions: each element is a node type, ParentNode lists its allowed parents
        /// separated by semicolons (LINE may sit under either module), and PropertyNames give
        /// defaults. NETWORK carries SaveName CONFIG_NETWORK, which is the element name the
        /// configuration below uses for it. Several types share siType MP_SI_NAC and siNumber 5 on
        /// purpose, as the NAC tests rely on those defaults.
        /// </summary>
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' SubNodesPossible='PANEL' /><PropertyNames><netGroup default='1' /><netNode default='2' /></PropertyNames></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' ParentNode='NETWORK' /></PANEL>" +
            "<LSN1500_MODULE><DEFAULT_PROPERTIES DisplayName='Loop' Type='LSNMODULES' ParentNode='PANEL' /></LSN1500_MODULE>" +
            "<CONV_MODULE><DEFAULT_PROPERTIES DisplayName='Conventional' ParentNode='PANEL' /></CONV_MODULE>" +
            "<LINE><DEFAULT_PROPERTIES DisplayName='Line' ParentNode='LSN1500_MODULE;CONV_MODULE' /></LINE>" +
            "<LINE_SUPERVISION><DEFAULT_PROPERTIES DisplayName='Supervision' ParentNode='LINE' /></LINE_SUPERVISION>" +
            "<FLM430I4R2><DEFAULT_PROPERTIES DisplayName='FLM-430' ParentNode='PANEL' /></FLM430I4R2>" +
            "<RelayOutput><DEFAULT_PROPERTIES DisplayName='Relay' ParentNode='FLM430I4R2' />" +
            "<PropertyNames><siType default='MP_SI_RELAY' /><feedbackDelay default='0' /></PropertyNames></RelayOutput>" +
            "<FLM430_Input><DEFAULT_PROPERTIES DisplayName='Input' ParentNode='FLM430I4R2' /><PropertyNames><port default='1' /><siNumber default='1' /></PropertyNames></FLM430_Input>" +
            "<FEEDBACK_INPUT><DEFAULT_PROPERTIES DisplayName='Feedback' ParentNode='RelayOutput' /><PropertyNames><port default='1' /></PropertyNames></FEEDBACK_INPUT>" +
            "<NAC_GROUP_MODULE><DEFAULT_PROPERTIES DisplayName='NAC group' ParentNode='PANEL' />" +
            "<PropertyNames><siType default='MP_SI_NAC' /><siNumber default='5' /><subNumber default='0' /></PropertyNames></NAC_GROUP_MODULE>" +
            "<FULLEON_BASE_U><DEFAULT_PROPERTIES DisplayName='Sounder' ParentNode='LINE' />" +
            "<PropertyNames><siType default='MP_SI_NAC' /><siNumber default='5' /></PropertyNames></FULLEON_BASE_U>" +
            "<NAC_ACTION><DEFAULT_PROPERTIES DisplayName='NAC action' ParentNode='NAC_GROUP_MODULE' />" +
            "<PropertyNames><pattern enum='MP_ACM_CONTINOUS=Continuous;MP_ACM_DIN33404=DIN 33404' /></PropertyNames></NAC_ACTION>" +
            "<RELAY_RLE><DEFAULT_PROPERTIES DisplayName='Extinguishing relay' ParentNode='PANEL' />" +
            "<PropertyNames><siType default='MP_SI_FIREEXTINGUISHER' /><subType default='MP_ST_FIREEX_VDS' /><siNumber default='3' /></PropertyNames></RELAY_RLE>" +
            "<INPUT_RELAY><DEFAULT_PROPERTIES DisplayName='Input relay' ParentNode='RELAY_RLE' /><PropertyNames><port default='4' /><siNumber default='1' /></PropertyNames></INPUT_RELAY>" +
            "<RULES><DEFAULT_PROPERTIES DisplayName='Rules' ParentNode='PANEL' /></RULES>" +
            "<RULE_EVENT><DEFAULT_PROPERTIES DisplayName='Event rule' ParentNode='RULES' /></RULE_EVENT>" +
            "<RS232_PORT_TYPE><DEFAULT_PROPERTIES DisplayName='RS-232 port' ParentNode='PANEL' /><PropertyNames><connectedWith default='MP_SI_INVALID.0.0' /></PropertyNames></RS232_PORT_TYPE>" +
            "<CITYTIE><DEFAULT_PROPERTIES DisplayName='City tie' ParentNode='PANEL' /><PropertyNames><cityTieNumber default='1' /></PropertyNames></CITYTIE>" +
            "<FBF100><DEFAULT_PROPERTIES DisplayName='Fire brigade panel' ParentNode='PANEL' /><PropertyNames><address default='MP_SI_INVALID.0.0' /></PropertyNames></FBF100>" +
            "<NODES><DEFAULT_PROPERTIES DisplayName='Nodes' /></NODES>" +
            "<NET_INTERFACES><DEFAULT_PROPERTIES DisplayName='Net interfaces' ParentNode='NETWORK' /></NET_INTERFACES>" +
            "<NET_INTERFACE><DEFAULT_PROPERTIES DisplayName='Net interface' ParentNode='NET_INTERFACES' /><PropertyNames><interfaceNumber default='1' /><lineNumber default='0' /></PropertyNames></NET_INTERFACE>" +
            "</NodeDefinitions>";

        /// <summary>
        /// One network with one panel: an LSN and a conventional module, each with a line and its
        /// supervision node, an FLM430 with three relay outputs, and an empty NAC group.
        /// </summary>
        private const string Configuration =
            "<CONFIGURATION><CONFIG_NETWORK><PANEL>" +
            "<LSN1500_MODULE><LINE><LINE_SUPERVISION /></LINE></LSN1500_MODULE>" +
            "<CONV_MODULE><LINE><LINE_SUPERVISION /></LINE></CONV_MODULE>" +
            "<FLM430I4R2><RelayOutput /><RelayOutput /><RelayOutput /></FLM430I4R2>" +
            "<NAC_GROUP_MODULE />" +
            "" +
            "</PANEL></CONFIG_NETWORK></CONFIGURATION>";

        /// <summary>
        /// Lazy runs the factory once, the first time Value is read from any test, so the
        /// environment variable is set and the container built once per process.
        /// </summary>
        private static readonly Lazy<IContainer> Container = new Lazy<IContainer>(() =>
        {
            // Points XDG_DATA_HOME at a newly created, uniquely named temp directory before the
            // container is initialized.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dependency-tests-" + Guid.NewGuid().ToString("N"))).FullName);
            // The four registers are handed to the container bridge in this order and their result
            // becomes the shared container.
            return ContainerBridge.Initialize(new IContainerRegister[]
            {
                new FeatureFlagContainerRegister(),
                new BRATEZA.PanelConfig.Common.Bootstrap(),
                new Ixdalin.BT.RPS.Service.Bootstrap(),
                new BRATEZA.PanelConfig.MagicPanelDependency.Bootstrap()
            });
        });

        /// <summary>
        /// Builds a fresh environment and node tree for one test. The optional texts dictionary is
        /// wrapped in Texts for the environment, and without it the environment gets null.
        /// </summary>
        private static (CEnvironmentClass, CTreeNodeNetwork) Open(Dictionary<string, string> texts = null)
        {
            // Reading Value forces the container to exist before any environment or node is
            // created.
            _ = Container.Value;
            // A new folder per call keeps the files of one test apart from those of others.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dependency-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            File.WriteAllText(Path.Combine(folder, "configuration.xml"), Configuration);
            var environment = new CEnvironmentClass(texts == null ? null : new Texts(texts)) { GetCurrentAccountVersion = AccountVersion.Version4Iteration3 };
            // The panel node creator is attached before the definitions are loaded and the
            // configuration is read.
            environment.NodeCreator = new CMagicPanelNodeCreator(environment);
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var nodes = new List<IConfigurationNode>();
            // The read must report success, otherwise the test fails here rather than on an empty
            // tree.
            Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, Path.Combine(folder, "configuration.xml"), false));
            // The read nodes also become the environment's own sub nodes, so rules that start from
            // the environment see this tree.
            environment.m_oSubNodes.AddRange(nodes);
            // Single throws unless the configuration yielded exactly one top node, which is the
            // CONFIG_NETWORK element read as a network.
            return (environment, (CTreeNodeNetwork)nodes.Single());
        }

        /// <summary>
        /// Each case gives the module type, the minimum load voltage of the device and the
        /// resistance expected back. The same supply change gives a different resistance per
        /// module: LSN at 24 V expects 36.5, at 9 V expects 100, and conventional at 19 V expects
        /// 7.5.
        /// </summary>
        [Theory]
        [InlineData("LSN1500_MODULE", 24f, 36.5f)]
        [InlineData("LSN1500_MODULE", 9f, 100f)]
        [InlineData("CONV_MODULE", 19f, 7.5f)]
        public void The_eol_resistance_of_a_four_wire_line_follows_the_supply_and_the_load(string module, float minimumVoltage, float resistance)
        {
            var (environment, network) = Open();
            // A four-wire device is put at table index 3, the same index later passed to
            // CalculateValues.
            environment.ConvDeviceTable[3] = new CConvDevice { FourWire = true, U_LoadMin = minimumVoltage, I_LoadMax = 10, I_LoadNom = 5, P_LoadMax = 1 };
            // The supervision node is found by walking panel, module, line and supervision by node
            // name.
            var supervision = network.PanelNode.GetNode(module).GetNode("LINE").GetNode("LINE_SUPERVISION");

            var calculator = new CRVPCalculator(environment);
            calculator.CalculateValues(supervision, supervision, 3, 2);

            // All four outputs are compared as one tuple of exact floats. V must equal the minimum
            // voltage in every case, while P is 2 and CreepIMax is 37.5 in all three.
            Assert.Equal((resistance, minimumVoltage, 2f, 37.5f), (calculator.R, calculator.V, calculator.P, calculator.CreepIMax));
        }

        /// <summary>
        /// The NAC group and the FULLEON sounder both default to siType MP_SI_NAC and siNumber 5,
        /// so they share a logical address. Without the sounder, one finding is expected on the
        /// group, and with it none.
        /// </summary>
        [Theory]
        [InlineData(false, 1)]
        [InlineData(true, 0)]
        public void A_nac_group_with_a_logical_address_but_no_fulleon_sounder_is_reported_as_misconfigured(bool withSounder, int findings)
        {
            // After opening, the environment is made current on the container's environment
            // provider, which is where the runner below is resolved from.
            var (environment, network) = Open();
            ((EnvironmentProvider)Container.Value.Resolve<IEnvironmentProvider>()).SetCurrentEnvironment(environment);
            if (withSounder)
            {
                var line = network.PanelNode.GetNode("LSN1500_MODULE").GetNode("LINE");
                // AddNode inserts at index 0 and returns whether the node was accepted, which must
                // be true.
                Assert.True(line.AddNode(environment.NodeCreator.CreateNode("FULLEON_BASE_U"), 0));
            }

            var items = Container.Value.Resolve<ConsistencyCheckRunner>().Run(network);

            // Only findings whose node is named NAC_GROUP_MODULE are counted.
            Assert.Equal(findings, items.Count(item => item.Node.GetNodeName() == "NAC_GROUP_MODULE"));
        }

        [Fact]
        public void A_feedback_delay_set_on_one_relay_of_an_flm430_goes_to_its_other_relays()
        {
            var (environment, network) = Open();
            // The three relay outputs from the configuration, in file order.
            var relays = network.PanelNode.GetNode("FLM430I4R2").m_oSubNodes;
            // A snapshot taken before the change is handed to the dependency as the old
            // properties, so it can tell that feedbackDelay changed from its default of 0.
            var oldProperties = relays[1].GetProperties();
            relays[1].SetPropertyValue("feedbackDelay", "30");

            // The middle relay is the one edited, so the first and last must both be updated by
            // the dependency.
            Assert.True(new RelayOutputDependency(environment).OnUpdateOfProperties(relays[1], null, oldProperties));

            Assert.Equal(new[] { "30", "30", "30" }, relays.Select(relay => relay.GetPropertyValue("feedbackDelay")));
        }

        /// <summary>
        /// The texts of the enumerations (the editor attaches them under SI_TYPES).
        /// </summary>
        private sealed class SiTypes : Ixdalin.BT.RPS.Domain.ISiTypeTranslator
        {
            /// <summary>
            /// Returns the value unchanged, so any display text built through this translator
            /// equals the raw value.
            /// </summary>
            public string GetDisplayValue(string value) => value;

            /// <summary>
            /// The explicit interface member supplies no dictionary at all.
            /// </summary>
            IReadOnlyDictionary<string, string> Ixdalin.BT.RPS.Domain.ISiTypeTranslator.SiTypes => null;
        }

        /// <summary>
        /// A sounder on the LSN line takes siNumber 1 with the same NAC type as the group, so the
        /// first free address must move past it.
        /// </summary>
        [Fact]
        public void The_first_free_logical_address_skips_the_si_numbers_its_type_uses()
        {
            var (environment, network) = Open();
            ((EnvironmentProvider)Container.Value.Resolve<IEnvironmentProvider>()).SetCurrentEnvironment(environment);
            // Resources are looked up beside the test binaries.
            environment.m_sResourceManagerPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            environment.AttachObject(CEnvironmentClassKeys.SiTypes, new SiTypes());
            // The translator and a panel dependency manager are attached under their environment
            // keys before the container's dependency provider is used.
            environment.AttachObject(CEnvironmentClassKeys.DependencyManagerKey, new CMagicPanelDependencyManager(environment));
            var sounder = environment.NodeCreator.CreateNode("FULLEON_BASE_U");
            sounder.SetPropertyValue("siNumber", "1");
            Assert.True(network.PanelNode.GetNode("LSN1500_MODULE").GetNode("LINE").AddNode(sounder, 0));
            var group = network.PanelNode.GetNode("NAC_GROUP_MODULE");

            // The logical address dependency is fetched for the group through the container and
            // asked for the first free address.
            var answer = Container.Value.Resolve<IDependencyProvider>().GetDependency<ILogicalAddressDependency>(group).GetFirstLogicalAddressAvailable(group);

            // Worked case: siNumber 1 is taken by the sounder, so the expected answer is Success
            // with siNumber 2 and subNumber 1.
            Assert.Equal((LogicalAddressResult.Success, 2, 1), (answer.Result, answer.SiNumber, answer.SubNumber));
        }

        /// <summary>
        /// The input sits on port 2. A feedback input reading port 2 under a relay makes it a
        /// feedback input, while port 3 does not.
        /// </summary>
        [Theory]
        [InlineData("2", true)]
        [InlineData("3", false)]
        public void An_input_that_a_relay_output_reads_back_is_labelled_as_feedback(string feedbackPort, bool feedback)
        {
            var (environment, network) = Open();
            var module = network.PanelNode.GetNode("FLM430I4R2");
            var input = environment.NodeCreator.CreateNode("FLM430_Input");
            input.SetPropertyValue("port", "2");
            // Index 3 places the input after the three relay outputs.
            Assert.True(module.AddNode(input, 3));
            var feedbackInput = environment.NodeCreator.CreateNode("FEEDBACK_INPUT");
            feedbackInput.SetPropertyValue("port", feedbackPort);
            // The feedback input goes under the first relay output.
            Assert.True(module.m_oSubNodes[0].AddNode(feedbackInput, 0));
            // A known display name is set before the rule runs, so the assertion can check for the
            // prefix followed by the localized feedback text.
            input.m_sDisplayName = "I1 - Input - Fire";

            new InputInterfaceDependency(environment, Container.Value.Resolve<IDomainContextProvider>()).ExecuteComputeDependency(input, "");

            // In the port 3 case, the name must not take the feedback form.
            Assert.Equal(feedback, input.m_sDisplayName == "I1 - Input - " + Localization.Message.Feedback);
        }

        /// <summary>
        /// Both action patterns from the NAC_ACTION enum must be enabled in either case. The
        /// default is continuous without a sounder and DIN 33404 when a FULLEON sounder is on the
        /// line.
        /// </summary>
        [Theory]
        [InlineData(false, "MP_ACM_CONTINOUS")]
        [InlineData(true, "MP_ACM_DIN33404")]
        public void A_nac_group_offers_the_patterns_of_its_actions_and_defaults_to_the_pattern_of_its_sounder(bool withSounder, string defaultPattern)
        {
            var (environment, network) = Open();
            ((EnvironmentProvider)Container.Value.Resolve<IEnvironmentProvider>()).SetCurrentEnvironment(environment);
            environment.m_sResourceManagerPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            environment.AttachObject(CEnvironmentClassKeys.SiTypes, new SiTypes());
            environment.AttachObject(CEnvironmentClassKeys.DependencyManagerKey, new CMagicPanelDependencyManager(environment));
            if (withSounder)
            {
                Assert.True(network.PanelNode.GetNode("LSN1500_MODULE").GetNode("LINE").AddNode(environment.NodeCreator.CreateNode("FULLEON_BASE_U"), 0));
            }

            var patterns = Container.Value.Resolve<INacActivationPatternService>().GetActivationPatterns(network.PanelNode.GetNode("NAC_GROUP_MODULE"));

            // Only enabled patterns are kept, and their values must appear in enum order.
            Assert.Equal(new[] { "MP_ACM_CONTINOUS", "MP_ACM_DIN33404" }, patterns.Where(pattern => pattern.Enabled == true).Select(pattern => pattern.Value.Value));
            Assert.Equal(defaultPattern, patterns.Default.Value);
        }

        /// <summary>
        /// The relay starts with subType MP_ST_FIREEX_VDS and one input relay on its default port
        /// 4.
        /// </summary>
        [Fact]
        public void An_extinguishing_relay_switched_back_to_vds_05_keeps_a_single_port_5_input()
        {
            var (environment, network) = Open();
            environment.AttachObject(CEnvironmentClassKeys.SiTypes, new SiTypes());
            var relay = environment.NodeCreator.CreateNode("RELAY_RLE");
            Assert.True(network.PanelNode.AddNode(relay, 0));
            Assert.True(relay.AddNode(environment.NodeCreator.CreateNode("INPUT_RELAY"), 0));
            var dependency = new CRelayRLEDependency(environment);

            // Switching to VDS 05, back, and to VDS 05 again must not leave a second port 5 input
            // behind.
            foreach (var subType in new[] { "MP_ST_FIREEX_VDS_05", "MP_ST_FIREEX_VDS", "MP_ST_FIREEX_VDS_05" })
            {
                // A fresh snapshot is taken each round, so every call sees only the previous
                // subType as old.
                var oldProperties = relay.GetProperties();
                relay.SetPropertyValue("subType", subType);
                dependency.OnUpdateOfProperties(relay, null, oldProperties);
            }

            // Sub nodes are read together with their visibility, and exactly one of them may carry
            // port 5.
            Assert.Single(relay.GetSubNodesWithVisibility(), node => node.Item1.GetPropertyValue("port") == "5");
        }

        /// <summary>
        /// The sensor is built with true as its second argument, and a cell type 3 name must give
        /// an empty save name.
        /// </summary>
        [Fact]
        public void A_micro_sens_sensor_gives_no_save_name_for_a_third_cell_type_it_does_not_offer()
        {
            var (environment, _) = Open();
            environment.AttachObject(CEnvironmentClassKeys.SiTypes, new SiTypes());

            Assert.Equal("", new CRASSensitivity(environment, true).GetSensitivitySaveName("CELLTYPE3_SENS1", environment.GetResource(84972)));
        }

        /// <summary>
        /// The line already holds one sounder, and the rule is asked where a second one proposed at
        /// index 0 should go.
        /// </summary>
        [Fact]
        public void A_two_wire_end_of_line_element_is_placed_after_every_element_of_its_line()
        {
            var (environment, network) = Open();
            var line = network.PanelNode.GetNode("LSN1500_MODULE").GetNode("LINE");
            Assert.True(line.AddNode(environment.NodeCreator.CreateNode("FULLEON_BASE_U"), 0));

            var position = new CLSNi_EOL_Dependency(environment).AdjustInsertPosition(0, true, line, environment.NodeCreator.CreateNode("FULLEON_BASE_U"), true, System.Windows.Forms.DragDropEffects.None);

            // Worked case: with one element on the line the expected position is 1, the end of the
            // line.
            Assert.Equal(line.m_oSubNodes.Count, position);
        }

        /// <summary>
        /// RULES is newly created, so it has no children when the event rule is offered to it.
        /// </summary>
        [Fact]
        public void An_event_rule_moved_into_a_parent_without_children_keeps_its_index()
        {
            var (environment, network) = Open();
            var rules = environment.NodeCreator.CreateNode("RULES");
            Assert.True(network.PanelNode.AddNode(rules, 0));
            var index = 0;

            // The index is passed by reference. The move must be allowed and must leave the index
            // at 0.
            Assert.True(new CEventTriggeredRules(environment).OnBeforeMove(environment.NodeCreator.CreateNode("RULE_EVENT"), rules, ref index));

            Assert.Equal(0, index);
        }

        [Fact]
        public void An_rs232_port_with_no_connection_passes_its_check_without_messages()
        {
            // The values of the supplied texts are property names.
            var (environment, network) = Open(new() { ["20065"] = "connectedWith" });
            environment.m_sResourceManagerPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            environment.AttachObject(CEnvironmentClassKeys.SiTypes, new SiTypes());
            var port = environment.NodeCreator.CreateNode("RS232_PORT_TYPE");
            // The port keeps its default connectedWith value MP_SI_INVALID.0.0.
            Assert.True(network.PanelNode.AddNode(port, 0));
            var errors = new System.Collections.ArrayList();

            // The check is expected to return false and to add nothing to the error list. Both
            // sorted lists start empty.
            Assert.False(new CRS232PortsDependency(environment).CheckForCorrectValues(port, null, errors, new System.Collections.SortedList(), new System.Collections.SortedList()));

            Assert.Empty(errors);
        }

        [Fact]
        public void A_city_tie_finds_the_fire_brigade_panels_addressed_to_it()
        {
            // The values of the supplied texts are property names.
            var (environment, network) = Open(new() { ["995002"] = "cityTieNumber", ["995008"] = "address" });
            environment.AttachObject(CEnvironmentClassKeys.SiTypes, new SiTypes());
            var cityTie = environment.NodeCreator.CreateNode("CITYTIE");
            cityTie.SetPropertyValue("cityTieNumber", "3");
            Assert.True(network.PanelNode.AddNode(cityTie, 0));
            var fbf = environment.NodeCreator.CreateNode("FBF100");
            // The address text carries the same number 3 as the city tie.
            fbf.SetPropertyValue("address", "MP_SI_CITYTIE.3.0");
            Assert.True(network.PanelNode.AddNode(fbf, 1));
            var fbfs = new System.Collections.ArrayList();

            // Matching fire brigade panels are added to the list passed in.
            new CCitytieDependency(environment).GetUsingFBFs(cityTie, null, fbfs, false, true);

            // Exactly the one FBF100 added above must be found.
            Assert.Equal(new object[] { fbf }, fbfs.Cast<object>());
        }

        [Fact]
        public void A_network_node_joined_to_the_connected_node_only_through_the_last_node_found_is_rebooted_too()
        {
            var (environment, _) = Open(new() { ["70057"] = "interfaceNumber", ["70058"] = "lineNumber" });
            var nodes = environment.NodeCreator.CreateNode("NODES");
            // Builds a network node holding interfaces 1 and 2 on the given lines and appends it
            // to NODES.
            CTreeNodeNetwork Network(string fromLine, string toLine)
            {
                var network = (CTreeNodeNetwork)environment.NodeCreator.CreateNode("NETWORK");
                var interfaces = environment.NodeCreator.CreateNode("NET_INTERFACES");
                Assert.True(network.AddNode(interfaces, 0));
                foreach (var (number, line) in new[] { ("1", fromLine), ("2", toLine) })
                {
                    var netInterface = environment.NodeCreator.CreateNode("NET_INTERFACE");
                    netInterface.SetPropertyValue("interfaceNumber", number);
                    netInterface.SetPropertyValue("lineNumber", line);
                    // Appending at the current count keeps interface 1 before interface 2.
                    Assert.True(interfaces.AddNode(netInterface, interfaces.m_oSubNodes.Count));
                }
                Assert.True(nodes.AddNode(network, nodes.m_oSubNodes.Count));
                return network;
            }
            // The first node shares line 3 with the last one only, which shares line 2 with the connected node.
            var (first, connected, last) = (Network("3", "4"), Network("1", "2"), Network("2", "3"));

            // The reboot list is computed starting from the connected node.
            var rebootList = new CConfigurationTopology(environment).GetConfigurationTopology(connected);

            // The last node is reached directly, the first only through it, and the connected node
            // itself comes at the end. This differs from the creation order of first, connected
            // and last.
            Assert.Equal(new object[] { last, first, connected }, rebootList.Cast<object>());
        }

        [Fact]
        public void A_microlink_56i_modem_gets_its_own_default_settings()
        {
            // Builds nine semicolon-separated values with a modem prefix, for example 56i-1
            // through 56i-9.
            string Settings(string modem) => string.Join(";", Enumerable.Range(1, 9).Select(i => modem + i));
            // Each text holds a different prefix, so the filled boxes show which text was chosen.
            var (environment, _) = Open(new() { ["67090"] = Settings("AT2000-"), ["67091"] = Settings("Pro-"), ["67092"] = Settings("56i-"), ["67093"] = Settings("Other-") });
            // Only eight boxes are supplied, so the ninth value of the chosen text has no box.
            var textBoxes = new System.Collections.ArrayList(Enumerable.Range(0, 8).Select(_ => new System.Windows.Forms.TextBox()).ToArray());

            new CModemConstants(environment).SetModemConfigString("MT_ELSA_56K", textBoxes);

            // Worked case: the eight boxes must read 56i-1 through 56i-8 in order.
            Assert.Equal(Enumerable.Range(1, 8).Select(i => "56i-" + i), textBoxes.Cast<System.Windows.Forms.TextBox>().Select(textBox => textBox.Text));
        }
    }
}
