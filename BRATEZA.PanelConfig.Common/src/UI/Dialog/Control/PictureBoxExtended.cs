/*
 * Draws a picture box with an optional custom border, and fakes transparency when BackColor equals
 * IxdalinColors.Transparent. It does this by painting the overlapping siblings behind it onto its
 * own background. The border properties only store a value and call Refresh, so the work happens
 * in OnPaint. OnPaint first paints the background copy, then the base image, then the border.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    public class PictureBoxExtended : PictureBox
    {
        #region Private and protected properties

        #region Fields

        private ButtonBorderStyle _borderPattern = ButtonBorderStyle.Solid;
        private Padding _borderWidth = new Padding(1);
        private Color? _borderColor;

        private IContainer components;

        #endregion

        #region Border

        /// <summary>
        /// Gets or sets the color to draw around the control’s border.
        /// </summary>
        public Color? BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                // A non-null color switches off the built-in BorderStyle so the two borders are
                // not drawn together. Setting null leaves BorderStyle unchanged.
                if (_borderColor != null)
                {
                    BorderStyle = BorderStyle.None;
                }

                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the border pattern of control.
        /// </summary>
        public ButtonBorderStyle BorderPattern
        {
            get => _borderPattern;
            set
            {
                _borderPattern = value;
                Refresh();
            }
        }

        /// Gets or sets the width of the control’s border.
        public Padding BorderWidth
        {
            get => _borderWidth;
            set
            {
                _borderWidth = value;
                Refresh();
            }
        }

        #endregion

        #endregion

        #region Private and protected methods

        #region Inherited events

        protected override void OnPaint(PaintEventArgs paintEventArgs)
        {
            // In WinForms, a higher child index is lower in the z-order. The filter therefore
            // picks only siblings lying behind this control that overlap its bounds.
            if (Parent != null && BackColor == IxdalinColors.Transparent)
            {
                using (var background =
                    new Bitmap(Parent.Width, Parent.Height))
                {
                    // They are drawn deepest first, in descending index order, so nearer siblings
                    // cover farther ones on the parent-sized bitmap.
                    Parent.Controls.Cast<System.Windows.Forms.Control>()
                        .Where(control =>
                            Parent.Controls.GetChildIndex(control) > Parent.Controls.GetChildIndex(this) &&
                            control.Bounds.IntersectsWith(Bounds))
                        .OrderByDescending(control => Parent.Controls.GetChildIndex(control))
                        .ToList().ForEach(control => control.DrawToBitmap(background, control.Bounds));
                    // Shifting by -Left and -Top maps parent coordinates onto this control's
                    // client area. For example, a control at (30, 10) draws the bitmap at (-30,
                    // -10).
                    paintEventArgs.Graphics.DrawImage(background, -Left, -Top);
                }
            }

            base.OnPaint(paintEventArgs);

            if (BorderColor != null)
            {
                // Each side uses its own BorderWidth value with the same color and pattern. The
                // default Padding(1) gives a 1 px line on all four sides.
                ControlPaint.DrawBorder(
                    paintEventArgs.Graphics,
                    ClientRectangle,
                    BorderColor.Value,
                    BorderWidth.Left,
                    BorderPattern,
                    BorderColor.Value,
                    BorderWidth.Top,
                    BorderPattern,
                    BorderColor.Value,
                    BorderWidth.Right,
                    BorderPattern,
                    BorderColor.Value,
                    BorderWidth.Bottom,
                    BorderPattern);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Inherited events

        #region Designer

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion Designer

        #endregion
    }
}
