/*
 * Writes a list of error entries to a Unicode text file and then tells the user the outcome in a
 * message box. The file starts with the account name, today's date and a dashed line, then has one
 * block per entry, each starting with a blank line and made of "label:value" lines, and ends with
 * a blank line and another dashed line. Field labels come from the environment's resources, but
 * the address-conflict texts are fixed English strings. Any exception inside the method is caught
 * and shown as an error box, so none reaches the caller. An empty path writes nothing and shows
 * nothing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections;
using System.Text;
using System.Threading;
using Ixdalin.BT.RPS.Domain;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    /// <summary>
    /// Class logs the errors in the MPPProtocol.
    /// </summary>
    public class CMPPErrorLog
    {
        //
        // Global Variables
        //
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Environment
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private IEnvironment m_oEnv;
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// StreamWriter to log file.
        /// </summary>
        /*-----------------------------------------------------------------------------------------*/
        private System.IO.StreamWriter m_oLogger;
        
        //
        // Constructor, Cleanup Etc ...
        //
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Env">Environment</param>
        /*-----------------------------------------------------------------------------------------*/
        public CMPPErrorLog(
            IEnvironment Env
            )
        {
            // The environment supplies the account name, the dialog caption and every resource
            // text used in the log.
            m_oEnv = Env;
        }

        //
        // Methods
        //
        /*-----------------------------------------------------------------------------------------*/
        /// <summary>
        /// Logging function that executes the file writing process.
        /// </summary>
        /// <param name="oErrorNodes">ArrayList of error nodes.</param>
        /// <param name="logPathFile">Log Path File Name</param>
        /*-----------------------------------------------------------------------------------------*/
        public void LogErrorReport(
            ArrayList oErrorNodes,                      //[in] ArrayList of error nodes.
            String logPathFile                          //[in] Log Path File Name
            )
        {
            //
            // Catch any exceptions
            //
            try
            {

                // An empty path skips everything, including the message box. A null path is not
                // equal to "", so it reaches the StreamWriter constructor, which throws; the catch
                // then shows the error box.
                if (logPathFile != "")
                {
                    // The culture derived from the current UI culture formats the date written
                    // below ("D", the long date pattern).
                    System.Globalization.CultureInfo oCultureInfo =
                        CCultureRelated.
                        GetSpecificCulture(System.Threading.Thread.CurrentThread.CurrentUICulture);

                    //
                    // Create file or open for write.
                    //
                    m_oLogger = new StreamWriter(logPathFile, false, System.Text.Encoding.Unicode );

                    //
                    // Log the Account name of this session.
                    //
                    m_oLogger.WriteLine(m_oEnv.m_sAccountName);

                    //
                    // Log the date
                    //
                    m_oLogger.WriteLine(System.DateTime.Now.ToString("D", oCultureInfo));

                    //
                    // Log the separator
                    //
                    m_oLogger.WriteLine("--------------------------------------------------------");

                    //
                    // Get the column names.
                    //
                    string s_NodeType = m_oEnv.GetResource(40157);  // "Node type"
                    // Node number label; each field line is label, colon and value with no space,
                    // e.g. a label "Node-No" with value 7 gives "Node-No:7".
                    string s_SiNumber = m_oEnv.GetResource(92858);  // "Node-No"
                    string s_Address = m_oEnv.GetResource(40143);   // "Address"
                    string s_ErrorCode1 = m_oEnv.GetResource(40169);// "Error code"
                    string s_Location = m_oEnv.GetResource(40158);  // "Position/Location"
                    string s_ErrorCode2 = m_oEnv.GetResource(40170);
                    // Prefix for the message line of every entry.
                    string s_Message = m_oEnv.GetResource(90185);   // Message
                    string s_ErrorMessage = m_oEnv.GetResource(10466); // "One of the nodes in the MPP Protocol has 
                                                                    // exceeded the limit available for this panel."
                    string s_ErrorMessage2 = "Address not unique. Please check the offsets defined." ;
                    // Fixed English label, followed directly by the offset number, e.g. "Address
                    // offset used : 4".
                    string s_AOffset = "Address offset used : " ;
                    string s_Conflict = "Conflicts With : " ;

                    string s_NodeToString = m_oEnv.GetResource(20005);
                    // Property key passed to GetPropertyValue to read each node's address.
                    string s_Address1 = m_oEnv.GetResource(20012);   // Address
                    string s_Address2 = m_oEnv.GetResource(20010);

                    // Each entry is cast to CErrorNodes; an entry of another type throws
                    // InvalidCastException, which the catch reports.
                    foreach (CErrorNodes oData in oErrorNodes)
                    {
                        //
                        // Log the slave info.
                        //
                        m_oLogger.WriteLine("");
                        // The blank line above separates entries, and the header block from the
                        // first entry.
                        m_oLogger.WriteLine(s_NodeType + ":" + oData.NodeInQuestion.m_sDisplayName);
                        m_oLogger.WriteLine(s_SiNumber + ":" + oData.SiNumber.ToString());
                        // The address is converted the same way as in the grid, so file and grid
                        // show the same integer.
                        m_oLogger.WriteLine(s_Address + ":" + CBasicHelperClass.ConvertToInt((oData.NodeInQuestion.GetPropertyValue(s_Address1))).ToString());
                        // The location is the parent node's display name; a null parent throws and
                        // is reported by the catch.
                        m_oLogger.WriteLine(s_Location + ":" + oData.NodeInQuestion.m_oParent.m_sDisplayName);

                        // Only AddressNotUnique gets the detailed text; all other codes share the
                        // resource message.
                        if (oData.ErrorCode == MPPErrorCodes.AddressNotUnique)
                        {
                            string message = s_Message + ":" + s_ErrorMessage2;

                            // int.MinValue means no offset was recorded, so the line stays without
                            // offset or conflict.
                            if (oData.MelderpruefplanData.AddressOffsetUsed != int.MinValue)
                            {
                                message += " " + s_AOffset + oData.MelderpruefplanData.AddressOffsetUsed.ToString();

                                if (oData.Conflicts != null)
                                {
                                    // The conflict text continues on the same line directly after
                                    // the offset, e.g. "...used : 4Conflicts With : " followed by
                                    // the node name.
                                    message += s_Conflict + oData.Conflicts.m_sDisplayName;
                                }
                            }

                            // Each entry's message is written as one line.
                            m_oLogger.WriteLine(message);
                        }
                        else
                        {
                            m_oLogger.WriteLine(s_Message + ":" + s_ErrorMessage);
                        }
                    } 

                    //
                    // Log the separator
                    //
                    m_oLogger.WriteLine("");
                    // The closing dashed line marks the end of the list, also when it was empty.
                    m_oLogger.WriteLine("--------------------------------------------------------");
                    //
                    // Close file on process complete.
                    //
                    m_oLogger.Close();

                    //
                    // Display message to the user that the file has been saved.
                    //
                    CMessageBox.Show(m_oEnv.GetResource(10468), m_oEnv.m_sGeneralCaption,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                // Shown for any failure, whether opening the file, reading node data or writing.
                CMessageBox.Show(m_oEnv.GetResource(10360), m_oEnv.m_sGeneralCaption,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
