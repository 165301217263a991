/*
 * Connection type processor for the CMS tool. It uses CCMSEnums for status bytes, registers six
 * message processors keyed by the text of their message type, and sends the type 48 start message
 * once per connection. SendInitMessage relies on CreateSpecificObjects having set the init
 * processor, and Reset re-arms the start message for the next connection.
 */
using BRATEZA.PanelConfig.CMSIntegration;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CConnectionTypeProcessorCMSIntegration : CConnectionTypeProcessor
    {
        /// <summary>
        /// True once the start message has gone out; cleared only by Reset.
        /// </summary>
        private bool m_bInitMessageSent;

        public CConnectionTypeProcessorCMSIntegration(CCommunicationHandler oCommunicationHandler, string sTypeName, IEnvironment oEnv)
            : base(oCommunicationHandler, sTypeName, oEnv)
        {
            m_bInitMessageSent = false;
            EnumsObject = new CCMSEnums();
        }

        /// <summary>
        /// Add all message Processors to this dictionary.
        /// </summary>        
        public override void CreateSpecificObjects()
        {
            CMessageType oMessageType1 = new CMessageType(48);
            CMessageProcessor oMessageProcessor1 = new CRPSStart(this, oMessageType1, m_oEnv);
            // The type 48 processor doubles as the init processor that SendInitMessage casts to
            // CRPSStart.
            m_oInitMessageProcessor = oMessageProcessor1;
            // CMagicPanelCMSHandler's getters look processors up by the decimal text of these same
            // numbers, so a changed code must change in both places.
            m_oSubMessageHandlers.Add(oMessageType1.ToString(), oMessageProcessor1);

            CMessageType oMessageType2 = new CMessageType(49);
            CMessageProcessor oMessageProcessor2 = new CRPSStop(this, oMessageType2, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType2.ToString(), oMessageProcessor2);

            CMessageType oMessageType3 = new CMessageType(54);
            CMessageProcessor oMessageProcessor3 = new CConnectionMade(this, oMessageType3, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType3.ToString(), oMessageProcessor3);

            CMessageType oMessageType4 = new CMessageType(55);
            CMessageProcessor oMessageProcessor4 = new CDisconnection(this, oMessageType4, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType4.ToString(), oMessageProcessor4);

            CMessageType oMessageType5 = new CMessageType(56);
            CMessageProcessor oMessageProcessor5 = new CPanelReboot(this, oMessageType5, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType5.ToString(), oMessageProcessor5);

            CMessageType oMessageType6 = new CMessageType(50);
            CMessageProcessor oMessageProcessor6 = new CMSStatusMessages(this, oMessageType6, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType6.ToString(), oMessageProcessor6);

            m_oSubMessageHandlers.TrimToSize();
        }

        /// <summary>
        /// This function is used to send first message on connection for each software.
        /// </summary>
        public override void SendInitMessage()
        {
            if (!m_bInitMessageSent)
            {
                // Set before the send, so any later call does nothing until Reset, even if the
                // send throws and InitOver is never raised.
                m_bInitMessageSent = true;

                ((CRPSStart)m_oInitMessageProcessor).SendRPSStartMessage();

                InitOver = true;
            }
        }

        /// <summary>
        /// This function is used to clear variable.
        /// </summary>
        public override void Reset()
        {
            // Only re-arms the start message; the registered processors and InitOver are left as
            // they are.
            m_bInitMessageSent = false;
        }
    }
}
