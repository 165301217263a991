using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Event
{
    public interface ITreeMenuEventDispatcher
    {
        /// <summary>
        /// Passes the tree's context menu, as it is being built, on to the registered listeners.
        /// </summary>
        void OnCreate(ContextMenu contextMenu);
    }
}
