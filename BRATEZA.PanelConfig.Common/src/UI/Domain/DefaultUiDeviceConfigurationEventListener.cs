/*
 * Makes the dialog block leaving or confirming while a control is invalid. On Load it turns on
 * validation that holds focus on a failing control, hooks the OK button's pre-click, and limits
 * one integer text box to 0 through 54999. On Shown it validates every child so error states
 * exist, then focuses the first offending control. The OK pre-click handler reuses the same search
 * and cancels the click if it finds a control. The handler only exists after Load has run.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain
{
    using IntegerTextBox = BRATEZA.PanelConfig.Common.UI.Dialog.Control.IntegerTextBox;

    internal sealed class DefaultUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            switch (deviceConfigurationEvent.EventName)
            {
                case UiEventName.Load:
                    // With EnablePreventFocusChange, WinForms keeps focus on a control whose
                    // validation fails instead of letting the user tab away.
                    deviceConfigurationEvent.Dialog.AutoValidate = AutoValidate.EnablePreventFocusChange;
                    var okButton = deviceConfigurationEvent.Dialog.FirstControl<ButtonExtended>("m_obtn_ok");
                    // If no button of this name exists, OK clicks are never checked.
                    if (okButton != null)
                    {
                        okButton.PreClick += OkButtonOnPreClick;
                    }

                    var integerTextBox = deviceConfigurationEvent.Dialog.FirstControl<IntegerTextBox>("m_otxti_rr20005");
                    if (integerTextBox != null)
                    {
                        integerTextBox.LowerBound = 0;
                        integerTextBox.UpperBound = 54999;
                    }
                    break;
                case UiEventName.Shown:
                    // Validating all children first sets their error states, so the search below
                    // can find them.
                    deviceConfigurationEvent.Dialog.ValidateChildren();
                    var controlWithError = GetFirstControlWithError(deviceConfigurationEvent.Dialog);
                    controlWithError?.Focus();
                    break;
                default:
                    return;
            }
        }
        
        /// <summary>
        /// Returns the first control that can take focus and either reports an error through its
        /// error provider or needs validation that has not passed yet, or null if none does.
        /// </summary>
        private Control GetFirstControlWithError(CNodeDialog dialog)
        {
            return dialog.FirstControl<Control>(control =>
            {
                if (!control.CanFocus)
                {
                    return false;
                }

                if (!(control is IHasErrorProvider controlHasErrorProvider && controlHasErrorProvider.HasError()))
                {
                    return control is IUiRequiresValidation controlWithValidation && !controlWithValidation.IsValidated;
                }

                return true;
            });
        }

        private void OkButtonOnPreClick(object sender, CancelEventArgs e)
        {
            // Only acts on a live ButtonExtended; other senders and buttons being disposed leave
            // the click alone.
            if (!(sender is ButtonExtended okButton) || okButton.Disposing || okButton.IsDisposed)
            {
                return;
            }

            var currentDialog = okButton.FindForm() as CNodeDialog;
            var controlWithError = GetFirstControlWithError(currentDialog);
            if (controlWithError == null)
            {
                return;
            }

            // Setting Cancel on the pre-click args stops the click from going ahead, and focus
            // moves to the control that needs attention.
            e.Cancel = true;
            controlWithError.Focus();
        }
    }
}
