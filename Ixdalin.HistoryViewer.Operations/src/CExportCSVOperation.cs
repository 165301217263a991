using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Ixdalin.HistoryViewer.Data;
using System.Text;

namespace Ixdalin.HistoryViewer.Operations
{

	/// <summary>
	/// 
	/// Export to CSV operation
	/// </summary>
	public class CExportCSVOperation
	{
	   private CObserver m_oObs;

	   
	   /// <summary>
	   /// Constructor for class CExportCSVOperation
	   /// </summary>
	   /// <param name="oObs">
	   /// CObserver. Param is required
	   /// </param>
	   public CExportCSVOperation (CObserver oObs)
	   {
		  m_oObs = oObs;
	   }

	   
	   #region Methods...

	   /// <summary>
	   /// 
	   /// Export to CSV. Data currently shown in the main data grid is exported
	   /// </summary>
	   /// <param name="oExportData">
	   /// Settings data for CSV export
	   /// </param>
	   /// <returns>
	   /// 
	   /// true-export successful false-export failure
	   /// </returns>
	   public bool Export (CExportCSVWindowSettings oExportData, BackgroundWorker oBackGroundWorker)
	   {
		  int iActualColumnIndex = 0;

		  if (oExportData != null)
		  {
			 // The export needs at least one grid column and one selected column. Otherwise only
			 // an empty grid is reported to the user, and other cases fail silently.
			 if (m_oObs.MainDatagrid.ColumnCount > 0 && oExportData.SelectedColumns.Count > 0)
			 {
				try
				{
				   //file writer
				   StreamWriter swFileWriter = new StreamWriter(oExportData.FilePath, false, Encoding.UTF8);

				   //Report Progress
				   oBackGroundWorker.ReportProgress(25);
				   
					 //write the column headers to the csv file
				   foreach (DataGridViewColumn oColumn in m_oObs.MainDatagrid.Columns)
				   {
					  // Headers are written in grid column order, and a column counts only if it
					  // is the next expected entry in SelectedColumns. So SelectedColumns must
					  // list names in the same order as the grid, or later columns are silently
					  // skipped.
					  if (oExportData.SelectedColumns.Count > iActualColumnIndex && oExportData.SelectedColumns[iActualColumnIndex] == oColumn.Name)
					  {
						 swFileWriter.Write(oColumn.HeaderText);

						 //add , if not last column
						 if (iActualColumnIndex < oExportData.SelectedColumns.Count - 1)
						 {
							swFileWriter.Write(",");
						 }
						 iActualColumnIndex++;
					  }
				   }

				   //write a blank line
				   swFileWriter.Write(swFileWriter.NewLine);

				   oBackGroundWorker.ReportProgress(55);

				   // ToTable copies the rows as currently filtered and sorted, so the file matches
				   // what is on screen. Each row is looked up by name, which throws if a selected
				   // name is not a column of the view.
				   DataTable dtViewData = m_oObs.MainDataView.ToTable();

				   //for every row that's in the data, write it's column values delimited by commas
				   foreach (DataRow rRow in dtViewData.Rows)
				   {
					  // Cancellation is checked once per row. A cancelled export closes the writer
					  // and leaves a partial file on disk.
					  if (!m_oObs.ExportBackgroundWorker.CancellationPending)
					  {
						 for (int i = 0; i < oExportData.SelectedColumns.Count; i++)
						 {
							// Values containing a comma, double quote or line break are quoted,
							// with inner double quotes doubled.
							swFileWriter.Write(QuoteCsvValue(rRow[oExportData.SelectedColumns[i]].ToString()));

							if (i < oExportData.SelectedColumns.Count - 1)
							{
							   swFileWriter.Write(",");
							}
						 }

						 //write a blank line
						 swFileWriter.Write(swFileWriter.NewLine);
					  }
					  else
					  {
						 swFileWriter.Close();
						 swFileWriter.Dispose();
						 return false;
					  }
				   }

				   oBackGroundWorker.ReportProgress(90);

				   //close
				   swFileWriter.Close();
				   swFileWriter.Dispose();

				   dtViewData.Clear();
				   dtViewData.Dispose();

				   return true;
				}
				catch (System.DivideByZeroException)
				{
				   return false;
				}
				catch (System.IO.IOException oIOEx)
				{
				   // IO errors, such as the file being locked or the path being invalid, are shown
				   // with the target path. The writer is not closed on this path.
				   MessageBox.Show(m_oObs.MainForm, m_oObs.GetResource(10063) + " " + oExportData.FilePath + " - " + oIOEx.Message, m_oObs.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
				   return false;
				}
				catch (Exception oEx)
				{
				   MessageBox.Show(m_oObs.MainForm, m_oObs.GetResource(10063) + " " + oExportData.FilePath + " - " + oEx.Message, m_oObs.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
				   return false;
				}
				
			 }
			 else if (m_oObs.MainDatagrid.RowCount < 1)
			 {
				MessageBox.Show(m_oObs.MainForm, m_oObs.GetResource(10002), m_oObs.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			 }
			 else
			 {
				return false;
			 }
		  }
		  else
		  {
			 // A null settings object returns failure without telling the user.
			 return false;
		  }
	   }

	   private static string QuoteCsvValue(string sValue)
	   {
		  if (sValue.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
		  {
			 return "\"" + sValue.Replace("\"", "\"\"") + "\"";
		  }
		  return sValue;
	   }

	   #endregion
	}
}
