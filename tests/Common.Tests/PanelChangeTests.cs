using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using Ixdalin.BT.RPS.Domain.Data;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// A panel dialog's type list offers only the panel types the configuration can change to.
    /// </summary>
    [Collection("The current environment")]
    public class PanelChangeTests
    {
        private sealed class PanelDialog : CNodeDialog
        {
            public readonly ComboBoxExtended PanelType = new ComboBoxExtended { Name = "m_ocmb_rr70054" };

            public PanelDialog(IEnvironment environment, IConfigurationNode node) : base(environment, node, false)
            {
                PanelType.Items.Add(new ComboBoxExtendedItem("FPA5000", "FPA-5000"));
                PanelType.Items.Add(new ComboBoxExtendedItem("AVENAR_8000IP", "AVENAR panel 8000"));
                Controls.Add(PanelType);
            }
        }

        [Fact]
        public void A_panel_type_the_network_does_not_offer_cannot_be_chosen()
        {
            var environment = CommonContainer.CurrentEnvironment("<NodeDefinitions><PANEL><DEFAULT_PROPERTIES DisplayName='Panel' />" +
                "<PropertyNames><nodeType enum='FPA5000=FPA-5000' /></PropertyNames></PANEL></NodeDefinitions>", AccountVersion.Version4Iteration3);

            using (var dialog = new PanelDialog(environment, environment.NodeCreator.CreateNode("PANEL")))
            {
                dialog.Show();
                Application.DoEvents();

                var items = dialog.PanelType.ItemsExtended().ToArray();
                Assert.True(items[0].Enabled);
                Assert.False(items[1].Enabled);
                Assert.Contains("AVENAR_8000IP", items[1].ToolTipText);
            }
        }
    }
}
