/*
 * Pairs a Button with two Points, one kept for when the panel is shown and one for when it is
 * hidden. The constructor takes the shown point before the hidden one, and all three values are
 * fixed once set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    internal class ButtonPositionDetails
    {
        internal ButtonPositionDetails(Button button, Point buttonPositionOnPanelShow, Point buttonPositionOnPanelHide)
        {
            Button = button;
            ButtonPositionOnPanelHide = buttonPositionOnPanelHide;
            ButtonPositionOnPanelShow = buttonPositionOnPanelShow;
        }

        internal Button Button { get; private set; }
        internal Point ButtonPositionOnPanelHide { get; private set; }
        internal Point ButtonPositionOnPanelShow { get; private set; }
    }
}
