/*
 * Static pass-throughs to the WinForms MessageBox.Show overloads, each returning the button the
 * user chose as a DialogResult. Only the overload with sDetails changes the text shown.
 */
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// The message box used throughout the application; shows the standard message box.
	/// </summary>
	public static class CMessageBox
	{
		public static DialogResult Show(string sText)
		{
			return MessageBox.Show(sText);
		}

		public static DialogResult Show(string sText, string sCaption)
		{
			return MessageBox.Show(sText, sCaption);
		}

		public static DialogResult Show(string sText, string sCaption, MessageBoxButtons eButtons)
		{
			return MessageBox.Show(sText, sCaption, eButtons);
		}

		public static DialogResult Show(string sText, string sCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon)
		{
			return MessageBox.Show(sText, sCaption, eButtons, eIcon);
		}

		public static DialogResult Show(string sText, string sCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon, MessageBoxDefaultButton eDefaultButton)
		{
			return MessageBox.Show(sText, sCaption, eButtons, eIcon, eDefaultButton);
		}

		public static DialogResult Show(string sText, string sCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon, MessageBoxDefaultButton eDefaultButton, MessageBoxOptions eOptions)
		{
			return MessageBox.Show(sText, sCaption, eButtons, eIcon, eDefaultButton, eOptions);
		}

		/// <summary>
		/// Shows the message followed by a further line of explanation (sDetails).
		/// </summary>
		public static DialogResult Show(string sText, string sCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon, string sDetails)
		{
			// The details follow after a blank line. For example, text "Save failed" with details
			// "Disk full" shows "Save failed", an empty line, then "Disk full".
			return MessageBox.Show(sText + "\n\n" + sDetails, sCaption, eButtons, eIcon);
		}
	}
}
