using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Service.Loader;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Module.Lsn
{
    /// <summary>
    /// The event listener for LSN configurations.
    /// </summary>
    internal class LsnConfigurationUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        /// <summary>
        /// The domain data
        /// </summary>
        private readonly IDomainData _domainData;

        /// <summary>
        /// The translation
        /// </summary>
        private readonly ITranslation _translation;

        /// <summary>
        /// The previous LSN type selected index.
        /// </summary>
        private int _previousLsnTypeSelectedIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="LsnConfigurationUiDeviceConfigurationEventListener"/> class.
        /// </summary>
        /// <param name="domainData">The domain data.</param>
        /// <param name="translation">The translation.</param>
        public LsnConfigurationUiDeviceConfigurationEventListener(IDomainData domainData, ITranslation translation)
        {
            _domainData = domainData;
            _translation = translation;
        }

        /// <inheritdoc />
        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Wires up the LSN type combo box only for Lsn0300A and Lsn1500A modules in the normal
            // dialog, once per Shown event.
            if (deviceConfigurationEvent.EventName != UiEventName.Shown ||
                !deviceConfigurationEvent.Dialog.ConfigurationNode.IsAnyDevice(
                    DeviceNodeName.Lsn0300AModule,
                    DeviceNodeName.Lsn1500AModule) ||
                deviceConfigurationEvent.Dialog.IsAdvancedDialog)
            {
                return;
            }

            // The combo is looked up by exact name; the handlers below assume it exists.
            var comboBox = deviceConfigurationEvent.Dialog.FirstControl<ComboBox>(
                control => string.Equals(control.Name, "m_ocmb_rr20080", StringComparison.InvariantCulture));

            // Capture combo selection
            comboBox.Enter += this.LsnTypeComboBoxOnEnter;

            // Takes action after user has made a selection
            comboBox.SelectionChangeCommitted += this.LsnTypeComboBoxOnSelectionChangeCommitted;
        }

        /// <summary>
        /// Handles what needs to happen when the combo box is entered.
        /// </summary>
        /// <param name="sender">Sender reference.</param>
        /// <param name="e">LSN Type combo box events.</param>
        private void LsnTypeComboBoxOnEnter(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            // The index seen on entering, or the last accepted choice, is the one restored if the
            // next committed choice is rejected; one field serves the whole listener instance.
            this._previousLsnTypeSelectedIndex = comboBox.SelectedIndex;
        }

        /// <summary>
        /// Handles what needs to happen when user selects combo box item.
        /// </summary>
        /// <param name="sender">Sender reference.</param>
        /// <param name="e">LSN Type combo box events.</param>
        private void LsnTypeComboBoxOnSelectionChangeCommitted(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            var dialog = (CNodeDialog)comboBox.FindForm();
            var lsnType = comboBox.SelectedItem?.ToString() ?? string.Empty;

            var translatedMode =
                dialog.ConfigurationNode.GetCustomPropertyModifier("mode");
            // The displayed LSN type text is mapped back to its enumeration value, which is what
            // device meta compatibility lists hold.
            var lsnModeEnumerationValue = CEnumsTranslater.TranslateEnumeration(lsnType, translatedMode.Enum, true);

            // Capture isolator that don't support the selected LSN type
            var incompatibleDevices = new List<string>();

            // Every descendant is matched to its first DeviceMeta; nodes with no meta are ignored.
            foreach (var descendant in dialog.ConfigurationNode.Descendants())
            {
                var meta = this._domainData.GetAll<DeviceMeta>()
                    .FirstOrDefault(deviceMeta => descendant.IsDevice(deviceMeta.DeviceNodeName));

                if (meta == null)
                {
                    continue;
                }

                var lsnModeCompatibility = meta.GetLsnModeCompatibility();

                // An empty compatibility list means the device accepts every LSN mode.
                if (lsnModeCompatibility.Length == 0 || lsnModeCompatibility.Contains(lsnModeEnumerationValue))
                {
                    continue;
                }

                // Each CTN is listed once even when several devices of that type are connected.
                if (!incompatibleDevices.Contains(meta.Ctn))
                {
                    incompatibleDevices.Add(meta.Ctn);
                }
            }

            // With no conflicts the new selection stands.
            if (incompatibleDevices.Count <= 0)
            {
                this._previousLsnTypeSelectedIndex = comboBox.SelectedIndex;
                return;
            }

            // Preset alert to user (MIV DSKDEV-2317)
            var incompatibleCtns = string.Join(", ", incompatibleDevices);
            var message = this._translation.GetString("94931", lsnType, incompatibleCtns);
            var captionWarning = this._translation.GetString("Warning");

            // The message names the chosen type and the comma-joined CTNs, e.g. "A, B".
            Notification.ShowDialog(
                message,
                captionWarning,
                MessageBoxButtons.OK,
                SystemIcons.Warning);

            // Revert LSN type against incompatibility
            this.LsnTypeComboBoxRevertSelection(sender);
        }

        /// <summary>
        /// Restores the last accepted selection, undoing the incompatible choice.
        /// </summary>
        private void LsnTypeComboBoxRevertSelection(object sender)
        {
            var comboBox = (ComboBox)sender;
            comboBox.SelectedIndex = _previousLsnTypeSelectedIndex;
        }
    }
}
