using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// The report of a table the editor shows (used by CTabularDisplayWithReport):
	/// SaveReport writes the table as a text file with
	/// ';'-separated columns, PrintReport prints it, a line per row under its caption.
	/// </summary>
	public class CTabularInfoReportDlg
	{
		private readonly IEnvironment m_oEnv;
		private DataTable m_oTable;
		private string m_sCaption = string.Empty;

		public CTabularInfoReportDlg(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		public void SetDataSource(DataTable oTable, string sCaption)
		{
			m_oTable = oTable;
			m_sCaption = sCaption ?? string.Empty;
		}

		/// <summary>
		/// The lines of the report: the caption, the column names and a line per row.
		/// </summary>
		public string[] ReportLines()
		{
			if (m_oTable == null)
			{
				return new[] { m_sCaption };
			}
			return new[] { m_sCaption, string.Join(";", m_oTable.Columns.Cast<DataColumn>().Select(oColumn => oColumn.ColumnName)) }
				.Concat(m_oTable.Rows.Cast<DataRow>().Select(oRow => string.Join(";", oRow.ItemArray.Select(oValue => oValue?.ToString())))).ToArray();
		}

		public void SaveReport()
		{
			using (var oDialog = new SaveFileDialog { Filter = "Text|*.txt;*.csv", FileName = "Report.txt" })
			{
				if (oDialog.ShowDialog() == DialogResult.OK)
				{
					File.WriteAllLines(oDialog.FileName, ReportLines());
				}
			}
		}

		public void PrintReport()
		{
			var oLines = ReportLines();
			var iLine = 0;
			using (var oDocument = new PrintDocument { DocumentName = m_sCaption })
			using (var oFont = new Font(FontFamily.GenericMonospace, 9))
			{
				oDocument.PrintPage += (oSender, oArgs) =>
				{
					var fY = (float)oArgs.MarginBounds.Top;
					while (iLine < oLines.Length && fY + oFont.Height <= oArgs.MarginBounds.Bottom)
					{
						oArgs.Graphics.DrawString(oLines[iLine++], oFont, Brushes.Black, oArgs.MarginBounds.Left, fY);
						fY += oFont.Height;
					}
					oArgs.HasMorePages = iLine < oLines.Length;
				};
				using (var oPrint = new PrintDialog { Document = oDocument })
				{
					if (oPrint.ShowDialog() == DialogResult.OK)
					{
						oDocument.Print();
					}
				}
			}
		}
	}
}
