using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// Combo box whose entries (ComboBoxExtendedItem) can be disabled: a disabled entry is drawn
    /// grey and cannot be chosen (the choice goes back to the entry chosen before).
    /// </summary>
    public class ComboBoxExtended : ComboBox
    {
        private int _lastEnabledIndex = -1;

        public ComboBoxExtended()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var item = Items[e.Index];
                var enabled = !(item is ComboBoxExtendedItem extendedItem) || extendedItem.Enabled;
                var color = !enabled ? SystemColors.GrayText : (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font ?? Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            if (SelectedItem is ComboBoxExtendedItem { Enabled: false })
            {
                SelectedIndex = _lastEnabledIndex;
                return;
            }
            _lastEnabledIndex = SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }
    }
}
