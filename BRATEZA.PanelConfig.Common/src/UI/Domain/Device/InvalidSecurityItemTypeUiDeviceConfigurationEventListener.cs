/*
 * Greys out the settings of RelayPortRlhvi devices while their security item type is MpSiInvalid,
 * and only for accounts at Version4 or later. On Load it sets the group boxes' Enabled state from
 * the current type. On Shown it hooks the type combo box, so each selection change re-evaluates
 * that state. When the new type is MpSiInvalid, that change first resets the other controls to the
 * node's default property values. The type combo box is looked up afresh by control name in each
 * step.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
    internal class InvalidSecurityItemTypeUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        readonly ITranslation _translation;
        readonly IDomainContextProvider _domainContextProvider;

        public InvalidSecurityItemTypeUiDeviceConfigurationEventListener(ITranslation translation, IDomainContextProvider domainContextProvider)
        {
            _translation = translation;
            _domainContextProvider = domainContextProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Accounts below Version4 get none of this behaviour.
            if (!_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(Ixdalin.BT.RPS.Domain.Data.AccountVersion.Version4.VersionNumber))
                return;

            if (!deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.RelayPortRlhvi))
                return;

            switch (deviceConfigurationEvent.EventName)
            {
                case UiEventName.Load:
                    UpdateControlAppearance(deviceConfigurationEvent.Dialog);
                    break;

                case UiEventName.Shown:
                    ComboBoxExtended securityItemTypeComboBox = FindSecurityItemTypeComboBox(deviceConfigurationEvent.Dialog);
                    // The handler resolves the dialog from the sender's form. Defaults are
                    // restored before the appearance update, so the reset controls end up
                    // disabled.
                    securityItemTypeComboBox.SelectedIndexChanged += (sender, _) =>
                    {
                        var dialog = (CNodeDialog)((Control)sender).FindForm();
                        if (((SecurityItemType)securityItemTypeComboBox.SelectedExtendedItem.ValueAs<string>()).Equals(SecurityItemType.MpSiInvalid, true))
                            UpdateControlDefaultValue(dialog, dialog.ConfigurationNode);
                        UpdateControlAppearance(dialog);
                    };
                    break;
            }
        }

        ComboBoxExtended FindSecurityItemTypeComboBox(CNodeDialog dialog)
        {
            // Prefers m_ocmb_rr20010 and falls back to m_ocmb_Type. Callers use the result without
            // a null check, so one of the two must be on the dialog.
            return dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20010") ?? dialog.FirstControl<ComboBoxExtended>("m_ocmb_Type");
        }

        void UpdateControlAppearance(CNodeDialog dialog)
        {
            var securityItemTypeComboBox = FindSecurityItemTypeComboBox(dialog);
            var securityItemType = (SecurityItemType)securityItemTypeComboBox.SelectedExtendedItem.ValueAs<string>();

            foreach (var groupBoxExtended in dialog.ControlsOf<GroupBoxExtended>())
            {
                // Skips the group box holding the type combo box, so the type can still be changed
                // back, and leaves hidden group boxes untouched.
                if (!groupBoxExtended.Name.Equals(securityItemTypeComboBox.Parent.Name) && groupBoxExtended.IsVisible)
                    groupBoxExtended.Enabled = !securityItemType.Equals(SecurityItemType.MpSiInvalid, true);
            }
        }

        void UpdateControlDefaultValue(CNodeDialog dialog, IConfigurationNode treeNode)
        {
            var securityItemTypeComboBox = FindSecurityItemTypeComboBox(dialog);

            // Walks the direct children of every group box, skipping the type combo box so its
            // MpSiInvalid selection is not overwritten.
            foreach (var control in from groupBoxExtended in dialog.ControlsOf<GroupBoxExtended>() from Control control in groupBoxExtended.Controls where !control.Name.Equals(securityItemTypeComboBox.Name) select control)
            {
                // A name such as m_ocmb_rr20010 yields "20010" as the property group. That text
                // goes through the translation to name the property whose default is fetched.
                // Names without the _rr digits suffix keep modifiers null and are cleared to
                // empty.
                var controlName = System.Text.RegularExpressions.Regex.Match(control.Name, "^\\w+_\\w+_rr(?<property>\\d+)$");
                CPropertyModifiers modifiers = null;
                if (controlName.Success)
                    modifiers = treeNode.m_oDefaultNode.GetDefaultPropertyModifier(_translation.GetString(controlName.Groups["property"].Value));

                if (control is ComboBoxExtended comboBox)
                {
                    comboBox.SelectByValueString(modifiers?.DefaultRawValue ?? string.Empty);
                    continue;
                }
                if (control is TextBoxExtended textBox)
                {
                    textBox.Text = modifiers?.DefaultValue ?? string.Empty;
                    continue;
                }
                if (control is CheckBox checkBox)
                    checkBox.Checked = "ST_YES".Equals(modifiers?.DefaultRawValue ?? "ST_NO");
            }
        }
    }
}
