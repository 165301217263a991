/*
 * On Load of a panel's dialog, for account versions from Version3Iteration1 up, disables each
 * entry of the combo box m_ocmb_rr70054 that IPanelApi.CanChangeTo rejects for the current node.
 * Rejected entries get the reason returned by CanChangeTo as an info tooltip. Accepted entries are
 * not touched, so this listener never enables an entry.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Panel;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Panel
{
    internal class PreventPanelChangeWithLimitsUiDeviceConfigurationEventListener :
        UiDeviceConfigurationEventListener
    {
        private readonly IPanelApi _panelApi;
        private readonly IDomainContextProvider _domainContextProvider;

        public PreventPanelChangeWithLimitsUiDeviceConfigurationEventListener(
            IPanelApi panelApi,
            IDomainContextProvider domainContextProvider)
        {
            _panelApi = panelApi;
            _domainContextProvider = domainContextProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            if (deviceConfigurationEvent.EventName != UiEventName.Load ||
                !deviceConfigurationEvent.Dialog.ConfigurationNode.IsPanel() ||
                !_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration1))
            {
                return;
            }

            var panelType = deviceConfigurationEvent.Dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr70054");

            // A missing combo box, or one without an item list, leaves the dialog as it is.
            if (panelType?.Items == null)
            {
                return;
            }

            foreach (ComboBoxExtendedItem comboBoxExtendedItem in panelType.Items)
            {
                // Each item's value is read as a string and wrapped in a PanelNodeType; s receives
                // the text explaining why the change is refused, and is used only when the result
                // is false.
                if (!_panelApi.CanChangeTo(deviceConfigurationEvent.Dialog.ConfigurationNode,
                    new Ixdalin.BT.RPS.Domain.Panel.PanelNodeType(comboBoxExtendedItem.CastValueTo<string>()),
                    out var s))
                {
                    comboBoxExtendedItem.Enabled = false;
                    comboBoxExtendedItem.ToolTipText = s;
                    comboBoxExtendedItem.ToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                }
            }
        }
    }
}
