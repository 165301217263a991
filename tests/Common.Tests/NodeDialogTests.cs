using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Ixdalin.BT.RPS.Domain.Data;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// A node dialog fires its life-cycle events through the UI event dispatcher, and the
    /// registered dialog rules act on its controls for the node it edits.
    /// </summary>
    [Collection("The current environment")]
    public class NodeDialogTests
    {
        private const string Definitions =
            "<NodeDefinitions>" +
            "<NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' DisplayName='Network' SubNodesPossible='PANEL' /></NETWORK>" +
            "<PANEL><DEFAULT_PROPERTIES DisplayName='Panel' SubNodesPossible='BATTERY;FPE8000_BCM_MODULE' /></PANEL>" +
            "<FPE8000_BCM_MODULE><DEFAULT_PROPERTIES DisplayName='BCM' SubNodesPossible='BATTERY' /></FPE8000_BCM_MODULE>" +
            "<BATTERY><DEFAULT_PROPERTIES DisplayName='Battery' /><PropertyNames><capacity /></PropertyNames></BATTERY>" +
            "</NodeDefinitions>";

        private const string Configuration =
            "<CONFIGURATION><CONFIG_NETWORK><PANEL><BATTERY><capacity>24</capacity></BATTERY>" +
            "<FPE8000_BCM_MODULE><BATTERY><capacity>12</capacity></BATTERY></FPE8000_BCM_MODULE>" +
            "</PANEL></CONFIG_NETWORK></CONFIGURATION>";

        /// <summary>
        /// A battery dialog layout with the capacity input.
        /// </summary>
        private sealed class BatteryDialog : CNodeDialog
        {
            public readonly TextBox Capacity = new TextBox { Name = "m_otxti_rr20102" };

            public BatteryDialog(IEnvironment environment, IConfigurationNode node) : base(environment, node, false)
            {
                Controls.Add(Capacity);
            }
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void The_battery_capacity_is_hidden_on_opening_unless_a_bcm_module_holds_the_battery(bool underBcmModule, bool capacityShown)
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "node-dialog-" + System.Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            File.WriteAllText(Path.Combine(folder, "configuration.xml"), Configuration);
            var environment = new CEnvironmentClass(null) { GetCurrentAccountVersion = AccountVersion.Version4Iteration3 };
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            var nodes = new List<IConfigurationNode>();
            Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, Path.Combine(folder, "configuration.xml"), false));
            ((EnvironmentProvider)CommonContainer.Resolve<IEnvironmentProvider>()).SetCurrentEnvironment(environment);
            var panel = nodes.Single().GetNode("PANEL");
            var battery = underBcmModule ? panel.GetNode("FPE8000_BCM_MODULE").GetNode("BATTERY") : panel.GetNode("BATTERY");

            using (var dialog = new BatteryDialog(environment, battery))
            {
                dialog.Show();
                Application.DoEvents();

                Assert.Equal(capacityShown, dialog.Capacity.Visible);
            }
        }
    }
}
