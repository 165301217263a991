using System.Windows.Forms;

namespace BRATEZA.DataBaseManager
{
	/// <summary>
	/// Lets the user type a comment on an error; CErrorLog writes it into the log entry.
	/// </summary>
	public class CComment : Form
	{
		private readonly TextBox txtComment;
		private readonly Button btnOK;

		public CComment()
		{
			txtComment = new TextBox { Multiline = true, Dock = DockStyle.Fill, Name = "txtComment" };
			btnOK = new Button { Text = "Ok", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK, Name = "btnOK" };
			Controls.Add(txtComment);
			Controls.Add(btnOK);
			Text = "Comments";
			Width = 360;
			Height = 200;
			StartPosition = FormStartPosition.CenterParent;
		}

		public void DisplayDialog()
		{
			ShowDialog();
		}

		public string Comment
		{
			get { return txtComment.Text; }
		}
	}
}
