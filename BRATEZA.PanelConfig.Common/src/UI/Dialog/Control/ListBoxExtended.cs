/*
 * Draws a list box whose entries may be ListBoxExtendedItem objects, greying those whose Enabled
 * is false. When the mouse moves onto a disabled entry, the box shows that entry's DisabledReason
 * as a tool tip. The box owns one ToolTipExtended, configured through the icon and title
 * properties, and disposes it together with the box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// List box whose entries (ListBoxExtendedItem) can be disabled: a disabled entry is drawn grey (owner-drawn) and
    /// shows why it is disabled as a tool tip with the given icon and title.
    /// </summary>
    public class ListBoxExtended : ListBox
    {
        private readonly ToolTipExtended _toolTip = new ToolTipExtended();
        private int _toolTipIndex = -1;

        public ToolTipIcon ToolTipMessageIcon
        {
            get => _toolTip.ToolTipIcon;
            set => _toolTip.ToolTipIcon = value;
        }

        public string ToolTipTitle
        {
            get => _toolTip.ToolTipTitle;
            set => _toolTip.ToolTipTitle = value;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var item = Items[e.Index];
                var enabled = !(item is ListBoxExtendedItem extendedItem) || extendedItem.Enabled;
                // Disabled entries stay grey even when selected. Enabled entries and plain items
                // use the highlight text colour when selected and the box's ForeColor otherwise.
                var color = !enabled ? SystemColors.GrayText : (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font ?? Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // IndexFromPoint gives -1 below the last entry. The index is then kept in
            // _toolTipIndex, so the tool tip changes only when the pointer reaches another row.
            var index = IndexFromPoint(e.Location);
            if (index == _toolTipIndex)
            {
                return;
            }
            _toolTipIndex = index;
            var reason = index >= 0 && Items[index] is ListBoxExtendedItem { Enabled: false } item ? item.DisabledReason : null;
            // Passing null removes the tool tip, so enabled entries, plain items and disabled
            // entries without a reason show none.
            _toolTip.SetToolTip(this, string.IsNullOrEmpty(reason) ? null : reason);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The box created this tool tip, so it must also release it here.
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
