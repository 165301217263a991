/*
 * Handles the CMS connection-made message and can send a matching status message back. When a
 * message arrives, three strings are read in turn from the reply data into the communication
 * handler's RPSStartMessage, and that start message is marked as already connected.
 * SendConnectStatusMessage sends the three values currently stored in that same RPSStartMessage,
 * so it repeats whatever was last saved there. Every access casts CommunicationHandler to
 * CMagicPanelCMSHandler, and the cast throws if the handler is of another type.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	public class CConnectionMade : CCMSMessageHandler
	{
		public CConnectionMade(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
			: base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
		}

		protected override bool ProcessCOMMAND(CMessageRules oMessageRules)
		{
         int iOffset;
         // One buffer is reused for all three fields, because each value is copied into a property
         // before the next read.
         string sTemp = "";

         // Parsing starts at ReplyDataOffset. Each GetString returns the offset for the next
         // field, so the reads have to keep the user name, password, link identifier order of the
         // message layout.
         iOffset = ReplyDataOffset();
         iOffset = oMessageRules.GetString(ref sTemp, iOffset);
         ((CMagicPanelCMSHandler)(ConnectionTypeProcessor.CommunicationHandler)).RPSStartMessage.UserName = sTemp;
         iOffset = oMessageRules.GetString(ref sTemp, iOffset);
         ((CMagicPanelCMSHandler)(ConnectionTypeProcessor.CommunicationHandler)).RPSStartMessage.Password = sTemp;
         iOffset = oMessageRules.GetString(ref sTemp, iOffset);
         ((CMagicPanelCMSHandler)(ConnectionTypeProcessor.CommunicationHandler)).RPSStartMessage.LinkIdentifier = sTemp;

         ((CMagicPanelCMSHandler)(ConnectionTypeProcessor.CommunicationHandler)).RPSStartMessage.CMSAlreadyConnected = true;

         return true;
		}

      public void SendConnectStatusMessage()
      {
         byte bSeqNum = 0;
         ArrayList oComponents = new ArrayList();

         oComponents.Clear();
         oComponents.Add(((CMagicPanelCMSHandler)(ConnectionTypeProcessor.CommunicationHandler)).RPSStartMessage.UserName);
         oComponents.Add(((CMagicPanelCMSHandler)(ConnectionTypeProcessor.CommunicationHandler)).RPSStartMessage.Password);
         oComponents.Add(((CMagicPanelCMSHandler)(ConnectionTypeProcessor.CommunicationHandler)).RPSStartMessage.LinkIdentifier);

         // A free sequence number is taken and the message is sent with it. The entry is then
         // removed under the same message type and number.
         m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref bSeqNum);
         this.SendMessage(oComponents, false, bSeqNum);
         m_oConnectionTypeProcessor.RemoveSentMessage(this.MessageType, bSeqNum);
			
			try
			{
				// Any logging error is swallowed, so it cannot undo or interrupt the send that has
				// already happened.
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
			}
			catch (Exception)
			{
			}

      }

		public override string ToString()
		{
			return m_oEnv.GetResource(93632);
		}
	}
}
