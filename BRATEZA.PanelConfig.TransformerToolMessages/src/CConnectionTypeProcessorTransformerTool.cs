/*
 * Sets up the transformer-tool connection. The constructor installs CTransformerToolEnums to read
 * status bytes. CreateSpecificObjects registers one message processor per transformer message type
 * in m_oSubMessageHandlers, keyed by the message type's string. The init processor is also kept in
 * m_oInitMessageProcessor so SendInitMessage can reach it directly, which means
 * CreateSpecificObjects must run first. SendInitMessage and Reset share m_bInitMessageSent, so the
 * init message goes out once until Reset clears the flag.
 */
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CConnectionTypeProcessorTransformerTool : CConnectionTypeProcessor
    {

        #region VARIABLES

        /// <summary>
        /// Guards SendInitMessage; it is true from the first send until Reset.
        /// </summary>
        private bool m_bInitMessageSent;
        /// <summary>
        /// Held for callers through DataVersionNumber; this class only stores it.
        /// </summary>
        private uint m_iDataVersionNumber;

        #endregion

        #region PROPERTIES

        public uint DataVersionNumber
        {
            get { return m_iDataVersionNumber; }
            set { m_iDataVersionNumber = value; }
        }

        #endregion

        #region CONSTRUCTORS

        public CConnectionTypeProcessorTransformerTool(CCommunicationHandler oCommunicationHandler, string sTypeName, IEnvironment oEnv ) : base(oCommunicationHandler, sTypeName, oEnv )
        {
            m_bInitMessageSent = false;
            m_iDataVersionNumber = 0;
            // Status bytes on this connection are judged by transformer rules, for example
            // TR_IN_PROGRESS counts as continue rather than as a final reply.
            EnumsObject = new CTransformerToolEnums();
        }

        #endregion

        #region PUBLIC METHODS

        public override void CreateSpecificObjects()
        {

            // PC message processors

            CMessageType oMessageType = null;
            CMessageProcessor oProcessor = null;

            // Initialise client-server

            if(m_oEnv.SinglePanelMode) 
            {
                // Single-panel mode uses the original init type (byte 1), and otherwise Init_V2
                // (byte 7) is used; CTransformerInitMessage handles either one.
                oMessageType = new CMessageType((byte) MessageTypes.Init);
            }
            else
            {
                oMessageType = new CMessageType((byte) MessageTypes.Init_V2);
            }
            oProcessor = new CTransformerInitMessage(this, oMessageType, m_oEnv);  
            // Kept separately so SendInitMessage can cast and call it without a lookup in the
            // handler table.
            m_oInitMessageProcessor = oProcessor;
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oProcessor);

            // Shut down application

            oMessageType = new CMessageType((byte) MessageTypes.ShutDown);
            oProcessor = new CApplicationShutDown(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oProcessor);

            // Convert file to binary format

            oMessageType = new CMessageType((byte) MessageTypes.ToBinary);
            oProcessor = new CToBinary(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oProcessor);

            // Convert file to binary format (XPR - dont save to file, send back to RPS in binary format buffer)

            oMessageType = new CMessageType((byte) MessageTypes.ToBinaryNet);
            oProcessor = new CToBinaryNet(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oProcessor);

            // Convert file to XML format

            oMessageType = new CMessageType((byte) MessageTypes.ToXML);
            oProcessor = new CToXML(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oProcessor);

            // Convert file to XML format (XPR - dont save to file, send back to RPS in txt buffer)

            oMessageType = new CMessageType((byte) MessageTypes.ToXMLNet);
            oProcessor = new CToXMLNet(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oProcessor);

            m_oSubMessageHandlers.TrimToSize();

        }

        public override void SendInitMessage()
        {

            if (!m_bInitMessageSent)
            {
                // The flag is set before sending, so any later call sends nothing until Reset
                // runs.
                m_bInitMessageSent = true;
                ((CTransformerInitMessage) m_oInitMessageProcessor).SendInitMessage();
            }

        }

        public override void Reset()
        {

            // Lets the next SendInitMessage call send the init message again.
            m_bInitMessageSent = false;

        }

        #endregion

        #region PRIVATE METHODS

        #endregion

    }
}
