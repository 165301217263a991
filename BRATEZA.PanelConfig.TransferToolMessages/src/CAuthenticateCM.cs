/*
 * Sends a request to authenticate a CM on a panel and passes replies to the inherited callbacks.
 * SendAuthenticateCM fills the caller's sequence number, records the panel under it in the node
 * map and sends a payload holding only panel and network numbers. ProcessREPLY and ProcessERROR
 * then handle the answer.
 */
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages {
    public class CAuthenticateCM : CTransferToolMessageProcessor {
        public CAuthenticateCM(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv) {
        }

        /// <summary>
        /// The error callback receives the status byte before the base handling runs.
        /// </summary>
        protected override byte ProcessERROR(CMessageRules oMessageRules) {
            if (OnErrorDelegate != null) {
                OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            return base.ProcessERROR(oMessageRules);
        }

        /// <summary>
        /// In-process and OK statuses each raise their callback only when the base accepted the
        /// reply. Other statuses raise none and return the base result.
        /// </summary>
        protected override bool ProcessREPLY(CMessageRules oMessageRules) {
            bool ret = base.ProcessREPLY(oMessageRules);
            if (ret == true) {
                if (oMessageRules.MessageObject.StatusType == (byte)EMessageStatus.MESSAGE_INPROCESS) {
                    if (OnProcessDelegate != null) {
                        OnProcessDelegate(this, null);
                        return ret;
                    }
                } else if (oMessageRules.MessageObject.StatusType == (byte)EMessageStatus.MESSAGE_OK) {
                    if (OnSuccessDelegate != null) {
                        OnSuccessDelegate(this, null);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// iSequenceNumber is overwritten with a free number, which the caller gets back to match
        /// the reply.
        /// </summary>
        public void SendAuthenticateCM(CTreeNodePanel oPanel, ref byte iSequenceNumber) {
            ArrayList oArray = new ArrayList();

            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);

            // A null oPanel targets the connected panel and network, and null is what gets mapped.
            if (oPanel != null) {
                oArray.Add(oPanel.ConnectionPanelNo);
                oArray.Add(oPanel.ConnectionNetworkNo);
            } else {
                oArray.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                oArray.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }

            // The mapping is added before sending, so it exists when the reply arrives.
            m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(iSequenceNumber, oPanel);
            SendMessage(oArray, false, iSequenceNumber);
        }
    }
}
