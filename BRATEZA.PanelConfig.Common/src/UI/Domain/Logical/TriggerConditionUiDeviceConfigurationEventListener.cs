/*
 * Checks a trigger-state device's raw Oldstate and Newstate values on Apply, for account versions
 * at or above Version2Iteration8, and shows an information notice for one combination of them. The
 * apply then goes ahead whether or not the notice appeared.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.UI.Event;
using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Logical
{
    public class TriggerConditionUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly ITranslation _translation;
        private readonly IDomainContextProvider _domainContextProvider;

        public TriggerConditionUiDeviceConfigurationEventListener(ITranslation translation,
            IDomainContextProvider domainContextProvider)
        {
            _translation = translation;
            _domainContextProvider = domainContextProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Any other event, any other device, or an older account version returns before
            // OnApply runs and leaves CancelEventArgs untouched.
            if (deviceConfigurationEvent.EventName != UiEventName.Apply ||
                !deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.TriggerState) ||
                !_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2Iteration8.VersionNumber))
            {
                return;
            }

            OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode,
                deviceConfigurationEvent.CancelEventArgs);
        }

        private void OnApply(CNodeDialog dialog, IConfigurationNode treeNode, CancelEventArgs cancelEventArgs)
        {
            var oldStateRawProperty = treeNode.GetPropertyRaw(DevicePropertyName.Oldstate.ToString());
            var newStateRawProperty = treeNode.GetPropertyRaw(DevicePropertyName.Newstate.ToString());

            // Cancel briefly holds the notice condition: Newstate equals "MP_ET_PAS_WAIT_FOR_ACK"
            // while Oldstate is neither "MP_ET_NORMAL_DAY" nor "*". For example, Newstate
            // "MP_ET_PAS_WAIT_FOR_ACK" with Oldstate "*" shows nothing, while the same Newstate
            // with any other Oldstate shows the notice. Any earlier Cancel value is overwritten
            // here.
            cancelEventArgs.Cancel = newStateRawProperty == "MP_ET_PAS_WAIT_FOR_ACK" &&
                                     oldStateRawProperty != "MP_ET_NORMAL_DAY" &&
                                     oldStateRawProperty != "*";

            if (cancelEventArgs.Cancel)
            {
                // The two texts come from translation keys "94638" and "94639", and the dialog is
                // passed along to ShowDialog.
                Notification.ShowDialog(_translation.GetString("94638"), _translation.GetString("94639"),
                    MessageBoxButtons.OK, SystemIcons.Information, dialog);
            }
            cancelEventArgs.Cancel = false; //Always save, getting value for Oldstate is just a hack.
        }
    }
}
