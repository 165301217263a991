/*
 * Stacks GroupBoxExtended boxes so that hidden boxes leave no gap: visible boxes move up toward
 * the box above them, the top-level buttons go in a row beneath the last box, and the dialog
 * height is fitted to the OK button. On Load, each box's designed location is recorded as
 * DefaultLocation. On Shown, the listener lays out, sizes and subscribes to box visibility and
 * resize events, and to OK button bounds changes. Height fitting runs even for dialogs whose other
 * controls rule out the box layout. Each layout starts from the recorded default positions, not
 * the current ones.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    internal sealed class GroupBoxExtendedBehaviorUiDeviceConfigurationEventListener : UiDeviceConfigurationPostEventListener
    {
        /// <summary>
        /// Pixel gap kept between stacked boxes and between the last box and the buttons. It is
        /// also added below the OK button when sizing.
        /// </summary>
        private const int MarginBetweenElements = 6;

        private static readonly string[] _allowedButtonNames = { "m_obtn_ok", "m_obtn_cancel", "m_obtn_help", "m_obtn_security" };
        private const string ButtonOkName = "m_obtn_ok";

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            switch (deviceConfigurationEvent.EventName)
            {
                case UiEventName.Load:
                    Initialize(deviceConfigurationEvent.Dialog);
                    UpdateSize(deviceConfigurationEvent.Dialog);
                    break;
                case UiEventName.Shown:
                    UpdateLocations(deviceConfigurationEvent.Dialog);
                    UpdateSize(deviceConfigurationEvent.Dialog);
                    AttachEvents(deviceConfigurationEvent.Dialog);
                    break;
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so each control must be a GroupBoxExtended or a Button
        /// named in the list. Any other control, such as a label, disables the behaviour.
        /// </summary>
        private static bool CanApplyBehavior(CNodeDialog dialog)
            => dialog != null &&
                   dialog.ControlsOf<System.Windows.Forms.Control>(1)
                   .All(control => control is GroupBoxExtended ||
                                   control is Button &&
                                   _allowedButtonNames.Contains(control.Name));

        private static void AttachEvents(CNodeDialog dialog)
        {
            if (dialog.FirstControl<Button>(ButtonOkName) is Button okButton)
            {
                if (okButton.Anchor.HasFlag(AnchorStyles.Bottom))
                {
                    // The OK button is re-anchored to the top, so the form resize in UpdateSize
                    // does not move it again.
                    okButton.Anchor = (okButton.Anchor & ~AnchorStyles.Bottom) | AnchorStyles.Top;
                }
                // These subscriptions are made before the CanApplyBehavior check, so moving or
                // resizing the OK button refits the height on any dialog.
                okButton.LocationChanged += OkButtonOnBoundsChanged;
                okButton.SizeChanged += OkButtonOnBoundsChanged;
            }

            if (!CanApplyBehavior(dialog))
            {
                return;
            }

            foreach (var box in dialog.ControlsOf<GroupBoxExtended>())
            {
                box.VisibleChanged += OnGroupBoxExtendedRequiredUpdateEvent;
                box.Resize += OnGroupBoxExtendedRequiredUpdateEvent;
            }
        }

        private static void OkButtonOnBoundsChanged(object sender, EventArgs e)
        {
            if ((sender as Button)?.FindForm() is CNodeDialog dialog && !dialog.Disposing && !dialog.IsDisposed)
            {
                UpdateSize(dialog);
            }
        }

        private static void Initialize(CNodeDialog dialog)
        {
            if (!CanApplyBehavior(dialog))
            {
                return;
            }

            foreach (var box in dialog.ControlsOf<GroupBoxExtended>())
            {
                // Records the designed position before any layout moves the box. UpdateLocations
                // computes every later position from this value.
                box.DefaultLocation = box.Location;
            }
        }

        private static void OnGroupBoxExtendedRequiredUpdateEvent(object sender, EventArgs a)
        {
            if (!(sender is GroupBoxExtended senderBox) ||
                !(senderBox.FindForm() is CNodeDialog box) || box.Disposing || box.IsDisposed)
            {
                return;
            }

            UpdateLocations(box);
            UpdateSize(box);
        }

        private static void UpdateLocations(CNodeDialog dialog)
        {
            // Layout is skipped until every GroupBoxExtended in dialog.Controls has a recorded
            // default location, and Initialize records one only when CanApplyBehavior held at
            // Load.
            if (dialog == null || dialog.IsDisposed || dialog.Disposing ||
                dialog.Controls.OfType<GroupBoxExtended>().Any(box => !box.DefaultLocation.HasValue))
            {
                return;
            }

            // Boxes are ordered top-to-bottom, then left-to-right, by default position. Hidden
            // boxes are left out, so boxes below them can move into the freed space.
            var boxes =
                dialog.ControlsOf<GroupBoxExtended>(1)
                    .Where(box => box.DefaultLocation != null && box.Visible)
                    .OrderBy(box => box.DefaultLocation.Value.Y).ThenBy(box => box.DefaultLocation.Value.X)
                    .ToArray();

            if (boxes.Length < 1)
            {
                return;
            }

            var processed =
                boxes
                    .Select(box => (box, new Rectangle(box.DefaultLocation.Value.X, box.DefaultLocation.Value.Y, box.Width, box.Height)))
                    .ToList();

            bool anyMoved;
            do
            {
                anyMoved = false;
                // Each pass uses the rectangles computed so far, including ones moved earlier in
                // the same pass. Passes repeat until one moves nothing.
                for (var indexInAlreadyMovedBoxes = 0; indexInAlreadyMovedBoxes < processed.Count; indexInAlreadyMovedBoxes++)
                {
                    var (box, currentPosition) = processed[indexInAlreadyMovedBoxes];
                    // Takes the lowest bottom among boxes that start above this one and overlap it
                    // horizontally. With none, FirstOrDefault yields an empty Rectangle whose
                    // Bottom is 0, so the box is pulled up to the margin below the client top.
                    var topBoxBottom = processed
                        .Where(topBox =>
                            topBox.Item2.Top < currentPosition.Top &&
                            currentPosition.Right >= topBox.Item2.Left &&
                            currentPosition.Left <= topBox.Item2.Right)
                        .OrderByDescending(topBox => topBox.Item2.Bottom)
                        .Select(item => item.Item2)
                        .FirstOrDefault()
                        .Bottom;

                    // Example: Top 200 with the box above ending at 150 gives diff 50 > 6, so Top
                    // becomes 200 − 50 + 6 = 156. A diff of 6 or less, or an overlap (negative
                    // diff), leaves the box in place.
                    var diff = currentPosition.Top - topBoxBottom;
                    if (diff <= MarginBetweenElements)
                    {
                        continue;
                    }

                    processed[indexInAlreadyMovedBoxes] = (box, new Rectangle(currentPosition.X, currentPosition.Y - diff + MarginBetweenElements, currentPosition.Width, currentPosition.Height));
                    anyMoved = true;
                }
            } while (anyMoved);

            // If no position changed, the buttons are left untouched as well.
            if (processed.All(item => item.Item1.Location == item.Item2.Location))
            {
                return;
            }

            dialog.SuspendLayout();
            foreach (var (box, location) in processed.Where(item => item.Item1.Location != item.Item2.Location))
            {
                box.Location = location.Location;
            }

            // boxes holds the same objects that were just moved, so this bottom uses their new
            // positions. Buttons are re-anchored to the top so that the later height change does
            // not drag them.
            var bottom = boxes.Max(box => box.Bottom) + MarginBetweenElements;
            foreach (var button in dialog.ControlsOf<Button>(1))
            {
                if (button.Anchor.HasFlag(AnchorStyles.Bottom))
                {
                    button.Anchor = (button.Anchor & ~AnchorStyles.Bottom) | AnchorStyles.Top;
                }
                button.Top = bottom;
            }
            dialog.ResumeLayout();
        }

        private static void UpdateSize(CNodeDialog dialog)
        {
            dialog.SuspendLayout();
            // Without an OK button, or with its bottom below 1, the height stays as it is.
            // ResumeLayout is still called to balance SuspendLayout.
            var okButtonBottom = dialog.FirstControl<Button>(ButtonOkName, 1)?.Bottom ?? -1;
            if (okButtonBottom < 1)
            {
                dialog.ResumeLayout();
                return;
            }
            okButtonBottom += MarginBetweenElements;

            // A bordered form also adds the offset from the window top to the client top, plus a
            // second margin. Example: OK bottom 300 and a 30 px offset give 300 + 6 + 30 + 6 =
            // 342.
            if (dialog.FormBorderStyle != FormBorderStyle.None)
            {
                var rectangle = dialog.RectangleToScreen(dialog.ClientRectangle);
                okButtonBottom += rectangle.Top - dialog.Top + MarginBetweenElements;
            }

            if (dialog.Height != okButtonBottom)
            {
                dialog.Size = new Size(dialog.Width, okButtonBottom);
            }
            dialog.ResumeLayout();
        }
    }
}
