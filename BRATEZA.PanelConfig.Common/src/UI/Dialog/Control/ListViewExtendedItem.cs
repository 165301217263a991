using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// A list view entry that can be disabled (ListViewExtended greys it and refuses to select or
    /// drag it); Updated tells that its colour was already greyed.
    /// </summary>
    public class ListViewExtendedItem : ListViewItem
    {
        public bool Enabled { get; set; } = true;

        public bool Updated { get; set; }
    }
}
