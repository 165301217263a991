/*
 * When a device dialog raises Shown, disables the first TextBoxExtended whose name ends with
 * 20008, so that value cannot be edited in the dialog.
 */
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Module
{
	public class DisableSlotEditUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			if (deviceConfigurationEvent.EventName == UiEventName.Shown)
			{
				var slotTextBox = deviceConfigurationEvent.Dialog.FirstControl<TextBoxExtended>(textBox =>
					textBox.Name.EndsWith("20008"));

				// Dialogs without such a text box are left unchanged.
				if (slotTextBox == null)
				{
					return;
				}

				slotTextBox.Try(textBox => textBox.Enabled = false);
			}
		}
	}
}
