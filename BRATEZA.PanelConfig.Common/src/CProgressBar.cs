using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// A small modeless window showing the progress of a long operation (the MPP report, the
	/// export and import of SI items): the text of the operation and a progress bar that the
	/// caller sets up and steps.
	/// </summary>
	public class CProgressBar : CGeneralForm
	{
		public ProgressBar m_oProgressBar;

		public Label m_oOperationToBePerformed;

		public CProgressBar(IEnvironment oEnv) : base(oEnv)
		{
			m_oOperationToBePerformed = new Label { Location = new Point(12, 12), Size = new Size(360, 20) };
			m_oProgressBar = new ProgressBar { Location = new Point(12, 40), Size = new Size(360, 20) };
			ClientSize = new Size(384, 72);
			Controls.Add(m_oOperationToBePerformed);
			Controls.Add(m_oProgressBar);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
