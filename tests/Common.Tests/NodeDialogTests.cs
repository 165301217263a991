using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using Ixdalin.HistoryViewer.Data;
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

        /// <summary>
        /// An input port dialog layout with the operating mode and the two voltage thresholds.
        /// </summary>
        private sealed class InputPortDialog : CNodeDialog
        {
            public readonly ComboBoxExtended OperatingMode = new ComboBoxExtended { Name = "m_ocmb_OperatingMode" };
            public readonly ComboBoxExtended Low = new ComboBoxExtended { Name = "m_ocmb_rr30168" };
            public readonly ComboBoxExtended High = new ComboBoxExtended { Name = "m_ocmb_rr30169" };

            public InputPortDialog(IEnvironment environment, IConfigurationNode node) : base(environment, node, false)
            {
                OperatingMode.Items.Add(new CComboBoxItemsClass("Voltage", "VOLTAGE"));
                OperatingMode.SelectedIndex = 0;
                foreach (var threshold in new[] { Low, High })
                {
                    threshold.Items.AddRange(new object[] { "10 V", "20,5 V" });
                }
                Low.SelectedIndex = 1;
                High.SelectedIndex = 0;
                Controls.AddRange(new Control[] { OperatingMode, Low, High });
            }
        }

        /// <summary>
        /// A wireless detector dialog layout with the radio ID input.
        /// </summary>
        private sealed class WirelessDeviceDialog : CNodeDialog
        {
            public readonly TextBoxHexNumber RadioId = new TextBoxHexNumber { Name = "m_otxtx_rr91529" };

            public WirelessDeviceDialog(IEnvironment environment, IConfigurationNode node) : base(environment, node, false)
            {
                Controls.Add(RadioId);
            }
        }

        [Fact]
        public void A_radio_id_used_by_another_device_of_the_wireless_gateway_is_flagged()
        {
            var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><NETWORK><DEFAULT_PROPERTIES SaveName='CONFIG_NETWORK' SubNodesPossible='FWI270_BUS' /></NETWORK>" +
                "<FWI270_BUS><DEFAULT_PROPERTIES SubNodesPossible='FDM273_O' /></FWI270_BUS>" +
                "<FDM273_O><DEFAULT_PROPERTIES /><PropertyNames><radioId /></PropertyNames></FDM273_O></NodeDefinitions>", AccountVersion.Version4Iteration3);
            var nodes = CommonContainer.ReadConfiguration(environment, "<CONFIGURATION><CONFIG_NETWORK><FWI270_BUS><FDM273_O><radioId>00AB12</radioId></FDM273_O>" +
                "<FDM273_O><radioId /></FDM273_O></FWI270_BUS></CONFIG_NETWORK></CONFIGURATION>");
            var devices = nodes.Single().GetNode("FWI270_BUS").m_oSubNodes.ToList();

            using (var dialog = new WirelessDeviceDialog(environment, devices[1]))
            {
                dialog.Show();
                Application.DoEvents();
                dialog.RadioId.Text = "ab12";
                Assert.NotEmpty(dialog.RadioId.Error);

                dialog.RadioId.Text = "AB13";
                Assert.Empty(dialog.RadioId.Error);
            }
        }

        [Fact]
        public void A_low_voltage_threshold_not_below_the_high_one_is_flagged_until_the_pair_is_valid()
        {
            var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><LSNI_IN2_PORT><DEFAULT_PROPERTIES /><PropertyNames><operatingMode /><thresholdLow /><thresholdHigh /></PropertyNames></LSNI_IN2_PORT></NodeDefinitions>", AccountVersion.Version4Iteration3);

            using (var dialog = new InputPortDialog(environment, environment.NodeCreator.CreateNode("LSNI_IN2_PORT")))
            {
                dialog.Show();
                Application.DoEvents();
                Assert.NotEmpty(dialog.Low.Error);

                dialog.Low.SelectedIndex = 0;
                dialog.High.SelectedIndex = 1;

                Assert.Empty(dialog.Low.Error);
                Assert.False(((ComboBoxExtendedItem)dialog.High.Items[0]).Enabled);
            }
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void The_battery_capacity_is_hidden_on_opening_unless_a_bcm_module_holds_the_battery(bool underBcmModule, bool capacityShown)
        {
            var environment = CommonContainer.CurrentEnvironment(Definitions, AccountVersion.Version4Iteration3);
            var nodes = CommonContainer.ReadConfiguration(environment, Configuration);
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
