/*
 * A combo-box editor that draws every item itself, showing disabled items in gray with no
 * highlight, and refuses to commit a disabled item. Opening the drop-down records the current
 * index. A commit that lands on a disabled item puts that recorded index back instead of passing
 * the change on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.DataGridView
{
    public class DataGridViewComboBoxExtendedEditingControl : DataGridViewComboBoxEditingControl
    {
        public DataGridViewComboBoxExtendedEditingControl()
        {
            // Owner drawing is what routes painting through OnDrawItem, and the drop-down-list
            // style prevents typing free text.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private int _onOpenSelectedIndex = -1;

        protected override void OnDrawItem(DrawItemEventArgs drawItemEventArgs)
        {
            if (Disposing || IsDisposed)
            {
                return;
            }

            if (drawItemEventArgs.Index < 0)
            {
                base.OnDrawItem(drawItemEventArgs);
                return;
            }

            // When the whole control is disabled, every item takes the gray path as well.
            if (IsDisabled(drawItemEventArgs.Index) || !Enabled)
            {
                // Prepare disabled item
                drawItemEventArgs.Graphics.FillRectangle(SystemBrushes.Window, drawItemEventArgs.Bounds);
                var color = SystemColors.GrayText;
                TextRenderer.DrawText(drawItemEventArgs.Graphics, Items[drawItemEventArgs.Index].ToString(), Font, drawItemEventArgs.Bounds, color, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            else
            {
                // Prepare normal item
                drawItemEventArgs.DrawBackground();
                var color = ((drawItemEventArgs.State & DrawItemState.Selected) > 0) ? SystemColors.HighlightText : SystemColors.ControlText;
                TextRenderer.DrawText(drawItemEventArgs.Graphics, Items[drawItemEventArgs.Index].ToString(), Font, drawItemEventArgs.Bounds, color, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                drawItemEventArgs.DrawFocusRectangle();
            }
        }

        protected override void OnSelectionChangeCommitted(EventArgs eventArgs)
        {
            if (IsDisabled(SelectedIndex))
            {
                // If no drop-down has opened yet, the stored index is still -1, so the selection
                // is cleared.
                SelectedIndex = _onOpenSelectedIndex;
                return;
            }
            base.OnSelectionChangeCommitted(eventArgs);
        }

        protected override void OnDropDown(EventArgs e)
        {
            _onOpenSelectedIndex = SelectedIndex;

            base.OnDropDown(e);
        }

        private bool IsDisabled(int itemIndex)
        {
            // Out-of-range indexes, including -1 for no selection, count as enabled.
            if (itemIndex < 0 || Items.Count <= itemIndex)
            {
                return false;
            }
            // Only extended items can be disabled; any other item type is treated as enabled.
            return Items[itemIndex] is ComboBoxExtendedItem item && !item.Enabled;
        }
    }
}
