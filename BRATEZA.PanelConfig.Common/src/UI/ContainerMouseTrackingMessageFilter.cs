/*
 * Turns raw WM_MOUSEMOVE messages into single MouseEnter and MouseLeave events for a container and
 * all of its nested controls, once it is added as an application message filter. The constructor
 * snapshots the window handles of the container and every descendant. Each mouse-move is checked
 * against that array, and _isInsideContainer makes an event fire only when the pointer crosses
 * between a listed handle and any other window. Controls added after construction are not in the
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI
{
    public sealed class ContainerMouseTrackingMessageFilter : IMessageFilter
    {
        private readonly IntPtr[] _handles;
        private bool _isInsideContainer;

        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;

        public ContainerMouseTrackingMessageFilter(Control container)
        {
            _handles = CollectContainerHandles(container);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WindowsHooks.WM_MOUSEMOVE)
            {
                if (_handles.Contains(m.HWnd))
                {
                    if (_isInsideContainer)
                    {
                        // Moving between the container's own child controls raises nothing.
                        return false;
                    }

                    _isInsideContainer = true;
                    OnMouseEnter(EventArgs.Empty);
                }
                else
                {
                    if (!_isInsideContainer)
                    {
                        return false;
                    }

                    _isInsideContainer = false;
                    OnMouseLeave(EventArgs.Empty);
                }
            }

            // Every message is passed on, including those that raised an event.
            return false;
        }

        private static IntPtr[] CollectContainerHandles(Control container)
        {
            // Reading Handle creates a control's window handle if it does not exist yet.
            var controlList = new List<IntPtr>(capacity: 1) { container.Handle };
            InspectDescendants(container.Controls, controlList);

            return controlList.ToArray();
        }

        private static void InspectDescendants(Control.ControlCollection controls, IList<IntPtr> handles)
        {
            foreach (Control control in controls)
            {
                handles.Add(control.Handle);
                InspectDescendants(control.Controls, handles);
            }
        }

        private void OnMouseEnter(EventArgs e) => MouseEnter?.Invoke(this, e);
        private void OnMouseLeave(EventArgs e) => MouseLeave?.Invoke(this, e);
    }
}
