/*
 * Contract that dispatches a UI device configuration event.
 */
namespace BRATEZA.PanelConfig.Common.UI.Event
{
    public interface IUiDeviceConfigurationEventDispatcher
    {
        void Dispatch(UiDeviceConfigurationEvent uiDeviceConfigurationEvent);
    }
}
