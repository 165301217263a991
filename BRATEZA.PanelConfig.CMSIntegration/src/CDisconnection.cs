/*
 * Handles the CMS disconnection message. When one is received, CMSAlreadyConnected is cleared on
 * the shared RPSStartMessage. SendDisconnectStatusMessage sends the message with no fields and
 * then logs it.
 */
using System;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	public class CDisconnection : CCMSMessageHandler
	{
		public CDisconnection(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
			: base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
		}

		protected override bool ProcessCOMMAND(CMessageRules oMessageRules)
		{
         // Any exception, including a failed cast of the handler, is ignored, and the method still
         // returns true.
         try
         {
            ((CMagicPanelCMSHandler)(ConnectionTypeProcessor.CommunicationHandler)).RPSStartMessage.CMSAlreadyConnected = false;
         }
         catch (Exception){ }

         return true;
		}

      public void SendDisconnectStatusMessage()
      {
         byte bSeqNum = 0;

         m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref bSeqNum);
         // A null components list sends the message with no body fields.
         this.SendMessage(null, false, bSeqNum);
         m_oConnectionTypeProcessor.RemoveSentMessage(this.MessageType, bSeqNum);
			
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
			}
			catch (Exception)
			{
			}
		}

		public override string ToString()
		{
			return m_oEnv.GetResource(93633);
		}
	}
}
