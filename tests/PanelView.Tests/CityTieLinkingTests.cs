/*
 * Builds a small node tree from two temporary XML files and checks what happens when
 * counter-dependent city tie rules are deleted. A rule should stay if its counter still exists or
 * if its number lies below the generated range; other rules should go. Definitions supplies the
 * node types and their parent chain, and Configuration holds one counter and three rules. The
 * environment gets its node creator, default nodes, dependency manager and deletion object before
 * the configuration is read. The read nodes are also added to the environment's sub-nodes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelCityTieFBFLinking;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Xunit;

namespace PanelView.Tests
{
    /// <summary>
    /// 019: before the city tie links are made again on save, the rules on generated counters
    /// (numbers from 60000) whose counter is gone are deleted.
    /// </summary>
    public class CityTieLinkingTests
    {
        /// <summary>
        /// Each type names its ParentNode, giving the chain NETWORK, PANEL, Logical_Grouping, then
        /// COUNTER_ADMIN/COUNTER and RULE_STATE_BLOCK/CONDITION_COUNTER that Configuration nests in
        /// the same order; NETWORK saves as CONFIG_NETWORK, the element name Configuration uses.
        /// </summary>
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' SubNodesPossible='PANEL' /></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' ParentNode='NETWORK' /></PANEL>" +
            "<Logical_Grouping><DEFAULT_PROPERTIES DisplayName='Logical grouping' ParentNode='PANEL' /></Logical_Grouping>" +
            "<COUNTER_ADMIN><DEFAULT_PROPERTIES DisplayName='Counters' ParentNode='Logical_Grouping' /></COUNTER_ADMIN>" +
            "<COUNTER><DEFAULT_PROPERTIES DisplayName='Counter' ParentNode='COUNTER_ADMIN' /><PropertyNames><siNumber default='1' /></PropertyNames></COUNTER>" +
            "<RULE_STATE_BLOCK><DEFAULT_PROPERTIES DisplayName='Rule' ParentNode='Logical_Grouping' /></RULE_STATE_BLOCK>" +
            "<CONDITION_COUNTER><DEFAULT_PROPERTIES DisplayName='Counter condition' ParentNode='RULE_STATE_BLOCK' /><PropertyNames><conditionNumber default='1' /></PropertyNames></CONDITION_COUNTER>" +
            "</NodeDefinitions>";

        /// <summary>
        /// The three rules cover three cases: 60002 is a generated number with no counter and
        /// should go, 60001 matches the one counter, and 12 lies below 60000, so both of those
        /// should stay.
        /// </summary>
        private const string Configuration =
            "<CONFIGURATION><CONFIG_NETWORK><PANEL><Logical_Grouping>" +
            "<COUNTER_ADMIN><COUNTER><siNumber>60001</siNumber></COUNTER></COUNTER_ADMIN>" +
            "<RULE_STATE_BLOCK><CONDITION_COUNTER><conditionNumber>60001</conditionNumber></CONDITION_COUNTER></RULE_STATE_BLOCK>" +
            "<RULE_STATE_BLOCK><CONDITION_COUNTER><conditionNumber>60002</conditionNumber></CONDITION_COUNTER></RULE_STATE_BLOCK>" +
            "<RULE_STATE_BLOCK><CONDITION_COUNTER><conditionNumber>12</conditionNumber></CONDITION_COUNTER></RULE_STATE_BLOCK>" +
            "</Logical_Grouping></PANEL></CONFIG_NETWORK></CONFIGURATION>";

        [Fact]
        public void Rules_on_a_generated_counter_that_is_gone_are_deleted()
        {
            // A GUID-named folder keeps repeated or parallel runs from reading each other's files.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "citytie-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            File.WriteAllText(Path.Combine(folder, "configuration.xml"), Configuration);
            var env = new CEnvironmentClass(null);
            env.NodeCreator = new CMagicPanelNodeCreator(env);
            env.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            env.AttachObject(CEnvironmentClassKeys.DependencyManagerKey, new CDependencyManager(env));
            env.AttachObject(CEnvironmentClassKeys.DeletionObject, new CDeletion(env));
            var nodes = new List<IConfigurationNode>();
            // The read must report success; the single top-level node it yields is then added to
            // the environment's sub-nodes as well.
            Assert.True(new CXMLReadWrite(env).ReadConfigurationXMLFile(nodes, Path.Combine(folder, "configuration.xml"), false));
            env.m_oSubNodes.AddRange(nodes);

            // Runs on the single top-level node, the CONFIG_NETWORK element read from the file.
            new CFBFCityTieLinking(env, nodes.Single()).DeleteCounterDependentRules();

            var grouping = nodes.Single().GetNode("PANEL").GetNode("Logical_Grouping");
            // Rules are compared in document order, so removing 60002 from 60001, 60002, 12 must
            // leave 60001, 12.
            Assert.Equal(new[] { "60001", "12" }, grouping.m_oSubNodes.Where(node => node.GetNodeName() == "RULE_STATE_BLOCK")
                .Select(rule => rule.GetNode("CONDITION_COUNTER").GetPropertyValue("conditionNumber")));
            Directory.Delete(folder, true);
        }
    }
}
