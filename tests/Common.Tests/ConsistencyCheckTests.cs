/*
 * Runs the ConsistencyCheckRunner from CommonContainer over small node trees, then checks which
 * findings it reports and what each finding's repair leaves behind. Each test first makes an
 * environment current from its own node definitions and account version. It then builds the tree,
 * either by reading an XML configuration or by creating and linking nodes through the
 * environment's NodeCreator. It asserts on the level and node of the findings, calls the repair
 * with the finding's own node, and checks the tree or runs the check again. Every test replaces
 * the current environment held by the shared container, so the class sits in a named xUnit
 * collection, whose tests never run in parallel with one another.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Ixdalin.BT.RPS.Domain.Data;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// The consistency check: every registered rule over the nodes of a configuration, and the
    /// repair a finding offers.
    /// </summary>
    [Collection("The current environment")]
    public class ConsistencyCheckTests
    {
        /// <summary>
        /// The tree is NETWORK &gt; PANEL &gt; RULE_STATE_BLOCK &gt; RULE_STATE, and each node
        /// below the network has a label. NETWORK is saved under the name CONFIG_NETWORK, which is
        /// why the configuration text below uses that element.
        /// </summary>
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' SubNodesPossible='PANEL' /></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES SubNodesPossible='RULE_STATE_BLOCK' /><PropertyNames><label /></PropertyNames></PANEL>" +
            "<RULE_STATE_BLOCK><DEFAULT_PROPERTIES SubNodesPossible='RULE_STATE' /><PropertyNames><label /></PropertyNames></RULE_STATE_BLOCK>" +
            "<RULE_STATE><DEFAULT_PROPERTIES /><PropertyNames><label /></PropertyNames></RULE_STATE>" +
            "</NodeDefinitions>";

        /// <summary>
        /// Panel P1 holds two blocks. "Used" has one rule state, S1, and "Empty" has none. The
        /// empty block is the only thing the test at 150 expects the check to report.
        /// </summary>
        private const string Configuration =
            "<CONFIGURATION><CONFIG_NETWORK><PANEL><label>P1</label>" +
            "<RULE_STATE_BLOCK><label>Used</label><RULE_STATE><label>S1</label></RULE_STATE></RULE_STATE_BLOCK>" +
            "<RULE_STATE_BLOCK><label>Empty</label></RULE_STATE_BLOCK>" +
            "</PANEL></CONFIG_NETWORK></CONFIGURATION>";

        /// <summary>
        /// Three levels under one panel with country AT. Level 1 gets no right, while levels 2 and
        /// 3 each get an admin bypass right that is on, with off set to ST_NO. The test expects
        /// exactly one finding on the panel itself before the repair and none after it.
        /// </summary>
        [Fact]
        public void An_austrian_panel_whose_level_2_bypass_right_may_not_switch_off_is_made_compliant_by_the_repair()
        {
            var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><PANEL><DEFAULT_PROPERTIES SubNodesPossible='LEVELS' /><PropertyNames><country /></PropertyNames></PANEL>" +
                "<LEVELS><DEFAULT_PROPERTIES SubNodesPossible='LEVEL' /></LEVELS><LEVEL><DEFAULT_PROPERTIES SubNodesPossible='RIGHT' /><PropertyNames><id /></PropertyNames></LEVEL>" +
                "<RIGHT><DEFAULT_PROPERTIES /><PropertyNames><action /><type /><target /><on /><off /></PropertyNames></RIGHT></NodeDefinitions>", AccountVersion.Version4Iteration6);
            // The tests whose repair edits rights or adds interfaces attach a CAddition under this
            // key before building any node.
            environment.AttachObject(CEnvironmentClassKeys.AdditionObject, new CAddition(environment));
            var panel = environment.NodeCreator.CreateNode("PANEL");
            var levels = environment.NodeCreator.CreateNode("LEVELS");
            panel.SetPropertyValue("country", "AT");
            panel.AddNode(levels);
            // A null target in a tuple means the level gets no RIGHT child, so level 1 ends up
            // empty.
            foreach (var (id, target, off) in new[] { ("1", null, null), ("2", "OPM_SI_MATCHALL", "ST_NO"), ("3", "OPM_SI_CITYTIE", "ST_NO") })
            {
                var level = environment.NodeCreator.CreateNode("LEVEL");
                level.SetPropertyValue("id", id);
                levels.AddNode(level);
                if (target != null)
                {
                    var right = environment.NodeCreator.CreateNode("RIGHT");
                    right.SetPropertyValue("action", "OPM_ACT_BYPASS");
                    right.SetPropertyValue("type", "OPM_CDT_ADMIN");
                    right.SetPropertyValue("target", target);
                    right.SetPropertyValue("on", "ST_YES");
                    right.SetPropertyValue("off", off);
                    level.AddNode(right);
                }
            }

            // Assert.Single with a predicate fails on zero matches and on two or more. Findings on
            // nodes other than the panel are ignored here.
            var item = Assert.Single(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(panel), finding => finding.Node == panel);
            // The repair gets the node that the finding names, the same way every test in this
            // class calls it.
            item.Fix(item.Node);

            // The runner is resolved and run again over the changed tree, so any finding still
            // left on the panel fails the test.
            Assert.DoesNotContain(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(panel), finding => finding.Node == panel);
        }

        [Fact]
        public void An_empty_rule_state_block_is_reported_on_its_panel_and_the_repair_removes_it()
        {
            var environment = CommonContainer.CurrentEnvironment(Definitions, AccountVersion.Version4Iteration3);
            // The reader returns the file's top nodes. These are added to the environment's own
            // sub-nodes, so the tree is held by the current environment as an opened configuration
            // would be.
            var nodes = CommonContainer.ReadConfiguration(environment, Configuration);
            environment.m_oSubNodes.AddRange(nodes);
            // nodes.Single() works because the file has one CONFIG_NETWORK element, so exactly one
            // top network node is read.
            var panel = nodes.Single().GetNode("PANEL");

            // The check starts at the network node, and the empty block two levels down must still
            // be reached.
            var items = CommonContainer.Resolve<ConsistencyCheckRunner>().Run(nodes.Single());

            var item = Assert.Single(items);
            // The finding is an Error raised on the panel, not on the empty block itself.
            Assert.Equal((ConsistencyCheckOutputItem.ItemLevel.Error, panel), (item.Level, item.Node));
            item.Fix(item.Node);
            // After the repair the panel keeps only the block that holds a rule state, and "Empty"
            // is gone.
            Assert.Equal(new[] { "Used" }, panel.m_oSubNodes.Select(block => block.GetPropertyValue("label")));
        }

        [Fact]
        public void A_label_longer_than_the_schema_of_the_account_allows_is_reported_and_the_repair_shortens_it()
        {
            // The schema file is written below the test's base directory. The check is expected to
            // find it there for account Version4Iteration5, the version set just after.
            var schemaFolder = Directory.CreateDirectory(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Resources", "Schema")).FullName;
            // The schema limits the PANEL label to five characters.
            File.WriteAllText(Path.Combine(schemaFolder, "4.5.xsd"), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='PANEL'><xs:complexType><xs:sequence>" +
                "<xs:element name='label'><xs:simpleType><xs:restriction base='xs:string'><xs:maxLength value='5' /></xs:restriction></xs:simpleType></xs:element>" +
                "</xs:sequence></xs:complexType></xs:element></xs:schema>");
            var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><PANEL><DEFAULT_PROPERTIES /><PropertyNames><label /></PropertyNames></PANEL></NodeDefinitions>", AccountVersion.Version4Iteration5);
            var panel = environment.NodeCreator.CreateNode("PANEL");
            // This label is 16 characters long, with spaces both outside and inside the
            // parentheses.
            panel.SetPropertyValue("label", " ( Main panel ) ");

            var item = Assert.Single(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(panel));

            Assert.Equal((ConsistencyCheckOutputItem.ItemLevel.Error, panel), (item.Level, item.Node));
            item.Fix(item.Node);
            // The expected value is exactly five characters, the schema's maximum, and keeps none
            // of the spaces of " ( Main panel ) ".
            Assert.Equal("(Main", panel.GetPropertyValue("label"));
        }

        [Fact]
        public void A_long_intermediate_alarm_storage_on_a_monitored_line_is_warned_about()
        {
            var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><PANEL><DEFAULT_PROPERTIES SubNodesPossible='LSNI_CONV4' /></PANEL>" +
                "<LSNI_CONV4><DEFAULT_PROPERTIES SubNodesPossible='GLTZONE_LSNI_CONV4' /></LSNI_CONV4>" +
                "<GLTZONE_LSNI_CONV4><DEFAULT_PROPERTIES /><PropertyNames><av /><avDelay /></PropertyNames></GLTZONE_LSNI_CONV4></NodeDefinitions>", AccountVersion.Version4Iteration3);
            var panel = environment.NodeCreator.CreateNode("PANEL");
            var converter = environment.NodeCreator.CreateNode("LSNI_CONV4");
            var zone = environment.NodeCreator.CreateNode("GLTZONE_LSNI_CONV4");
            panel.AddNode(converter);
            converter.AddNode(zone);
            // The converter is given the panel as its assigned line. The test name ties the
            // warning to a line that is monitored.
            converter.AssignedLine = panel;
            zone.SetPropertyValue("av", "ST_YES");
            zone.SetPropertyValue("avDelay", "20");

            var item = Assert.Single(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(panel));

            Assert.Equal((ConsistencyCheckOutputItem.ItemLevel.Warning, zone), (item.Level, item.Node));
            // No repair is offered for this case, so the test lowers the delay itself and expects
            // a clean run.
            zone.SetPropertyValue("avDelay", "10");
            Assert.Empty(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(panel));
        }

        [Fact]
        public void Onboard_leds_out_of_port_order_are_reported_and_the_repair_sorts_them()
        {
            var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><NETWORK><DEFAULT_PROPERTIES SubNodesPossible='PANEL' /><PropertyNames><nodeType /></PropertyNames></NETWORK>" +
                "<PANEL><DEFAULT_PROPERTIES SubNodesPossible='ONBOARD' /></PANEL><ONBOARD><DEFAULT_PROPERTIES SubNodesPossible='ETHERNET,LED' /></ONBOARD>" +
                "<ETHERNET><DEFAULT_PROPERTIES /><PropertyNames><port /></PropertyNames></ETHERNET>" +
                "<LED><DEFAULT_PROPERTIES /><PropertyNames><port /><siNumber /></PropertyNames></LED></NodeDefinitions>", AccountVersion.Version4Iteration6);
            var network = environment.NodeCreator.CreateNode("NETWORK");
            var panel = environment.NodeCreator.CreateNode("PANEL");
            var onboard = environment.NodeCreator.CreateNode("ONBOARD");
            // Every network that these port-order and interface tests check gets this same node
            // type.
            network.SetPropertyValue("nodeType", "FPA5000");
            network.AddNode(panel);
            panel.AddNode(onboard);
            // The ETHERNET port is added first and the LEDs after it in port order 2, 1, so both
            // their position and their order are wrong.
            onboard.AddNode(environment.NodeCreator.CreateNode("ETHERNET"));
            foreach (var port in new[] { "2", "1" })
            {
                var led = environment.NodeCreator.CreateNode("LED");
                led.SetPropertyValue("port", port);
                onboard.AddNode(led);
            }

            var item = Assert.Single(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(network), finding => finding.Node == onboard);
            item.Fix(item.Node);

            Assert.Equal(new[] { "LED", "LED", "ETHERNET" }, onboard.m_oSubNodes.Select(node => node.m_sSaveName));
            Assert.Equal(new[] { "1", "2" }, onboard.m_oSubNodes.Take(2).Select(led => led.GetPropertyValue("port")));
            Assert.DoesNotContain(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(network), finding => finding.Node == onboard);
        }

        [Fact]
        public void A_missing_ethernet_interface_of_a_panel_is_reported_and_the_repair_adds_it()
        {
            var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><NETWORK><DEFAULT_PROPERTIES SubNodesPossible='PANEL' /><PropertyNames><nodeType /></PropertyNames></NETWORK>" +
                "<PANEL><DEFAULT_PROPERTIES SubNodesPossible='NET_INTERFACES,ONBOARD' /></PANEL>" +
                "<NET_INTERFACES><DEFAULT_PROPERTIES SubNodesPossible='NET_INTERFACE' /></NET_INTERFACES>" +
                "<NET_INTERFACE><DEFAULT_PROPERTIES SubNodesPossible='ETHERNET_PARAM' /><PropertyNames><type /><interfaceNbr /><connectedToNetlineNbr /><isUsed /></PropertyNames></NET_INTERFACE>" +
                "<ETHERNET_PARAM><DEFAULT_PROPERTIES /></ETHERNET_PARAM>" +
                "<ONBOARD><DEFAULT_PROPERTIES SubNodesPossible='ETHERNET' /></ONBOARD>" +
                "<ETHERNET><DEFAULT_PROPERTIES /><PropertyNames><port /><enabled /></PropertyNames></ETHERNET></NodeDefinitions>", AccountVersion.Version4Iteration6);
            environment.AttachObject(CEnvironmentClassKeys.AdditionObject, new CAddition(environment));
            var network = environment.NodeCreator.CreateNode("NETWORK");
            var panel = environment.NodeCreator.CreateNode("PANEL");
            var interfaces = environment.NodeCreator.CreateNode("NET_INTERFACES");
            var onboard = environment.NodeCreator.CreateNode("ONBOARD");
            network.SetPropertyValue("nodeType", "FPA5000");
            network.AddNode(panel);
            panel.AddNode(interfaces);
            panel.AddNode(onboard);
            // Only interface 1 is declared, while the onboard node below carries ETHERNET ports 1
            // and 2. Port 2 has no interface, and the check reports that as Fatal on the panel.
            var first = environment.NodeCreator.CreateNode("NET_INTERFACE");
            first.SetPropertyValue("type", "ETHERNET");
            first.SetPropertyValue("interfaceNbr", "1");
            interfaces.AddNode(first);
            foreach (var port in new[] { "1", "2" })
            {
                var ethernet = environment.NodeCreator.CreateNode("ETHERNET");
                ethernet.SetPropertyValue("port", port);
                onboard.AddNode(ethernet);
            }

            var item = Assert.Single(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(network), finding => finding.Node == panel);
            Assert.Equal(ConsistencyCheckOutputItem.ItemLevel.Fatal, item.Level);
            item.Fix(item.Node);

            // The repair appends interface 2 after interface 1.
            Assert.Equal(new[] { "1", "2" }, interfaces.m_oSubNodes.Select(netInterface => netInterface.GetPropertyValue("interfaceNbr")));
            // The new interface gets one non-visible sub-node. ETHERNET_PARAM is the only sub-node
            // kind the definitions allow for NET_INTERFACE.
            Assert.Single(interfaces.m_oSubNodes[1].m_oNonVisibleSubNodes);
            Assert.DoesNotContain(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(network), finding => finding.Node == panel);
        }

        [Fact]
        public void Ethernet_interfaces_and_ports_out_of_number_order_among_other_entries_are_sorted_in_their_places_by_the_repair()
        {
            var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><NETWORK><DEFAULT_PROPERTIES SubNodesPossible='PANEL' /><PropertyNames><nodeType /></PropertyNames></NETWORK>" +
                "<PANEL><DEFAULT_PROPERTIES SubNodesPossible='NET_INTERFACES,ONBOARD' /></PANEL>" +
                "<NET_INTERFACES><DEFAULT_PROPERTIES SubNodesPossible='NET_INTERFACE' /></NET_INTERFACES>" +
                "<NET_INTERFACE><DEFAULT_PROPERTIES /><PropertyNames><type /><interfaceNbr /></PropertyNames></NET_INTERFACE>" +
                "<ONBOARD><DEFAULT_PROPERTIES SubNodesPossible='ETHERNET,RS232' /></ONBOARD>" +
                "<ETHERNET><DEFAULT_PROPERTIES /><PropertyNames><port /></PropertyNames></ETHERNET>" +
                "<RS232><DEFAULT_PROPERTIES /><PropertyNames><port /></PropertyNames></RS232></NodeDefinitions>", AccountVersion.Version4Iteration6);
            var network = environment.NodeCreator.CreateNode("NETWORK");
            var panel = environment.NodeCreator.CreateNode("PANEL");
            var interfaces = environment.NodeCreator.CreateNode("NET_INTERFACES");
            var onboard = environment.NodeCreator.CreateNode("ONBOARD");
            network.SetPropertyValue("nodeType", "FPA5000");
            network.AddNode(panel);
            panel.AddNode(interfaces);
            panel.AddNode(onboard);
            // The interfaces are added in the order E3, C1, E2, E1, C2. Each one gets a matching
            // onboard port of the same number, with RS232 standing in for CAN.
            foreach (var (type, number) in new[] { ("ETHERNET", "3"), ("CAN", "1"), ("ETHERNET", "2"), ("ETHERNET", "1"), ("CAN", "2") })
            {
                var netInterface = environment.NodeCreator.CreateNode("NET_INTERFACE");
                netInterface.SetPropertyValue("type", type);
                netInterface.SetPropertyValue("interfaceNbr", number);
                interfaces.AddNode(netInterface);
                var port = environment.NodeCreator.CreateNode(type == "ETHERNET" ? "ETHERNET" : "RS232");
                port.SetPropertyValue("port", number);
                onboard.AddNode(port);
            }

            // ToList takes a snapshot of the deferred Where query before any repair runs. Each
            // repair changes the tree, and without the snapshot the query would be evaluated again
            // while the repairs go on.
            foreach (var item in CommonContainer.Resolve<ConsistencyCheckRunner>().Run(network).Where(finding => finding.Node == panel && finding.Level == ConsistencyCheckOutputItem.ItemLevel.Fatal).ToList())
            {
                item.Fix(item.Node);
            }

            Assert.Equal(new[] { "ETHERNET 1", "CAN 1", "ETHERNET 2", "ETHERNET 3", "CAN 2" }, interfaces.m_oSubNodes.Select(a => a.GetPropertyValue("type") + " " + a.GetPropertyValue("interfaceNbr")));
            Assert.Equal(new[] { "ETHERNET 1", "RS232 1", "ETHERNET 2", "ETHERNET 3", "RS232 2" }, onboard.m_oSubNodes.Select(a => a.m_sSaveName + " " + a.GetPropertyValue("port")));
            Assert.DoesNotContain(CommonContainer.Resolve<ConsistencyCheckRunner>().Run(network), finding => finding.Node == panel && finding.Level == ConsistencyCheckOutputItem.ItemLevel.Fatal);
        }

        [Fact]
        public void Modules_sharing_a_slot_are_reported_only_when_the_module_limit_has_no_room_for_them()
        {
            // With three modules sharing slot 1, a Max of 2 is expected to give a Fatal finding
            // and a Max of 10 none. Each pass makes a fresh environment current.
            foreach (var (max, reported) in new[] { ("2", true), ("10", false) })
            {
                var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><NETWORK><DEFAULT_PROPERTIES SubNodesPossible='PANEL' /><PropertyNames><nodeType /></PropertyNames></NETWORK>" +
                    "<PANEL><DEFAULT_PROPERTIES SubNodesPossible='MODULE' /></PANEL>" +
                    "<MODULE><DEFAULT_PROPERTIES Type='PANELMODULES' Max='" + max + "' /><PropertyNames><slot /></PropertyNames></MODULE></NodeDefinitions>", AccountVersion.Version4Iteration6);
                var network = environment.NodeCreator.CreateNode("NETWORK");
                var panel = environment.NodeCreator.CreateNode("PANEL");
                network.SetPropertyValue("nodeType", "FPA5000");
                network.AddNode(panel);
                for (var i = 0; i < 3; i++)
                {
                    var module = environment.NodeCreator.CreateNode("MODULE");
                    module.SetPropertyValue("slot", "1");
                    panel.AddNode(module);
                }

                var items = CommonContainer.Resolve<ConsistencyCheckRunner>().Run(network)
                    .Where(finding => finding.Node == panel.m_oSubNodes[0] && finding.Level == ConsistencyCheckOutputItem.ItemLevel.Fatal);
                Assert.Equal(reported, items.Any());
            }
        }
    }
}
