/*
 * Paints a band docked to the top edge, 15 pixels high, made of four blocks of equal width in the
 * brand colours from left to right. With ResizeRedraw the band is repainted in full whenever its
 * width changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// The coloured strip along the top edge of the newer dialogs: a plain
    /// band of the brand colours.
    /// </summary>
    public class TopSupergraphic : System.Windows.Forms.Control
    {
        private static readonly Color[] Colors = { IxdalinColors.IxdalinPurple40, IxdalinColors.Alert, IxdalinColors.Info, IxdalinColors.Success };

        public TopSupergraphic()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Dock = DockStyle.Top;
            Height = 15;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Rounds up so the blocks always reach the right edge. At a width of 401, each block
            // is (401+3)/4 = 101 pixels wide and starts at x = 0, 101, 202 and 303. The last block
            // is clipped at the edge.
            var width = (Width + Colors.Length - 1) / Colors.Length;
            for (var i = 0; i < Colors.Length; i++)
            {
                using (var brush = new SolidBrush(Colors[i]))
                {
                    e.Graphics.FillRectangle(brush, i * width, 0, width, Height);
                }
            }
        }
    }
}
