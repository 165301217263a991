/*
 * Shows a text file read-only in a monospaced, unwrapped box that scrolls both ways; FileName must
 * be set before the form is shown, because the file is read only when the form loads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// Shows a text file (the log file of a transformation) read-only.
	/// </summary>
	public class CFileViewer : CGeneralForm
	{
		private TextBox m_otxt_File;

		/// <summary>
		/// Full path of the file to show.
		/// </summary>
		public string FileName { get; set; }

		public CFileViewer(IEnvironment oEnv) : base(oEnv)
		{
			m_otxt_File = new TextBox();
			m_otxt_File.Multiline = true;
			m_otxt_File.ReadOnly = true;
			m_otxt_File.WordWrap = false;
			m_otxt_File.ScrollBars = ScrollBars.Both;
			m_otxt_File.Dock = DockStyle.Fill;
			m_otxt_File.Font = new Font(FontFamily.GenericMonospace, 9f);
			m_otxt_File.Name = "m_otxt_File";
			Controls.Add(m_otxt_File);
			ClientSize = new Size(640, 480);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			Load += new EventHandler(CFileViewer_Load);
		}

		private void CFileViewer_Load(object sender, EventArgs e)
		{
			Text = FileName;
			try
			{
				m_otxt_File.Text = File.ReadAllText(FileName);
			}
			catch (Exception oException)
			{
				// If the file can't be read, the error message is shown in the box instead of
				// failing the form.
				m_otxt_File.Text = oException.Message;
			}
			// Puts the caret at the start with nothing selected.
			m_otxt_File.Select(0, 0);
		}
	}
}
