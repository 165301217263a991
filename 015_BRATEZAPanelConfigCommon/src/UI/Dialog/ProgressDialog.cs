using System;
using System.Threading;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog
{
	/// <summary>
	/// A small modal window with a title text and a progress bar that runs its work on a
	/// background thread once shown and closes with OK when the work is done.
	/// </summary>
	public class ProgressDialog : Form
	{
		private readonly Action<ProgressDialog> _workAction;
		private readonly Label _text;
		private readonly ProgressBar _progressBar;

		public ProgressDialog(Action<ProgressDialog> workAction, string title, int progressMin, int progressMax)
		{
			_workAction = workAction;
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ControlBox = false;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(360, 70);
			_text = new Label { Text = title, Location = new System.Drawing.Point(12, 10), Size = new System.Drawing.Size(336, 18) };
			_progressBar = new ProgressBar { Minimum = progressMin, Maximum = progressMax, Location = new System.Drawing.Point(12, 36), Size = new System.Drawing.Size(336, 20) };
			Controls.Add(_text);
			Controls.Add(_progressBar);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			new Thread(() =>
			{
				_workAction?.Invoke(this);
				BeginInvoke((Action)(() =>
				{
					DialogResult = DialogResult.OK;
					Close();
				}));
			}) { IsBackground = true }.Start();
		}
	}
}
