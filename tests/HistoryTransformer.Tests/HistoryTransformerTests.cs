/*
 * Runs HistoryTransformer.exe as a separate process, using the description XML and binary history
 * from the Data folder, and checks its outputs and exit codes. Run quotes each argument and starts
 * the exe, through mono when the Mono runtime is present. It captures standard output and returns
 * the exit code as a signed byte. The export tests write to temporary .xml or .txt files and
 * inspect them. The failure tests pass a bad header file, too few arguments, or a changed copy of
 * the description, and expect exit codes -2, -1 and -3.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace HistoryTransformer.Tests
{
    /// <summary>
    /// Runs HistoryTransformer.exe as a program on the sample description and history files
    /// in Data/ (three entries: an event, an admin and a report admin record).
    /// </summary>
    public class HistoryTransformerTests
    {
        static readonly string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string description = Path.Combine(baseDir, "Data", "History.xml");
        static readonly string history = Path.Combine(baseDir, "Data", "History.dat");
        /// <summary>
        /// Every element that the XML assertions read is in this namespace.
        /// </summary>
        const string historyNamespace = "http://www.ixdalin.com/fire/magicpanel/history";

        static int Run(out string output, params string[] args)
        {
            string exe = Path.Combine(baseDir, "HistoryTransformer.exe");
            // Each argument is quoted so that paths with spaces pass as one argument.
            string arguments = string.Join(" ", args.Select(a => "\"" + a + "\""));
            bool mono = Type.GetType("Mono.Runtime") != null;
            // Under Mono the exe path becomes the first argument to mono; otherwise the exe is
            // started directly.
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(info))
            {
                // Output is read to its end before WaitForExit, so a full pipe cannot block the
                // child while the test waits.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Main returns negative codes; the process exit code keeps their low byte.
                return (sbyte)process.ExitCode;
            }
        }

        static string TempFile(string extension)
        {
            // A GUID name keeps tests from colliding on output files.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        [Fact]
        public void XmlExport_WritesHistoryViewerInput()
        {
            string xmlFile = TempFile(".xml");
            try
            {
                Assert.Equal(0, Run(out _, description, history, "-xml:" + xmlFile));

                XElement root = XDocument.Load(xmlFile).Root;
                XNamespace ns = historyNamespace;
                Assert.Equal(ns + "History", root.Name);
                Assert.Equal(
                    new[] { "language", "codePage", "numberOfEntries", "EventData", "AdminData", "ReportAdminData" },
                    root.Elements().Select(e => e.Name.LocalName));
                Assert.Equal("3", root.Element(ns + "numberOfEntries").Value);

                // Child order the history viewer's validator expects for each record.
                XElement eventData = root.Element(ns + "EventData");
                Assert.Equal(
                    new[] { "entryNumber", "time", "LogicalAddress", "PhysicalAddress", "ISO-String", "eventType" },
                    eventData.Elements().Select(e => e.Name.LocalName));
                Assert.Equal(
                    new[] { "entryNumber", "time", "adminType", "LogicalAddress", "PhysicalAddress", "ISO-String", "adminAction", "additionalInfo", "operatorID" },
                    root.Element(ns + "AdminData").Elements().Select(e => e.Name.LocalName));
                Assert.Equal(
                    new[] { "entryNumber", "time", "LogicalAddress", "PhysicalAddress", "ISO-String", "reportAction", "eventType", "operatorID" },
                    root.Element(ns + "ReportAdminData").Elements().Select(e => e.Name.LocalName));

                Assert.Equal("Fire", eventData.Element(ns + "eventType").Value);
                // The ISO-String element wraps its text in a child "text" element.
                Assert.Equal("Smoke detector kitchen", eventData.Element(ns + "ISO-String").Element(ns + "text").Value);
                Assert.Equal("Login", root.Element(ns + "AdminData").Element(ns + "adminType").Value);
            }
            finally
            {
                File.Delete(xmlFile);
            }
        }

        [Fact]
        public void TextExport_WritesOneTabSeparatedLinePerEntry()
        {
            string textFile = TempFile(".txt");
            try
            {
                Assert.Equal(0, Run(out _, description, history, "-text:" + textFile));

                // The first two lines are skipped, leaving one line per history entry.
                string[] lines = File.ReadAllLines(textFile).Skip(2).ToArray();
                Assert.Equal(3, lines.Length);
                string[] fields = lines[0].Split('\t');
                // Field 1 is empty for the event entry; field 2, the time, is checked on its own
                // below.
                Assert.Equal(new[] { "1", "", "Fire", "1-2-3-4-0", "Smoke detector kitchen" },
                    new[] { fields[0], fields[1], fields[3], fields[4], fields[5] });
                // The expected time is 1254096736 seconds after 1970-01-01, converted to local
                // time, matching the tool's local-time output.
                DateTime expected = new DateTime(1970, 1, 1).AddSeconds(1254096736).ToLocalTime();
                Assert.Equal(expected, DateTime.Parse(fields[2], CultureInfo.InvariantCulture));
                // The two tabs after "2" mean the admin entry's second field is empty as well.
                Assert.StartsWith("2\t\t", lines[1]);
                Assert.Contains("\tLogin\t1-2-0-0-0\tOperator login", lines[1]);
                Assert.Contains("\tExported\t1-2-3-4-0\tHistory report", lines[2]);
            }
            finally
            {
                File.Delete(textFile);
            }
        }

        [Fact]
        public void NoExportOption_PrintsTreeToConsole()
        {
            Assert.Equal(0, Run(out string output, description, history));

            // Carriage returns are removed so the lines split the same way on every platform.
            string[] lines = output.Replace("\r", "").Split('\n');
            // Tree depth shows as two spaces of indent per level: records at two spaces, fields at
            // four, the text inside ISO-String at six.
            Assert.Contains("  EventData", lines);
            Assert.Contains("    eventType: Fire", lines);
            Assert.Contains("      text: Operator login", lines);
            Assert.Contains("    reportAction: Exported", lines);
        }

        [Fact]
        public void WrongHeaderId_ReturnsInvalidHistoryCode()
        {
            // A history file whose header id does not match gives -2.
            Assert.Equal(-2, Run(out _, description, Path.Combine(baseDir, "Data", "BadHeader.dat")));
        }

        [Fact]
        public void MissingArgument_PrintsUsage()
        {
            // With the history argument missing, the tool prints usage and returns -1.
            Assert.Equal(-1, Run(out string output, description));
            Assert.Contains("Usage:", output);
        }

        [Fact]
        public void CountDependingOnALaterElement_FailsDecode()
        {
            string badDescription = TempFile(".xml");
            try
            {
                const string entries = "      <element name=\"entries\" type=\"Entry\" depends=\"numberOfEntries\" />";
                const string count = "      <element name=\"numberOfEntries\" type=\"uint\" size=\"16\" />";
                // Line endings are normalised so the two-line match works however the sample file
                // was saved.
                string text = File.ReadAllText(description).Replace("\r\n", "\n");
                // This check makes sure the swap below really changes the description.
                Assert.Contains(count + "\n" + entries, text);
                // After the swap, entries depend on numberOfEntries before that count has been
                // read, so decoding fails with -3.
                File.WriteAllText(badDescription, text.Replace(count + "\n" + entries, entries + "\n" + count));
                Assert.Equal(-3, Run(out _, badDescription, history));
            }
            finally
            {
                File.Delete(badDescription);
            }
        }

        [Fact]
        public void DescriptionAgainstSchema_FailsDecode()
        {
            string badDescription = TempFile(".xml");
            try
            {
                File.WriteAllText(badDescription,
                    File.ReadAllText(description).Replace("<sequence name=\"Entry\">", "<sequence name=\"Entry\" unknown=\"1\">"));
                Assert.Equal(-3, Run(out _, badDescription, history));
            }
            finally
            {
                File.Delete(badDescription);
            }
        }
    }
}
