/*
 * Builds and sends a request that switches locate LEDs on or off for a list of security items on a
 * panel, and passes the panel's replies to the inherited success, in-process and error callbacks.
 * SendActivateLed reserves a sequence number, registers the target node under it in the
 * connection's node map and then sends the payload. Answers come back through ProcessREPLY or
 * ProcessERROR.
 */
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages {
    public sealed class ActivateSiLocateLedMessageProcessor : CTransferToolMessageProcessor {
        public ActivateSiLocateLedMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv) {
        }

        /// <summary>
        /// Reports the reply's status byte to the error callback before the base handling runs.
        /// </summary>
        protected override byte ProcessERROR(CMessageRules oMessageRules) {
            OnErrorDelegate?.Invoke(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            return base.ProcessERROR(oMessageRules);
        }

        protected override bool ProcessREPLY(CMessageRules oMessageRules) {
            var ret = base.ProcessREPLY(oMessageRules);
            if (!ret) {
                return false;
            }

            // A status the base accepted raises a callback only for OK or in-process; any other
            // status raises none but still returns true.
            switch (oMessageRules.MessageObject.StatusType) {
                case (byte)EMessageStatus.MESSAGE_OK:
                    OnSuccessDelegate?.Invoke(this, null);
                    break;
                case (byte)EMessageStatus.MESSAGE_INPROCESS:
                    OnProcessDelegate?.Invoke(this, null);
                    break;
            }

            return true;
        }

        /// <summary>
        /// Payload order is panel, network, activate flag as one byte (true gives 1), then a type,
        /// number and sub-number triple per device. For two devices that is 3 + 2×3 = 9 fields. An
        /// empty list sends only the first three, and a null list throws in the loop. Returns the
        /// reserved sequence number.
        /// </summary>
        public byte SendActivateLed(CTreeNodePanel panelNode, bool activate, IList<ActivateLedItem> devices) {
            var oArray = new ArrayList();
            byte sequenceNumber = 0;

            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref sequenceNumber);

            // A null panelNode targets the panel and network the handler is connected to, and null
            // is still stored in the node map.
            if (panelNode != null) {
                oArray.Add(panelNode.ConnectionPanelNo);
                oArray.Add(panelNode.ConnectionNetworkNo);
            } else {
                oArray.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                oArray.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }

            oArray.Add(System.Convert.ToByte(activate));
            foreach (var activateItem in devices) {
                oArray.Add(activateItem.SiType.ToProtocolByte());
                oArray.Add(System.Convert.ToUInt16(activateItem.SiNumber));
                oArray.Add(System.Convert.ToByte(activateItem.SiSubNumber));
            }

            // The entry is added before sending, so it already exists when a reply with this
            // sequence number arrives.
            m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(sequenceNumber, panelNode);
            SendMessage(oArray, false, sequenceNumber);

            return sequenceNumber;
        }
    }
}
