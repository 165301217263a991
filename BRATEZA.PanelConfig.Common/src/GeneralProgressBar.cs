using System;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The modal progress window of a long operation run on a worker thread by CMPThread (the
	/// synchronisation of rights and time controls over the networks): the text of the current
	/// step, a progress bar and a Cancel button. It closes itself when the worker ends.
	/// </summary>
	public class GeneralProgressBar : CGeneralForm
	{
		private readonly ProgressBar m_oProgressBar;

		private readonly Label m_oOperationText;

		private bool m_bShown;

		private bool m_bFinished;

		internal event EventHandler CancelClicked;

		public GeneralProgressBar(IEnvironment oEnv) : base(oEnv)
		{
			m_oOperationText = new Label { Location = new Point(12, 12), Size = new Size(360, 34) };
			m_oProgressBar = new ProgressBar { Location = new Point(12, 50), Size = new Size(360, 20) };
			Button oCancel = new Button { Location = new Point(297, 80), Size = new Size(75, 23), Text = "Cancel" };
			oCancel.Click += (s, e) => { oCancel.Enabled = false; CancelClicked?.Invoke(this, EventArgs.Empty); };
			ClientSize = new Size(384, 112);
			Controls.Add(m_oOperationText);
			Controls.Add(m_oProgressBar);
			Controls.Add(oCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			// The worker may report before ShowDialog runs: the handle must exist on this thread first.
			CreateHandle();
		}

		internal void SetMaximum(int iMaximum) => RunOnUi(() => m_oProgressBar.Maximum = iMaximum);

		internal void Increment(int iValue) => RunOnUi(() => m_oProgressBar.Value = Math.Min(m_oProgressBar.Maximum, m_oProgressBar.Value + iValue));

		internal void SetOperationText(string sText) => RunOnUi(() => m_oOperationText.Text = sText);

		internal void Finish() => RunOnUi(() =>
		{
			m_bFinished = true;
			if (m_bShown)
			{
				Close();
			}
		});

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			m_bShown = true;
			if (m_bFinished)
			{
				Close();
			}
		}

		private void RunOnUi(Action oAction)
		{
			if (!IsDisposed)
			{
				this.InvokeIfRequired(oAction, false);
			}
		}
	}
}
