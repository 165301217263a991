/*
 * Exports the History table, narrowed by a filter expression, either to an XML file built from a
 * History.def template or to a quoted comma-separated file, chosen by how the export filename
 * ends. ExportData picks the writer. Both writers read the same table through the database manager
 * singleton, keep only the rows that match the filter set through FilterString, show a progress
 * window and report their own failures through the error log. FilterString should be set before
 * ExportData, because both writers read it when they select rows.
 */
using BRATEZA.DataBaseManager;
using RAMV.GlobalSettings;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BRATEZA.Archive
{
	/// <summary>
	/// This is the concrete Export class for History
	/// </summary>
	public class CHistoryExportXML : CExport
	{
		//temporary const declarations
		private const int HISTORY_DISPLAY_FIELD_COUNT       = 6;	

		/// <summary>
		/// Filter expression handed to DataTable.Select by both writers; the empty default selects
		/// every row.
		/// </summary>
		private string  m_sFilterString         = "";

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CHistoryExportXML() {}

		/// <summary>
		/// This function will export the History data into XML or CSV format,
		/// depending on the extension of the export filename
		/// </summary>
		/// <param name="sExportFileName">Export filename</param>
		public override void ExportData(string sExportFileName)
		{
			// The ending test is case-sensitive, so a name ending in lowercase "xml" is written as
			// CSV. Both writers catch their own exceptions, so this catch mainly receives errors
			// from the test itself, such as a null filename, or from the message box.
			try
			{
				//check the format of export
				if(sExportFileName.EndsWith("XML"))
					ExportHistoryXML(sExportFileName);
				else 
					ExportHistoryCSV(sExportFileName);
								
				//Show the success message
				BRATEZA.UTIL.CMessageBox.Show(m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_1","History Export Complete"),m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_4","History Export"),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			catch(System.Exception exp)
			{

				throw new BRATEZA.ExceptionHandler.RAMVGeneralException(m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_2","Cannot Export the History data into XML file"),exp);			
			}
		}
		/// <summary>
		/// This function will export the History into XML format
		/// </summary>
		/// <param name="sExportFileName">Export filename</param>
		private void ExportHistoryXML(string sExportFileName)
		{
            BRATEZA.RAMVControls.CProgress progressBar = new BRATEZA.RAMVControls.CProgress();

            try
            {
                DataTable dtHistory = CDatabaseManager.GetInstance().GetDataTable(TableType.Historys);
                // Rows come back as an array in the order Select returns them, and this array, not
                // the table, drives the record count and the values written.
                DataRow[] drHistory = dtHistory.Select(m_sFilterString);
                if (drHistory.Length == 0)
                {
                    BRATEZA.UTIL.CMessageBox.Show(m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_3", "No data to export"), m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_4", "History Export"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                progressBar.Text = m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_5", "History Export to XML");
                progressBar.ProgressText = m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_6", "Exporting to XML...");
                progressBar.ProgressValue = 0;
                progressBar.ProgressMax = dtHistory.Rows.Count;
                progressBar.Show();

                XmlDocument xmldocHistory = new XmlDocument();
                //Load History definition file
                XmlTextReader xmlrdrHistory = new XmlTextReader(CGlobalSettings.GetDataBaseFolder() + "History.def");
                // Clearing the resolver stops the reader from fetching external resources, such as
                // a referenced DTD, while the definition file loads.
                xmlrdrHistory.XmlResolver = null;
                xmldocHistory.Load(xmlrdrHistory);
                XmlNode xmldncHistoryField = xmldocHistory.DocumentElement;
                // The root element must be named Historys, and its first child is used as the
                // template record that every exported row copies.
                if (xmldncHistoryField.Name != "Historys")
                {
                    BRATEZA.UTIL.CMessageBox.Show(m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_7", "Not a valid History.def file"), m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_4", "History Export"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                int iHistoryCount = drHistory.Length;
                XmlNode xmldncHistoryNode = null;
                string sFieldDescription = null;
                //Create Field Names for Saving..
                for (int iHistoryDisplayField = 1; iHistoryDisplayField <= HISTORY_DISPLAY_FIELD_COUNT; iHistoryDisplayField++)
                {
                    // Field element names come from the resource keys ending _1 to _6. Spaces and
                    // slashes become underscores so the text can serve as an element name, e.g.
                    // "Start Time/Date" becomes "Start_Time_Date".
                    sFieldDescription = m_oResourceManager.GetResourceString("R5M_HISTORY_LIST_FIELD_NAME_" + iHistoryDisplayField.ToString(), "");
                    sFieldDescription = sFieldDescription.Replace(" ", "_");
                    sFieldDescription = sFieldDescription.Replace("/", "_");
                    XmlNode xmldncHistoryChild = xmldocHistory.CreateNode(XmlNodeType.Element, sFieldDescription, "");
                    xmldocHistory.DocumentElement.FirstChild.AppendChild(xmldncHistoryChild);
                }

                //Create Nodes with the Empty values for future use..
                for (int iHistory = 1; iHistory < iHistoryCount; iHistory++)
                {
                    // Clone(true-style deep copy) brings along the six field elements just added,
                    // so every record has the same fields. With 3 selected rows, clones are made
                    // for iHistory 1 and 2, which gives three records counting the template.
                    xmldncHistoryNode = xmldncHistoryField.FirstChild.Clone();
                    xmldncHistoryField.AppendChild(xmldncHistoryNode);
                }

                //Select First Node
                xmldncHistoryField = xmldncHistoryField.FirstChild;

                // Row i fills record i, and column k of the row goes into the k-th field element,
                // walking both by NextSibling. Each row needs at least six columns, or the indexer
                // throws and the catch below reports it.
                for (int iHistory = 0; iHistory < iHistoryCount; iHistory++)
                {
                    XmlNode xmldncHistoryChild = xmldncHistoryField.FirstChild;
                    for (int iFieldCount = 0; iFieldCount < HISTORY_DISPLAY_FIELD_COUNT; iFieldCount++)
                    {
                        string sColValue = drHistory[iHistory][iFieldCount].ToString();
                        xmldncHistoryChild.InnerText = sColValue;
                        xmldncHistoryChild = xmldncHistoryChild.NextSibling;
                    }

                    xmldncHistoryField = xmldncHistoryField.NextSibling;
                    progressBar.ProgressValue = (iHistory + 1);
                }

                // Save replaces any existing file at this path.
                xmldocHistory.Save(sExportFileName);
                progressBar.Close();
                progressBar = null;
            }
            catch (System.Exception exp)
            {
                // Closing here keeps the progress window from staying open when any step above
                // fails; the exception is then shown through the error log instead of being
                // rethrown.
                if (progressBar != null)
                    progressBar.Close();

                CErrorLog.GetInstance().ShowMessage(exp);
            }
        }

		private void ExportHistoryCSV(string sExportFileName)
		{
            BRATEZA.RAMVControls.CProgress progressBar = new BRATEZA.RAMVControls.CProgress();
            try
            {
                DataTable dtHistory = CDatabaseManager.GetInstance().GetDataTable(TableType.Historys);
                DataRow[] drHistory = dtHistory.Select(m_sFilterString);
                if (drHistory.Length == 0)
                {
                    BRATEZA.UTIL.CMessageBox.Show(m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_3", "No data to export"), m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_4", "History Export"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                progressBar.Text = m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_5", "History Export to XML");
                progressBar.ProgressText = m_oResourceManager.GetResourceString("R5M_HIST_EXPORT_6", "Exporting to XML...");
                progressBar.ProgressValue = 0;
                progressBar.ProgressMax = dtHistory.Rows.Count;
                progressBar.Show();

                // FileMode.Create truncates an existing file, and StreamWriter writes UTF-8 by
                // default.
                FileStream oExportFileStream = new FileStream(sExportFileName, FileMode.Create, FileAccess.Write);
                StreamWriter oExportStreamWriter = new StreamWriter(oExportFileStream);
                string sLine = "";
                // The header holds the same six resource field names as the XML elements, each in
                // double quotes, separated by commas.
                sLine += "\"" + m_oResourceManager.GetResourceString("R5M_HISTORY_LIST_FIELD_NAME_1", "") + "\",";
                sLine += "\"" + m_oResourceManager.GetResourceString("R5M_HISTORY_LIST_FIELD_NAME_2", "") + "\",";
                sLine += "\"" + m_oResourceManager.GetResourceString("R5M_HISTORY_LIST_FIELD_NAME_3", "") + "\",";
                sLine += "\"" + m_oResourceManager.GetResourceString("R5M_HISTORY_LIST_FIELD_NAME_4", "") + "\",";
                sLine += "\"" + m_oResourceManager.GetResourceString("R5M_HISTORY_LIST_FIELD_NAME_5", "") + "\",";
                sLine += "\"" + m_oResourceManager.GetResourceString("R5M_HISTORY_LIST_FIELD_NAME_6", "") + "\"";
                sLine = sLine.TrimEnd(',');
                oExportStreamWriter.WriteLine(sLine);

                foreach (DataRow historyRow in drHistory)
                {
                    sLine = "";
                    // The loop stops at Count - 1, so the table's last column is not written; with
                    // five columns, indexes 0 to 3 give four quoted values. Values are wrapped in
                    // quotes as they stand, and TrimEnd then drops the comma left after the last
                    // one.
                    for (int columnIndex = 0; columnIndex < dtHistory.Columns.Count - 1; columnIndex++)
                    {
                        sLine += "\"" + historyRow[columnIndex].ToString() + "\",";
                    }
                    sLine = sLine.TrimEnd(',');
                    oExportStreamWriter.WriteLine(sLine);
                    progressBar.ProgressValue = progressBar.ProgressValue + 1;
                }
                oExportStreamWriter.Close();
                oExportFileStream.Close();
                progressBar.Close();
                progressBar = null;
            }
            catch (System.Exception exp)
            {
                if (progressBar != null)
                    progressBar.Close();

                CErrorLog.GetInstance().ShowMessage(exp);
            }
		}

		#region Properties
		/// <summary>
		/// Write-only; the value is stored and read later when either writer selects its rows.
		/// </summary>
		public override string FilterString
		{
			set
			{
				m_sFilterString = value;
			}
		}
		#endregion
	}
}
