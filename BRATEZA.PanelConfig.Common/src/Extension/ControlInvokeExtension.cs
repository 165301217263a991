using System;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.Extension
{
    /// <summary>
    /// Runs an action on the thread that owns a control: directly when already there, else
    /// through the control's message loop.
    /// </summary>
    public static class ControlInvokeExtension
    {
        /// <summary>
        /// With waitForCompletion false the action is queued (BeginInvoke) and the caller goes on.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action, bool waitForCompletion = true)
        {
            if (!control.InvokeRequired)
            {
                action();
            }
            else if (waitForCompletion)
            {
                control.Invoke(action);
            }
            else
            {
                control.BeginInvoke(action);
            }
        }

        public static T InvokeIfRequired<T>(this Control control, Func<T> function)
        {
            return control.InvokeRequired ? (T)control.Invoke(function) : function();
        }
    }
}
