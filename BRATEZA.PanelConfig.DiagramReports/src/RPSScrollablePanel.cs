using System.Windows.Forms;

namespace BRATEZA.PanelConfig.DiagramReports
{
    /// <summary>
    /// The scrolling frame of the topology drawing: the mouse wheel scrolls it vertically, or horizontally with
    /// Shift held, and each wheel turn is reported (MouseWheelScrolling and the direction's event).
    /// </summary>
    public class RPSScrollablePanel : Panel
    {
        public event ScrollEventHandler MouseWheelScrollingHorizontallyOnPanel;

        public event ScrollEventHandler MouseWheelScrollingVerticallyOnPanel;

        public event MouseEventHandler MouseWheelScrolling;

        public RPSScrollablePanel()
        {
            AutoScroll = true;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            MouseWheelScrolling?.Invoke(this, e);
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                var iOld = HorizontalScroll.Value;
                var iNew = System.Math.Max(HorizontalScroll.Minimum, System.Math.Min(HorizontalScroll.Maximum, iOld - e.Delta));
                HorizontalScroll.Value = iNew;
                MouseWheelScrollingHorizontallyOnPanel?.Invoke(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, iOld, iNew, ScrollOrientation.HorizontalScroll));
                return;
            }
            var iOldVertical = VerticalScroll.Value;
            base.OnMouseWheel(e);
            MouseWheelScrollingVerticallyOnPanel?.Invoke(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, iOldVertical, VerticalScroll.Value, ScrollOrientation.VerticalScroll));
        }
    }
}
