/*
 * Listener for UI device configuration events; it also implements IOrderable.
 */
namespace BRATEZA.PanelConfig.Common.UI.Event;

using Ixdalin.BT.RPS.Domain.Interface;

public interface IUiDeviceConfigurationEventListener : IOrderable
{
    void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent);
}
