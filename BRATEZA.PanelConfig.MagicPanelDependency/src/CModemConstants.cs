using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency {
    /// <summary>
    /// This class is used to create and update  the Modem configuration parameters based on the
    /// Modem type selected.
    /// </summary>
    public class CModemConstants
    {
        private IEnvironment m_oEnv;

        /// <summary>
        /// constructor to initialize CModemConstants
        /// </summary>
        /// <param name="oEnv">environment object</param>
        public CModemConstants(IEnvironment oEnv)
        {
            m_oEnv = oEnv;            
            //Get the values from resource file to m_sModemData
            m_sModemDataAT2000 = m_oEnv.GetResource(67090);
            m_sModemDataElsaPro = m_oEnv.GetResource(67091);
            m_sModemDataElsa56i = m_oEnv.GetResource(67092);
            m_sModemDataOthers = m_oEnv.GetResource(67093);
        }
        

        /// <summary>
        /// This method assigns the initial configuration Details to the 8 Textboxes
        /// displayed when a new OB_UART node is added
        /// </summary>
        /// <param name="sModemType">String containing the selected modem type value(in Save value format)</param>
        /// <param name="oTxtBoxList">Array List containing the 8 textboxes displayed for a newly added OB_UART.</param>
        public void SetModemConfigString(string sModemType, ArrayList oTxtBoxList)
        {
            //Convert the SavedValue to Display value.
            CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);
            string sResourceAT1500 = m_oEnv.GetResource(0);
            string sResourceAT3000 = m_oEnv.GetResource(0);
            //CMPv2.6 SN B-TH2010: Changes for France Panel
            string sResourcePLSNOPanel = m_oEnv.GetResource(91092);
            // Panels 2.7 and above translate the modem type with a different enum resource.
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                sResourcePLSNOPanel = m_oEnv.GetResource(91309);
            }
            //End CMPv2.6 SN B-TH2010
            string sDisplayValueModemType = oEnumsTranslater.TranslateEnums(sModemType, sResourcePLSNOPanel ,false);

            
            //if either any parameter is empty then return
            // CMPv2.6_6
            if (sModemType == null || oTxtBoxList == null || oTxtBoxList.Count == 0)
            {
                return;
            }

            // Both AT ISDN types share the AT2000 defaults.
            if ((sDisplayValueModemType == "MT_AT2000ISDN") || (sDisplayValueModemType == "MT_AT3000ISDN"))
            {
                m_oDefaultConfigVaules = m_sModemDataAT2000.Split(';');
            }
            else if (sDisplayValueModemType == "MT_ELSA_MICROLINK")
            {
                m_oDefaultConfigVaules = m_sModemDataElsaPro.Split(';');
            }
            else if (sDisplayValueModemType == "MT_ELSA_56K")
            {
                m_oDefaultConfigVaules = m_sModemDataElsa56i.Split(';');
            }
            else
            {
                m_oDefaultConfigVaules = m_sModemDataOthers.Split(';');
            }


            // With fewer than 8 values nothing is filled. A list of exactly 8 values still passes
            // this check, but the single-textbox case reads index 8 and would throw.
            if (m_oDefaultConfigVaules.Length >= 8)
            {
                // Only 8 boxes or 1 box are handled; any other count leaves the textboxes as they
                // are.
                if (oTxtBoxList.Count == 8)
                {
                    for (int iCount = 0; iCount < oTxtBoxList.Count; iCount++)
                    {
                        //Fill the  each TextBox with the corresponding values from the string[].
                        ((TextBox)oTxtBoxList[iCount]).Text = m_oDefaultConfigVaules[iCount];
                    }
                }
                else if (oTxtBoxList.Count == 1)
                {
                    //the single textbox receives the 9th value
                    ((TextBox)oTxtBoxList[0]).Text = m_oDefaultConfigVaules[8];
                }
            }
        }

        //CMPv2.0_7.3 1.400  supporting new modem type ELSA Microlink 56i

        private string m_sModemDataAT2000;
        private string m_sModemDataElsaPro;
        private string m_sModemDataElsa56i;
        private string m_sModemDataOthers;
        private string[] m_oDefaultConfigVaules;
    }
}
