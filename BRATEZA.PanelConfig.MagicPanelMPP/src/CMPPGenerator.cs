using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    /// <summary>
    /// The Generator of the MPP-Report. It is the responsibility
    /// of the CMPPGenerator to write the MPP-Report in a file and
    /// to add header-information to it.
    /// </summary>
    public class CMPPGenerator
    {
        // for the filename of the MPP-report
        private string m_sMeldergruppe;

        private string m_sMeldernummer;

        private string m_sPosition;

        private string m_sSchaltaddresse;

        private string m_scontractnummer = "";
        private string m_skundanname = ""; /*Bug 1140572*/
        private string m_sstrasse = "";
        private string m_scity = "";
        private string m_sstate = "";
        private string m_spostalcode = "";
        private string m_scountry = "";

        private string m_sAddresse1 = "";
        private string m_sAddresse2 = "";
        private string m_sAddresse3 = "";
        //For CR 1153554
        private string m_sLogFilePath = "";
        public string LogFilePath
        {
            get
            {

                return m_sLogFilePath;
            }
            set
            {
                m_sLogFilePath = value;
            }
        }
        
        /// <summary>
        /// StreamWriter for writing the Report file
        /// </summary>
        private StreamWriter m_oMPPwriter;

        /// <summary>
        /// The environment in which the node resides.
        /// </summary>
        private IEnvironment m_oEnv;

        /// <summary>
        /// MagicPanel-specific methods
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oHelper;

        /// <summary>
        /// List with Customer-specific information.
        /// </summary>
        private SortedList m_oCustomerInfo;

        /// <summary>
        /// Constructor for CMPPGenerator.
        /// </summary>
        /// <param name="oEnv">
        /// The environment of the system.
        /// </param>
        public CMPPGenerator(IEnvironment oEnv)
        {
            // If oEnv is null, the field stays null and the resource lookup below throws, so a
            // null environment is not actually supported.
            if (oEnv != null)
                m_oEnv = oEnv;

            m_oHelper = CMagicPanelSpecificHelperClass.Instance;
            m_oCustomerInfo = new SortedList();

            // The resource text is used as the property name when reading the contract number from
            // the customer node, so it has to match that property's name exactly.
            m_scontractnummer = m_oEnv.GetResource(60251);
        }

        /// <summary>
        /// Converts the characters of a string to equivalent
        /// characters in the specified code page.
        /// </summary>
        /// <param name="sOriginal">
        /// String to be converted.
        /// </param>
        /// <param name="oEncoding">
        /// Encoding to be used for conversion.
        /// </param>
        /// <returns>
        /// string of encoded characters.
        /// </returns>
        private string ConvertString(string sOriginal, System.Text.Encoding oEncoding)
        {
            // Because the string passed as a parameter is itself Unicode,
            // first convert the string to a byte array.
            byte[] ucs2Bytes = Encoding.Unicode.GetBytes(sOriginal);

            // Convert the Unicode bytes to the specified code page.
            byte[] cpBytes = Encoding.Convert(Encoding.Unicode, oEncoding, ucs2Bytes);

            // Populate a new buffer with the characters contained
            // in the multi-byte array.
            return new string(oEncoding.GetChars(cpBytes));
        }

        /// <summary>
        /// Generates a MPP Report.
        /// </summary>
        /// <param name="oReportNodes">
        /// ArrayList of Melderpruefplan type containing the values to be written into the report.
        /// </param>
        public void writeMPPReport(ArrayList oReportNodes)
        {
            // Initialize the Progress bar
            BRATEZA.PanelConfig.Common.CProgressBar oProgressBar = new BRATEZA.PanelConfig.Common.CProgressBar(m_oEnv);
            try
            {

                // The file is written in the ANSI code page of the panel view's UI culture, so
                // characters outside that code page cannot be kept and are replaced during
                // conversion.
                Encoding oEncoding = Encoding.GetEncoding(((BRATEZA.PanelConfig.Common.CGenericFrmPanelView)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.PanelViewKey)).CurrentUICulture.TextInfo.ANSICodePage);
                
                IConfigurationNode oCentralBoxNode = m_oEnv.m_oSubNodes[0];
                IConfigurationNode oCustomerNode = null;

                oProgressBar.m_oProgressBar.Value = 0;
				// Format the maximum of the progressbar to match the number -
				// of entities being written.
                oProgressBar.m_oProgressBar.Maximum = oReportNodes.Count + 4;
                oProgressBar.m_oOperationToBePerformed.Text = m_oEnv.GetResource(93703);

                oProgressBar.Text = m_oEnv.m_sGeneralCaption;
                oProgressBar.Show();
                oProgressBar.Refresh();


                // Start writing the report.
                m_oMPPwriter = new StreamWriter(LogFilePath, false, oEncoding);//CR 1153554
                m_oMPPwriter.WriteLine(ConvertString("##HEADER", oEncoding));

                // Common information to be written.
                oCustomerNode = oCentralBoxNode.GetNode("CUSTOMER_INFO");

                m_oMPPwriter.WriteLine(ConvertString(oCustomerNode.GetPropertyValue(m_scontractnummer), oEncoding));
                oProgressBar.m_oProgressBar.Increment(1); oProgressBar.m_oProgressBar.Invalidate();

                // Get the customer-specific information from the Central Box
                // and add it to the header.
                m_oHelper.GetCustomerDialogX400Information(oCustomerNode, m_oCustomerInfo);
                //Bug 1140572
                if (m_oCustomerInfo.ContainsKey("PD-O"))//Organisation
                {
                    m_skundanname = m_oCustomerInfo["PD-O"].ToString();
                }
                else
                {
                    m_skundanname = "";
                }

                //Addredd1-3 bug 1140572
                if (m_oCustomerInfo.ContainsKey("PD-A1"))
                {
                    m_sAddresse1 = m_oCustomerInfo["PD-A1"].ToString();
                }
                else
                {
                    m_sAddresse1 = "";
                }
                if (m_oCustomerInfo.ContainsKey("PD-A2"))
                {
                    m_sAddresse2 = m_oCustomerInfo["PD-A2"].ToString();
                }
                else
                {
                    m_sAddresse2 = "";
                }
                if (m_oCustomerInfo.ContainsKey("PD-A3"))
                {
                    m_sAddresse3 = m_oCustomerInfo["PD-A3"].ToString();
                }
                else
                {
                    m_sAddresse3 = "";
                }
                //CR 1155097 Changed Street,city state,postal code,country to display in a new address format
                m_sstrasse = m_sAddresse1;

                if (m_oCustomerInfo.ContainsKey("PD-A4"))
                {
                    m_scity = m_oCustomerInfo["PD-A4"].ToString();
                }
                else
                {
                    m_scity = "";
                }

                if (m_oCustomerInfo.ContainsKey("PD-A5"))
                {
                    m_sstate = m_oCustomerInfo["PD-A5"].ToString();
                }
                else
                {
                    m_sstate = "";
                }
                if (m_oCustomerInfo.ContainsKey("PD-PC"))
                {
                    m_spostalcode = m_oCustomerInfo["PD-PC"].ToString();
                }
                else
                {
                    m_spostalcode = "";
                }
                if (m_oCustomerInfo.ContainsKey("PD-C"))
                {
                    m_scountry = m_oCustomerInfo["PD-C"].ToString();
                }
                else
                {
                    m_scountry = "";
                }

                 //Bug 1140572 - Add Organisation as 'customer name' in MPP file.
                m_oMPPwriter.WriteLine(ConvertString(m_skundanname, oEncoding));
                oProgressBar.m_oProgressBar.Increment(1); oProgressBar.m_oProgressBar.Invalidate();

                m_oMPPwriter.WriteLine(ConvertString(CBasicHelperClass.SafeTrim(m_sstrasse), oEncoding)); //CR 1155097 Write Postal Address to one single line
                oProgressBar.m_oProgressBar.Increment(1); oProgressBar.m_oProgressBar.Invalidate();
                // With no postal code and no city this line is just "-", since SafeTrim only trims
                // whitespace.
                m_oMPPwriter.WriteLine(ConvertString(CBasicHelperClass.SafeTrim(m_spostalcode + "-" + m_scity), oEncoding));/*CR 1155097 : Write postal code - city format as per FAT spec.*/
                oProgressBar.m_oProgressBar.Increment(1); oProgressBar.m_oProgressBar.Invalidate();

                // The header and data markers are written without conversion; they are plain
                // ASCII.
                m_oMPPwriter.WriteLine("##DATEN");

                m_oMPPwriter.WriteLine(ConvertString(m_oEnv.GetResource(30150) + "\t" +
                    m_oEnv.GetResource(30151) + "\t" +
                    m_oEnv.GetResource(30152) + "\t" +
                    m_oEnv.GetResource(30153) + "\t" +
                    m_oEnv.GetResource(30154) + "\t" +
                    m_oEnv.GetResource(30155) + "\t" +
                    m_oEnv.GetResource(30156) + "\t" +
                    m_oEnv.GetResource(30157) + "\t" +
                    m_oEnv.GetResource(30158) + "\t" +
                    m_oEnv.GetResource(30159) + "\t" +
                    m_oEnv.GetResource(30160) + "\t" +
                    m_oEnv.GetResource(30161) + "\t" +
                    m_oEnv.GetResource(30162) + "\t" +
                    m_oEnv.GetResource(30163) + "\t" +
                    m_oEnv.GetResource(30164) + "\t" +
                    m_oEnv.GetResource(30165), oEncoding));

                foreach (CMelderpruefplan oMelderpruefplan in oReportNodes)
                {
                    

                    m_sMeldergruppe = Convert.ToString(oMelderpruefplan.MelderGruppe);
                    m_sMeldernummer = Convert.ToString(oMelderpruefplan.Meldernummer);
                    m_sPosition = Convert.ToString(oMelderpruefplan.Position);
                    m_sSchaltaddresse = Convert.ToString(oMelderpruefplan.Schaltaddress);
                    // int.MinValue marks an unset number and is written as an empty column rather
                    // than as the number itself.
                    if (oMelderpruefplan.MelderGruppe == int.MinValue)
                        m_sMeldergruppe = "";
                    if (oMelderpruefplan.Meldernummer == int.MinValue)
                        m_sMeldernummer = "";
                    if (oMelderpruefplan.Position == int.MinValue)
                        m_sPosition = "";
                    // The switch address column is always written empty, whatever the entry holds.
                    m_sSchaltaddresse = "";

                    // These fields are cleared on the caller's objects, so after the report is
                    // written the entries no longer hold these values.
                    oMelderpruefplan.AngesteuerteSchaltadressen = "";
                    oMelderpruefplan.Meldungstyp = "";
                    oMelderpruefplan.Meldebereich = "";
                    oMelderpruefplan.Kommentar = "";
                    oMelderpruefplan.PrufdatumQ1 = "";
                    oMelderpruefplan.PrufdatumQ2 = "";
                    oMelderpruefplan.PrufdatumQ3 = "";
                    oMelderpruefplan.PrufdatumQ4 = "";

                    // The columns must follow the same order as the sixteen headings above
                    // (resources 30150 to 30165).
                    m_oMPPwriter.WriteLine(ConvertString(m_sMeldergruppe + "\t" + m_sMeldernummer + "\t" +
                        m_sSchaltaddresse + "\t" + oMelderpruefplan.Ringoderstitch + "\t" + m_sPosition + "\t" +
                        oMelderpruefplan.Melder + "\t" + oMelderpruefplan.Meldungstyp + "\t" +
                        oMelderpruefplan.AngesteuerteSchaltadressen + "\t" + oMelderpruefplan.Meldertyp + "\t" +
                        oMelderpruefplan.Meldebereich + "\t" + oMelderpruefplan.Kurzinfo + "\t" +
                        oMelderpruefplan.Kommentar + "\t" + oMelderpruefplan.PrufdatumQ1 + "\t" +
                        oMelderpruefplan.PrufdatumQ2 + "\t" + oMelderpruefplan.PrufdatumQ3 + "\t" +
                        oMelderpruefplan.PrufdatumQ4,
                        oEncoding));

                    oProgressBar.m_oProgressBar.Increment(1);
                    oProgressBar.m_oProgressBar.Invalidate();
                }
                // The success message is shown only after the file is closed, so the report is
                // complete when the user sees it.
                m_oMPPwriter.Close();
                oProgressBar.Close();
                oProgressBar = null;
                BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(10467), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
            
            }
            catch (Exception)
            {
                oProgressBar.Close();
                oProgressBar = null;
                BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(10360), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // public void writeMPPReport()
    } // public class CMPPGenerator
} // End of Namespace
