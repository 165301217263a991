/*
 * On Shown, sets the text of controls named "m_ogrp_rr20009" or "m_olbl_Serial" to "ID"; all other
 * events are ignored.
 */
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain
{
    internal class SerialNumberAsIdUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private const string SerialNumberText = "ID";

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            if (deviceConfigurationEvent.EventName != UiEventName.Shown)
            {
                return;
            }

            // A null dialog or a null control sequence falls back to an empty array, so the loop
            // does nothing.
            foreach (var control in deviceConfigurationEvent.Dialog?.ControlsOf<Control>()?.Where(control => control.Name == "m_ogrp_rr20009" || control.Name == "m_olbl_Serial") ?? new Control[] { })
            {
                control.Text = SerialNumberText;
            }
        }
    }
}
