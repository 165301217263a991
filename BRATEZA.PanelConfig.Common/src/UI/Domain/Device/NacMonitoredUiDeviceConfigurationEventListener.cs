/*
 * Configures the device dialog of FLM430 output nodes and keeps its combo boxes consistent with
 * each other. OnEvent sends Load and Apply events for these nodes to OnLoad and OnApply. OnLoad
 * fills the SYN protocol and activation pattern combo boxes with translated items and subscribes
 * to changes of the NAC type and SYN protocol. Each change handler adjusts the activation pattern
 * boxes and then calls UpdateControls, which applies the rules across NAC type, SYN protocol,
 * activation patterns and line monitoring. On Apply, the node's values are written, and
 * activations whose pattern is no longer allowed are either reset after the user confirms, or the
 * apply is cancelled.
 */
using BRATEZA.PanelConfig.Common.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Device.Patterns;
using BRATEZA.PanelConfig.Common.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
    /// <summary>
    /// Holds no per-dialog state: each handler finds its controls again from the form of the
    /// control that raised the event, so one instance can serve any dialog it is attached to.
    /// </summary>
    internal class NacMonitoredUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly INacActivationPatternService _nacActivationPatternService;
        private readonly ITranslation _translation;
        /// <summary>
        /// Built once in the constructor from the environment current at that moment, not from the
        /// one current at each event.
        /// </summary>
        private readonly CEnumsTranslater _enumsTranslater;

        /// <summary>
        /// Automation ids of the two activation pattern combo boxes, shared by OnLoad and the SYN
        /// protocol handler. The NAC type handler and UpdateControls use the same ids as literals,
        /// so a change here must be made there as well.
        /// </summary>
        private readonly string[] _activationControlAutomationIds = new[] { "m_ocmb_rr61154", "m_ocmb_rr61156" };

        public NacMonitoredUiDeviceConfigurationEventListener(
            IEnvironmentProvider environmentProvider, INacActivationPatternService nacActivationPatternsService,
            ITranslation translation)
        {
            _environmentProvider = environmentProvider;
            _nacActivationPatternService = nacActivationPatternsService;
            _translation = translation;
            _enumsTranslater = new CEnumsTranslater(_environmentProvider.GetCurrentEnvironment());
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Events for any other node are ignored, and so are events other than Load and Apply.
            if (!deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Flm430Output))
            {
                return;
            }
            switch (deviceConfigurationEvent.EventName)
            {
                case UiEventName.Load:
                    OnLoad(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
                    break;
                case UiEventName.Apply:
                    OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode, deviceConfigurationEvent.CancelEventArgs);
                    break;
            }
        }

        private void OnApply(CNodeDialog dialog, IConfigurationNode treeNode, CancelEventArgs cancelEventArgs)
        {
            // Nothing is written unless the security item type is MpSiNac.
            if (dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20010").SelectedExtendedItem.CastValueTo<string>() !=
                SecurityItemType.MpSiNac)
            {
                return;
            }

            var siNumberText = dialog.FirstControl<TextBox>("m_otxti_rr20005").Text;
            var subNumberText = dialog.FirstControl<TextBox>("m_otxti_rr20012").Text;
            // The SI and sub numbers are stored before the activation check, so they are saved
            // even when the later prompt cancels the apply.
            treeNode.SetPropertyValue(DevicePropertyName.SiNumber, siNumberText);
            treeNode.SetPropertyValue(DevicePropertyName.SubNumber, subNumberText);

            // A node with no NAC activations needs no pattern check, and its SYN protocol is also
            // left unchanged.
            var nacActivationNodes = treeNode.GetNacActivationNodes();
            if (!nacActivationNodes.Any())
            {
                return;
            }

            var synProtocol = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr62505").SelectedExtendedItem.Value
                .ToString().ToSynProtocol();
            treeNode.SetPropertySaveValue(DevicePropertyName.SynProtocol, synProtocol.Value);

            var activationPatterns = _nacActivationPatternService.GetActivationPatterns(treeNode);
            // Only patterns explicitly disabled count as unavailable; a null Enabled is treated as
            // allowed.
            var unavailableActivationPatterns = activationPatterns.Where(a => a.Enabled.HasValue && !a.Enabled.Value)
                .Select(a => a.Value).ToArray(); 
            // Example: if Continuous is enabled and another pattern has Enabled false, only
            // activations whose Pattern property maps to that pattern are listed.
            var invalidActivationNodes = nacActivationNodes.Where(a => unavailableActivationPatterns
                .Contains(a.GetPropertyRaw(DevicePropertyName.Pattern).ToActivationPattern())).ToArray();

            if (!invalidActivationNodes.Any())
            {
                return;
            }

            var stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("{0}.", Localization.Message.ThereIsAnActivationWithAndIncompatiblePattern);
            stringBuilder.AppendLine();
            stringBuilder.AppendFormat("{0}.", Localization.Message.ClickingYesWillUpdateTheActivationPatternToAValidOne);
            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendLine(Localization.Message.DoYouWantToProceed);
            var message = stringBuilder.ToString();
            // Answering No sets Cancel on the event's CancelEventArgs and leaves the invalid
            // activations as they are.
            if (Notification.ShowDialog(message, _environmentProvider.GetCurrentEnvironment().m_sGeneralCaption, MessageBoxButtons.YesNo, SystemIcons.Question, dialog) == DialogResult.No)
            {
                cancelEventArgs.Cancel = true;
                return;
            }

            foreach (var invalidActivationNode in invalidActivationNodes)
            {
                // Each invalid activation gets the service's default pattern, and the
                // configuration is marked as changed.
                invalidActivationNode.UpdateActivationPatternTo(activationPatterns.Default);
                _environmentProvider.MarkConfigurationChangedAs(true);
            }
        }

        private void OnLoad(CNodeDialog dialog, IConfigurationNode treeNode)
        {
            // Nothing is done for a dialog that is being closed, so no handlers are attached to
            // it.
            if (dialog.Disposing || dialog.IsDisposed)
            {
                return;
            }

            // Handlers are attached on every Load event, and nothing here detaches them.
            dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr62551").SelectedValueChanged +=
                NacTypeComboBoxOnSelectedValueChanged;

            var synProtocolComboBox = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr62505");
            synProtocolComboBox.SelectedValueChanged += SynProtocolComboOnSelectedValueChanged;

            _enumsTranslater.ReplaceComboBoxItems(synProtocolComboBox,
                _translation.GetString("91369"), true);

            foreach (var automationId in _activationControlAutomationIds)
            {
                // The activation pattern boxes are found through the form of the SYN protocol box
                // rather than through the dialog.
                var activationPatternComboBox = synProtocolComboBox.FindForm().FirstControl<ComboBoxExtended>(automationId);

                _enumsTranslater.ReplaceComboBoxItems(activationPatternComboBox,
                    _translation.GetString("91370"), true);
            }

            // Runs the cross-field rules once, so the first display is consistent before the user
            // changes anything.
            UpdateControls(dialog);
        }

        private void NacTypeComboBoxOnSelectedValueChanged(object sender, EventArgs e)
        {
            var senderComboBox = sender as ComboBoxExtended;
            // Returns when the sender is not a ComboBoxExtended or has already been disposed.
            if (senderComboBox?.IsDisposed ?? true || senderComboBox.IsDisposed)
            {
                return;
            }

            var formOfControlThatTriggeredThisEvent = senderComboBox.FindForm();
            var activationPattern1ComboBox =
                formOfControlThatTriggeredThisEvent.FirstControl<ComboBoxExtended>("m_ocmb_rr61154");
            var activationPattern2ComboBox =
                formOfControlThatTriggeredThisEvent.FirstControl<ComboBoxExtended>("m_ocmb_rr61156");

            var nacType = senderComboBox.SelectedItem<ComboBoxExtendedItem>().CastValueTo<string>().ToNacType();
            // Only Acoustic and Mixed NAC types allow a choice of pattern; every other type forces
            // Continuous and locks both boxes.
            if (nacType == NacType.Acoustic || nacType == NacType.Mixed)
            {
                activationPattern1ComboBox.Enabled = true;
                activationPattern2ComboBox.Enabled = true;
            }
            else
            {
                activationPattern1ComboBox.SelectByValueString(ActivationPattern.Continuous.Value);
                activationPattern2ComboBox.SelectByValueString(ActivationPattern.Continuous.Value);
                activationPattern1ComboBox.Enabled = false;
                activationPattern2ComboBox.Enabled = false;
            }

            // UpdateControls can still disable the boxes enabled above, because it also requires
            // the SYN protocol to be NoneByRule.
            UpdateControls(senderComboBox);
        }

        private void SynProtocolComboOnSelectedValueChanged(object sender, EventArgs e)
        {
            var senderComboBox = sender as ComboBoxExtended;
            if ((senderComboBox?.Disposing ?? true) || senderComboBox.IsDisposed)
            {
                return;
            }

            var synProtocol = senderComboBox.SelectedItem<ComboBoxExtendedItem>().CastValueTo<string>().ToSynProtocol();
            foreach (var automationId in _activationControlAutomationIds)
            {
                var activationPatternComboBox = senderComboBox.FindForm().FirstControl<ComboBoxExtended>(automationId);
                // Any SYN protocol except NoneByRule fixes both activation patterns to Continuous.
                if (synProtocol != SynProtocol.NoneByRule)
                {
                    activationPatternComboBox.SelectByValueString(ActivationPattern.Continuous.Value);
                    activationPatternComboBox.Enabled = false;
                }
                else
                {
                    activationPatternComboBox.Enabled = true;
                }
            }

            UpdateControls(senderComboBox);
        }

        private void UpdateControls(Control sender)
        {
            var formOfControlThatTriggeredThisEvent = sender.FindForm();
            // Returns when the control has no form or the form is being disposed.
            if ((formOfControlThatTriggeredThisEvent?.Disposing ?? true) || formOfControlThatTriggeredThisEvent.IsDisposed)
            {
                return;
            }

            var synProtocolComboBox = formOfControlThatTriggeredThisEvent.FirstControl<ComboBoxExtended>("m_ocmb_rr62505");
            var nacTypeComboBox = formOfControlThatTriggeredThisEvent.FirstControl<ComboBoxExtended>("m_ocmb_rr62551");
            var activationPattern1ComboBox = formOfControlThatTriggeredThisEvent.FirstControl<ComboBoxExtended>("m_ocmb_rr61154");
            var activationPattern2ComboBox = formOfControlThatTriggeredThisEvent.FirstControl<ComboBoxExtended>("m_ocmb_rr61156");
            var lineMonitoringComboBox = formOfControlThatTriggeredThisEvent.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_lineMonitoring");

            // If any of the five boxes is missing from the form, no rule is applied.
            if (synProtocolComboBox == null || nacTypeComboBox == null || activationPattern1ComboBox == null ||
                activationPattern2ComboBox == null || lineMonitoringComboBox == null)
            {
                return;
            }

            var nacType = nacTypeComboBox.SelectedItem<ComboBoxExtendedItem>().CastValueTo<string>().ToNacType();
            // The SYN protocol is editable only for Acoustic or Mixed; for any other NAC type it
            // is forced to None.
            synProtocolComboBox.Enabled = nacType == NacType.Acoustic || nacType == NacType.Mixed;
            if (!synProtocolComboBox.Enabled)
            {
                synProtocolComboBox.SelectByValueString(SynProtocol.None.Value);
            }
            if (synProtocolComboBox.SelectedItem != null)
            {
                // Activation patterns can be chosen only when the SYN protocol box is enabled and
                // set to NoneByRule; otherwise both are reset to Continuous.
                var lineControlled = synProtocolComboBox.Enabled && synProtocolComboBox.SelectedItem<ComboBoxExtendedItem>().CastValueTo<string>().ToSynProtocol() == SynProtocol.NoneByRule;
                activationPattern1ComboBox.Enabled = lineControlled;
                if (!activationPattern1ComboBox.Enabled)
                {
                    activationPattern1ComboBox.SelectByValueString(ActivationPattern.Continuous.Value);
                }
                activationPattern2ComboBox.Enabled = lineControlled;
                if (!activationPattern2ComboBox.Enabled)
                {
                    activationPattern2ComboBox.SelectByValueString(ActivationPattern.Continuous.Value);
                }
            }

            // The activation pattern state above uses the SYN protocol selected before the line
            // monitoring reset below, in the same call.
            var isExtendedMonitoring = lineMonitoringComboBox.SelectedItem<ComboBoxExtendedItem>().CastValueTo<string>().ToLineMonitoring() == LineMonitoring.Extended;
            var isResistorMonitoring = lineMonitoringComboBox.SelectedItem<ComboBoxExtendedItem>().CastValueTo<string>().ToLineMonitoring() == LineMonitoring.Resistor;
            var synProtocol = synProtocolComboBox.SelectedItem<ComboBoxExtendedItem>().CastValueTo<string>().ToSynProtocol();
            // Example: a Mixed NAC with Extended monitoring and NoneByRule selected is reset to
            // None; Wheelock is also reset to None whenever monitoring is not Resistor.
            if ((isExtendedMonitoring && synProtocol == SynProtocol.NoneByRule) || (!isResistorMonitoring && synProtocol == SynProtocol.Wheelock))
            {
              synProtocolComboBox.SelectByValueString(SynProtocol.None.Value);
            }

            // The NoneByRule item is disabled under Extended monitoring, and the Wheelock item is
            // enabled only under Resistor. First throws if either item is not in the list.
            synProtocolComboBox.Items.OfType<ComboBoxExtendedItem>().First(item => item.CastValueTo<string>().ToSynProtocol().Equals(SynProtocol.NoneByRule)).Enabled = !isExtendedMonitoring;
            synProtocolComboBox.Items.OfType<ComboBoxExtendedItem>().First(item => item.CastValueTo<string>().ToSynProtocol().Equals(SynProtocol.Wheelock)).Enabled = isResistorMonitoring;

        }
    }
}
