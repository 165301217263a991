#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace BRATEZA.PanelConfig.Common.UI
{
	/// <summary>
	/// Provides additional methods for disabling drawing for <b>Control</b> with <b>Win32 API</b> methods.
	/// </summary>
	public static class ControlLayoutExtension
	{
		/// <summary>
		/// The window message that allows or prevents the redrawing of a window.
		/// </summary>
		private const int WmSetRedraw = 0xB;

		/// <summary>
		/// Suspend (disable) drawing for the given control.
		/// </summary>
		public static void SuspendDrawing(this Control control)
		{
			// Without a created handle there is no window to message, and reading Handle would
			// create one, so the call is skipped.
			if (control == null || !control.IsHandleCreated)
			{
				return;
			}

			var message = Message.Create(
				hWnd: control.Handle,
				msg: ControlLayoutExtension.WmSetRedraw,
				wparam: IntPtr.Zero,
				lparam: IntPtr.Zero);

			// A zero wParam turns redrawing off; each call should be paired with ResumeDrawing or
			// the control stays unpainted.
			NativeWindow.FromHandle(handle: control.Handle).DefWndProc(m: ref message);
		}

		/// <summary>
		/// Resume (enable) drawing for the given control.
		/// </summary>
		public static void ResumeDrawing(this Control control)
		{
			if (control == null || !control.IsHandleCreated)
			{
				return;
			}

			var message = Message.Create(
				hWnd: control.Handle,
				msg: ControlLayoutExtension.WmSetRedraw,
				wparam: new IntPtr(value: 1),
				lparam: IntPtr.Zero);

			// A wParam of 1 turns redrawing back on, but changes made while suspended are not
			// painted until the invalidation below repaints the control and its children.
			NativeWindow.FromHandle(handle: control.Handle).DefWndProc(m: ref message);
			control.Invalidate(invalidateChildren: true);
		}
	}
}
