using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Event
{
    /// <summary>
    /// A rule that adds items to the tree's context menu when the menu is built.
    /// </summary>
    public interface ITreeMenuEventListener
    {
        void OnCreate(ContextMenu contextMenu);
    }
}
