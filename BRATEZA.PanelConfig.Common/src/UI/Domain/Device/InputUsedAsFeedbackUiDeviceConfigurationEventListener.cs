/*
 * Keeps the dialog of a node used as feedback in step with the stored properties, and does nothing
 * for any other node. On Load it fills the line monitoring, contact type and resistor combo boxes.
 * On Shown it leaves only the input group box visible. On Apply it writes the selections back.
 * Loading and applying branch the same way: under an Flm430I2M1 parent the values live on the
 * sibling Flm430Output module. Otherwise they live on the FeedbackInput descendant of the parent
 * whose Port matches the node's Port.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
    /// <summary>
    /// Reacts to Load, Shown and Apply; other event names fall through the switch without effect.
    /// </summary>
    public class InputUsedAsFeedbackUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        #region Constants
        private const string LineMonitoringComboBoxName = "m_ocmb_rr30166";
        private const string ContactTypeComboBoxName = "m_ocmb_rr30167";
        private const string InputGroupBoxName = "m_ogrp_input";
        private const string ResistorComboBoxName = "m_ocmb_rr91628";
        #endregion
        #region Members
        /// <summary>
        /// Used only to clear the element-changed flag once loading is done.
        /// </summary>
        private readonly IEnvironmentProvider _environmentProvider;
        #endregion
        #region Constructors
        public InputUsedAsFeedbackUiDeviceConfigurationEventListener(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }
        #endregion

        #region Methods
        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Guard shared by every event: nodes that are not used as feedback are ignored
            // entirely.
            if (!FeedbackConfigurationNodeLogic.IsUsedAsFeedback(deviceConfigurationEvent.Dialog.ConfigurationNode))
            {
                return;
            }

            switch (deviceConfigurationEvent.EventName)
            {
                case UiEventName.Load:
                    UpdateControlValues(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
                    // Clears the changed flag after the combo boxes are filled, so a freshly
                    // loaded dialog starts out unchanged.
                    _environmentProvider.MarkElementConfigurationChangedAs(false);
                    break;
                case UiEventName.Shown:
                    UpdateControlAppearance(deviceConfigurationEvent.Dialog);
                    break;
                case UiEventName.Apply:
                    OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
                    break;
            }
        }
        private void OnApply(CNodeDialog dialog, IConfigurationNode treeNode)
        {
            #region Line Monitoring: Operating Mode (rr30166), Invert Activation (rr30167)
            var lineMonitoringComboBox = dialog.FirstControl<ComboBoxExtended>(LineMonitoringComboBoxName);
            var contactTypeComboBox = dialog.FirstControl<ComboBoxExtended>(ContactTypeComboBoxName);
            #endregion


            // Apply operating mode and contact type only if FlM430I2 is used as feedback
            if (treeNode.Parent().IsDevice(DeviceNodeName.Flm430I2M1))
            {
                // The null-conditional covers the whole chain, so a missing combo box writes an
                // empty string rather than skipping the property.
                var operatingMode = lineMonitoringComboBox?.SelectedExtendedItem.CastValueTo<string>() ?? string.Empty;
                var invertActivation = contactTypeComboBox?.SelectedExtendedItem.CastValueTo<string>() ?? string.Empty;

                // Feedback is not applicable for Output module so finding output node to configure line monitoring and contact type properties
                var flm430OutputModule = treeNode.Parent().FirstChildOf(DeviceNodeName.Flm430Output);
                // Port 2 maps to the output module's OperatingMode1/InvertActivation1 pair; any
                // other port, e.g. 1, maps to the ...2 pair. UpdateControlValues reads back with
                // the same mapping, so the two must change together.
                if (treeNode.GetPropertyValueAsInteger(DevicePropertyName.Port) == 2)
                {
                    // With no Flm430Output child under the parent, nothing is written.
                    flm430OutputModule?.SetPropertySaveValue(DevicePropertyName.OperatingMode1, operatingMode);
                    flm430OutputModule?.SetPropertySaveValue(DevicePropertyName.InvertActivation1, invertActivation);
                }
                else
                {
                    flm430OutputModule?.SetPropertySaveValue(DevicePropertyName.OperatingMode2, operatingMode);
                    flm430OutputModule?.SetPropertySaveValue(DevicePropertyName.InvertActivation2, invertActivation);
                }
                // The resistor is not applied on this path.
                return;
            }

            // On this path the combo boxes are dereferenced without null checks, so both must
            // exist on the dialog.
            var configurationNode = GetFeedbackInputConfigurationNode(treeNode);
            configurationNode.SetPropertySaveValue(DevicePropertyName.OperatingMode,
                lineMonitoringComboBox.SelectedExtendedItem.CastValueTo<string>());
            configurationNode.SetPropertySaveValue(DevicePropertyName.InvertActivation,
                contactTypeComboBox.SelectedExtendedItem.CastValueTo<string>());
            var resistorComboBox = dialog.FirstControl<ComboBoxExtended>(ResistorComboBoxName);
            // The resistor combo box is optional; without it the stored Resistor value is left as
            // it was.
            if (resistorComboBox != null)
            {
                configurationNode.SetPropertySaveValue(DevicePropertyName.Resistor, resistorComboBox.SelectedExtendedItem.ValueAs<string>());
            }
        }
        private void UpdateControlAppearance(CNodeDialog dialog)
        {
            var groupBoxes = dialog.ControlsOf<GroupBoxExtended>();
            foreach (var groupBox in groupBoxes)
            {
                // Only the group box named by InputGroupBoxName is enabled and shown; every other
                // one is hidden, but its Enabled state is left unchanged.
                if (groupBox.Name == InputGroupBoxName)
                {
                    groupBox.Enabled = true;
                    groupBox.IsVisible = true;
                }
                else
                {
                    groupBox.IsVisible = false;
                }
            }
        }

        private void UpdateControlValues(CNodeDialog dialog, IConfigurationNode configurationNode)
        {
            #region Line Monitoring: Operating Mode (rr30166), Invert Activation (rr30167)
            var lineMonitoringComboBox = dialog.FirstControl<ComboBoxExtended>(LineMonitoringComboBoxName);
            var contactTypeComboBox = dialog.FirstControl<ComboBoxExtended>(ContactTypeComboBoxName);
            #endregion
            var resistorComboBox = dialog.FirstControl<ComboBoxExtended>(ResistorComboBoxName);
            // Load operating mode and contact type from the output module only if FlM430I2 is used as feedback
            if (configurationNode.Parent().IsDevice(DeviceNodeName.Flm430I2M1))
            {
                var flm430OutputModule = configurationNode.Parent().FirstChildOf(DeviceNodeName.Flm430Output);
            
                // Same port mapping as OnApply: port 2 reads the ...1 properties, any other port
                // the ...2 ones.
                var inputPort = configurationNode.GetPropertyValueAsInteger(DevicePropertyName.Port);
                var invertActivation = inputPort == 2 ? flm430OutputModule?.GetPropertyRaw(DevicePropertyName.InvertActivation1) : flm430OutputModule?.GetPropertyRaw(DevicePropertyName.InvertActivation2);
                var operatingMode = inputPort == 2 ? flm430OutputModule?.GetPropertyRaw(DevicePropertyName.OperatingMode1) : flm430OutputModule?.GetPropertyRaw(DevicePropertyName.OperatingMode2);
            
                // When the output module is missing, both reads are null and the combo boxes are
                // selected by an empty string.
                contactTypeComboBox?.SelectByValueString(invertActivation ?? string.Empty);
                lineMonitoringComboBox?.SelectByValueString(operatingMode ?? string.Empty);
                return;
            }

            var feedbackInputConfigurationNode = GetFeedbackInputConfigurationNode(configurationNode);

            contactTypeComboBox.SelectByValueString(feedbackInputConfigurationNode.GetPropertyRaw(DevicePropertyName.InvertActivation));
            lineMonitoringComboBox.SelectByValueString(feedbackInputConfigurationNode.GetPropertyRaw(DevicePropertyName.OperatingMode));

            // Only the resistor combo box is optional here, matching OnApply.
            resistorComboBox?.SelectByValueString(feedbackInputConfigurationNode.GetPropertyRaw(DevicePropertyName.Resistor));
        }
        /// <summary>
        /// Compares the raw Port value through MatchesProperty against each FeedbackInput
        /// descendant of the parent. First throws InvalidOperationException when none matches, so
        /// Load and Apply on the non-Flm430I2M1 path fail instead of skipping.
        /// </summary>
        private IConfigurationNode GetFeedbackInputConfigurationNode(IConfigurationNode configurationNode)
        {
            var inputPort = configurationNode.GetPropertyValue(DevicePropertyName.Port);
            var feedbackInputConfigurationNode =
                configurationNode
                    .Parent()
                    .DescendantsOf(DeviceNodeName.FeedbackInput).First(node => node.MatchesProperty(DevicePropertyName.Port, inputPort));
            return feedbackInputConfigurationNode;
        }
        #endregion
    }
}
