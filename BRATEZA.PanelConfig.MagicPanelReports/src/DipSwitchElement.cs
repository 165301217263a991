/*
 * Exports one dip-switch element row to a PDF through a Crystal report and then tells the user
 * where the file was written. ExportDataToPDF builds the save path from the environment and the
 * row's element name. It loads a logo image into the report's logo subreport, copies the row's R,
 * V and P columns and totals into named report parameters, and exports. The logo is read from a
 * temporary copy that DisposeFile deletes in the same call, while the copy paths stay in fields
 * between calls. The busy message shown at the start is ended before any dialog appears.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
    /// <summary>
    /// Summary description for DipSwitch.
    /// </summary>
    public class DipSwitchElement
    {
        #region Private Members

        /// <summary>
        /// Environment supplying resources, paths and shared objects; every path used by the export
        /// is built from its members.
        /// </summary>
        protected IEnvironment m_oEnv;
        /// <summary>
        /// Busy-message helper taken from the environment; DisplaySpecialMessage and
        /// EndSpecialMessage bracket each export.
        /// </summary>
        protected CDisplayMessages m_oDiplayMessage;
        /// <summary>
        /// Path of the temporary logo copy under Bin; it keeps its value after a call, so
        /// DisposeFile checks it again on later calls.
        /// </summary>
        private string m_sNFileName = "";
        /// <summary>
        /// Path of the temporary logo copy under Resources, used when the Bin logo is absent; it
        /// also persists between calls.
        /// </summary>
        private string m_sNIxdalinLogoPath = "";

        #endregion

        //Constructor
        public DipSwitchElement(IEnvironment env)
        {
            m_oEnv = env;
            // A direct cast, so an environment that returns another type here makes the
            // constructor throw.
            m_oDiplayMessage = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);

        }
        /// <summary>
        /// Full path of the last PDF written, used in the success message.
        /// </summary>
        string m_oSaveFilePath = "";
        //************************************************************
        // Name      : ExportDataToPDF
        //************************************************************/
        public void ExportDataToPDF(DataRow dr)
        {
            // A null row does nothing at all: no busy message, no file and no dialog.
            if (dr != null)
            {
                try
                {
                    string ElementName = "";

                    m_oDiplayMessage.DisplaySpecialMessage(0);
                    // A '/' in the name would act as a path separator in the file name, so it
                    // becomes '_': element "A/B" gives the resource text, a space, then "A_B".
                    ElementName = m_oEnv.GetResource(94735) + " " + dr["Element Name"].ToString().Replace('/', '_');
                    using (DipSwitchElementRpt rpt = new DipSwitchElementRpt())
                    {
                        // The database directory is joined with no separator, so it must already
                        // end in one. For account "Plant.acc" the file goes to that directory
                        // under "Plant\" as the element name plus ".pdf".
                        m_oSaveFilePath = m_oEnv.m_sDatabaseDirectory + Path.GetFileNameWithoutExtension(m_oEnv.m_sAccountName) + "\\" + ElementName + ".pdf";
                        MiscReportsData ds = new MiscReportsData();
                        string LogoPath = "";
                        string IxdalinLogo = "";
                        FileStream fs = null;
                        BinaryReader br = null;
                        try
                        {
                            DataTable m_dt = ds.Tables["Images"];
                            LogoPath = m_oEnv.m_sInstallationPath + "\\" + "Bin" + "\\" + "Logo.jpg";
                            IxdalinLogo = m_oEnv.m_sInstallationPath + "\\" + "Resources" + "\\" + "Logo.jpg";
                            // Prefers the Bin logo and falls back to the Resources logo. If
                            // neither exists, File.Copy throws and the inner catch handles it.
                            if (File.Exists(LogoPath))
                            {
                                m_sNFileName = (m_oEnv.m_sInstallationPath + "\\" + "Bin" + "\\" + "Logo_.jpg");//for cr13
                                // The stream opens the copy, not the original, and the copy is
                                // deleted in finally, so the original logo file is never held
                                // open.
                                File.Copy(LogoPath, m_sNFileName, true);
                                fs = new FileStream(m_sNFileName, FileMode.Open);

                            }
                            else
                            {
                                m_sNIxdalinLogoPath = (m_oEnv.m_sInstallationPath + "\\" + "Resources" + "\\" + "Logo_.jpg");//for cr13
                                File.Copy(IxdalinLogo, m_sNIxdalinLogoPath, true);
                                fs = new FileStream(m_sNIxdalinLogoPath, FileMode.Open);

                            }
                            br = new BinaryReader(fs);
                            DataRow drImg = m_dt.NewRow();
                            drImg["CompanyLogo"] = "Logo";
                            // Reads the whole file into one byte array. A length beyond Int32
                            // range makes Convert.ToInt32 throw, which the inner catch handles.
                            drImg["ImageStore"] = br.ReadBytes(Convert.ToInt32(br.BaseStream.Length));
                            m_dt.Rows.Add(drImg);
                            // Binds the Images table, holding this single logo row, to the
                            // report's "LogoReport" subreport.
                            rpt.OpenSubreport("LogoReport").SetDataSource(m_dt);
                        }
                        catch (Exception ex)
                        {
                            // A logo failure is only logged, and execution goes on to set
                            // parameters and export the report without the logo data.
                            m_oDiplayMessage.EndSpecialMessage();
                            CExceptionLogger.WriteException(this.ToString(), ex, true);
                        }
                        finally
                        {
                            // The reader and stream are closed before DisposeFile. It swallows
                            // every error, so a copy still open would simply be left on disk.
                            if (br != null)
                                br.Close(); // for cr13
                            if (fs != null)
                                fs.Close();
                            DisposeFile();  // for cr13

                        }

                        // Each parameter name must exist in the report definition, and each column
                        // must exist in the row. A missing column throws and reaches the outer
                        // catch, so no PDF is written.
                        rpt.SetParameterValue("R1", dr["R1"]);
                        rpt.SetParameterValue("R2", dr["R2"]);
                        rpt.SetParameterValue("R3", dr["R3"]);
                        rpt.SetParameterValue("R4", dr["R4"]);
                        rpt.SetParameterValue("R5", dr["R5"]);
                        rpt.SetParameterValue("R6", dr["R6"]);
                        rpt.SetParameterValue("R7", dr["R7"]);
                        rpt.SetParameterValue("R8", dr["R8"]);

                        rpt.SetParameterValue("V1", dr["V1"]);
                        rpt.SetParameterValue("V2", dr["V2"]);
                        rpt.SetParameterValue("V3", dr["V3"]);
                        rpt.SetParameterValue("V4", dr["V4"]);
                        rpt.SetParameterValue("V5", dr["V5"]);
                        rpt.SetParameterValue("V6", dr["V6"]);
                        rpt.SetParameterValue("V7", dr["V7"]);
                        rpt.SetParameterValue("V8", dr["V8"]);

                        rpt.SetParameterValue("P1", dr["P1"]);
                        rpt.SetParameterValue("P2", dr["P2"]);
                        rpt.SetParameterValue("P3", dr["P3"]);
                        rpt.SetParameterValue("P4", dr["P4"]);
                        rpt.SetParameterValue("P5", dr["P5"]);
                        rpt.SetParameterValue("P6", dr["P6"]);
                        rpt.SetParameterValue("P7", dr["P7"]);
                        rpt.SetParameterValue("P8", dr["P8"]);
                        // Totals are sent as text with a unit appended: a TotalR of 470 becomes
                        // "470 Ohm".
                        rpt.SetParameterValue("TotalR", dr["TotalR"].ToString() + " Ohm");
                        rpt.SetParameterValue("TotalV", dr["TotalV"].ToString() + " Volt");
                        rpt.SetParameterValue("TotalP", dr["TotalP"].ToString() + " Watt");
                        rpt.SetParameterValue("Title", "Dip Switch Settings Report");
                        rpt.SetParameterValue("Element Name", dr["Element Name"]);

                        // Parameters are set by name, so their order above does not have to match
                        // the positional indexes in DipSwitchElementRpt.
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, m_oSaveFilePath);


                        m_oDiplayMessage.EndSpecialMessage();
                        // The success dialog wraps the saved path in parentheses between two
                        // localized texts.
                        CMessageBox.Show( m_oEnv.GetResource(94734) + "(" + m_oSaveFilePath + ")" + m_oEnv.GetResource(94728),
                                          m_oEnv.m_sGeneralCaption,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Asterisk);

                    }
                }
                catch (Exception ex)
                {
                    // Any failure outside the logo block lands here, and the user sees the raw
                    // exception message instead of the saved-path dialog.
                    m_oDiplayMessage.EndSpecialMessage();
                    CMessageBox.Show(ex.Message, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// To delete the copied logo file after opening the report for cr13
        /// </summary>
        private void DisposeFile()
        {
            try
            {
                // Each copy is deleted only if its path was set and the file still exists. All
                // errors are swallowed, so cleanup never interrupts the export.
                if (m_sNFileName != "" && File.Exists(m_sNFileName))
                {
                    File.Delete(m_sNFileName);
                }
                if (m_sNIxdalinLogoPath != "" && File.Exists(m_sNIxdalinLogoPath))
                {
                    File.Delete(m_sNIxdalinLogoPath);
                }
            }
            catch
            {
            }
        }
    }
}
