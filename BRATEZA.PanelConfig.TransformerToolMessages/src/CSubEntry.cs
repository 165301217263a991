/*
 * Records the DLL, cfg and schema versions of one transformer entry and derives PanelSupported
 * from the schema version through CDataVersion. If that parse throws, the exception is swallowed
 * and the data version stays null. PanelSupported then reports "0.0", which CInitContainerV2
 * treats as no known panel version.
 */
using BRATEZA.PanelConfig.Common;
using System;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CSubEntry
    {
        #region VARIABLES

        private string m_sDLLVersion;
        private string m_sCfgVersion;
        private string m_sSchemaVersion;
        private CDataVersion m_oDataVersion;

        #endregion

        #region PROPERTIES

        public string DLLVersion
        {
            get  { return m_sDLLVersion; }
        }
        
        public string CfgVersion
        {
            get { return m_sCfgVersion; }
        }
        
        public string SchemaVersion
        {
            get { return m_sSchemaVersion; }
        }

        public string PanelSupported
        {
            get
            {
                string sRet = "0.0";
                if (m_oDataVersion != null)
                {
                    sRet = m_oDataVersion.MajorAndMinorVersion;
                }

				return sRet;
            }
        }
        #endregion

        #region CONSTRUCTORS

        public CSubEntry(string sDLLVersion, string sCfgVersion, string sSchemaVersion)
        {
            m_sDLLVersion = sDLLVersion;
            m_sCfgVersion = sCfgVersion;
            m_sSchemaVersion = sSchemaVersion;

            try
            {
                m_oDataVersion = new CDataVersion(m_sSchemaVersion);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// String formatting and list displays show the DLL version for an entry.
        /// </summary>
        public override string ToString()
        {
            return m_sDLLVersion;
        }

        #endregion
    }
}
