/*
 * Exports a city tie SI from the first network's panel and imports it into the second network.
 * Open writes node definitions and a two-network configuration into a new temporary folder, then
 * reads it with the panel node creator and an attached CAddition. The first network (group 1, node
 * 1) holds city tie 5, labelled "Fire brigade". The second (node 2, in the given group) holds city
 * tie 1. After ExportSi the city tie's LinkedNode is the exported SI, which ImportSi then places
 * under the other network's used-SI list. The second test varies the export scope and the second
 * network's group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Xunit;

namespace Dependency.Tests
{
    /// <summary>
    /// Exporting an SI of one panel and importing it into another panel of the network.
    /// </summary>
    public class ReplicationTests
    {
        /// <summary>
        /// REPLICATED_SI and USED_SI carry the properties the asserts read: globalId on both, scope
        /// on exports, localId on imports.
        /// </summary>
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' /><PropertyNames><netGroup default='1' /><netNode default='1' /></PropertyNames></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' ParentNode='NETWORK' /></PANEL>" +
            "<CITYTIE><DEFAULT_PROPERTIES DisplayName='City tie' ParentNode='PANEL' />" +
            "<PropertyNames><siType default='MP_SI_CITYTIE' /><siNumber default='1' /><label default='' /></PropertyNames></CITYTIE>" +
            "<REPLICATED_SIS><DEFAULT_PROPERTIES DisplayName='Exports' ParentNode='NETWORK' /></REPLICATED_SIS>" +
            "<REPLICATED_SI><DEFAULT_PROPERTIES DisplayName='Export' ParentNode='REPLICATED_SIS' />" +
            "<PropertyNames><siType default='' /><siNumber default='' /><label default='' /><scope default='' /><globalId default='' /></PropertyNames></REPLICATED_SI>" +
            "<USED_SIS><DEFAULT_PROPERTIES DisplayName='Imports' ParentNode='NETWORK' /></USED_SIS>" +
            "<USED_SI><DEFAULT_PROPERTIES DisplayName='Import' ParentNode='USED_SIS' />" +
            "<PropertyNames><siType default='' /><siNumber default='' /><label default='' /><globalId default='' /><localId default='' /></PropertyNames></USED_SI>" +
            "</NodeDefinitions>";

        /// <summary>
        /// Every network gets empty REPLICATED_SIS and USED_SIS containers, which receive the
        /// export and the import.
        /// </summary>
        private static string Network(int group, int node, string cityTies) =>
            $"<CONFIG_NETWORK><netGroup>{group}</netGroup><netNode>{node}</netNode><PANEL>{cityTies}</PANEL><REPLICATED_SIS /><USED_SIS /></CONFIG_NETWORK>";

        private static List<CTreeNodeNetwork> Open(int secondGroup)
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "replication-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            File.WriteAllText(Path.Combine(folder, "configuration.xml"), "<CONFIGURATION>"
                + Network(1, 1, "<CITYTIE><siNumber>5</siNumber><label>Fire brigade</label></CITYTIE>")
                + Network(secondGroup, 2, "<CITYTIE><siNumber>1</siNumber></CITYTIE>") + "</CONFIGURATION>");
            // The environment is given a single text entry, whose value is "globalId".
            var environment = new CEnvironmentClass(new Texts(new() { ["70027"] = "globalId" }));
            environment.NodeCreator = new CMagicPanelNodeCreator(environment);
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            // CAddition is attached under AdditionObject before reading, for the code that adds
            // nodes.
            environment.AttachObject(CEnvironmentClassKeys.AdditionObject, new CAddition(environment));
            var nodes = new List<IConfigurationNode>();
            Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, Path.Combine(folder, "configuration.xml"), false));
            environment.m_oSubNodes.AddRange(nodes);
            return nodes.Cast<CTreeNodeNetwork>().ToList();
        }

        [Fact]
        public void An_si_exported_by_one_panel_and_imported_into_another_is_linked_to_its_import()
        {
            var networks = Open(1);
            var cityTie = (CExportableSi)networks[0].PanelNode.GetNode("CITYTIE");
            var replication = new CReplicationOfMiscSis(networks[0].m_oDefaultNode.m_oEnv);

            replication.ExportSi(cityTie, false);
            // The export shows up as the city tie's linked node.
            var exported = (CExportedSi)cityTie.LinkedNode;
            CImportedSi imported = null;
            // This overload hands back the created import through the ref argument.
            replication.ImportSi(exported, networks[1], ref imported, true);

            Assert.Same(exported, networks[0].ReplicatedSisAdmin.m_oSubNodes.Single());
            Assert.Same(imported, networks[1].UsedSisAdmin.m_oSubNodes.Single());
            Assert.Same(exported, imported.ImportedFrom);
            Assert.True(replication.IsImportedIn(exported, networks[1]));
            // The import takes the next SI number of its type free in the importing panel.
            Assert.Equal(("1.1.MP_SI_CITYTIE.5.0", "Fire brigade", "MP_SI_CITYTIE.2.0"),
                (imported.GetPropertyValue("globalId"), imported.GetPropertyValue("label"), imported.GetPropertyValue("localId")));
            // Looking up that localId in the importing panel gives back the same import.
            Assert.Same(imported, replication.GetReplicatedReferenceByLocalID("MP_SI_CITYTIE.2.0", networks[1].PanelNode));
        }

        [Theory]
        [InlineData(true, 1, 1)]
        [InlineData(true, 2, 0)]
        [InlineData(false, 2, 1)]
        public void A_group_export_is_imported_only_within_its_net_group(bool groupScope, int secondGroup, int imports)
        {
            var networks = Open(secondGroup);
            var cityTie = (CExportableSi)networks[0].PanelNode.GetNode("CITYTIE");
            var replication = new CReplicationOfMiscSis(networks[0].m_oDefaultNode.m_oEnv);

            replication.ExportSi(cityTie, groupScope);
            // This overload returns nothing, so the count of used SIs is the only sign of an
            // import.
            replication.ImportSi((CExportedSi)cityTie.LinkedNode, networks[1], true);

            Assert.Equal(imports, networks[1].UsedSisAdmin.m_oSubNodes.Count);
        }
    }
}
