/*
 * Base for security dialogs that also list options from a second dialog resource file. Each
 * subclass must set m_sMainDlgFileName and m_sAdvDlgFileName, then call this load handler. The
 * handler compares the node's own RESX file with the main file name and reads the other file's
 * property-to-display-name pairs through the GUI manager. Those pairs extend
 * m_oDisplayAndPropertyMapping, and the generic base load then runs with the extended mapping.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
    /// <summary>
    /// Summary description for CAdvDlgSetSecurityBaseClass.
    /// </summary>
    public class CAdvDlgSetSecurityBaseClass : CGenericSecurityDlg
    {
        #region Protected Data
        /// <summary>
        /// Created only by the constructor that takes an environment, so the parameterless
        /// constructor leaves it null.
        /// </summary>
        protected CGUIManager m_oGUIManager;
        /// <summary>
        /// Both file names are empty until a subclass load override assigns them before calling
        /// this class's load.
        /// </summary>
        protected string m_sMainDlgFileName;
        protected string m_sAdvDlgFileName;
        #endregion
        #region Public
        public CAdvDlgSetSecurityBaseClass()
        {
        }

        public CAdvDlgSetSecurityBaseClass(IEnvironment oEnv) : base(oEnv)
        {
            m_oGUIManager = new CGUIManager(oEnv);
        }
        #endregion
        #region Protected
        protected override void SetSecurityDlg_Load(object sender, EventArgs e)
        {
            //call the GUI manager to create a list of property names and display names mapping from the XML/RESX file.
            SortedList arrSecDlgProperties = new SortedList();
            // This is the RESX file the node's own dialog uses, so the file read below is always
            // the other one.
            string sResxFileName = m_oTreeNode.UsedRESXfile;

            String sPropertyName = String.Empty;
            int nIndex; int nLoop;

            try
            {
                // If the node uses the main dialog, the advanced file is read, and otherwise the
                // main one. For example, a FAT node on the main dialog gets its extra rows from
                // the advanced FAT file.
                if (String.Compare(sResxFileName, m_sMainDlgFileName) == 0)
                {
                    m_oGUIManager.FormDisplayNamePropertyNameMapping(arrSecDlgProperties, m_sAdvDlgFileName);
                }
                else
                {
                    m_oGUIManager.FormDisplayNamePropertyNameMapping(arrSecDlgProperties, m_sMainDlgFileName);
                }
            }
            catch (Exception)
            {
                // An unreadable or invalid resource file is reported as a terminating
                // configuration error, and the dialog's cancel handler is then invoked.
                CConfigurationException oExceptionDlg = new CConfigurationException(ErrorType.TerminateApplication,
                                                                    (int)CStringId.STRID_ERRMSG_INVALID_CONTROL_NAME_IN_RESOURCE_FILE,
                                                                    "CAdvDlgSetSecurityBaseClass::SetSecurityDlg_Load()",
                                                                    m_oEnv);
                oExceptionDlg.ShowExceptionDialog();

                base.m_obtnCancel_Click(null, null);
            }

            // An empty list adds nothing, and the base load runs with the mapping unchanged.
            if (arrSecDlgProperties.Count > 0)
            {
                //the no. of display names and property names in the arrSecDlgProperties will be twice the
                // no. of common options present in both the dialogs.

                for (nIndex = 0; nIndex < m_oNodePropertyNames.Count; nIndex++)
                {
                    sPropertyName = m_oNodePropertyNames[nIndex].ToString();

                    // A property is added only if the other file has it, it is not already mapped,
                    // and its display name is non-empty, so no key is added twice.
                    if ((arrSecDlgProperties.Contains(sPropertyName) == true) && 
                        (m_oDisplayAndPropertyMapping.Contains(sPropertyName) == false) &&
                        (arrSecDlgProperties[sPropertyName].ToString() != String.Empty))
                    {
                        nLoop = arrSecDlgProperties.IndexOfKey(sPropertyName);
                        // IndexOfKey and GetKey give back the same key as sPropertyName, so the
                        // entry is that property paired with its display name.
                        m_oDisplayAndPropertyMapping.Add(arrSecDlgProperties.GetKey(nLoop), arrSecDlgProperties.GetByIndex(nLoop).ToString());
                    }
                }
            }

            // This runs last, so the base load sees the extended mapping.
            base.SetSecurityDlg_Load(sender, e);
        }
        #endregion
    }
}
