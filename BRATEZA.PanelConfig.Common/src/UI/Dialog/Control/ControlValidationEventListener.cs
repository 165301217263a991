/*
 * Keeps the dialog's OK button, m_obtn_ok, in step with the validation state of controls that
 * implement IUiRequiresValidation. On a dialog's Shown event, the listener subscribes to each such
 * control's ErrorChanged and to the button's EnabledChanged. Both handlers are static and find the
 * dialog again through FindForm. When the button's Enabled value changes, all validating controls
 * are checked again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    internal class ControlValidationEventListener : UiDeviceConfigurationPostEventListener
    {
        private const string ApplyButtonName = "m_obtn_ok";

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            if (deviceConfigurationEvent.EventName != UiEventName.Shown)
            {
                return;
            }

            var controlsRequiringValidation = deviceConfigurationEvent.Dialog.ControlsOf<IUiRequiresValidation>();
            foreach (var uiDeviceConfigurationControl in controlsRequiringValidation)
            {
                // Unsubscribing first stops a repeated Shown from attaching the same static
                // handler twice.
                uiDeviceConfigurationControl.ErrorChanged -= ControlOnErrorChanged;
                uiDeviceConfigurationControl.ErrorChanged += ControlOnErrorChanged;
            }

            if (deviceConfigurationEvent.Dialog.FirstControl<Button>(ApplyButtonName) is Button applyButton)
            {
                applyButton.EnabledChanged -= ApplyButtonOnEnabledChanged;
                applyButton.EnabledChanged += ApplyButtonOnEnabledChanged;
            }
        }

        private static void ApplyButtonOnEnabledChanged(object sender, EventArgs e)
        {
            if (!(sender is Button applyButton) || applyButton.Disposing || applyButton.IsDisposed)
            {
                return;
            }

            if (!(applyButton.FindForm() is CNodeDialog dialog) || dialog.Disposing || dialog.IsDisposed)
            {
                return;
            }

            // With no validating controls, All returns true and the button is enabled. Assigning
            // Enabled raises EnabledChanged again only when the value changes, and the second
            // evaluation gives the same result, so the re-entry stops there.
            applyButton.Enabled = dialog.ControlsOf<IUiRequiresValidation>().All(box => box.IsValidated);
        }

        private static void ControlOnErrorChanged(object sender, string e)
        {
            if (!(sender is IUiRequiresValidation box) ||
                !(sender is System.Windows.Forms.Control control) || control.Disposing || control.IsDisposed)
            {
                return;
            }

            if (!(control.FindForm() is CNodeDialog dialog) || dialog.Disposing || dialog.IsDisposed)
            {
                return;
            }

            if (dialog.FirstControl<Button>(ApplyButtonName) is Button applyButton &&
                !applyButton.Disposing && !applyButton.IsDisposed)
            {
                // Only the sender's state is used here. If it changes the button to enabled,
                // EnabledChanged fires and the handler above checks every control, so one
                // remaining invalid control disables the button again.
                applyButton.Enabled = box.IsValidated;
            }
        }
    }
}
