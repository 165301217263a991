/*
 * Two dialog listeners act on a node configuration dialog, each finding its controls by name.
 * IsUsable decides whether a listener applies to a given node and account version. The first
 * checks the resistance entered for a Ctie device and blocks saving when a custom type has a value
 * outside 200–1000. The second hides the LED actions group for an LED that sits under an Onboard
 * device.
 */
namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using BRATEZA.PanelConfig.Common.Domain;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Extension;
    using BRATEZA.PanelConfig.Common.Domain.Dependency;
    using BRATEZA.PanelConfig.Common.Extension;
    using BRATEZA.PanelConfig.Common.Domain.Data;
    using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
    using BRATEZA.PanelConfig.Common.UI.Event;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Message = Localization.Message;

    /// <summary>
    /// The RegisterAs attribute registers this class under the listener interface in the DI
    /// container.
    /// </summary>
    [RegisterAs(typeof(IGUIEventListener))]
    class TransmissionDeviceResistanceOutOfBoundsGUIEventListener : IGUIEventListener
    {
        private readonly IEnvironmentProvider _environmentProvider;
        /// <summary>
        /// These are inclusive bounds. The same two numbers are written into the error message as
        /// "200-1000.".
        /// </summary>
        private const int MinResistanceValue = 200;
        private const int MaxResistanceValue = 1000;
        /// <summary>
        /// These names locate the type combo box and the resistance text box inside the dialog.
        /// </summary>
        private const string ControlNameType = "m_ocmb_rr66857";
        private const string ControlNameResistance = "m_otxti_rr66858";

        public TransmissionDeviceResistanceOutOfBoundsGUIEventListener(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public bool IsUsable(IConfigurationNode treeNode, Version accountVersion)
        {
            return treeNode != null && treeNode.IsDevice(DeviceNodeName.Ctie);
        }

        public void OnConfigurationTabLoaded(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion)
        {
            // Nothing to do
        }

        public void OnConfigurationTabApply(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion, CancelEventArgs cancelEventArgs)
        {
            var comboBoxType = dialog.FirstControl<ComboBoxExtended>(ControlNameType, 300);
            var textBoxResistance = dialog.FirstControl<TextBox>(ControlNameResistance, 300);

            // If either control or the selected item is missing, apply goes ahead without any
            // check.
            if (comboBoxType == null || textBoxResistance == null)
            {
                return;
            }

            if (!(comboBoxType.SelectedItem is ComboBoxExtendedItem selectedItem))
            {
                return;
            }

            string type = selectedItem.Value?.ToString() ?? string.Empty;
            // An empty, non-numeric or out-of-range text leaves value at 0, so a custom type
            // then blocks saving like any value below the range.
            int.TryParse(textBoxResistance.Text, out var value);

            // Only the custom type is validated, and the comparison ignores case. Any other type
            // saves whatever the text box holds.
            if (!type.Equals("UET_CUSTOM", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // For example, 200, 500 and 1000 pass, while 150 or 1200 fall through and cancel the
            // apply.
            if (value >= MinResistanceValue && value <= MaxResistanceValue)
            {
                return;
            }

            // Cancel is set before the error is shown, so the apply is blocked whatever the user
            // clicks. The dialog owns the message box.
            cancelEventArgs.Cancel = true;

            Notification.ShowDialog(
                string.Format(
                    Message.AccordingToXTheYValueMustBeWithingRangeOfZ,
                    Message.Din14675,
                    Message.Resistance.ToLower(),
                    $"{MinResistanceValue}-{MaxResistanceValue}."),
                _environmentProvider.GetCurrentEnvironment().m_sGeneralCaption,
                MessageBoxButtons.OK,
                SystemIcons.Error,
                dialog,
                null);
        }
    }


    [RegisterAs(typeof(IGUIEventListener))]
    class ConfigurableLedGUIEventListener : IGUIEventListener
    {
        public bool IsUsable(IConfigurationNode treeNode, Version accountVersion)
        {
            var onboardLVersion = AccountVersion.Version3Iteration1.VersionNumber;

            // HasParent is tested before Parent(), so a node without a parent stops the check
            // before Parent() is called.
            return accountVersion.IsGreaterThanOrEqualTo(onboardLVersion) &&
                   treeNode.IsDevice(DeviceNodeName.Led) &&
                   treeNode.HasParent() &&
                   treeNode.Parent().IsDevice(DeviceNodeName.Onboard);
        }

        public void OnConfigurationTabLoaded(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion)
        {
            // The group is hidden each time the tab loads for a matching LED, and nothing in this
            // listener shows it again.
            var groupBoxLedActions = dialog.FirstControl<GroupBox>("m_ogrp_rr20015", 300);

            groupBoxLedActions.Visible = false;
        }

        public void OnConfigurationTabApply(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion, CancelEventArgs cancelEventArgs)
        {
            // Nothing to do
        }
    }
}
