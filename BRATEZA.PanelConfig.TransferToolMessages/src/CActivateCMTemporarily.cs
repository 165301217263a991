/*
 * Sends a request to temporarily activate a CM on a panel, built from four string parameters, and
 * passes replies to the inherited callbacks. SendActivateCMTemporarily fills the caller's sequence
 * number through ref, records the panel under that number in the node map and then sends.
 * ProcessREPLY and ProcessERROR handle the answer.
 */
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages {
    public class CActivateCMTemporarily : CTransferToolMessageProcessor {
        public CActivateCMTemporarily(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv) {
        }

        protected override byte ProcessERROR(CMessageRules oMessageRules) {
            if (OnErrorDelegate != null) {
                OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            return base.ProcessERROR(oMessageRules);
        }

        /// <summary>
        /// Callbacks fire only when the base accepted the reply, and then only for in-process or
        /// OK. The early return in the in-process branch yields the same value as falling through.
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
        /// oParmList needs at least four entries, or the indexer throws. Entries 0 to 2 are parsed
        /// as byte, uint and ushort, so text like "300" in entry 0 throws OverflowException and
        /// non-numeric text throws FormatException. Entry 3 is sent as a string.
        /// </summary>
        public void SendActivateCMTemporarily(CTreeNodePanel oPanel, ref byte iSequenceNumber, List<string> oParmList) {
            ArrayList oArray = new ArrayList();

            // Any value the caller passed in is replaced by a free sequence number.
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);

            // A null oPanel falls back to the connected panel and network.
            if (oPanel != null) {
                oArray.Add(oPanel.ConnectionPanelNo);
                oArray.Add(oPanel.ConnectionNetworkNo);
            } else {
                oArray.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                oArray.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }

            oArray.Add(System.Convert.ToByte(oParmList[0].ToString()));
            oArray.Add(System.Convert.ToUInt32(oParmList[1].ToString()));
            oArray.Add(System.Convert.ToUInt16(oParmList[2].ToString()));
            oArray.Add(oParmList[3].ToString());
            oArray.Add((uint)0);        // IPv4 Panels don't have an IPv6 address, so we send 0-IP, 0-port.
            // Port half of the zero IPv6 endpoint, sent as a 16-bit value.
            oArray.Add((ushort)0);  
            oArray.Add(""); // duress code for the couriers PIN
            oArray.Add(""); // close code for the couriers PIN

            m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(iSequenceNumber, oPanel);
            SendMessage(oArray, false, iSequenceNumber);
        }
    }
}
