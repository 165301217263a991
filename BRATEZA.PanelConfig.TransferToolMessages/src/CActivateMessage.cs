/*
 * Sends a panel activation request with a fixed activation type and handles the reply. SendMsg
 * reserves a sequence number and maps the panel to it before sending. On an OK reply, ProcessREPLY
 * removes that mapping again and raises the success callback. ToString gives the localized name of
 * this action.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages {
    public class CActivateMessage : CTransferToolMessageProcessor {
        public CActivateMessage(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv) {
        }

        /// <summary>
        /// oPanel is dereferenced without a null check, unlike the other senders, so a null panel
        /// throws here.
        /// </summary>
        public void SendMsg(CTreeNodePanel oPanel, ref byte iSequenceNumber) {
            byte activationType = 0x00;
			
            ArrayList oArray = new ArrayList();

            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
            oArray.Add(oPanel.ConnectionPanelNo);
            oArray.Add(oPanel.ConnectionNetworkNo);
            // Activation type is always 0x00 in this request.
            oArray.Add(activationType);

            m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(iSequenceNumber, oPanel);
            SendMessage(oArray, false, iSequenceNumber);
        }

        protected override byte ProcessERROR(CMessageRules oMessageRules) {
            if (OnErrorDelegate != null) {
                OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }

            return base.ProcessERROR(oMessageRules);
        }

        protected override bool ProcessREPLY(CMessageRules oMessageRules) {
            bool ret = false;
            ret = base.ProcessREPLY(oMessageRules);
            if (ret) {
                if (oMessageRules.MessageObject.StatusType == (byte)EMessageStatus.MESSAGE_INPROCESS) {
                    // This class uses the delegate fields directly, not the OnProcessDelegate and
                    // OnSuccessDelegate names the other processors use.
                    if (m_oOnProcessingDelegate != null) {
                        m_oOnProcessingDelegate(this, null);
                    }
                } else if (oMessageRules.MessageObject.StatusType == (byte)EMessageStatus.MESSAGE_OK) {
                    // The node map entry for the reply's sequence number is dropped here. Any
                    // exception from the lookup, cast or removal is swallowed, so the success
                    // callback still fires.
                    try {
                        CTreeNodePanel oPanel = (CTreeNodePanel) m_oConnectionTypeProcessor.NodeMsgMap.GetNode(oMessageRules.MessageObject.MessageHeader.SequenceNumber);
                        m_oConnectionTypeProcessor.NodeMsgMap.RemoveEntry(oMessageRules.MessageObject.MessageHeader.SequenceNumber);
                    } catch(Exception) {
                    }

                    if (m_oOnSuccessDelegate != null) {
                        m_oOnSuccessDelegate(this, null);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the localized text of rs_ActivatePanel from the environment.
        /// </summary>
        public override string ToString() {
            return m_oEnv.GetResource((int)EResourceString.rs_ActivatePanel);
        }
    }
}
