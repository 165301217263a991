/*
 * Carries one UI event through all listeners: the event name, the dialog, an optional resource
 * name, and a CancelEventArgs of its own that starts uncancelled. Later listeners read the
 * cancellation that an earlier one sets.
 */
using System.ComponentModel;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.Common.UI.Event
{
    public sealed class UiDeviceConfigurationEvent
    {
        public CancelEventArgs CancelEventArgs { get; } = new CancelEventArgs(); //allow setting but only by listener who can Cancel the UI event
        public UiEventName EventName { get; }
        public CNodeDialog Dialog { get; }
        public string DialogResource { get; }

        public UiDeviceConfigurationEvent(UiEventName eventName, CNodeDialog dialog, string dialogResource = null)
        {
            Dialog = dialog;
            DialogResource = dialogResource;
            EventName = eventName;
        }
    }
}
