#region Using Directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BRATEZA.PanelConfig.Common.UI
{
	/// <summary>
	/// Shows a modal notification (message, caption, buttons and a system icon) and returns the
	/// button the user pressed.
	/// </summary>
	public static class Notification
	{
		/// <summary>
		/// Shows the notification modal to <paramref name="owner"/> (or to the active window when
		/// none is given). <paramref name="helpText"/>, when set, is shown below the message.
		/// </summary>
		public static DialogResult ShowDialog(
			string text,
			string caption,
			MessageBoxButtons buttons,
			Icon icon,
			IWin32Window owner = null,
			string helpText = null)
		{
			string message = string.IsNullOrEmpty(helpText) ? text : text + "\r\n\r\n" + helpText;

			return owner == null
				? MessageBox.Show(message, caption, buttons, ToMessageBoxIcon(icon))
				: MessageBox.Show(owner, message, caption, buttons, ToMessageBoxIcon(icon));
		}

		private static MessageBoxIcon ToMessageBoxIcon(Icon icon)
		{
			if (icon == null)
			{
				return MessageBoxIcon.None;
			}

			if (Equals(icon, SystemIcons.Error) || Equals(icon, SystemIcons.Hand))
			{
				return MessageBoxIcon.Error;
			}

			if (Equals(icon, SystemIcons.Warning) || Equals(icon, SystemIcons.Exclamation))
			{
				return MessageBoxIcon.Warning;
			}

			if (Equals(icon, SystemIcons.Question))
			{
				return MessageBoxIcon.Question;
			}

			return MessageBoxIcon.Information;
		}
	}
}
