using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    /// <summary>
    /// Sends the RPS Stop message to the CMS panel
    /// </summary>
    public class CRPSStop : CCMSMessageHandler
    {
        /// <summary>
        /// Constructor for CRPSStop class
        /// </summary>
        /// <param name="oConnectionTypeProcessor">The connected panel</param>
        /// <param name="oMessageType">The message header we send to the CMS Panel</param>
        /// <param name="oEnv">Environment variables</param>
        public CRPSStop(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
        }

        /// <summary>
        /// Send the RPS Stop message to the CMS panel
        /// </summary>
        public void SendRPSStopMessage()
        {
            // Unlike the reboot message, this one takes no explicit sequence number and no sent
            // entry is removed afterwards.
            SendMessage((ArrayList)null, false);

            try
            {
                // Logging exceptions are discarded, so a log failure never reaches the caller
                // after the stop message has been sent.
                m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Get the resource string for this message
        /// </summary>
        /// <returns>Resource string describing the RPS Stop</returns>
        public override string ToString()
        {
            return m_oEnv.GetResource(93636);
        }
    }
}
