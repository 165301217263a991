/*
 * Shows denied ActionPermission entries as stacked, owner-drawn alert rows, one row per distinct
 * Reason. Add skips allowed permissions and merges repeats into a counter. Each row's Text stores
 * that counter in its first character and the Reason after it. OnDrawItem splits Text back apart
 * to draw a red row with an icon, an optional count badge and the reason text. After every Add and
 * Clear, UpdateStyle sizes the control so all rows fit with no scrolling: the height comes from
 * the row count, and the width from the parent's width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    ///     Toast list UI shows a list of warning messages.
    /// </summary>
    public sealed class ToastList : ListView
    {
        #region Private fields

        /// <summary>
        /// This holds one entry per distinct Reason, kept in step with Items by Add and Clear. The
        /// counter is the total number of times that reason was added.
        /// </summary>
        private readonly List<(ActionPermission Toast, int Counter)> _toasts = new List<(ActionPermission Toast, int Counter)>();

        private readonly Font _font = new Font("Ixdalin Sans Regular", (float)EmUnit.Em(1.1), FontStyle.Regular, GraphicsUnit.Pixel, 0);

        private readonly Font _fontBadge = new Font("Ixdalin Sans Regular", (float)EmUnit.Em(0.9), FontStyle.Regular, GraphicsUnit.Pixel, 0);

        /// <summary>
        /// OnResize later sets this to the control width, so rows span the full control.
        /// </summary>
        private readonly ColumnHeader _columnHeader = new ColumnHeader
        {
            Width = -2 // -2 to autosize to the header width
        };

        private readonly SolidBrush _foregroundBrush = new SolidBrush(IxdalinColors.Foreground);

        private readonly SolidBrush _foregroundBadgeBrush = new SolidBrush(IxdalinColors.White);

        private readonly SolidBrush _backgroundBadgeAlertBrush = new SolidBrush(IxdalinColors.Alert);

        private readonly SolidBrush _backgroundAlertBrush = new SolidBrush(IxdalinColors.IxdalinRed90);

        /// <summary>
        /// The error icon is resized to 2 em and recoloured with the foreground color once, then
        /// reused for every row.
        /// </summary>
        private readonly Bitmap _alertIcon = Images.ImageExtensions.ColorizeFlat(
            Images.ImageExtensions.Resize(Images.IxdalinIcons.AlertError, EmUnit.EmInt(2d)),
            IxdalinColors.Foreground);

        /// <summary>
        /// One row is 4 em tall. The same value sets the image list height below and the total
        /// height in UpdateStyle.
        /// </summary>
        private readonly int _itemHeight = EmUnit.EmInt(4d);

        #endregion Private fields

        #region Public properties

        /// <summary>
        ///     Gets a read-only collection of toasts inside the toast list UI.
        /// </summary>
        public IReadOnlyList<(ActionPermission Toast, int Counter)> Toasts => _toasts;

        public float ToastWidth { get; set; } = 1.00f;

        public AnchorStyles ToastPosition { get; set; }

        #endregion Public properties

        #region Public constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToastList"/> control.
        /// </summary>
        public ToastList()
        {
            DoubleBuffered = true;
            OwnerDraw = true;
            BorderStyle = BorderStyle.None;
            // The list starts zero height and is sized by UpdateStyle as toasts arrive.
            Size = new Size(EmUnit.EmInt(10), 0);
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            View = View.Details;
            HeaderStyle = ColumnHeaderStyle.None;
            Columns.Add(_columnHeader);

            // A 1 px wide image of row height makes the ListView use _itemHeight as its row
            // height, without showing a visible image.
            SmallImageList = new ImageList
            {
                ImageSize = new Size(1, _itemHeight)
            };

            Alignment = ListViewAlignment.Top;
            ResizeRedraw = true;
            // Scrolling is off, so all rows must fit; UpdateStyle grows Height to match.
            Scrollable = false;
        }

        #endregion Public constructors

        #region Protected methods

        /// <inheritdoc />
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.High;

            // Background
            e.Graphics.FillRectangle(_backgroundAlertBrush, e.Bounds);

            // Icon
            var iconRectangle = e.Bounds with { X = e.Bounds.X + EmUnit.EmInt(1d), Width = _alertIcon.Width, Height = _alertIcon.Height };
            // The icon is placed 1 em from the left edge and centered vertically in the row.
            var iconDestinationRectangle = iconRectangle.CenteredVerticallyIn(e.Bounds);
            e.Graphics.DrawImageUnscaled(_alertIcon, iconDestinationRectangle);

            // Counter badge
            var counter = e.Item.Text.Substring(0, 1);
            // A badge is drawn only for repeats. For example, "3Disk full" shows a "3" badge,
            // while "1Disk full" shows none.
            if (counter != "0" && counter != "1")
            {
                // The 1.5 em circle starts at the icon's horizontal midpoint and 0.5 em below the
                // row top, so it overlaps the icon's upper-right quarter.
                var counterRectangle = iconDestinationRectangle with
                {
                    X = (int)Math.Round(iconDestinationRectangle.Right - iconDestinationRectangle.Width * 0.5f),
                    Y = e.Bounds.Y + EmUnit.EmInt(0.5),
                    Width = EmUnit.EmInt(1.5),
                    Height = EmUnit.EmInt(1.5)
                };

                e.Graphics.FillEllipse(_backgroundBadgeAlertBrush, counterRectangle);

                e.Graphics.DrawString(
                    counter,
                    _fontBadge,
                    _foregroundBadgeBrush,
                    counterRectangle,
                    new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center,
                        Trimming = StringTrimming.None
                    });
            }

            // Text
            e.Graphics.DrawString(
                e.Item.Text.Substring(1),
                _font,
                _foregroundBrush,
                new RectangleF(
                    iconDestinationRectangle.Right + (float)EmUnit.Em(1.0),
                    e.Bounds.Y,
                    e.Bounds.Width - (float)EmUnit.Em(4.0),
                    e.Bounds.Height),
                new StringFormat
                {
                    Alignment = StringAlignment.Near,
                    LineAlignment = StringAlignment.Center,
                    Trimming = StringTrimming.EllipsisCharacter,
                    FormatFlags = StringFormatFlags.NoWrap
                });
        }

        /// <inheritdoc />
        protected override void OnResize(EventArgs e)
        {
            // The single column is widened before the base handler runs, so rows are drawn full
            // width after each resize.
            _columnHeader.Width = Width;
            base.OnResize(e);
        }

        #endregion Protected methods

        #region Public methods

        /// <summary>
        ///     Adds a new toast inside the toast list UI.
        /// </summary>
        /// <param name="toast"><see cref="ActionPermission"/> toast to add.</param>
        public void Add(ActionPermission toast)
        {
            // Only toasts for actions that are not allowed are shown.
            if (toast.IsAllowed) return;

            // Toasts are merged by Reason alone. A second denied toast with the same reason bumps
            // the counter instead of adding a row.
            var toastIndex = _toasts.FindIndex(tuple => tuple.Toast.Reason == toast.Reason);
            // List entries are value tuples, so the entry is replaced.
            if (toastIndex > -1)
            {
                // The original toast is kept and only the counter increases.
                _toasts[toastIndex] = (_toasts[toastIndex].Toast, _toasts[toastIndex].Counter + 1);
                // This lookup relies on each _toasts entry having a ListViewItem whose Name is
                // that Reason, which Add creates alongside the list entry.
                var item = Items.OfType<ListViewItem>().First(item => item.Name == toast.Reason);
                // The count is capped in the text, not in _toasts. For example, the tenth add
                // stores 10 but writes "+Disk full", keeping the count to one character.
                item.Text = "{0}{1}".FormatWith(_toasts[toastIndex].Counter > 9 ? "+" : (object)_toasts[toastIndex].Counter, _toasts[toastIndex].Toast.Reason);
            }
            else
            {
                // A new reason starts at count 1 with a matching row. The toast is kept in Tag,
                // and the text is "1" followed by the reason.
                _toasts.Add((toast, 1));
                Items.Add(new ListViewItem
                {
                    Name = toast.Reason,
                    Text = "{0}{1}".FormatWith(1, toast.Reason),
                    Tag = toast
                });
            }

            // This resizes after both branches, although a repeat does not change the row count.
            UpdateStyle();
        }

        public void Clear()
        {
            _toasts.Clear();
            Items.Clear();
            // Clear empties both collections together, so later Adds start counting from 1 again.
            UpdateStyle();
        }

        #endregion Public methods

        #region Private methods

        private void UpdateStyle()
        {
            // For example, 3 rows give a height of 3 × 4 em; no rows give a height of 0, which
            // hides the list area.
            Height = Items.Count * _itemHeight;

            // The width is the parent width scaled by ToastWidth. For example, a 600 px parent
            // with ToastWidth 0.5 gives 300 px. Without a parent, the width is left unchanged.
            if (Parent != null)
                Width = (int)Math.Round(Parent.Size.Width * ToastWidth);
        }

        #endregion Private Methods
    }
}
