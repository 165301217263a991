/*
 * An owner-drawn, double-buffered list view that keeps disabled extended items from being selected
 * or dragged. It draws them with a lightened fore color and leaves the rest of the drawing to the
 * system. A flag lets it swallow message 0x14 before the base sees it.
 */
using System.Windows.Forms;
using static System.Windows.Forms.ControlStyles;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    public class ListViewExtended : ListView
    {
        public bool PaintFilterEraseBackground { get; set; }

        public ListViewExtended()
        {
            OwnerDraw = true;
            SetStyle(AllPaintingInWmPaint | OptimizedDoubleBuffer, true);
            // Without this style OnNotifyMessage is not called, so the filter below would never
            // run.
            SetStyle(EnableNotifyMessage, true);
        }

        protected override void OnNotifyMessage(Message m)
        {
            if (PaintFilterEraseBackground && m.Msg == 0x14)
            {
                return;
            }
            base.OnNotifyMessage(m);
        }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                if (e.Item is ListViewExtendedItem item && !item.Enabled)
                {
                    e.Item.Selected = false;
                }
            }

            base.OnItemSelectionChanged(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Updated makes the lightening happen once per item; repeated repaints would otherwise
            // lighten the color again each time.
            if (e.Item is ListViewExtendedItem item && !item.Updated)
            {
                if (!item.Enabled)
                {
                    item.ForeColor = ControlPaint.LightLight(item.ForeColor);
                }
                item.Updated = true;
            }
            e.DrawDefault = true;

            base.OnDrawItem(e);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (e.Item is ListViewExtendedItem item && !item.Enabled)
            {
                return;
            }

            base.OnItemDrag(e);
        }
    }
}
