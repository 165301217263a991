/*
 * Drives the licence combo box of a panel's configuration dialog on accounts at version 3.0.0 or
 * later. On Create it fills the list with the licences supported by the parent node's type and
 * preselects the stored or first enabled one. It wires the overview button and, once the dialog is
 * shown, a selection handler. That handler checks each new choice against the features a downgrade
 * would remove, and either accepts it or reverts to the last accepted licence. On Apply, the
 * chosen licence is written through ILicenceFeatureLogic and any downgraded features are reported.
 * _previousLicenceSelected carries the last accepted licence between Create, the selection handler
 * and the revert.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Domain.Licence;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Panel
{
    internal class PanelConfigurationUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly IPanelQuery _panelQuery;
        private readonly IContainer _container;
        private readonly ITranslation _translation;
        private readonly ILicenceFeatureLogic _licenceFeatureLogic;
        private readonly ILogger _logger;
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IFastFaultIndicationFeatureFlag _fastFaultIndicationFeatureFlag;

        /// <summary>
        /// Minimum account version compared in OnEvent; for example, an account at 2.9.0 compares
        /// below it and is ignored.
        /// </summary>
        private readonly Version _minimumVersion = new Version(3, 0, 0);
        /// <summary>
        /// Last accepted licence. Create seeds it with the branch licence, an accepted selection
        /// moves it forward, and a rejected selection is reverted to it.
        /// </summary>
        private PanelLicence _previousLicenceSelected;

        public PanelConfigurationUiDeviceConfigurationEventListener(
            IPanelQuery panelQuery,
            IContainer container,
            ITranslation translation,
            ILicenceFeatureLogic licenceFeatureLogic,
            ILogger logger,
            IDomainContextProvider domainContextProvider,
            IFastFaultIndicationFeatureFlag fastFaultIndicationFeatureFlag)
        {
            _panelQuery = panelQuery;
            _container = container;
            _translation = translation;
            _licenceFeatureLogic = licenceFeatureLogic;
            _logger = logger;
            _domainContextProvider = domainContextProvider;
            _fastFaultIndicationFeatureFlag = fastFaultIndicationFeatureFlag;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Accounts below version 3.0.0, non-panel nodes, remote keypad nodes and dialogs without
            // the licence list (the generic node dialog) are left alone.
            if (_domainContextProvider.GetDomainContext().AccountVersion.VersionNumber.CompareTo(_minimumVersion) < 0
                || !deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Panel)
                || deviceConfigurationEvent.Dialog.ConfigurationNode.IsRemoteKeypad()
                || LicenceComboBox(deviceConfigurationEvent.Dialog) == null)
            {
                return;
            }

            // Only Create and Apply are handled; every other event name falls through without
            // effect.
            switch (deviceConfigurationEvent.EventName)
            {
                case UiEventName.Create:
                    OnCreate(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
                    break;
                case UiEventName.Apply:
                    OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
                    break;
            }
        }

        private void OnCreate(CNodeDialog dialog, IConfigurationNode treeNode)
        {
            if (dialog == null)
            {
                return;
            }

            // When the feature flag is off, the check box whose name ends in 60518 is hidden
            // rather than removed; if it is not found, nothing happens.
            if (!_fastFaultIndicationFeatureFlag.IsFeatureEnabled)
            {
                CheckBox fastFaultCheckBox = dialog.FirstControl<CheckBox>(control => control.Name.EndsWith("60518"), 300);
                if (fastFaultCheckBox != null)
                {
                    fastFaultCheckBox.Visible = false;
                }
            }

            // Supported licences depend on the parent node's raw nodeType property, not on the
            // panel node itself.
            PanelLicence[] availableLicences = _panelQuery.GetSupportedLicences(treeNode.Parent().GetPropertyRaw("nodeType")).ToArray();
            // A missing licence property becomes an empty string, which the default-selection step
            // below treats as "nothing stored".
            string selectedLicence = treeNode.GetPropertyRaw("licence") ?? string.Empty;
            ComboBoxExtended licenceComboBox = LicenceComboBox(dialog);
            licenceComboBox.Items.Clear();
            licenceComboBox.DisplayMember = "Text";
            licenceComboBox.ValueMember = "Value";

            foreach (var licence in availableLicences)
            {
                // Each item carries the licence as its value, its ToString as the text, an enabled
                // flag from the current domain context, and the tree node as its appendix. The
                // selection handler later reads that appendix back as a CTreeNode.
                ComboBoxExtendedItem item = new ComboBoxExtendedItem(licence, licence.ToString(), licence.IsEnabled(_domainContextProvider.GetDomainContext()), treeNode);
                licenceComboBox.Items.Add(item);
                // If several licences had the same Uid, the last one added would stay selected.
                if (string.Equals(selectedLicence, licence.Uid, System.StringComparison.InvariantCulture))
                {
                    licenceComboBox.SelectedItem = item;
                }
            }

            // The first enabled item becomes the default. Example: items A (disabled), B and C
            // (enabled). With no stored licence, B is selected. With A stored, A stays selected,
            // because the index is set and the stored string is not blank. With no enabled items,
            // neither a default nor a fallback selection is set.
            ComboBoxExtendedItem defaultItem = licenceComboBox.Items.Cast<ComboBoxExtendedItem>().FirstOrDefault(item => item.Enabled);
            if (defaultItem != null)
            {
                licenceComboBox.DefaultItem = defaultItem;
                if (licenceComboBox.SelectedIndex < 0 || string.IsNullOrWhiteSpace(selectedLicence))
                {
                    licenceComboBox.SelectedItem = defaultItem;
                }
            }

            // Baseline for the selection handler, so the first user choice is compared with the
            // licence currently on the branch.
            _previousLicenceSelected = _panelQuery.GetBranchLicence(treeNode);

            // The click handler reads the combo box selection at click time and throws if no
            // licence is selected.
            dialog.FirstControl<Button>(control => string.Equals(control.Name, "m_obtn_licenceOverview", System.StringComparison.InvariantCulture), 300).Click += (sender, args) =>
                {
                    var licenceOverviewDialog = _container.Resolve<PanelLicenceOverviewDialog>();
                    var currentLicence = ((ComboBoxExtendedItem)licenceComboBox.SelectedItem)?.CastValueTo<PanelLicence>();
                    if (currentLicence == null)
                    {
                        throw new InvalidOperationException("Unable to find selected licence on selected item");
                    }

                    licenceOverviewDialog.SetLicence(currentLicence, treeNode);
                    licenceOverviewDialog.ShowDialog();
                };

            // The handler is subscribed only after the dialog is shown. As a result, the
            // programmatic selections made above never trigger the downgrade check. A combo box
            // with no enabled items stays disabled and never gets the handler.
            dialog.Shown += (sender, args) =>
                {
                    licenceComboBox.Enabled = licenceComboBox.Items.Cast<ComboBoxExtendedItem>().Any(a => a.Enabled);
                    if (licenceComboBox.Enabled)
                    {
                        licenceComboBox.SelectedIndexChanged += LicenceComboBoxSelectedIndexChanged;
                    }
                };

            // The handler is an instance method of this listener, so it is detached when the
            // dialog is disposed.
            dialog.Disposed += (sender, args) =>
                {
                    licenceComboBox.SelectedIndexChanged -= LicenceComboBoxSelectedIndexChanged;
                };
        }

        private void OnApply(CNodeDialog dialog, IConfigurationNode treeNode)
        {
            PanelLicence previousLicence = _panelQuery.GetBranchLicence(treeNode);
            PanelLicence selectedLicence = (LicenceComboBox(dialog).SelectedItem as ComboBoxExtendedItem)?.CastValueTo<PanelLicence>();
            // An unchanged licence means nothing to apply. A selection that is null and passes
            // this comparison is turned into an error inside the try block below.
            if (previousLicence.Equals(selectedLicence))
            {
                return;
            }

            try
            {
                if (selectedLicence == null)
                {
                    throw new InvalidOperationException("No valid licence available");
                }

                _logger.Debug("Changing panel licence from `{0}` to `{1}` of {2}", previousLicence.Name, selectedLicence.Name, treeNode.ToString());

                // Features are collected before ChangePanelLicence modifies the node, so the list
                // reflects the configuration as it is under the old licence.
                var featuresTargetedToDowngrade = EnumerateLicenceFeaturesTargetedToDowngrade(treeNode, selectedLicence);
                string[] licenceFeaturesTargetedToDowngrade = featuresTargetedToDowngrade.Select(a => "- " + a.GetDisplayName(_translation)).ToArray();
                _licenceFeatureLogic.ChangePanelLicence(treeNode, selectedLicence);

                // A change that downgrades nothing finishes silently.
                if (!licenceFeaturesTargetedToDowngrade.Any())
                {
                    return;
                }

                // Each feature is shown as a "- name" line, joined with CRLF into the translated
                // message.
                Notification.ShowDialog(_translation.GetString("95068", new object[] { string.Join("\r\n", licenceFeaturesTargetedToDowngrade) }), _translation.GetString("Information"), MessageBoxButtons.OK, SystemIcons.Information, dialog, null);
            }
            catch (Exception exception)
            {
                // Any failure, including a missing selection, is logged and shown to the user
                // instead of propagating out of the dialog's apply step.
                _logger.Error(exception, "Unable to change licence to `{0}` on node `{1}`", selectedLicence?.ToString(), treeNode?.ToString());
                Notification.ShowDialog(exception.Message, _translation.GetString("Error"), MessageBoxButtons.OK, SystemIcons.Error, dialog, null);
            }
        }

        private void LicenceComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExtended comboBox = (ComboBoxExtended)sender;
            // An index of -1, meaning no selection, is ignored.
            if (comboBox.SelectedIndex < 0)
            {
                return;
            }

            var selectedComboBoxItem = (ComboBoxExtendedItem)comboBox.SelectedItem;
            PanelLicence selectedDomainLicence = selectedComboBoxItem.CastValueTo<PanelLicence>();
            CTreeNode selectedNode = selectedComboBoxItem.AppendixAs<CTreeNode>();
            // Reverting sets SelectedItem back to the baseline, which raises this event again.
            // That second call equals _previousLicenceSelected and returns here, so a revert does
            // not loop.
            if (_previousLicenceSelected == null || _previousLicenceSelected.Equals(selectedDomainLicence))
            {
                return;
            }

            // Features are split by CanDowngrade on the item's node. Any feature that cannot be
            // downgraded blocks the change outright. Features that can are only confirmed with the
            // user.
            var featuresTargetedToDowngrade = EnumerateLicenceFeaturesTargetedToDowngrade(selectedNode, selectedDomainLicence);
            string[] downgradableLicenceFeatures = featuresTargetedToDowngrade
                .Where(a => a.CanDowngrade(selectedNode))
                .Select(a => "- " + a.GetDisplayName(_translation)).ToArray();
            string[] nonDowngradableLicenceFeatures = featuresTargetedToDowngrade
                .Where(a => !a.CanDowngrade(selectedNode))
                .Select(a => "- " + a.GetDisplayName(_translation)).ToArray();

            if (nonDowngradableLicenceFeatures.Any())
            {
                // The selection is reverted before the error is shown, so the combo box already
                // displays the accepted licence while the message is open.
                LicenceComboBoxRevertSelection(comboBox);
                Notification.ShowDialog(_translation.GetString("95069", new object[] { selectedDomainLicence.ToString(), string.Join("\r\n", nonDowngradableLicenceFeatures) }), _translation.GetString("Error"), MessageBoxButtons.OK, SystemIcons.Error, comboBox.FindForm(), null);
                return;
            }

            // Because of short-circuit evaluation, the Yes/No warning appears only when features
            // would be downgraded. Answering No reverts; with no features, the choice is accepted
            // without asking.
            if (featuresTargetedToDowngrade.Any() && Notification.ShowDialog(_translation.GetString("94926", new object[] { selectedDomainLicence.ToString(), string.Join("\r\n", downgradableLicenceFeatures) }), _translation.GetString("Warning"), MessageBoxButtons.YesNo, SystemIcons.Exclamation, comboBox.FindForm(), null) == DialogResult.No)
            {
                LicenceComboBoxRevertSelection(comboBox);
                return;
            }

            // Accepted choices become the new baseline for later comparisons and reverts.
            _previousLicenceSelected = selectedDomainLicence;
        }

        private ILicenceFeature[] EnumerateLicenceFeaturesTargetedToDowngrade(IConfigurationNode panelBranchNode, PanelLicence targetPanelLicence)
        {
            var getDowngradableFeatureNamesTask = _licenceFeatureLogic.EnumerateFeaturesTargetedToDowngrade(panelBranchNode, targetPanelLicence);
            // The result is copied into an array only when the logic did not already return one.
            return getDowngradableFeatureNamesTask as ILicenceFeature[] ?? getDowngradableFeatureNamesTask.ToArray();
        }

        /// <summary>
        /// Selects the first item whose licence equals the baseline. If none matches, the current
        /// selection is left as it is.
        /// </summary>
        private void LicenceComboBoxRevertSelection(ComboBox licenceComboBox)
        {
            foreach (ComboBoxExtendedItem item in licenceComboBox.Items)
            {
                if (item.CastValueTo<PanelLicence>().Equals(_previousLicenceSelected))
                {
                    licenceComboBox.SelectedItem = item;
                    return;
                }
            }
        }

        /// <summary>
        /// Shared lookup used by OnEvent's guard, Create and Apply; it matches the control name
        /// exactly.
        /// </summary>
        private static ComboBoxExtended LicenceComboBox(Control dialog)
        {
            return dialog.FirstControl<ComboBoxExtended>(control => string.Equals(control.Name, "m_ocmb_licenceList", System.StringComparison.InvariantCulture), 300);
        }
    }
}
