/*
 * Opens a report dialog over a small DataTable, exports the report its viewer shows to a temporary
 * PDF and checks the PDF's text. NewEnvironment supplies only an installation path, an account
 * name and a messages object. ExportedText needs the pdftotext tool on the path and returns its
 * output in -layout mode.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Reports.Tests
{
    /// <summary>
    /// The report dialogs of 027 as the configuration editor opens them: the dialog fills its report
    /// when it loads and hands it to its viewer; the report is exported as a PDF.
    /// </summary>
    public class ReportTests
    {
        private static CEnvironmentClass NewEnvironment()
        {
            var environment = new CEnvironmentClass(null);
            // The program folder holds the shipped logo (Resources/Logo.jpg).
            environment.m_sInstallationPath = AppDomain.CurrentDomain.BaseDirectory;
            environment.m_sAccountName = "Site.xml";
            environment.AttachObject(CEnvironmentClassKeys.MessagesObject, new CDisplayMessages(environment));
            return environment;
        }

        /// <summary>
        /// Reads the report from the viewer's source, so it works only after the dialog has loaded
        /// and handed its report to the viewer; the PDF is deleted once its text is read.
        /// </summary>
        internal static string ExportedText(CrystalReportViewer viewer)
        {
            var pdf = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".pdf");
            ((ReportDocument)viewer.ReportSource).ExportToDisk(ExportFormatType.PortableDocFormat, pdf);
            // The trailing dash sends the text to standard output, which is read to the end before
            // waiting, so the process cannot stall on a full pipe.
            using (var process = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                var text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                File.Delete(pdf);
                return text;
            }
        }

        [Fact]
        public void The_imported_items_report_lists_the_items_of_the_node()
        {
            var items = new DataTable();
            items.Columns.Add("NodeName");
            items.Columns.Add("ElementType");
            items.Columns.Add("LocalAddress");
            items.Rows.Add("Panel North", "Zone", "1.2");
            items.Rows.Add("Panel South", "Detector", "3.4");

            // Show triggers the load that fills the report, so it must come before the viewer is
            // read; Single needs exactly one viewer among the dialog's direct controls.
            using (var dialog = new CImportsTypes(NewEnvironment(), items, "Panel 1"))
            {
                dialog.Show();
                var text = ExportedText(dialog.Controls.OfType<CrystalReportViewer>().Single());

                Assert.Contains("Panel North", text);
                Assert.Contains("Detector", text);
                Assert.Contains("3.4", text);
            }
        }
    }
}
