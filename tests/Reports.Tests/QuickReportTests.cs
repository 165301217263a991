using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelReports;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using Xunit;

namespace Reports.Tests
{
    /// <summary>
    /// The quick report of the node selected in the configuration tree, over a configuration read
    /// the way the program reads it (node definitions, the panel's node creator, the XML reader).
    /// </summary>
    public class QuickReportTests
    {
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES DisplayName='Network' SubNodesPossible='PANEL' /></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' ParentNode='NETWORK' SubNodesPossible='OPTICAL_DETECTOR;MANUAL_CALL_POINT' /></PANEL>" +
            "<OPTICAL_DETECTOR><DEFAULT_PROPERTIES DisplayName='Optical detector' Type='SENSORS' ParentNode='PANEL' />" +
            "<PropertyNames><siType displayName='30001' /><siNumber displayName='30002' /><subNumber displayName='30003' /></PropertyNames></OPTICAL_DETECTOR>" +
            "<MANUAL_CALL_POINT><DEFAULT_PROPERTIES DisplayName='Manual call point' Type='SENSORS' ParentNode='PANEL' />" +
            "<PropertyNames><siType displayName='30001' /><siNumber displayName='30002' /><subNumber displayName='30003' /></PropertyNames></MANUAL_CALL_POINT>" +
            "</NodeDefinitions>";

        private const string Configuration =
            "<CONFIGURATION><NETWORK><PANEL>" +
            "<OPTICAL_DETECTOR><siType>MP_SI_OPTICAL</siType><siNumber>4</siNumber><subNumber>1</subNumber></OPTICAL_DETECTOR>" +
            "<MANUAL_CALL_POINT><siType>MP_SI_MCP</siType><siNumber>7</siNumber><subNumber>2</subNumber></MANUAL_CALL_POINT>" +
            "</PANEL></NETWORK></CONFIGURATION>";

        private static readonly Lazy<IContainer> Container = new Lazy<IContainer>(() =>
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "reports-tests-" + Guid.NewGuid().ToString("N"))).FullName);
            return ContainerBridge.Initialize(new IContainerRegister[]
            {
                new FeatureFlagContainerRegister(),
                new BRATEZA.PanelConfig.Common.Bootstrap(),
                new Ixdalin.BT.RPS.Service.Bootstrap(),
                new BRATEZA.PanelConfig.MagicPanelDependency.Bootstrap()
            });
        });

        /// <summary>
        /// The SI type texts of the enumerations (the editor attaches them under SI_TYPES).
        /// </summary>
        private sealed class SiTypes : ISiTypeTranslator
        {
            public string GetDisplayValue(string value) => value == "MP_SI_OPTICAL" ? "Smoke sensor" : value == "MP_SI_MCP" ? "Push button" : "NOT_FOUND";

            IReadOnlyDictionary<string, string> ISiTypeTranslator.SiTypes => null;
        }

        [Fact]
        public void The_quick_report_of_a_panel_lists_its_devices()
        {
            _ = Container.Value;
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "quickreport-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            File.WriteAllText(Path.Combine(folder, "configuration.xml"), Configuration);
            var environment = new CEnvironmentClass(null) { m_sInstallationPath = AppDomain.CurrentDomain.BaseDirectory };
            environment.NodeCreator = new CMagicPanelNodeCreator(environment);
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var nodes = new List<IConfigurationNode>();
            Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, Path.Combine(folder, "configuration.xml"), false));
            environment.m_oSubNodes.AddRange(nodes);
            environment.AttachObject(CEnvironmentClassKeys.MessagesObject, new CDisplayMessages(environment));
            environment.AttachObject(CEnvironmentClassKeys.SiTypes, new SiTypes());

            var view = new CGenericFrmPanelView();
            environment.AttachObject(CEnvironmentClassKeys.PanelViewKey, view);
            var tree = (TreeView)view.PanelTreeView;
            var panel = new TreeNode("Panel") { Tag = nodes[0].GetNode("PANEL") };
            tree.Nodes.Add(panel);
            tree.SelectedNode = panel;

            using (var report = new CQuickReport(environment))
            {
                report.Show();
                var text = ReportTests.ExportedText(report.Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single());

                Assert.Contains("Optical detector", text);
                Assert.Contains("Manual call point", text);
                Assert.Contains("Smoke sensor", text);
                Assert.Contains("30002 : 7", text);
            }
        }
    }
}
