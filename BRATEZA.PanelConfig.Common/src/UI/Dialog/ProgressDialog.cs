using System;
using System.Threading;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog
{
	/// <summary>
	/// A small modal window with a title text and a progress bar that runs its work on a
	/// background thread once shown and closes with OK when the work is done (or with the result
	/// the work sets; an exception the work lets out closes it with Abort).
	/// </summary>
	public class ProgressDialog : Form
	{
		private readonly Action<ProgressDialog> _workAction;
		private readonly Label _text;
		private readonly ProgressBar _progressBar;
		private volatile bool _resultSet;

		/// <summary>
		/// The exception that ended the work, for the caller to report.
		/// </summary>
		public Exception ExceptionPayload { get; set; }

		/// <summary>
		/// Told of an exception the work lets out.
		/// </summary>
		public Action<Exception> OnException { get; set; }

		/// <summary>
		/// A dialog with a running bar, the text and a remark below it.
		/// </summary>
		public ProgressDialog(Action<ProgressDialog> workAction, string text, string remark)
			: this(workAction, text, 0, 100)
		{
			_progressBar.Style = ProgressBarStyle.Marquee;
			ClientSize = new System.Drawing.Size(360, 100);
			Controls.Add(new Label { Text = remark, Location = new System.Drawing.Point(12, 64), Size = new System.Drawing.Size(336, 30) });
		}

		/// <summary>
		/// Closes the dialog with the result (from any thread).
		/// </summary>
		public void SetResultAndClose(DialogResult result)
		{
			_resultSet = true;
			if (InvokeRequired)
			{
				BeginInvoke((Action)(() => SetResultAndClose(result)));
				return;
			}
			DialogResult = result;
			Close();
		}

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
				try
				{
					_workAction?.Invoke(this);
				}
				catch (Exception exception)
				{
					ExceptionPayload = exception;
					OnException?.Invoke(exception);
					SetResultAndClose(DialogResult.Abort);
				}
				if (!_resultSet)
				{
					SetResultAndClose(DialogResult.OK);
				}
			}) { IsBackground = true }.Start();
		}
	}
}
