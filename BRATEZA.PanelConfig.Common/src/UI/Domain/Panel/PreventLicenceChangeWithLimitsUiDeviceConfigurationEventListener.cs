/*
 * On the Load event of a panel's configuration dialog, for accounts at Version3Iteration1 or
 * later, checks each licence in the licence combo box with IPanelApi.CanChangeTo. Licences the
 * parent panel node cannot change to are disabled. Their tooltip shows the reason returned by that
 * call, with an information icon.
 */
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Panel;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Panel;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Panel
{
    internal class PreventLicenceChangeWithLimitsUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly IPanelApi _panelApi;
        private readonly IDomainContextProvider _domainContextProvider;

        public PreventLicenceChangeWithLimitsUiDeviceConfigurationEventListener(IPanelApi panelApi, IDomainContextProvider domainContextProvider)
        {
            _panelApi = panelApi;
            _domainContextProvider = domainContextProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            if (deviceConfigurationEvent.EventName != UiEventName.Load
                || !deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Panel)
                || !_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration1))
            {
                return;
            }

            ComboBoxExtended licenceComboBox = deviceConfigurationEvent.Dialog.FirstControl<ComboBoxExtended>("m_ocmb_licenceList", 300);
            // A missing combo box or item list leaves the dialog unchanged.
            if (licenceComboBox?.Items == null)
            {
                return;
            }

            foreach (ComboBoxExtendedItem item in licenceComboBox.Items)
            {
                // The check runs against the parent of the dialog's node, with its node type built
                // from that node's NodeType property.
                IConfigurationNode panelNode = deviceConfigurationEvent.Dialog.ConfigurationNode.Parent();
                // CanChangeTo reports the reason through its out parameter; the reason is used
                // only when the change is refused.
                if (!_panelApi.CanChangeTo(panelNode, new PanelNodeType(panelNode.GetPropertyRaw(DevicePropertyName.NodeType)), item.CastValueTo<PanelLicence>(), out string disabledMessage))
                {
                    // Refused licences stay listed but become unselectable. Allowed items are not
                    // touched, so an item disabled elsewhere stays disabled.
                    item.Enabled = false;
                    item.ToolTipText = disabledMessage;
                    item.ToolTip.ToolTipIcon = ToolTipIcon.Info;
                }
            }
        }
    }
}
