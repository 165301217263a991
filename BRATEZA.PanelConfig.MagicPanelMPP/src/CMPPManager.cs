using System;
using System.Collections;
using System.IO;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using System.Windows.Forms;
namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    /// <summary>
    /// Manager for MPP-Gernation
    /// </summary>
    public class CMPPManager
    {
        /// <summary>
        /// The MPP data collection 
        /// </summary>
        private CMPPDataCollection m_oMPPDataCollection;

        /// <summary>
        /// The MPP-generator.
        /// </summary>
        private CMPPGenerator m_oMPPGenerator;

        /// <summary>
        /// The environment of the system.
        /// </summary>
        protected IEnvironment m_oEnv;

        /// <summary>
        /// Nodes that do not comply with the rules for export
        /// until they are fixed.
        /// </summary>
        private ArrayList m_oErrorNodes;

        /// <summary>
        /// Nodes that can be exported in a MPP-Report.
        /// </summary>
        private ArrayList m_oNodesToBeRecorded;
        
        /// <summary>
        /// Object containing FATdata
        /// </summary>
        private CFATData m_oFatData;

        private string m_sMPPFileName; 
        private string m_sPath;

        public string DefaultPathSpecified{
            get
            {
                return m_sPath;
            }
            }

            
        /// <summary>
        /// Method to get information about InvalidAddress Node.
        /// </summary>
        public ArrayList ErrorNodes
        {
            get
            {
                return m_oErrorNodes;
            }
        }
        
        /// <summary>
        /// CMPPManager constructor.
        /// </summary>
        /// <param name="Env">
        /// IEnvironment
        /// </param>
        /// <param name="oFatData">
        /// Object containing FATdata
        /// </param>
        /// <param name="sMPPFileName">
        /// string containing the filename of the MPP file.
        /// </param>
        public CMPPManager(IEnvironment Env, CFATData oFatData, string sMPPFileName)
        {
            m_oEnv = Env;
            m_oMPPDataCollection = new CMPPDataCollection(m_oEnv, oFatData);
            m_oMPPGenerator = new CMPPGenerator(m_oEnv);
         
            
            m_oMPPGenerator.LogFilePath = sMPPFileName;
            m_oErrorNodes = new ArrayList();
            m_oErrorNodes.Clear();
            m_oNodesToBeRecorded = new ArrayList();
            m_oNodesToBeRecorded.Clear();
            m_oFatData = oFatData;
            m_sMPPFileName = sMPPFileName;

            // CR 1130326
            m_sPath = Path.GetDirectoryName(m_sMPPFileName);
        }

        /// <summary>
        /// generates an MPP-Report.
        /// </summary>
        public void CreateMPPReport()
        {
            CDisplayMessages displayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
            DialogResult dlgResult = DialogResult.Cancel;
            CMPPErrorDialog oMPPErrorDialog = new CMPPErrorDialog(m_oEnv,this);

            //Coding for fixing the issue TR 0052506
            displayMessages.DisplaySpecialMessage(0);


            try
            {
                // A failure while collecting is reported to the user and no report is written.
                m_oMPPDataCollection.GetAllNoedsForMPPDisplay(m_oNodesToBeRecorded, m_oErrorNodes);
            }
            catch (Exception ex)
            {
                displayMessages.EndSpecialMessage();
                MessageBox.Show(ex.Message);
                return;
            }

            displayMessages.EndSpecialMessage();

           

            // The error dialog is shown only when errors exist. Without errors the report is
            // written straight away; with errors it is written only if the dialog returns OK.
            if (m_oErrorNodes.Count > 0)
            {
                 dlgResult = oMPPErrorDialog.ShowDialog();
            }
            else
            {
                dlgResult = DialogResult.OK;
            }
            if (dlgResult == DialogResult.OK)
            {
                 m_oMPPGenerator.writeMPPReport(m_oNodesToBeRecorded);
            }

            
        }

        /// <summary>
        /// Used for generating error log.
        /// </summary>
        /// <param name="slogFilePath"></param>
        public void CreateErrorReport(string slogFilePath)
        {
            CMPPErrorLog oMMPErrorLog = new CMPPErrorLog(m_oEnv);
            // Logs the error nodes from the last CreateMPPReport call; before any call the list is
            // empty.
            oMMPErrorLog.LogErrorReport(m_oErrorNodes, slogFilePath);
        }
        
    }
   
}
