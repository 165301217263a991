/*
 * Drives the relay-output device dialog. When the dialog is shown, it fills the feedback-input
 * controls from the node's saved feedback-input children, works out which inputs may be picked,
 * and then hooks its change handlers. On apply, it rebuilds those children from the checked boxes.
 * Each checkbox name carries an input number n. That n picks the input's group box and combo boxes
 * by name, and maps to the n-th lowest port among the sibling FLM430 input nodes. Picking the
 * fire-extinguisher security item type forces inputs 1 and 2 on as feedback, locks the checkboxes
 * and changes their default operating mode.
 */
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
    /// <summary>
    /// Acts only on relay-output nodes; events for any other node pass through untouched.
    /// </summary>
    public class RelayOutputUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        /// <summary>
        /// Supplies the node creator used on apply and the configuration-changed flag reset after
        /// the initial fill.
        /// </summary>
        private readonly IEnvironmentProvider _environmentProvider;
        private const string FeedbackName = "m_ogrp_Feedback";
        private const string FeedbackDelayName = "m_ocmb_rr20066";
        private const string SiTypeName = "m_ocmb_rr20010";
        private const string FeedbackInputGroupBoxNameFormat = "m_ogrp_input{0}";
        private const string LineMonitoringNameFormat = "m_ocmb_feedback_operatingMode_input{0}";
        private const string ContactTypeNameFormat = "m_ocmb_feedback_invertActivation_input{0}";
        private const string ResistorNameFormat = "m_ocmb_feedback_resistor_input{0}";
        /// <summary>
        /// Not anchored, so any name containing this text matches; the named group holds only
        /// digits and is parsed as the input number by every handler.
        /// </summary>
        private const string InputCheckBoxNamePattern = @"m_ochk_feedback_input_(?<inputNumber>\d+)";
        /// <summary>
        /// Substituted for {0} in the name formats so that a regex matches the combo of any input
        /// number inside one group box.
        /// </summary>
        private const string NumberPattern = @"(\d+)";
        /// <summary>
        /// Input numbers that are checked automatically for the fire-extinguisher type, and that
        /// must be free before that type can be offered.
        /// </summary>
        private readonly int[] _fireExtinguishingFeedbackInputs = { 1, 2 };

        public RelayOutputUiDeviceConfigurationEventListener(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        /// <summary>
        /// Only Shown and Apply are handled; any other event name does nothing.
        /// </summary>
        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            if (deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.RelayOutput))
            {
                switch (deviceConfigurationEvent.EventName)
                {
                    case UiEventName.Shown:
                        var siTypeComboBox =
                            deviceConfigurationEvent.Dialog.FirstControl<ComboBoxExtended>(SiTypeName);
                        // The option is found by its value, not its display text; if the combo has
                        // no such option, the port and input checks below are skipped.
                        var fireExtinguishingSiTypeComboBoxOption = siTypeComboBox.ItemsExtended().FirstOrDefault(item =>
                            item.ValueAs<string>() == Ixdalin.BT.RPS.Domain.Schema.SecurityItemType.MpSiFireExtinguisher);
                        if (fireExtinguishingSiTypeComboBoxOption != null)
                        {
                            var currentPort = deviceConfigurationEvent.Dialog.ConfigurationNode.GetPropertyValueAsInteger(DevicePropertyName.Port);
                            // On port 2 the option is removed outright. On any other port it stays
                            // listed but disabled with a tooltip while input 1 or 2 is taken,
                            // either by a usage type or as another relay output's feedback.
                            if (currentPort == 2)
                            {
                                siTypeComboBox.Items.Remove(fireExtinguishingSiTypeComboBoxOption);
                            }
                            else if (_fireExtinguishingFeedbackInputs.Any(input => IsInputBeingUsed(deviceConfigurationEvent.Dialog.ConfigurationNode, input)))
                            {
                                fireExtinguishingSiTypeComboBoxOption.Enabled = false;
                                fireExtinguishingSiTypeComboBoxOption.ToolTipText = string.Format(Localization.Message.XCanNotBeSetWhileInput1Or2IsInUse,
                                                                                fireExtinguishingSiTypeComboBoxOption.Text) + ".\n" +
                                                                                Localization.Message.PleaseSetInput1And2ToUnused;
                            }
                        }

                        // Values come first because UpdateControlAppearance reads each checkbox's
                        // Checked state to show its input group and to enable the feedback delay
                        // combo.
                        UpdateControlValues(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
                        UpdateControlAppearance(deviceConfigurationEvent.Dialog);
                        // Clears the changed flag after the programmatic fill above.
                        _environmentProvider.MarkElementConfigurationChangedAs(false);
                        // Handlers are attached only now, after the fill, so the values set while
                        // filling cannot run them and cannot reset any input to defaults.
                        siTypeComboBox.SelectedIndexChanged += SiTypeComboBoxSelectedIndexChanged;
                        var feedbackInputCheckBoxes = deviceConfigurationEvent.Dialog.FirstControl<GroupBoxExtended>(FeedbackName)
                                                                                        .ControlsOf<CheckBoxExtended>();
                        foreach (var feedbackInputCheckBox in feedbackInputCheckBoxes)
                        {
                            // Checkboxes in the feedback group whose names don't match the pattern
                            // get no handler.
                            if (Regex.IsMatch(feedbackInputCheckBox.Name, InputCheckBoxNamePattern))
                            {
                                feedbackInputCheckBox.CheckedChanged += InputCheckBoxOnCheckedChanged;
                            }
                        }
                        break;
                    case UiEventName.Apply:
                        OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces rather than merges: every existing feedback-input child is deleted first, so an
        /// unchecked input leaves no child. A checked input is skipped without notice when no
        /// default feedback-input node exists.
        /// </summary>
        private void OnApply(CNodeDialog dialog, IConfigurationNode treeNode)
        {
            foreach (var child in treeNode.ChildrenOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.FeedbackInput))
            {
                treeNode.DeleteNode(child);
            }
            var feedbackInputsGroupBox = dialog.FirstControl<GroupBoxExtended>(FeedbackName);
            // Ports are sorted as integers here, as in UpdateControlAppearance, so both map each
            // input number to the same port.
            var portBasedSortedInputNumbers = treeNode.Parent().ChildrenOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.Flm430Input)
                .OrderBy(node => node.GetPropertyValueAsInteger(DevicePropertyName.Port))
                .Select(node => node.GetPropertyValue(DevicePropertyName.Port)).ToArray();

            // Keyed by input number, so children are added in ascending input order whatever the
            // control order is; Add throws ArgumentException if two matching checkboxes carry the
            // same number.
            var newFeedbackInputs = new System.Collections.Generic.SortedList<int, IConfigurationNode>();
            foreach (var feedbackInputCheckBox in feedbackInputsGroupBox.ControlsOf<CheckBox>())
            {
                if (feedbackInputCheckBox.Checked)
                {
                    var match = Regex.Match(feedbackInputCheckBox.Name, InputCheckBoxNamePattern);
                    if (match.Success)
                    {
                        // The group holds only digits, so the parse can fail only on overflow.
                        var inputNumber = int.Parse(match.Groups["inputNumber"].Value);
                        var defaultNode = treeNode.m_oDefaultNode.GetDefaultNode(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.FeedbackInput);
                        if (defaultNode != null)
                        {
                            var configurationNode = _environmentProvider.GetCurrentEnvironment().NodeCreator.CreateNode(defaultNode);
                            var operatingModeComboBox = dialog.FirstControl<ComboBoxExtended>
                                                        (string.Format(LineMonitoringNameFormat, inputNumber));
                            var invertActivationComboBox = dialog.FirstControl<ComboBoxExtended>
                                                         (string.Format(ContactTypeNameFormat, inputNumber));

                            configurationNode.CreateSubNodeLists();
                            // The n-th lowest FLM430 port is used: with input ports 3, 4 and 10,
                            // input 3 gets port "10". An input number larger than the count of
                            // FLM430 inputs throws IndexOutOfRangeException.
                            configurationNode.SetPropertyValue(DevicePropertyName.Port, portBasedSortedInputNumbers[inputNumber - 1]);
                            configurationNode.SetPropertySaveValue(DevicePropertyName.OperatingMode,
                                                                   operatingModeComboBox.SelectedExtendedItem.CastValueTo<string>());
                            configurationNode.SetPropertySaveValue(DevicePropertyName.InvertActivation,
                                                                   invertActivationComboBox.SelectedExtendedItem.CastValueTo<string>());

                            // The resistor is written only when the default node defines that
                            // property; otherwise the resistor combo is not read.
                            if (configurationNode.HasProperty(DevicePropertyName.Resistor))
                            {
                                var resistorComboBox = dialog.FirstControl<ComboBoxExtended>(string.Format(ResistorNameFormat,
                                    inputNumber));
                                configurationNode.SetPropertySaveValue(DevicePropertyName.Resistor,
                                    resistorComboBox.SelectedExtendedItem.CastValueTo<string>());
                            }

                            newFeedbackInputs.Add(inputNumber, configurationNode);
                        }
                    }
                }
            }

            foreach (var newFeedbackInput in newFeedbackInputs)
            {
                treeNode.AddNode(newFeedbackInput.Value, ChildTypeFilter.Hidden);
            }

            // The subtype follows the security item type selected when apply runs:
            // fire-extinguisher gives FireExtinguishingVds05, any other type gives None.
            var isFireExtinguishingSubType = dialog.FirstControl<ComboBoxExtended>(SiTypeName)
                                                   .SelectedExtendedItem
                                                   .ValueAs<string>() == Ixdalin.BT.RPS.Domain.Schema.SecurityItemType.MpSiFireExtinguisher;
            treeNode.SetPropertySaveValue(DevicePropertyName.SubType, isFireExtinguishingSubType
                ? Ixdalin.BT.RPS.Domain.Schema.SubType.FireExtinguishingVds05.Value
                : Ixdalin.BT.RPS.Domain.Schema.SubType.None.Value);
        }

        /// <summary>
        /// Runs when the security item type changes, and ignores events from a control that is
        /// missing or being torn down.
        /// </summary>
        private void SiTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            var siTypeComboBox = sender as Control;
            if (siTypeComboBox == null || siTypeComboBox.Disposing || siTypeComboBox.IsDisposed)
            {
                return;
            }

            // Appearance is refreshed first, so the checkboxes are enabled or locked for the new
            // type before their Checked values are forced below.
            var dialog = siTypeComboBox.FindForm() as CNodeDialog;
            UpdateControlAppearance(dialog);

            var fireExtinguishSubType = dialog.FirstControl<ComboBoxExtended>(SiTypeName)
                .SelectedExtendedItem
                .ValueAs<string>() == Ixdalin.BT.RPS.Domain.Schema.SecurityItemType.MpSiFireExtinguisher;
            var feedbackInputCheckBoxes = dialog.FirstControl<GroupBoxExtended>(FeedbackName).ControlsOf<CheckBox>();
            foreach (var feedbackInputCheckBox in feedbackInputCheckBoxes)
            {
                var match = Regex.Match(feedbackInputCheckBox.Name, InputCheckBoxNamePattern);
                if (match.Success)
                {
                    // With the fire-extinguisher type, inputs 1 and 2 become checked and all
                    // others unchecked; with any other type, every matching box is unchecked. Each
                    // real change raises CheckedChanged and runs InputCheckBoxOnCheckedChanged for
                    // that box.
                    feedbackInputCheckBox.Checked = fireExtinguishSubType &&
                                                    _fireExtinguishingFeedbackInputs.Contains(int.Parse(match.Groups["inputNumber"].Value));
                    if (feedbackInputCheckBox.Checked)
                    {
                        // Defaults are applied here too, because a box that was already checked
                        // raises no CheckedChanged, so its handler would not reset its controls.
                        SetInputControlsToDefault(dialog.FirstControl<GroupBoxExtended>(string.Format
                                                 (FeedbackInputGroupBoxNameFormat, match.Groups["inputNumber"].Value)));
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one input's group box shown only while its box is checked, and keeps the feedback
        /// delay combo enabled only while some box in the feedback group is checked.
        /// </summary>
        private void InputCheckBoxOnCheckedChanged(object sender, EventArgs a)
        {
            var feedbackInputCheckBox = sender as CheckBoxExtended;
            if (feedbackInputCheckBox == null || feedbackInputCheckBox.Disposing || feedbackInputCheckBox.IsDisposed)
            {
                return;
            }
            var dialog = feedbackInputCheckBox.FindForm();
            // This handler is attached only to boxes whose names matched on Shown, so the match
            // result is not checked again here.
            var match = Regex.Match(feedbackInputCheckBox.Name, InputCheckBoxNamePattern);
            var feedbackInputGroupBox = dialog.FirstControl<GroupBoxExtended>(string.Format(FeedbackInputGroupBoxNameFormat,
                match.Groups["inputNumber"].Value));

            var feedbackDelayComboBox = dialog.FirstControl<ComboBoxExtended>(FeedbackDelayName);
            var feedbackGroupBox = dialog.FirstControl<GroupBoxExtended>(FeedbackName);
            feedbackInputGroupBox.IsVisible = feedbackInputCheckBox.Checked;
            // Counts every checkbox in the feedback group, including any whose name doesn't match
            // the input pattern.
            feedbackDelayComboBox.SetEnabled(feedbackGroupBox.ControlsOf<CheckBox>().Any(checkBox => checkBox.Checked));

            if (feedbackInputCheckBox.Checked)
            {
                // Checking an input always resets its combos, so values from an earlier check are
                // not kept.
                SetInputControlsToDefault(feedbackInputGroupBox);
            }
        }

        /// <summary>
        /// Searches only the given group box. The resistor is set to 3K3 whenever that combo
        /// exists, and the operating mode depends on the security item type currently selected on
        /// the form.
        /// </summary>
        private void SetInputControlsToDefault(GroupBoxExtended inputGroupBox)
        {
            var resistorComboBox = inputGroupBox.ControlsOf<ComboBoxExtended>().FirstOrDefault(combo =>
                Regex.IsMatch(combo.Name, string.Format(ResistorNameFormat, NumberPattern)));
            resistorComboBox?.SelectByValueString(Ixdalin.BT.RPS.Domain.Schema.Resistor.Resistor3K3.ToString());

            var operatingModeComboBox = inputGroupBox.ControlsOf<ComboBoxExtended>().FirstOrDefault(combo =>
                Regex.IsMatch(combo.Name, string.Format(LineMonitoringNameFormat, NumberPattern)));
            var isFireExtinguishingSubType = inputGroupBox.FindForm()
                                                    .FirstControl<ComboBoxExtended>(SiTypeName)
                                                    .SelectedExtendedItem
                                                    .ValueAs<string>() == Ixdalin.BT.RPS.Domain.Schema.SecurityItemType.MpSiFireExtinguisher;
            // A group without an operating-mode combo still has its resistor reset above.
            if (operatingModeComboBox == null)
            {
                return;
            }

            // Fire-extinguisher inputs default to the extended double-resistor mode; every other
            // type defaults to triple-resistor.
            operatingModeComboBox.SelectByValueString(isFireExtinguishingSubType
                ? Ixdalin.BT.RPS.Domain.Schema.OperatingMode.DoubleResistorExtended.Value
                : Ixdalin.BT.RPS.Domain.Schema.OperatingMode.TripleResistor.Value);
        }

        /// <summary>
        /// Sets enablement, tooltips and group visibility for every input checkbox from the sibling
        /// nodes and the selected security item type.
        /// </summary>
        private void UpdateControlAppearance(CNodeDialog dialog)
        {
            var feedbackInputGroupBox = dialog.FirstControl<GroupBoxExtended>(FeedbackName);
            var feedbackDelayComboBox = dialog.FirstControl<ComboBoxExtended>(FeedbackDelayName);
            // Disabled up front and re-enabled at the end only if some box is checked.
            feedbackDelayComboBox.SetEnabled(false);
            var relayPort = dialog.ConfigurationNode.GetPropertyValue(DevicePropertyName.Port);
            // Feedback inputs already claimed by the other relay outputs; relay outputs are told
            // apart by comparing their port values as strings.
            var feedbackInputsOfRelayOutputs = dialog.ConfigurationNode.Parent().Children(node => node.IsDevice(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.RelayOutput)
                && node.GetPropertyValue(DevicePropertyName.Port) != relayPort)
                .SelectMany(node => node.ChildrenOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.FeedbackInput)).ToArray();

            // Ascending integer ports, so position n-1 holds input n's port, the same mapping as
            // in OnApply and UpdateControlValues. There must be at least as many FLM430 inputs as
            // numbered checkboxes.
            var inputPorts = dialog.ConfigurationNode.Parent()
                                    .Children(node => node.IsAnyDevice(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.Flm430Input))
                                    .Select(node => node.GetPropertyValueAsInteger(DevicePropertyName.Port))
                                    .OrderBy(port => port).Select(port => port).ToArray();
            var feedbackInputs = dialog.ConfigurationNode.Parent()
                                        .Children(node => node.IsAnyDevice(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.Flm430Input)).ToArray();
            var isFireExtinguishingSubType = dialog.FirstControl<ComboBoxExtended>(SiTypeName)
                                                   .SelectedExtendedItem
                                                   .ValueAs<string>() == Ixdalin.BT.RPS.Domain.Schema.SecurityItemType.MpSiFireExtinguisher;
            foreach (var feedbackInputCheckBox in feedbackInputGroupBox.ControlsOf<CheckBoxExtended>())
            {
                var match = Regex.Match(feedbackInputCheckBox.Name, InputCheckBoxNamePattern);
                if (match.Success)
                {
                    var inputNumber = int.Parse(match.Groups["inputNumber"].Value);
                    var inputPort = inputPorts[inputNumber - 1];
                    var feedbackInputInnerGroupBox = dialog.FirstControl<GroupBoxExtended>(string.Format
                                                     (FeedbackInputGroupBoxNameFormat, inputNumber));
                    // The port came from these same nodes, so this lookup finds a match.
                    var input = feedbackInputs.First(i => i.GetPropertyValueAsInteger(DevicePropertyName.Port) == inputPort);
                    var isInputBeingUsed = input.GetPropertyRaw(DevicePropertyName.UsageType) != UsageType.Unused;
                    feedbackInputInnerGroupBox.IsVisible = feedbackInputCheckBox.Checked;
                    // With the fire-extinguisher type every box is locked, so inputs 1 and 2 stay
                    // as the type-change handler set them.
                    feedbackInputCheckBox.SetEnabled(!isFireExtinguishingSubType);

                    // A usage type other than Unused takes priority; only a free input is then
                    // checked against the other relay outputs' feedback ports.
                    if (isInputBeingUsed)
                    {
                        var tooltipMessage = string.Format(Localization.Message.TheXIsBeingUsedAsY, Localization.Message.Input.ToLowerInvariant(),
                            input.GetPropertyValue(DevicePropertyName.UsageType).ToLowerInvariant());
                        var tooltipPostChangeMessage = string.Format(Localization.Message.ToUseTheXasYPleaseChangeTheUsageTypeToZ,
                            Localization.Message.Input.ToLowerInvariant(), Localization.Message.Feedback.ToLowerInvariant(),
                            Localization.Message.Unused.ToLowerInvariant());
                        feedbackInputCheckBox.SetEnabled(false);
                        feedbackInputCheckBox.InformationToolTip = tooltipMessage + Environment.NewLine + tooltipPostChangeMessage;
                    }
                    else if (feedbackInputsOfRelayOutputs.Any(feedback => feedback.GetPropertyValueAsInteger(DevicePropertyName.Port) == inputPort))
                    {
                        // A port already used as feedback by another relay output is locked for
                        // this one.
                        feedbackInputCheckBox.SetEnabled(false);
                        feedbackInputCheckBox.InformationToolTip = string.Format(Localization.Message.TheXIsAlreadyBeingUsedAsY,
                            Localization.Message.Input.ToLowerInvariant(), Localization.Message.Feedback.ToLowerInvariant());
                    }
                }
            }

            feedbackDelayComboBox.SetEnabled(feedbackInputGroupBox.ControlsOf<CheckBox>().Any(checkBox => checkBox.Checked));
        }

        /// <summary>
        /// Shows the saved state: for each numbered checkbox, it looks for a saved feedback child
        /// on that input's port and copies its settings into the combos.
        /// </summary>
        private void UpdateControlValues(Form dialog, IConfigurationNode configurationNode)
        {
            var applicableFeedbackInputs = configurationNode.ChildrenOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.FeedbackInput)
                                                            .OrderBy(node => node.GetPropertyValueAsInteger(DevicePropertyName.Port))
                                                            .ToArray();
            var feedbackInputsGroupBox = dialog.FirstControl<GroupBoxExtended>(FeedbackName);
            var inputPorts = configurationNode.Parent().ChildrenOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.Flm430Input)
                .OrderBy(node => node.GetPropertyValueAsInteger(DevicePropertyName.Port))
                .Select(node => node.GetPropertyValue(DevicePropertyName.Port)).ToArray();

            foreach (var feedbackInputCheckBox in feedbackInputsGroupBox.ControlsOf<CheckBox>())
            {
                var match = Regex.Match(feedbackInputCheckBox.Name, InputCheckBoxNamePattern);
                if (match.Success)
                {
                    var inputNumber = int.Parse(match.Groups["inputNumber"].Value);
                    var operatingModeComboBox = dialog.FirstControl<ComboBoxExtended>(string.Format(LineMonitoringNameFormat, inputNumber));
                    var resistorComboBox = dialog.FirstControl<ComboBoxExtended>(string.Format(ResistorNameFormat, inputNumber));
                    // The matching is done by port value, the same integer sort as in OnApply, so
                    // saved children match their checkbox only when both use the same order.
                    var feedbackInput = applicableFeedbackInputs.FirstOrDefault(node =>
                        node.MatchesProperty(DevicePropertyName.Port, inputPorts[inputNumber - 1]));

                    // An input with no saved child keeps its checkbox state and gets the
                    // triple-resistor and 3K3 defaults.
                    if (feedbackInput == null)
                    {
                        operatingModeComboBox.SelectByValueString(Ixdalin.BT.RPS.Domain.Schema.OperatingMode.TripleResistor.Value);
                        resistorComboBox?.SelectByValueString(Ixdalin.BT.RPS.Domain.Schema.Resistor.Resistor3K3.Value);
                    }
                    else
                    {
                        var contactTypeComboBox = dialog.FirstControl<ComboBoxExtended>(string.Format(ContactTypeNameFormat, inputNumber));
                        // A saved child marks its input as checked. This runs before the handlers
                        // are attached, so it triggers no reset to defaults.
                        feedbackInputCheckBox.SetChecked(true);
                        contactTypeComboBox.SelectByValueString(feedbackInput.GetPropertyRaw(DevicePropertyName.InvertActivation));
                        operatingModeComboBox.SelectByValueString(feedbackInput.GetPropertyRaw(DevicePropertyName.OperatingMode));

                        // The resistor combo is set only when the saved child has the property and
                        // the combo exists.
                        if (feedbackInput.HasProperty(DevicePropertyName.Resistor))
                        {
                            resistorComboBox?.SelectByValueString(feedbackInput.GetPropertyRaw(DevicePropertyName.Resistor));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps an input number to a port by offsetting it with the count of sibling relay outputs.
        /// With 2 relay outputs, input 1 is port 3. This matches the sorted-position mapping used
        /// elsewhere only when the input ports run on consecutively from there.
        /// </summary>
        private bool IsInputBeingUsed(IConfigurationNode configurationNode, int input)
        {
            var numberOfOutputs = configurationNode.Parent().ChildrenOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.RelayOutput).Length;
            var inputAlreadyUsedAsFeedback =
                configurationNode.Parent().Children(node => node.IsDevice(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.RelayOutput) && node.GetPropertyValueAsInteger(
                        DevicePropertyName.Port) != configurationNode.GetPropertyValueAsInteger(DevicePropertyName.Port))
                                .SelectMany(node => node.ChildrenOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.FeedbackInput))
                                .FirstOrDefault(node => input == node.GetPropertyValueAsInteger(DevicePropertyName.Port) - numberOfOutputs);
            var inputAlreadyUsedAsInputUsage = configurationNode.Parent().ChildrenOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.Flm430Input)
                .First(node => input == node.GetPropertyValueAsInteger(DevicePropertyName.Port) - numberOfOutputs);

            // True when another relay output already uses the port as feedback, or when the
            // input's usage type is not Unused. The First call above throws
            // InvalidOperationException when no FLM430 input has that port.
            return inputAlreadyUsedAsFeedback != null || inputAlreadyUsedAsInputUsage.GetPropertyRaw(DevicePropertyName.UsageType) != UsageType.Unused;
        }
    }
}
