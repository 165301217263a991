/*
 * When the dialog of a remote-services network data node is shown, retitles three group boxes
 * according to the access type combo box. First it stores the group boxes' current titles. Then it
 * subscribes to the combo box's SelectionChangeCommitted and runs that handler once for the
 * current value. A value of PRIVATE_SECURE_NETWORK sets the three fixed Remote Assistant titles;
 * any other value restores the stored titles. The stored titles are instance fields shared between
 * the capture step and the handler.
 */
using System;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.RemoteService
{
    internal class EffiLinkUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Titles captured on Shown, before any renaming, so that choosing another access type can
        /// restore them.
        /// </summary>
        private string _remoteConnectGroupBoxInitialText;
        private string _remoteMaintenanceGroupBoxInitialText;
        private string _remoteAlertGroupBoxInitialText;
        /// <summary>
        /// Exact control names used for every group box and combo box lookup.
        /// </summary>
        private const string RemoteConnectGroupBox = "m_ogrp_RemoteConnect";
        private const string RemoteMaintenanceGroupBox = "m_ogrp_RemoteMaintenance";
        private const string RemoteAlertGroupBox = "m_ogrp_RemoteAlert";
        private const string AccessTypeComboBox = "m_ocmb_rr91515";
        /// <summary>
        /// Compared with the selected item's value, not with its display text.
        /// </summary>
        private const string PrivateSecureNetworkComboValue = "PRIVATE_SECURE_NETWORK";
        private const string EffiLinkText = "Remote Assistant";
        private const string EffiLinkAnalyticsText = "Remote Assistant Analytics";
        private const string EffiLinkInspectionText = "Remote Assistant Inspection";

        public EffiLinkUiDeviceConfigurationEventListener(ILogger logger)
        {
            _logger = logger;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            if (deviceConfigurationEvent.EventName != UiEventName.Shown
                || !deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.RemoteServicesNetworkData))
            {
                return;
            }

            // Capture must come before the first call of the handler. Otherwise, a dialog opened
            // with PRIVATE_SECURE_NETWORK selected would store the renamed titles as the
            // originals.
            CollectInitialValues(deviceConfigurationEvent.Dialog);
            var comboBox = deviceConfigurationEvent.Dialog.FirstControl<ComboBoxExtended>(AccessTypeComboBox, 300);
            if (comboBox == null)
            {
                // Without the combo box, the titles keep their original text and only an error is
                // logged.
                _logger.Error("Missing access type comboBox to update for Remote Assistant");
                return;
            }

            // SelectionChangeCommitted is raised when the user commits a choice, not when code
            // sets the selection.
            comboBox.SelectionChangeCommitted += AccessTypeComboOnSelectionChangeCommitted;
            // This direct call applies the titles for the value already selected when the dialog
            // opens.
            AccessTypeComboOnSelectionChangeCommitted(comboBox, EventArgs.Empty);
        }

        private void CollectInitialValues(CNodeDialog nodeDialog)
        {
            _remoteConnectGroupBoxInitialText = nodeDialog.FirstControl<GroupBox>(RemoteConnectGroupBox, 300).Text;
            _remoteMaintenanceGroupBoxInitialText = nodeDialog.FirstControl<GroupBox>(RemoteMaintenanceGroupBox, 300).Text;
            _remoteAlertGroupBoxInitialText = nodeDialog.FirstControl<GroupBox>(RemoteAlertGroupBox, 300).Text;
        }

        private void AccessTypeComboOnSelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBoxExtended comboBox = sender as ComboBoxExtended;
            var selectedItem = comboBox?.SelectedItem as ComboBoxExtendedItem;
            // The dialog is found again from the combo box, so the handler needs no stored
            // reference to it. It returns when the form is not a CNodeDialog or nothing is
            // selected.
            if (!(comboBox?.FindForm() is CNodeDialog nodeDialog) || selectedItem == null)
            {
                return;
            }

            // Case-sensitive comparison. Example: "PRIVATE_SECURE_NETWORK" renames the group
            // boxes, while "private_secure_network" or any other value restores the stored titles.
            if (PrivateSecureNetworkComboValue.Equals(selectedItem.CastValueTo<string>()))
            {
                nodeDialog.FirstControl<GroupBox>(RemoteConnectGroupBox, 300).Text = EffiLinkText;
                nodeDialog.FirstControl<GroupBox>(RemoteMaintenanceGroupBox, 300).Text = EffiLinkAnalyticsText;
                nodeDialog.FirstControl<GroupBox>(RemoteAlertGroupBox, 300).Text = EffiLinkInspectionText;
                return;
            }

            nodeDialog.FirstControl<GroupBox>(RemoteConnectGroupBox, 300).Text = _remoteConnectGroupBoxInitialText;
            nodeDialog.FirstControl<GroupBox>(RemoteMaintenanceGroupBox, 300).Text = _remoteMaintenanceGroupBoxInitialText;
            nodeDialog.FirstControl<GroupBox>(RemoteAlertGroupBox, 300).Text = _remoteAlertGroupBoxInitialText;
        }
    }
}
