/*
 * Base message processor for the CMS link: it keeps the connection's communication handler, cast
 * to CMagicPanelCMSHandler, and reports no error text for any status.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CCMSMessageHandler : CMessageProcessor
    {

        #region Variable Initialization

        protected CMagicPanelCMSHandler m_oCMSMessageHandler;

        #endregion

        #region Constructor



        public CCMSMessageHandler(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
            // The cast throws if the connection type processor's handler is any other type, so
            // these processors only work under CMagicPanelCMSHandler.
            m_oCMSMessageHandler = (CMagicPanelCMSHandler)oConnectionTypeProcessor.CommunicationHandler;
        }

        #endregion
        public override bool GetErrorString(ref string sErrorString, ref bool bShowError, byte iStatus)
        {
            return false;
        }
    }
}
