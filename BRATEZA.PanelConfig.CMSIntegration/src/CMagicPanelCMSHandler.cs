/*
 * Communication handler for the CMS tool link. CreateAllObjects builds one CCMSPhysicalConnection
 * and one CConnectionTypeProcessorCMSIntegration and registers both under the key "CMSTOOL".
 * StartCommunication then opens that connection with the port and address from the options file
 * parser and starts the base timer, so it must run after CreateAllObjects. The typed getters fetch
 * individual message processors from the connection type processor by message type code. The
 * handler also owns a sent-messages log created in the constructor.
 */
using System;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CMagicPanelCMSHandler : CCommunicationHandler
    {
        #region Variable initialization

        protected CConnectionTypeProcessorCMSIntegration m_oCMSConnectionTypeProcessor;
        protected COptionFileParser m_oOptionsFileParser;
        protected CCMSMessagesSent m_oMessagesLog;

        #endregion


        #region Public/Protected Functions
        /// <summary>
        /// Returns the type 49 processor, or null when CreateAllObjects has not run yet or the
        /// lookup throws or yields another type; the other typed getters below follow the same
        /// pattern with their own code.
        /// </summary>
        public CRPSStop RPSStopMessage
        {
            get
            {
                try
                {
                    // The byte's ToString gives the decimal text "49", the form used as the lookup
                    // key.
                    byte iMessageType = 49;
                    return (CRPSStop)m_oCMSConnectionTypeProcessor.GetMessageProcessor(iMessageType.ToString());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Type 48 processor, which is also the init processor used by SendInitMessage.
        /// </summary>
        public CRPSStart RPSStartMessage
        {
            get
            {
                try
                {
                    byte iMessageType = 48;
                    return (CRPSStart)m_oCMSConnectionTypeProcessor.GetMessageProcessor(iMessageType.ToString());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public CConnectionMade RPSConnectionMadeMessage
        {
            get
            {
                try
                {
                    byte iMessageType = 54;
                    return (CConnectionMade)m_oCMSConnectionTypeProcessor.GetMessageProcessor(iMessageType.ToString());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public CDisconnection RPSDisconnectionMessage
        {
            get
            {
                try
                {
                    byte iMessageType = 55;
                    return (CDisconnection)m_oCMSConnectionTypeProcessor.GetMessageProcessor(iMessageType.ToString());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public CPanelReboot RPSRebootMessage
        {
            get
            {
                try
                {
                    byte iMessageType = 56;
                    return (CPanelReboot)m_oCMSConnectionTypeProcessor.GetMessageProcessor(iMessageType.ToString());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Type 50 processor; like the others, null on any lookup or cast failure.
        /// </summary>
        public CMSStatusMessages StatusMessages
        {
            get
            {
                try
                {
                    byte iMessageType = 50;
                    return (CMSStatusMessages)m_oCMSConnectionTypeProcessor.GetMessageProcessor(iMessageType.ToString());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public static string MagicPanelCMSCommHandler
        {
            get { return "CMSCOMMUNICATIONMANAGER"; }
        }

        /// <summary>
        /// Shared key for both the physical connection and the connection type processor
        /// collections, and the type name passed to each.
        /// </summary>
        public static string CMSIntegration
        {
            get { return "CMSTOOL"; }
        }

        public COptionFileParser OptionsFileParser
        {
            get { return m_oOptionsFileParser; }
        }

        public CCMSMessagesSent MessagesLog
        {
            get
            {
                return m_oMessagesLog;
            }
        }
        #endregion

        public CMagicPanelCMSHandler(IEnvironment oEnv, double iDuration, string sName, COptionFileParser oFileParser)
            : base(oEnv, iDuration, sName)
        {
            m_oOptionsFileParser = oFileParser;
            // Stays null until CreateAllObjects, so the typed getters return null before then.
            m_oCMSConnectionTypeProcessor = null;

            // The log exists from construction, whether or not a connection is ever created.
            m_oMessagesLog = new CCMSMessagesSent();
        }

        #region Public Functions

        public override void CreateAllObjects()
        {
            CCMSPhysicalConnection oMagicPanelCMSCCPhysicalConnection = new CCMSPhysicalConnection(this, CMagicPanelCMSHandler.CMSIntegration, m_oEnv);

            //Instantiate Messages
            CConnectionTypeProcessorCMSIntegration oMagicPanelCMSMessages = new CConnectionTypeProcessorCMSIntegration(this, CMagicPanelCMSHandler.CMSIntegration, m_oEnv);
            // The processor and the handler both take their temp folder from the environment's
            // RPSTempFolderPath.
            oMagicPanelCMSMessages.TempPath = m_oEnv.RPSTempFolderPath;
            m_oCMSConnectionTypeProcessor = oMagicPanelCMSMessages;

            //Temp Path for storing Binary Files
            m_sTempPath = m_oEnv.RPSTempFolderPath;
            // Each call replaces the temp file list with a fresh empty one.
            m_oTempFileCollection = new System.Collections.ArrayList();

            //Error Message is displayed only when an error occurs the first time.
            oMagicPanelCMSCCPhysicalConnection.ErrorDisplayed = true;

            //Only one thread can be present at a time.
            oMagicPanelCMSCCPhysicalConnection.MaxThreadsPossible = 1;

            // Registered under the same key that StartCommunication uses to find the connection to
            // initialise.
            m_oPhysicalConnection.Add(CMagicPanelCMSHandler.CMSIntegration, oMagicPanelCMSCCPhysicalConnection);
            m_oPhysicalConnection.TrimToSize();

            m_oConnentionTypeProcessors.Add(CMagicPanelCMSHandler.CMSIntegration, m_oCMSConnectionTypeProcessor);
            m_oConnentionTypeProcessors.TrimToSize();
        }

        public override void StartCommunication()
        {
            ((CPhysicalConnection)m_oPhysicalConnection[CMagicPanelCMSHandler.CMSIntegration]).InitPhysicalConnection(OptionsFileParser.PortNumber,OptionsFileParser.IPAddressToConnectTo);
            StartTimer();
        }

        public override void StopCommunication()
        {
            // Adds nothing to the base behaviour; the same holds for SocketDisposed below.
            base.StopCommunication();
        }

        #region Protected functions
        protected override void SocketDisposed()
        {
            base.SocketDisposed();
        }        

        #endregion

        #endregion
    }
}
