/// <summary>
/// Operations layer for HistoryViewer tool
/// </summary>
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using Ixdalin.HistoryViewer.Data;

//Need to use the CR export functionality to GENERATE PDF
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Ixdalin.HistoryViewer.Operations
{
    /// <summary>
    /// 
    /// Export to PDF operation
    /// </summary>
    public class CExportPDFOperation : IDisposable
    {
        private CObserver m_oObs;
        private ReportDocument oRpt;
        private ReportData oData;
        private BackgroundWorker m_oBackGroundWorker;

        /// <summary>
        /// Constructor for class CExportPDFOperation
        /// </summary>
        /// <param name="oObs">
        /// CObserver. Param is required
        /// </param>
        public CExportPDFOperation (CObserver oObs)
        {
            m_oObs = oObs;
        }


        #region Methods...

        /// <summary>
        /// 
        /// Export to PDFOperation. Data currently shown in the main data grid is exported
        /// </summary>
        /// <param name="oExportData">
        /// Settings data for PDF export
        /// </param>
        /// <returns>
        /// 
        /// true-export successful false-export failure
        /// </returns>
        public bool Export (CExportPDFWindowSettings oExportData, BackgroundWorker oBackGroundWorker)
        {
            m_oBackGroundWorker = oBackGroundWorker;
            return GenerateReport(oExportData);
        }


        /// <summary>
        /// 
        /// Generates a CyrstalReport object from the current data shown in the main data grid
        /// </summary>
        /// <param name="exportData">
        /// 
        /// PDF exporty data
        /// </param>
        /// <returns>
        /// 
        /// true-export successful false-export failure
        /// </returns>
        private bool GenerateReport (CExportPDFWindowSettings exportData)
        {

            try
            {

                //Create report
                oRpt = new ReportDocument();

                //Load report template depending on selected orientation
                if (exportData.Template.Orientation == Orientation.Horizontal)
                {
                    oRpt.Load(Path.Combine(m_oObs.RPSInstallationPath, "ReportTemplates", "Landscape.rpt"));
                }
                else if (exportData.Template.Orientation == Orientation.Vertical)
                {
                    oRpt.Load(Path.Combine(m_oObs.RPSInstallationPath, "ReportTemplates", "portrait.rpt"));
                }

                //Report Progress
                m_oBackGroundWorker.ReportProgress(25);

                //Create DataSet as the data source, this has predefined fields that Crystal Reports understands.
                oData = new ReportData();
                string[] arrStringColumns = new string[exportData.SelectedColumns.Count];

                //For each currently diplayed column take its header, we create strings for this
                ////We need it here so later we can call DataView.ToTable with only the columns that the user selected for the PDF export
                for (int i = 0; i < exportData.SelectedColumns.Count; i++)
                {
                    // These three grid columns are taken from alternative "...Export" columns of
                    // the view for the PDF. The view must contain those columns, or ToTable
                    // throws.
                    if (exportData.SelectedColumns[i] == "nodeID")
                    {
                        arrStringColumns[i] = "nodeIDExport";
                    }
                    else if (exportData.SelectedColumns[i] == "logicalAddress")
                    {
                        arrStringColumns[i] = "logicalAddressExport";
                    }
                    else if (exportData.SelectedColumns[i] == "physicalAddress")
                    {
                        arrStringColumns[i] = "physicalAddressExport";
                    }
                    else
                    {
                        arrStringColumns[i] = exportData.SelectedColumns[i];
                    }
                }

                //fill the PDF print dataset with the data that is displayed in the grid
                m_oBackGroundWorker.ReportProgress(45);

                //fill only the columns that the user selected
                DataTable dtDisplayedInformation = m_oObs.MainDataView.ToTable(false, arrStringColumns);

                //rename the columns to column1,column2,column3...
                for (int i = 0; i < dtDisplayedInformation.Columns.Count; i++)
                {
                    // ToTable keeps the order of arrStringColumns, so the selected columns become
                    // Column1, Column2 and so on. This is the order the report dataset's
                    // ReportTable expects.
                    dtDisplayedInformation.Columns[i].ColumnName = "Column" + (i + 1);
                }

                m_oBackGroundWorker.ReportProgress(55);

                //merge the data view with the report data
                oData.ReportTable.Merge(dtDisplayedInformation, true, MissingSchemaAction.Ignore);

                // The data source is bound before the parameters are set. The parameters only fill
                // the header captions.
                oRpt.SetDataSource(oData);

                //Set report columns dynamically based on above fields
                PrepareColumnsInReportDocument(exportData);

                //Report Progress
                m_oBackGroundWorker.ReportProgress(75);

                //Try to export to PDF
                if (!m_oObs.ExportBackgroundWorker.CancellationPending)
                {
                    oRpt.ExportToDisk(ExportFormatType.PortableDocFormat, exportData.FilePath);
                }
                else
                {
                    // Cancellation is checked before and after the export. Cancelled before it,
                    // nothing was written, so a file already at the target path stays; the check
                    // after it removes the PDF that ExportToDisk wrote.
                    dtDisplayedInformation.Clear();
                    oData.Clear();
                    dtDisplayedInformation.Dispose();

                    return false;
                }

                if (m_oObs.ExportBackgroundWorker.CancellationPending)
                {

                    File.Delete(exportData.FilePath);

                    dtDisplayedInformation.Clear();
                    oData.Clear();
                    dtDisplayedInformation.Dispose();

                    return false;
                }

                //Report Progress
                m_oBackGroundWorker.ReportProgress(90);

                //Close all resources used related to this CR and reset to null
                dtDisplayedInformation.Clear();
                oData.Clear();
                dtDisplayedInformation.Dispose();

                return true;

            }
            catch (Exception oEx)
            {
                MessageBox.Show(m_oObs.MainForm, m_oObs.GetResource(10063) + " - " + oEx.Message, m_oObs.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // This runs on every path, including load failures. If no template matches the
                // orientation, the exception raised by the first use of the unloaded report is
                // what reaches the user.
                oRpt.Close();
            }
        }


        /// <summary>
        /// Prepares the column titles in the PDF Report document, does not contain actual values
        /// </summary>
        /// <param name="exportData">Export Data</param>
        private void PrepareColumnsInReportDocument (CExportPDFWindowSettings exportData)
        {

            //reset all columns to empty
            for (int i = 1; i < 10; i++)
            {
                // Parameters Column1..Column9 must all be given a value before export, so each is
                // first set to an empty string.
                oRpt.SetParameterValue("Column" + i, string.Empty);
            }

            // The captions are packed to the left in a fixed order. For example, selecting only
            // nodeID and text makes Column1 the node caption and Column2 the text caption. This
            // matches the data only if SelectedColumns follows the same fixed order.
            int iColumnNrCounter = 1;

            //set the position values
            if (exportData.SelectedColumns.Contains("timeDisplay") == true)
            {
                oRpt.SetParameterValue("Column" + iColumnNrCounter, m_oObs.GetResource(10042));
                iColumnNrCounter++;
            }
            else
            {
                // This reset uses the fixed slot, not the counter. It can blank a caption that was
                // already placed there, so it is harmless only because every slot was blanked
                // above.
                oRpt.SetParameterValue("Column1", string.Empty);
            }

            if (exportData.SelectedColumns.Contains("entryNumber") == true)
            {
                oRpt.SetParameterValue("Column" + iColumnNrCounter, m_oObs.GetResource(10043));
                iColumnNrCounter++;
            }
            else
            {
                oRpt.SetParameterValue("Column2", string.Empty);
            }

            if (exportData.SelectedColumns.Contains("nodeID") == true)
            {
                oRpt.SetParameterValue("Column" + iColumnNrCounter, m_oObs.GetResource(10044));
                iColumnNrCounter++;
            }
            else
            {
                oRpt.SetParameterValue("Column3", string.Empty);
            }

            if (exportData.SelectedColumns.Contains("logicalAddress") == true)
            {
                oRpt.SetParameterValue("Column" + iColumnNrCounter, m_oObs.GetResource(10045));
                iColumnNrCounter++;
            }
            else
            {
                oRpt.SetParameterValue("Column4", string.Empty);
            }

            if (exportData.SelectedColumns.Contains("deviceType") == true)
            {
                oRpt.SetParameterValue("Column" + iColumnNrCounter, m_oObs.GetResource(10046));
                iColumnNrCounter++;
            }
            else
            {
                oRpt.SetParameterValue("Column5", string.Empty);
            }

            if (exportData.SelectedColumns.Contains("type") == true)
            {
                oRpt.SetParameterValue("Column" + iColumnNrCounter, m_oObs.GetResource(10047));
                iColumnNrCounter++;
            }
            else
            {
                oRpt.SetParameterValue("Column6", string.Empty);
            }

            if (exportData.SelectedColumns.Contains("physicalAddress") == true)
            {
                oRpt.SetParameterValue("Column" + iColumnNrCounter, m_oObs.GetResource(10048));
                iColumnNrCounter++;
            }
            else
            {
                oRpt.SetParameterValue("Column7", string.Empty);
            }

            if (exportData.SelectedColumns.Contains("operatorID") == true)
            {
                oRpt.SetParameterValue("Column" + iColumnNrCounter, m_oObs.GetResource(10049));
                iColumnNrCounter++;
            }
            else
            {
                oRpt.SetParameterValue("Column8", string.Empty);
            }

            if (exportData.SelectedColumns.Contains("text") == true)
            {
                oRpt.SetParameterValue("Column" + iColumnNrCounter, m_oObs.GetResource(10050));
                iColumnNrCounter++;
            }
            else
            {
                oRpt.SetParameterValue("Column9", string.Empty);
            }

            //additional report information, displayed at the top of the report
            oRpt.SetParameterValue("Title", GetTitleText(exportData)); //In CR report, this has id Title
            // The report shows the moment of export, not the time of the data.
            oRpt.SetParameterValue("time", DateTime.Now); //In CR report, this has id time

        }


        private string GetTitleText (CExportPDFWindowSettings exportData)
        {

            //Report Title is Report with name of the report without extension, and with the History Viewer version in brackets
            string sTitleText = m_oObs.GetResource(10157);

            // The title takes whatever follows the last '-' in the window caption. If the caption
            // has no '-', only the resource text is used, with no file name.
            string[] arrStringSplit = m_oObs.MainForm.Text.Split('-');
            if ((arrStringSplit.Length > 1))
            {
                //add filename and append file version in brackets if it was defined
                string sVersionText = arrStringSplit[arrStringSplit.Length - 1];

                sTitleText += ": " + Path.GetFileNameWithoutExtension(exportData.FilePath);
                if (!string.IsNullOrEmpty(sVersionText))
                {
                    sTitleText += " - " + sVersionText;
                }
            }

            return sTitleText;
        }


        /// <summary>
        /// 
        /// Adds Ixdalin logo to report header
        /// </summary>
        private void IxdalinLogo ()
        {
            // Our images are stored in filesystem in the location below

            //For Installed version
            string sCompanyLogo = String.Empty;
            //For Development version
            string sCompanyLogoDev = String.Empty;
            FileStream originalFStream = null;
            BinaryReader oImageBinaryReader = null;

            string sTempLogoForCR = String.Empty;
            string sTempLogoForCRDev = String.Empty;
            try
            {
                DataTable oImagesTable = new DataTable();
                // The new DataTable is replaced at once by the Images table of the report dataset.
                oImagesTable = oData.Tables["Images"];

                sCompanyLogo = m_oObs.RPSInstallationPath + @"\Bin\Logo.jpg";
                sCompanyLogoDev = m_oObs.RPSInstallationPath + @"\Resources\Logo.jpg";

                // Open the Image file and obtain the size
                if (File.Exists(sCompanyLogo))
                {
                    // The logo is copied to Logo_.jpg and read from the copy, overwriting any
                    // earlier copy. The installed location takes priority over the Resources one.
                    sTempLogoForCR = m_oObs.RPSInstallationPath + @"\Bin\Logo_.jpg";
                    File.Copy(sCompanyLogo, sTempLogoForCR, true);
                    originalFStream = new FileStream(sTempLogoForCR, FileMode.Open);
                }
                else
                {
                    sTempLogoForCRDev = m_oObs.RPSInstallationPath + @"\Resources\Logo_.jpg";
                    File.Copy(sCompanyLogoDev, sTempLogoForCRDev, true);
                    originalFStream = new FileStream(sTempLogoForCRDev, FileMode.Open);
                }


                oImageBinaryReader = new BinaryReader(originalFStream);

                DataRow dr = oImagesTable.NewRow();

                dr["CompanyLogo"] = "Logo";
                // The cast to int limits the read to files smaller than 2 GB.
                dr["ImageStore"] = oImageBinaryReader.ReadBytes((int)oImageBinaryReader.BaseStream.Length);

                oImagesTable.Rows.Add(dr);

                // The subreport must be named LogoReport in the template. All errors here are
                // swallowed, so the report is produced without the logo.
                oRpt.OpenSubreport("LogoReport").SetDataSource(oImagesTable);
     
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if ((oImageBinaryReader != null))
                    oImageBinaryReader.Close();
                if ((originalFStream != null))
                    originalFStream.Close();
            }
        }


        public void Dispose ()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// if this window is disposed then this must be called
        /// </summary>
        /// <param name="bDisposing">true - If window is being disposed</param>
        protected virtual void Dispose (bool bDisposing)
        {
            //if window is being disposed
            if (bDisposing)
            {
                // oData and oRpt are held across exports and released only here, so callers must
                // dispose this object.
                if (oData != null) oData.Dispose();

                //if CR is not null then dispose reports
                if (oRpt != null) oRpt.Dispose();

            }
        }

        #endregion
    }
}
