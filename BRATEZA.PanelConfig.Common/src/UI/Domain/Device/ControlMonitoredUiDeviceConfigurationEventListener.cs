/*
 * Keeps the FLM430 output device dialog consistent across two input checkboxes, a security-item
 * type combo box and a per-input operating-mode combo box for each input. On the dialog's Load
 * event, OnLoad subscribes the change handlers and applies the initial layout through
 * UpdateControls. For newer account versions it also locks any checkbox whose sibling input node
 * is already in use. The checkbox handlers put TripleResistor or None into their input's
 * operating-mode combo box. The type handler clears both checkboxes when the type is not
 * MpSiControl. Every handler ends with UpdateControls, which reads the checkboxes to set
 * enablement and group visibility.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Event;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
    internal class ControlMonitoredUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        /// <summary>
        /// Supplies the domain context whose account version decides, in OnLoad, whether
        /// input-usage locking applies.
        /// </summary>
        private readonly IDomainContextProvider _domainContextProvider;

        public ControlMonitoredUiDeviceConfigurationEventListener(IDomainContextProvider domainContextProvider)
        {
            _domainContextProvider = domainContextProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Reacts only to the Load event of an FLM430 output dialog; other devices and other
            // events pass through untouched.
            if (deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Flm430Output) && deviceConfigurationEvent.EventName == UiEventName.Load)
            {
                OnLoad(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
            }
        }

        private void OnLoad(CNodeDialog dialog, IConfigurationNode configurationNode)
        {
            // A null dialog makes dialog?.Disposing null, and null != false is true, so null,
            // disposing and disposed dialogs all return before any control lookup.
            if (dialog?.Disposing != false || dialog.IsDisposed)
            {
                return;
            }

            CheckBoxExtended input1Checkbox = dialog.FirstControl<CheckBoxExtended>("m_ochk_rr91608");
            input1Checkbox.CheckedChanged += Input1CheckBoxOnCheckedChanged;

            CheckBoxExtended input2Checkbox = dialog.FirstControl<CheckBoxExtended>("m_ochk_rr91609");
            input2Checkbox.CheckedChanged += Input2CheckBoxOnCheckedChanged;

            dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20010").SelectedIndexChanged += SiTypeComboBoxOnSelectedIndexChanged;

            // The layout is applied before the version check so that it also takes effect on older
            // accounts, which return early below.
            UpdateControls(dialog);

            // Accounts older than Version4Iteration6 get the second input checkbox disabled and
            // skip the in-use checks entirely.
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4Iteration6))
            {
                input2Checkbox.Enabled = false;
                return;
            }

            // The inputs are sibling FLM430 input nodes under the output's parent; First requires
            // one on port 2 and one on port 3, and throws if either is absent.
            IConfigurationNode[] flm430Inputs = dialog.ConfigurationNode.Parent().ChildrenOf(DeviceNodeName.Flm430Input);
            IConfigurationNode input1Node = flm430Inputs.First(input => input.GetPropertyValueAsInteger(DevicePropertyName.Port) == 2);
            IConfigurationNode input2Node = flm430Inputs.First(input => input.GetPropertyValueAsInteger(DevicePropertyName.Port) == 3);
            // The raw property is cast to UsageType, and any value other than Unused counts as in
            // use.
            bool input1InUse = (UsageType)input1Node.GetPropertyRaw(DevicePropertyName.UsageType) != UsageType.Unused;
            bool input2InUse = (UsageType)input2Node.GetPropertyRaw(DevicePropertyName.UsageType) != UsageType.Unused;

            // An in-use input's checkbox is disabled and given a tooltip naming its current usage,
            // so the user knows to free that input first.
            if (input1InUse)
            {
                input1Checkbox.Enabled = false;
                input1Checkbox.InformationToolTip = PopulateDisabledInputInformationIcon(input1Node);
            }

            if (input2InUse)
            {
                input2Checkbox.Enabled = false;
                input2Checkbox.InformationToolTip = PopulateDisabledInputInformationIcon(input2Node);
            }
        }

        private void SiTypeComboBoxOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            // Ignores senders that are not a ComboBoxExtended or that are being torn down, so
            // events raised during disposal do nothing.
            if (!(sender
                  is
                  ComboBoxExtended
                  mortalKombat)
                || mortalKombat.Disposing
                || mortalKombat.IsDisposed)
            {
                return;
            }

            // The selected item's value string is cast to SecurityItemType; MpSiControl leaves the
            // current input setup as it is.
            if ((SecurityItemType)mortalKombat.SelectedExtendedItem.CastValueTo<string>() == SecurityItemType.MpSiControl)
            {
                return;
            }

            // Any other type clears both input checkboxes, which raises CheckedChanged whenever
            // the value actually changes, and returns the combo box to its default item.
            CNodeDialog parent = mortalKombat.FindForm() as CNodeDialog;
            parent.FirstControl<CheckBox>("m_ochk_rr91608").Checked = false;
            parent.FirstControl<CheckBox>("m_ochk_rr91609").Checked = false;
            ComboBoxExtended cmb = parent.FirstControl<ComboBoxExtended>("m_ocmb_rr20066");
            cmb.SelectedItem = cmb.DefaultItem;
            // UpdateControls then reflects the cleared checkboxes by disabling that combo box and
            // hiding both input groups.
            UpdateControls(parent);
        }

        private void Input1CheckBoxOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            if (!(sender
                  is
                  CheckBox
                  checkBox1)
                || checkBox1.Disposing
                || checkBox1.IsDisposed)
            {
                return;
            }

            CNodeDialog parent = checkBox1.FindForm() as CNodeDialog;
            ComboBoxExtended combobox = parent.FirstControl<ComboBoxExtended>("m_ocmb_rr91611");
            // Checked maps to TripleResistor and unchecked to None; for example, ticking the box
            // while the combo box shows None selects the item whose value string is
            // "TripleResistor".
            OperatingMode targetOperationMode = checkBox1.Checked ? OperatingMode.TripleResistor : OperatingMode.None;
            // The selection is changed only on a mismatch, which avoids a redundant reselection
            // when the combo box already holds the target mode.
            if ((ValueOf<string,OperatingMode>)combobox.SelectedExtendedItem.CastValueTo<string>().ToOperatingMode() != targetOperationMode)
            {
                combobox.SelectByValueString(targetOperationMode.ToString());
            }

            UpdateControls(parent);
        }

        private void Input2CheckBoxOnCheckedChanged(object sender, EventArgs e)
        {
            if (!(sender
                  is
                  CheckBox
                  checkBox)
                || checkBox.Disposing
                || checkBox.IsDisposed)
            {
                return;
            }

            CNodeDialog parent = checkBox.FindForm() as CNodeDialog;
            ComboBoxExtended combobox = parent.FirstControl<ComboBoxExtended>("m_ocmb_rr91627");
            // Same mapping as for input 1, applied to the second input's operating-mode combo box.
            OperatingMode targetOperationMode = checkBox.Checked ? OperatingMode.TripleResistor : OperatingMode.None;
            if ((ValueOf<string, OperatingMode>)combobox.SelectedExtendedItem.CastValueTo<string>().ToOperatingMode() != targetOperationMode)
            {
                combobox.SelectByValueString(targetOperationMode.ToString());
            }

            UpdateControls(parent);
        }

        /// <summary>
        /// Called from OnLoad and from every handler, it derives enablement and visibility only
        /// from the two checkbox states.
        /// </summary>
        private void UpdateControls(CNodeDialog dialog)
        {
            if (dialog?.Disposing != false || dialog.IsDisposed)
            {
                return;
            }

            CheckBoxExtended input1Checkbox = dialog.FirstControl<CheckBoxExtended>("m_ochk_rr91608");
            CheckBoxExtended input2Checkbox = dialog.FirstControl<CheckBoxExtended>("m_ochk_rr91609");

            bool useInput1 = input1Checkbox.Checked;
            bool useInput2 = input2Checkbox.Checked;
            // For example, input 1 checked and input 2 unchecked leaves this combo box enabled,
            // shows group 1 and hides group 2; with both unchecked it is disabled.
            dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20066").Enabled = useInput1 || useInput2;
            dialog.FirstControl<GroupBoxExtended>("m_ogrp_input1").IsVisible = useInput1;
            dialog.FirstControl<GroupBoxExtended>("m_ogrp_input2").IsVisible = useInput2;
        }

        /// <summary>
        /// Builds the two-line tooltip shown on a locked input checkbox.
        /// </summary>
        private string PopulateDisabledInputInformationIcon(IConfigurationNode configurationNode)
        {
            // The first line states that the input is used as the node's current usage type,
            // lowercased.
            string defaultMessage = string.Format(Localization.Message.TheXIsBeingUsedAsY, Localization.Message.Input.ToLowerInvariant(), 
                configurationNode.GetPropertyValue(DevicePropertyName.UsageType).ToLowerInvariant());
            // The second line tells the user to change the usage type to unused before using the
            // input as feedback.
            string actionMessage = string.Format(Localization.Message.ToUseTheXasYPleaseChangeTheUsageTypeToZ, Localization.Message.Input.ToLowerInvariant(), 
                Localization.Message.Feedback.ToLowerInvariant(), Localization.Message.Unused.ToLowerInvariant());
            return defaultMessage + Environment.NewLine + actionMessage;
        }
    }
}
