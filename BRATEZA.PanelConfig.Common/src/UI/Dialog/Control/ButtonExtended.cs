/*
 * Replaces the button's Click event with one that first runs every PreClick handler, in
 * subscription order, passing them one shared CancelEventArgs. If Cancel is true after all of them
 * have run, no Click handler runs. Both events keep their handlers in their own linked lists. The
 * constructor routes the base Click to a static dispatcher, which reads those lists through the
 * sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    public class ButtonExtended : Button
    {
        readonly System.Collections.Generic.LinkedList<EventHandler> _clickEvents = new System.Collections.Generic.LinkedList<EventHandler>();
        readonly System.Collections.Generic.LinkedList<CancelEventHandler> _clickPreEvents = new System.Collections.Generic.LinkedList<CancelEventHandler>();

        public ButtonExtended() => base.Click += new EventHandler(OnClick);

        private static void OnClick(object sender, EventArgs e)
        {
            // The dispatcher is static and reaches the handler lists only through the sender, so
            // it does nothing when the sender is not a ButtonExtended.
            if (!(sender is ButtonExtended button))
            {
                return;
            }

            // All pre-click handlers share one instance, so a later handler sees a Cancel set by
            // an earlier one and can clear it. Only the final value decides.
            var cancelEvent = new CancelEventArgs();
            foreach (var preEvent in button._clickPreEvents)
            {
                preEvent(button, cancelEvent);
            }
            if (cancelEvent.Cancel)
            {
                return;
            }

            foreach (var clickEvent in button._clickEvents)
            {
                clickEvent(button, e);
            }
        }

        public event CancelEventHandler PreClick
        {
            add => _clickPreEvents.AddLast(value);
            remove
            {
                // LinkedList.Remove drops only the first matching delegate, so a handler added
                // twice has to be removed twice.
                if (_clickPreEvents.Contains(value))
                {
                    _clickPreEvents.Remove(value);
                }
            }
        }

        public new event EventHandler Click
        {
            add => _clickEvents.AddLast(value);
            remove
            {
                if (_clickEvents.Contains(value))
                {
                    _clickEvents.Remove(value);
                }
            }
        }
    }
}
