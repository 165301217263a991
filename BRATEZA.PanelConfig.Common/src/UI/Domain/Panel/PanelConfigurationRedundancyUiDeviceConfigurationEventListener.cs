/*
 * On the Load event of a panel's configuration dialog, disables the check box whose name ends in
 * 60501 when the account is at Version3Iteration1 or later and the panel's branch licence lacks
 * RedundantPanelController. The check box is looked up inside the group box whose name ends in
 * NoOfSensors. It gets an information icon whose hover text is a translated message naming the
 * panel type.
 */
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Properties;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Panel
{
    internal class PanelConfigurationRedundancyUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly IPanelQuery _panelQuery;
        private readonly ITranslation _translation;
        private readonly IDomainContextProvider _domainContextProvider;

        public PanelConfigurationRedundancyUiDeviceConfigurationEventListener(
            IPanelQuery panelQuery,
            ITranslation translation,
            IDomainContextProvider domainContextProvider)
        {
            _panelQuery = panelQuery;
            _translation = translation;
            _domainContextProvider = domainContextProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // The licence lookup is checked last, so it runs only for panel nodes on qualifying
            // accounts. A licence with RedundantPanelController leaves the dialog untouched.
            if (deviceConfigurationEvent.EventName != UiEventName.Load
                || !_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration1)
                || !deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Panel)
                || _panelQuery.GetBranchLicence(deviceConfigurationEvent.Dialog.ConfigurationNode).RedundantPanelController)
            {
                return;
            }

            // The null-conditional call lets a missing group box and a missing check box both end
            // at the null check below.
            GroupBox groupBox = deviceConfigurationEvent.Dialog.FirstControl<GroupBox>(control => control.Name.EndsWith("NoOfSensors"), 300);
            CheckBox redundancyCheckBox = groupBox?.FirstControl<CheckBox>(control => control.Name.EndsWith("60501"), 300);
            if (redundancyCheckBox == null)
            {
                return;
            }

            // An ErrorProvider with a custom information icon and no blinking serves as a hint
            // marker, not an error.
            ErrorProvider errorProvider = new ErrorProvider
            {
                Icon = new Icon(Resources.StatusInformation, new Size(16, 16))
            };
            errorProvider.SetIconAlignment(redundancyCheckBox, ErrorIconAlignment.MiddleRight);
            // With middle-right alignment, a padding of -17 moves the 16-pixel icon left past the
            // check box's right edge, so it overlaps the control instead of sitting beside it.
            errorProvider.SetIconPadding(redundancyCheckBox, -17);
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider.SetError(redundancyCheckBox, _translation.GetString("95033", new object[] { _panelQuery.GetPanelType(deviceConfigurationEvent.Dialog.ConfigurationNode).GetDisplayName(_translation) }));
            redundancyCheckBox.Enabled = false;
        }
    }
}
