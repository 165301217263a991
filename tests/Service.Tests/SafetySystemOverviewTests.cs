/*
 * Builds an export network in memory, writes it to a PDF under the shared test root with the
 * resolved IExport, and checks names in the text that pdftotext extracts. Network gives one panel
 * with one module carrying one bus of one detector. The stub test switches that module to a stub
 * topology and gives it two buses built by Bus. Both tests use ServiceContainer's lazily built
 * container and its Root folder.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.Export;
using Xunit;

namespace Service.Tests
{
    public class SafetySystemOverviewTests
    {
        [Fact]
        public void Pdf_export_writes_the_panel_and_device_names()
        {
            var file = Path.Combine(ServiceContainer.Root, "overview.pdf");

            ServiceContainer.Resolve<IExport>().Export(file, Network());

            var text = PdfText(file);
            Assert.Contains("Panel-North", text);
            Assert.Contains("Loop-East", text);
            Assert.Contains("Detector-Hall", text);
        }

        [Fact]
        public void Pdf_export_draws_every_device_of_both_stub_ports()
        {
            var file = Path.Combine(ServiceContainer.Root, "stub.pdf");
            var network = Network();
            // The cast relies on Network placing the LsnModule first in the panel's modules.
            var module = (LsnModule)network.Nodes[0].Panel.Modules[0];
            module.Topology = "TOPOT_STUB";
            // The first port fills one wiring page exactly, so the second port's first page ends on
            // the same device count.
            module.Children = new[] { Bus(1, "A", 55), Bus(2, "B", 120) };

            // Runs the export on a worker task so that an export still running after 60 seconds
            // fails the test instead of blocking it.
            Assert.True(Task.Run(() => ServiceContainer.Resolve<IExport>().Export(file, network)).Wait(60000));

            var text = PdfText(file);
            // All 175 labels must appear, A1x to A55x and B1x to B120x.
            Assert.All(module.Children.SelectMany(c => c.Children), d => Assert.Contains(d.Label, text));
        }

        private static ElementChild Bus(int port, string name, int count)
        {
            // The trailing x keeps a label from matching inside a longer one, for example A1 would
            // otherwise be found inside A12.
            var devices = Enumerable.Range(1, count)
                .Select(i => new Device { Label = name + i + "x", ComAddress = i, Group = 1, SubAddress = 1, KnownCTNs = new[] { "FAA-420-RI" } });
            // Each bus sits on the given port and holds count devices whose communication address
            // runs from 1 to count.
            return new ElementChild { Port = port, RawType = "MP_SI_LSN_BUS", Label = "Bus " + port, Children = devices.ToArray() };
        }

        private static ConfigurationNetwork Network()
        {
            var device = new Device { Label = "Detector-Hall", ComAddress = 1, Group = 1, SubAddress = 1, KnownCTNs = new[] { "FAA-420-RI" } };
            // The system overview properties here, and the onboard and network lists below, are
            // set to empty arrays rather than left null.
            var module = new LsnModule
            {
                Label = "Loop-East", SlotNumber = 3, CTN = "LSN 0300 A", ModuleType = "LSN", ModuleImageFileName = "Panel-FPA.png",
                ModeTopologyImagePath = "Panel-FPA.png", Topology = "Loop", Mode = "Classic",
                SystemOverviewProperties = new SystemOverviewProperty[0],
                Children = new[] { new ElementChild { Port = 1, RawType = "MP_SI_LSN_BUS", Label = "Bus 1", Children = new[] { device } } }
            };
            var node = new Node
            {
                NetGroup = 1, NetNode = 1, NodeType = "FPA-5000", RawNodeType = "FPA5000", PnaRsn = "1", Label = "Panel-North",
                NodeImagePath = "Panel-FPA.png", NetInterfaces = new NetInterface[0],
                Panel = new Ixdalin.BT.RPS.Domain.Export.Panel
                {
                    Label = "Panel-North", Modules = new Module[] { module },
                    Onboard = new Onboard { Leds = new Led[0], FunctionKeys = new FunctionKey[0], KeyPositions = new KeyPosition[0], Inputs = new Input[0], MainPowers = new MainPower[0] }
                }
            };
            return new ConfigurationNetwork
            {
                Label = "Plant-7", Header = new Header { SystemName = "Plant-7" },
                CustomerInformation = new CustomerInformation { CustomerNameLabel = "Customer" },
                SupportInformation = new SupportInformation { ContactName = "Support" },
                Nodes = new[] { node }, Switches = new Ixdalin.BT.RPS.Domain.Export.Switch[0]
            };
        }

        private static string PdfText(string file)
        {
            // Reading standard output to the end before waiting keeps the process from stalling on
            // a full pipe; the PDF is left in place under Root.
            using (var process = Process.Start(new ProcessStartInfo("pdftotext", $"\"{file}\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                var text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }
    }
}
