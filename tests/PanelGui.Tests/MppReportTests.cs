/*
 * Builds a small configuration from inline XML and checks the exact lines of the MPP text file
 * written for one detector. Container is built lazily on first use, after XDG_DATA_HOME is pointed
 * at a fresh temp folder. Open forces Container, writes the definitions and configuration into its
 * own temp folder, and loads them into a CEnvironmentClass that has a CMagicPanelNodeCreator. It
 * then adds the nodes read to the environment. The test attaches a panel view, writes the report
 * while a timer closes the modal message box, and compares the file read in code page 1252.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelMPP;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using Xunit;

namespace PanelGui.Tests
{
    /// <summary>
    /// The MPP (detector test plan) text file of a small configuration, read the way the program
    /// reads it (node definitions, the panel's node creator, the XML reader of the core model).
    /// </summary>
    public class MppReportTests
    {
        /// <summary>
        /// NETWORK is saved as CONFIG_NETWORK and may hold PANEL and CUSTOMER_INFO. Only
        /// CUSTOMER_INFO names properties, and the expected header is built from four of these
        /// lines.
        /// </summary>
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' SubNodesPossible='PANEL;CUSTOMER_INFO' /></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' ParentNode='NETWORK' /></PANEL>" +
            "<CUSTOMER_INFO><DEFAULT_PROPERTIES DisplayName='Customer' ParentNode='NETWORK' />" +
            "<PropertyNames><contractNumber /><Name /><Address1 /><City /><PostalCode /></PropertyNames></CUSTOMER_INFO>" +
            "</NodeDefinitions>";

        /// <summary>
        /// In the expected header, PostalCode and City are joined as "12345-Springfield".
        /// </summary>
        private const string Configuration =
            "<CONFIGURATION><CONFIG_NETWORK><PANEL />" +
            "<CUSTOMER_INFO><contractNumber>K-42</contractNumber><Name>ACME</Name><Address1>Main Street 1</Address1><City>Springfield</City><PostalCode>12345</PostalCode></CUSTOMER_INFO>" +
            "</CONFIG_NETWORK></CONFIGURATION>";

        /// <summary>
        /// Lazy runs the environment variable and container setup once, on the first Open, and
        /// later tests reuse it.
        /// </summary>
        internal static readonly Lazy<IContainer> Container = new Lazy<IContainer>(() =>
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "panelgui-tests-" + Guid.NewGuid().ToString("N"))).FullName);
            return ContainerBridge.Initialize(new IContainerRegister[]
            {
                new FeatureFlagContainerRegister(),
                new BRATEZA.PanelConfig.Common.Bootstrap(),
                new Ixdalin.BT.RPS.Service.Bootstrap(),
                new BRATEZA.PanelConfig.MagicPanelDependency.Bootstrap()
            });
        });

        private static (CEnvironmentClass, string) Open()
        {
            // Reading Value makes the container exist before any environment object is built.
            _ = Container.Value;
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "panelgui-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            File.WriteAllText(Path.Combine(folder, "configuration.xml"), Configuration);
            var environment = new CEnvironmentClass(new Texts(new() { ["60251"] = "contractNumber" })) { GetCurrentAccountVersion = AccountVersion.Version4Iteration3 };
            environment.NodeCreator = new CMagicPanelNodeCreator(environment);
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var nodes = new List<IConfigurationNode>();
            // The reader fills nodes, and its bool result must be true for the test to go on.
            Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, Path.Combine(folder, "configuration.xml"), false));
            environment.m_oSubNodes.AddRange(nodes);
            return (environment, folder);
        }

        [Fact]
        public void The_mpp_file_holds_the_customer_header_and_one_line_per_detector()
        {
            var (environment, folder) = Open();
            environment.AttachObject(CEnvironmentClassKeys.PanelViewKey, new CGenericFrmPanelView());
            var file = Path.Combine(folder, "plan.txt");
            // The expected data line has 16 tab-separated fields, like the 16 numbers of the
            // column line. Only the values set here appear in it.
            var detector = new CMelderpruefplan { MelderGruppe = 12, Meldernummer = 3, Position = int.MinValue, Ringoderstitch = "1", Melder = "Hall", Meldertyp = "3", Kurzinfo = "x" };

            // The 100 ms timer keeps ticking while writeMPPReport waits in its modal message box.
            // It closes every visible modal form by setting DialogResult, so the call can return.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // the message box that tells the report is written
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                    {
                        form.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                new CMPPGenerator(environment) { LogFilePath = file }.writeMPPReport(new ArrayList { detector });
            }

            // Expected order: header marker, four customer lines, data marker, column line, then
            // one line for the detector.
            Assert.Equal(new[]
            {
                "##HEADER", "K-42", "ACME", "Main Street 1", "12345-Springfield", "##DATEN",
                string.Join("\t", Enumerable.Range(30150, 16)),
                "12\t3\t\t1\t\tHall\t\t\t3\t\tx\t\t\t\t\t"
            }, File.ReadAllLines(file, Encoding.GetEncoding(1252)));
        }
    }
}
