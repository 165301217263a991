using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// The configuration editor's window as the node controls and dialogs see it: its title, the
    /// configuration tree and the list of elements that can be added.
    /// </summary>
    public interface IBaseFrmPanelView
    {
        string Text { get; set; }

        /// <summary>
        /// The configuration tree (a TreeView; the editor may use a derived tree view class).
        /// </summary>
        Control PanelTreeView { get; }

        /// <summary>
        /// Refills the list of elements that can be added to the node selected in the tree.
        /// </summary>
        void RefreshListView();
    }
}
