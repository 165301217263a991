#region Using Directives

using System;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common.UI.Dialog;

#endregion

namespace BRATEZA.PanelConfig.Common.UI
{
	/// <summary>
	/// Provides notification functions about a task progression.
	/// </summary>
	public static class ProgressNotification
	{
		/// <summary>
		/// Shows a display a series of notification and progress information about an actions thread.
		/// <para>Method execution blocking, does not interact with the main UI-thread until it is complete.</para>
		/// </summary>
		/// <param name="title">title of the dialog window</param>
		/// <param name="progressMax">the maximum allowed value for the progress dialoge window</param>
		/// <param name="work">action handler for the actual background thread working</param>
		/// <param name="owner">owner window for the progress</param>
		public static void Show(
			string title,
			int progressMax,
			Action<ProgressDialog> work,
			IWin32Window owner = null)
		{
			// The dialog always starts at 0 and runs up to progressMax; the using block disposes
			// it once ShowDialog returns, including when it throws.
			using (var progressDialog = new ProgressDialog(
				workAction: work,
				title: title,
				progressMin: 0,
				progressMax: progressMax))
			{
				// ShowDialog blocks the caller until the dialog closes, so Show returns only after
				// the dialog has ended; a null owner leaves the choice of owner window to Windows
				// Forms.
				progressDialog.ShowDialog(owner: owner);
			}
		}
	}
}
