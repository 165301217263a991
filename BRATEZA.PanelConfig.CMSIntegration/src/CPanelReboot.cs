using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    /// <summary>
    /// Sends the panel reboot message to the CMS panel
    /// </summary>
    public class CPanelReboot : CCMSMessageHandler
    {
        /// <summary>
        /// Constructor for CPanelReboot class
        /// </summary>
        /// <param name="oConnectionTypeProcessor">The connected panel</param>
        /// <param name="oMessageType">The message header we send to the CMS Panel</param>
        /// <param name="oEnv">Environment variables</param>
        public CPanelReboot(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
        }

        /// <summary>
        /// Send the panel reboot message to the CMS panel
        /// </summary>
        public void SendRebootMessage()
        {
            // SeqNo is filled by GetFreeSequenceNumber; the same number is used for sending and
            // then for removal, so it must be obtained first.
            byte SeqNo = 0;
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref SeqNo);
            SendMessage((ArrayList)null, false, SeqNo);
            // The sent entry is dropped right after sending, keyed by this message type and
            // sequence number.
            m_oConnectionTypeProcessor.RemoveSentMessage(MessageType, SeqNo);

            try
            {
                // Logging exceptions are discarded, so a log failure never reaches the caller once
                // the reboot has been sent.
                m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Get the resource string for this message
        /// </summary>
        /// <returns>Resource string describing the panel reboot</returns>
        public override string ToString()
        {
            return m_oEnv.GetResource(93634);
        }
    }
}
