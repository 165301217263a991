/*
 * Adds usage-type behaviour to the configuration dialog of one input device node, for accounts at
 * or above a set version. When the tab loads it hooks the dialog's Load and Shown events. Load
 * adds an Unused entry to the usage-type combo box and selects it when the SI number is zero.
 * Shown wires the combo so that choosing Unused disables and zeroes the sub and SI number boxes.
 * On apply, any other type with a zero SI number cancels the apply and shows a notice.
 */
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;
using Message = Localization.Message;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RegisterAsAttribute = Ixdalin.ST.RPS.CrossCutting.DI.RegisterAsAttribute;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
    [RegisterAs(typeof(IGUIEventListener))]
    internal class InputInterfaceGUIEventListener : IGUIEventListener
    {
        private readonly ITranslation _translation;
        private readonly IEnvironmentProvider _environmentProvider;

        /// <summary>
        /// Each handler finds its controls in the dialog by these names.
        /// </summary>
        private const string CONTROL_NAME_USAGE_TYPE = "m_ocmb_rr20059";
        private const string CONTROL_NAME_SUB_NUMBER = "m_otxti_rr20012";
        private const string CONTROL_NAME_SI_NUMBER = "m_otxti_rr20005";

        public InputInterfaceGUIEventListener(ITranslation translation, IEnvironmentProvider environmentProvider)
        {
            this._translation = translation;
            this._environmentProvider = environmentProvider;
        }

        /// <summary>
        /// Both conditions must hold: the account version must reach Version4Iteration3, and the
        /// node must be the Flm430Input device.
        /// </summary>
        public bool IsUsable(IConfigurationNode treeNode, Version accountVersion)
        {
            return accountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration3.VersionNumber) &&
                treeNode.IsDevice(DeviceNodeName.Flm430Input);
        }

        public void OnConfigurationTabLoaded(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion)
        {
            if (dialog == null)
                return;

            // The handlers run later rather than now; WinForms raises Load before Shown, so the
            // Unused item exists before the combo's change handler is attached.
            dialog.Shown += DialogOnShown;
            dialog.Load += DialogOnLoad;
        }

        public void OnConfigurationTabApply(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion, CancelEventArgs cancelEventArgs)
        {
            var siNumberEdit = dialog.FirstControl<TextBox>(CONTROL_NAME_SI_NUMBER);
            var usageTypeCombo = dialog.FirstControl<ComboBoxExtended>(CONTROL_NAME_USAGE_TYPE);

            if (siNumberEdit == null || usageTypeCombo == null)
                return;

            // With nothing selected this gives an empty string instead of null before the cast.
            var usageType = usageTypeCombo.SelectedItem<ComboBoxExtendedItem>()?.GetValue<string>() ?? string.Empty;

            // A failed parse leaves siNumber at 0, so blank or non-numeric text such as "" or
            // "abc" counts as zero and blocks apply unless the type is Unused.
            int.TryParse(siNumberEdit.Text, out int siNumber);
            if (!((UsageType)usageType == UsageType.Unused) && siNumber == 0)
            {
                cancelEventArgs.Cancel = true;
                Notification.ShowDialog(this._translation.GetString("94688"),
                    this._environmentProvider.GetCurrentEnvironment().m_sGeneralCaption, MessageBoxButtons.OK,
                    SystemIcons.Information, dialog);
            }
        }

        private static void DialogOnShown(object sender, EventArgs e)
        {
            if (!(sender is CNodeDialog dialog) || !(dialog.FirstControl<ComboBoxExtended>(CONTROL_NAME_USAGE_TYPE) is ComboBoxExtended usageTypeCombo))
                return;

            var subNumber = dialog.FirstControl<TextBox>(CONTROL_NAME_SUB_NUMBER);
            var siNumber = dialog.FirstControl<TextBox>(CONTROL_NAME_SI_NUMBER);

            // This handler is attached on Shown, so the selection made during Load does not
            // trigger it; the boxes change only when the selection changes afterwards.
            usageTypeCombo.SelectedIndexChanged += (comboSender, args) =>
            {
                var usageType = usageTypeCombo.SelectedItem<ComboBoxExtendedItem>()?.GetValue<string>() ?? string.Empty;

                subNumber.Try(a =>
                {
                    // Writing "0" into the disabled boxes keeps the SI number at zero for Unused,
                    // which is the value Load checks to select Unused again.
                    a.Enabled = (UsageType)usageType != UsageType.Unused;
                    if (!a.Enabled)
                        a.Text = "0";
                });
                siNumber.Try(a =>
                {
                    a.Enabled = (UsageType)usageType != UsageType.Unused;
                    if (!a.Enabled)
                        a.Text = "0";
                });
            };
        }

        private static void DialogOnLoad(object sender, EventArgs e)
        {
            if (!(sender is CNodeDialog dialog) || !(dialog.FirstControl<ComboBoxExtended>(CONTROL_NAME_USAGE_TYPE) is ComboBoxExtended usageTypeCombo))
                return;

            var siNumberEdit = dialog.FirstControl<TextBox>(CONTROL_NAME_SI_NUMBER);

            // Unused is added at runtime, after the items the combo already holds.
            usageTypeCombo.Items.Add(new ComboBoxExtendedItem(UsageType.Unused.Value, Message.Unused));

            // The same parse rule as on apply: "" or "0" selects Unused, while "15" leaves the
            // current selection as it is.
            int.TryParse(siNumberEdit.Text, out int siNumber);
            if (siNumber == 0)
            {
                usageTypeCombo.Try(a => a.TrySelect<ComboBoxExtendedItem>(item => (UsageType)item.GetValue<string>() == UsageType.Unused));
            }
        }
    }
}
