/*
 * Requests the number of history entries from a panel and reports the answer through delegates.
 * SendGetNoOfHistoryEntries reserves a sequence number, ties it to the panel in the connection
 * processor's node map, and sends the panel and network numbers. The reply comes back through
 * ProcessREPLY or ProcessERROR, which call the progress, success or error delegate.
 */
using BRATEZA.PanelConfig.Common;
using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public class CGetNoOfHistoryEntries : CTransferToolMessageProcessor
	{
        public CGetNoOfHistoryEntries(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {

        }

		/// <summary>
		/// Sends the request for the number of history entries
		/// </summary>
		/// <param name="oPanel">Panel</param>
		/// <param name="iSequenceNumber">Sequence Number</param>
		public void SendGetNoOfHistoryEntries(CTreeNodePanel oPanel,ref byte iSequenceNumber)
		{
            ArrayList arrValues = new ArrayList();
       
            // The caller's sequence number is overwritten with a free one, so after the call the
            // caller holds the number this message really uses.
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);

			arrValues.Add(oPanel.ConnectionPanelNo);
			arrValues.Add(oPanel.ConnectionNetworkNo);
			ShowErrors = true;
			
            // The panel is registered under the sequence number before sending, so that a reply
            // with that number can be matched back to this panel.
            m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(iSequenceNumber,oPanel);
			SendMessage(arrValues,false,iSequenceNumber);
		}

		/// <summary>
		/// Processes error signal
		/// </summary>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
		{
            if (OnErrorDelegate != null)
            {
				OnErrorDelegate(this,oMessageRules.MessageObject.StatusType,oMessageRules);
			}
			return base.ProcessERROR (oMessageRules);
		}

		/// <summary>
		/// Processes reply signal
		/// </summary>
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
            bool bRet = base.ProcessREPLY(oMessageRules);
			bool bDone = bRet;

            object[] sender = new object[2];
            
			// Delegates fire only when the base class accepted the reply.
			if (bDone)
			{
				if(oMessageRules.MessageObject.StatusType == 5)
				{
					//wait for next reply from panel
                    if (OnProcessDelegate != null)
                    {
						OnProcessDelegate(this,oMessageRules.ScopeOfMessage);
					}
				}
				else
                    if (oMessageRules.MessageObject.StatusType == 0)
				{//successful retrieval of values (reply with data)
				
                    if (OnSuccessDelegate != null)
                    {
						uint iIndex = 0;
	
                        // The count is written into iIndex through the ref argument and passed on
                        // as sender[1], with the message scope as sender[0].
                        int iOffset = ReplyDataOffsetAfterLucaError(oMessageRules);

                        iOffset = oMessageRules.GetUnSignedLong(ref iIndex, iOffset);
                        sender[0] = oMessageRules.ScopeOfMessage;
                        sender[1] = iIndex;
                        OnSuccessDelegate(this, sender);
					}
				}
				
			}
			// Statuses other than 0 and 5 raise no delegate here.
			return bRet;
		}
        
        public override void Dispose()
        {
            base.Dispose();
        }


        public override string ToString()
        {
            return "History Count";
        }
	}
}
