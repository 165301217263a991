/*
 * Customises the node dialog for DeviceNodeName.Flm430Input nodes, but only when the account
 * version is at least Version4Iteration3. OnEvent sends Load, Shown and Apply events to three
 * handlers, which find the dialog's controls by the fixed names below. Load trims the usage type
 * list to fit the parent device and selects Unused when the SI number is zero. Shown either hides
 * the alarm verification group or wires its check box, and wires the usage type combo to the
 * number fields. Apply then blocks saving when a used input has an SI number of zero.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
    internal class InputInterfaceUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        /// <summary>
        /// Used only to look up the message shown when Apply is refused.
        /// </summary>
        private readonly ITranslation _translation;

        private readonly IEnvironmentProvider _environmentProvider;

        private readonly IDomainContextProvider _domainContextProvider;

        /// <summary>
        /// Control names that each handler looks up in the dialog with FirstControl; a name that
        /// isn't found leaves the matching lookup null.
        /// </summary>
        private const string ControlNameUsageType = "m_ocmb_rr20059";

        private const string ControlNameSubNumber = "m_otxti_rr20012";

        private const string ControlNameSiNumber = "m_otxti_rr20005";

        private const string GroupBoxAlarmVerificationName = "m_ogrp_Alarm_verification";

        private const string AlarmVerificationCheckBoxName = "m_ochk_rr62460";

        private const string AlarmVerificationResetLabelName = "m_olbl_rr62461";

        private const string AlarmVerificationResetUnitLabelName = "m_olbl_seconds";

        private const string AlarmVerificationResetTextBoxName = "m_otxti_rr62461";

        public InputInterfaceUiDeviceConfigurationEventListener(ITranslation translation, IEnvironmentProvider environmentProvider, IDomainContextProvider domainContextProvider)
        {
            _translation = translation;
            _environmentProvider = environmentProvider;
            _domainContextProvider = domainContextProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Both conditions must hold; otherwise the event is ignored, and so is any event name
            // other than Load, Shown or Apply.
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration3.VersionNumber) && deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Flm430Input))
            {
                switch (deviceConfigurationEvent.EventName)
                {
                    case UiEventName.Load:
                        OnLoad(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
                        return;
                    case UiEventName.Shown:
                        OnShown(deviceConfigurationEvent.Dialog);
                        return;
                    case UiEventName.Apply:
                        OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.CancelEventArgs);
                        return;
                }
            }
        }

        private void OnApply(CNodeDialog dialog, CancelEventArgs cancelEventArgs)
        {
            // If either control is missing, the check is skipped and Apply goes ahead.
            TextBox textBox = dialog.FirstControl<TextBox>(ControlNameSiNumber, 300);
            ComboBoxExtended cmb = dialog.FirstControl<ComboBoxExtended>(ControlNameUsageType, 300);
            if (textBox == null || cmb == null)
            {
                return;
            }
            // The selected item's string value is turned into a UsageType with an explicit cast.
            UsageType usageType = (UsageType)((cmb.SelectedItem<ComboBoxExtendedItem>()?.CastValueTo<string>()) ?? string.Empty);
            // A failed parse leaves result at 0, so a blank or non-numeric SI number is treated
            // the same as 0.
            int.TryParse(textBox.Text, out int result);
            // For example, usage type Heat with SI text "" gives result 0, so Apply is cancelled
            // and the translated message is shown; Unused passes with any SI number.
            if (!(usageType == UsageType.Unused) && result == 0)
            {
                cancelEventArgs.Cancel = true;
                Notification.ShowDialog(_translation.GetString("94688"), _environmentProvider.GetCurrentEnvironment().m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information, dialog);
            }
        }

        private void OnShown(CNodeDialog dialog)
        {
            GroupBox alarmVerificationGroupBox = dialog.FirstControl<GroupBox>(GroupBoxAlarmVerificationName, 300);
            // When the parent isn't Flm430I4R2, the group is hidden and the layout closes the gap;
            // otherwise the group stays and its check box is wired.
            if (!dialog.ConfigurationNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2) && alarmVerificationGroupBox != null)
            {
                // The controls to move are collected before the group is hidden, comparing only
                // the Y positions of visible controls.
                Control[] controlsBelow = dialog.ControlsOf<Control>(1).Where((Control control) => control.Visible && control.Location.Y > alarmVerificationGroupBox.Location.Y).ToArray();
                // For example, a height of 80 with top and bottom margins of 3 gives an offset of
                // 86, so every collected control moves up 86 pixels.
                int offset = alarmVerificationGroupBox.Size.Height + alarmVerificationGroupBox.Margin.Top + alarmVerificationGroupBox.Margin.Bottom;
                alarmVerificationGroupBox.Visible = false;
                foreach (Control control in controlsBelow)
                {
                    control.Location = new Point(control.Location.X, control.Location.Y - offset);
                }
            }
            else if (alarmVerificationGroupBox != null)
            {
                // The reset-time label, unit label and text box are enabled only while the box is
                // checked, and unchecking also sets the reset time to "0".
                alarmVerificationGroupBox.FirstControl<CheckBox>(AlarmVerificationCheckBoxName, 300).CheckStateChanged += delegate (object obj, EventArgs args)
                {
                    if (obj is CheckBox checkBox)
                    {
                        checkBox.Parent.FirstControl<Label>(AlarmVerificationResetLabelName, 300).Enabled = checkBox.Checked;
                        checkBox.Parent.FirstControl<Label>(AlarmVerificationResetUnitLabelName, 300).Enabled = checkBox.Checked;
                        TextBox textBox = checkBox.Parent.FirstControl<TextBox>(AlarmVerificationResetTextBoxName, 300);
                        textBox.Enabled = checkBox.Checked;
                        if (!textBox.Enabled)
                        {
                            textBox.Text = "0";
                        }
                    }
                };
            }
            ComboBoxExtended usageTypeCombo = dialog.FirstControl<ComboBoxExtended>(ControlNameUsageType, 300);
            if (usageTypeCombo == null)
            {
                return;
            }
            TextBox subNumber = dialog.FirstControl<TextBox>(ControlNameSubNumber, 300);
            TextBox siNumber = dialog.FirstControl<TextBox>(ControlNameSiNumber, 300);
            // The reset action group is hidden when the parent is Flm430I2M1 or Flm430I2.
            dialog.FirstControl<GroupBoxExtended>("m_ogrp_resetaction", 300).Visible = !dialog.ConfigurationNode.Parent().IsAnyDevice(DeviceNodeName.Flm430I2M1, DeviceNodeName.Flm430I2);
            // The handler is attached at Shown, after OnLoad, so the Unused preselection made in
            // OnLoad does not pass through it.
            usageTypeCombo.SelectedIndexChanged += delegate (object comboSender, EventArgs args)
            {
                ComboBoxExtendedItem comboBoxExtendedItem = usageTypeCombo.SelectedItem<ComboBoxExtendedItem>();
                UsageType? selectedUsageType = comboBoxExtendedItem?.CastValueTo<string>()?.ToUsageType();
                // If nothing is selected or the value doesn't convert, the usage type falls back
                // to None.
                UsageType usageType = selectedUsageType ?? UsageType.None;
                CheckBox checkBox = alarmVerificationGroupBox.FirstControl<CheckBox>(AlarmVerificationCheckBoxName, 300);
                // Only Fire, FireIntern, Smoke and Heat keep alarm verification. Any other type
                // clears the box, and on an Flm430I4R2 parent the handler above then disables the
                // reset time and sets it to "0".
                if (usageType != UsageType.Fire && usageType != UsageType.FireIntern && usageType != UsageType.Smoke && usageType != UsageType.Heat)
                {
                    checkBox.Checked = false;
                }
                // Unused disables both number boxes and sets them to "0", which matches OnApply,
                // where a zero SI number is refused only for types other than Unused.
                subNumber.Try(delegate (TextBox a)
                {
                    a.Enabled = usageType != UsageType.Unused;
                    if (!a.Enabled)
                    {
                        a.Text = "0";
                    }
                });
                siNumber.Try(delegate (TextBox a)
                {
                    a.Enabled = usageType != UsageType.Unused;
                    if (!a.Enabled)
                    {
                        a.Text = "0";
                    }
                });
            };
        }

        /// <summary>
        /// Static because it needs none of the injected services; it changes only the combo's
        /// selection and items.
        /// </summary>
        private static void OnLoad(CNodeDialog dialog, IConfigurationNode inputNode)
        {
            ComboBoxExtended cmb = dialog.FirstControl<ComboBoxExtended>(ControlNameUsageType, 300);
            if (cmb == null)
            {
                return;
            }
            TextBox textBox = dialog.FirstControl<TextBox>(ControlNameSiNumber, 300);
            // A zero or unparsable SI number makes Unused the preselected usage type.
            int.TryParse(textBox.Text, out int result);
            if (result == 0)
            {
                cmb.Try(delegate (ComboBoxExtended a)
                {
                    a.TrySelect(delegate (ComboBoxExtendedItem item)
                    {
                        return (UsageType)item.CastValueTo<string>() == UsageType.Unused;
                    });
                });
            }
            // InfoAlarm stays in the list only when the parent is Flm430I4R2.
            if (!inputNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2))
            {
                ComboBoxExtendedItem infoAlarmItem = cmb.ItemsExtended().FirstOrDefault((ComboBoxExtendedItem item) => (UsageType)item.ValueAs<string>() == UsageType.InfoAlarm);
                if (infoAlarmItem != null)
                {
                    cmb.Items.Remove(infoAlarmItem);
                }
            }
            // InputOnOff stays in the list only when the parent is Flm430I4R2 or Flm430I2.
            if (!inputNode.Parent().IsAnyDevice(DeviceNodeName.Flm430I4R2, DeviceNodeName.Flm430I2))
            {
                ComboBoxExtendedItem inputOnOffItem = cmb.ItemsExtended().FirstOrDefault((ComboBoxExtendedItem item) => (UsageType)item.ValueAs<string>() == UsageType.InputOnOff);
                if (inputOnOffItem != null)
                {
                    cmb.Items.Remove(inputOnOffItem);
                }
            }
        }
    }
}
