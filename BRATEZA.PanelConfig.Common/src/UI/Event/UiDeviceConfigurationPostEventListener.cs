/*
 * Base for listeners sorted at Order.Last by default; subclasses implement OnEvent and may
 * override GetPriority.
 */
using Ixdalin.BT.RPS.Domain.Interface;

namespace BRATEZA.PanelConfig.Common.UI.Event
{
    public abstract class UiDeviceConfigurationPostEventListener : IUiDeviceConfigurationEventListener, IOrderable
    {
        public abstract void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent);

        public virtual int GetPriority()
        {
            return (int)Order.Last;
        }
    }
}
