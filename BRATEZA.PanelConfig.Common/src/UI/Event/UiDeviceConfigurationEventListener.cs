/*
 * Base for ordinary listeners: subclasses implement OnEvent and sort at Order.Normal unless they
 * override GetPriority.
 */
using Ixdalin.BT.RPS.Domain.Interface;

namespace BRATEZA.PanelConfig.Common.UI.Event
{
    public abstract class UiDeviceConfigurationEventListener : IUiDeviceConfigurationEventListener, IOrderable
    {
        public abstract void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent);

        public virtual int GetPriority()
        {
            return (int) Order.Normal;
        }
    }
}
