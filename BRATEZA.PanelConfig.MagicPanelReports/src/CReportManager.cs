using System;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// The report dialog of the configuration editor's Report command: lists the reports that can be
	/// made of the configuration and opens the one picked.
	/// </summary>
	public class CReportManager : CGeneralForm
	{
		private ListBox m_olstReports;
		private Button m_obtnOpen;
		private Button m_obtnClose;

		public CReportManager(IEnvironment oEnv)
			: base(oEnv)
		{
			InitializeComponent();
			// The quick report of the node selected in the tree (of the whole configuration when none is)
			m_olstReports.Items.Add("Quick report");
			m_olstReports.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			m_olstReports = new ListBox { Name = "m_olstReports", Location = new Point(12, 12), Size = new Size(260, 120) };
			m_obtnOpen = new Button { Name = "m_obtnOpen", Text = "Open", Location = new Point(116, 142), Width = 75 };
			m_obtnClose = new Button { Name = "m_obtnClose", Text = "Close", Location = new Point(197, 142), Width = 75, DialogResult = DialogResult.Cancel };
			m_obtnOpen.Click += m_obtnOpen_Click;
			m_olstReports.DoubleClick += m_obtnOpen_Click;
			Controls.AddRange(new Control[] { m_olstReports, m_obtnOpen, m_obtnClose });
			AcceptButton = m_obtnOpen;
			CancelButton = m_obtnClose;
			ClientSize = new Size(284, 177);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "CReportManager";
			Text = "Reports";
		}

		private void m_obtnOpen_Click(object sender, EventArgs e)
		{
			if (m_olstReports.SelectedIndex == 0)
			{
				using (var oReport = new CQuickReport(m_oEnv))
				{
					oReport.ShowDialog(this);
				}
			}
		}
	}
}
