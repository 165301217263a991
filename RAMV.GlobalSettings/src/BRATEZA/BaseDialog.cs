using System.Windows.Forms;

namespace BRATEZA
{
	/// <summary>
	/// Base of the classic dialogs: a fixed-size modal window centred on its owner.
	/// </summary>
	public class BaseDialog : Form
	{
		public BaseDialog()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
