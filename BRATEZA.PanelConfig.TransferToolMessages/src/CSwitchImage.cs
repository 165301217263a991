/*
 * Asks a panel to switch its active image, either firmware or another kind chosen by a selector
 * byte, at a given index. Each request's sequence number is recorded in the connection's
 * NodeMsgMap against the target panel. The reply and error handlers use that sequence number to
 * remove the entry once the exchange is finished. A status 5 reply fires the process delegate and
 * keeps the entry.
 */
using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public class CSwitchImage : CTransferToolMessageProcessor
    {
        #region Constructor
        public CSwitchImage(CConnectionTypeProcessor oConnectionTypeProcessor,
            CMessageType oMessageType,
            IEnvironment oEnv)
            : base(oConnectionTypeProcessor,
                oMessageType,
                oEnv)
        {
        }
        #endregion


        /// <summary>
        /// The panel is dereferenced with no null check, so the caller must pass one. The payload
        /// is panel, network, a selector byte (1 for firmware, otherwise 2), and the index.
        /// </summary>
        public void SendSwitchImageMessage(CTreeNodePanel oPanel, bool bFirmware, byte iIndex, ref byte iSequenceNumber)
        {
            ArrayList oList = new ArrayList();

            oList.Add(oPanel.ConnectionPanelNo);
            oList.Add(oPanel.ConnectionNetworkNo);
            if (bFirmware == true)
            {
                oList.Add((byte)1);
            }
            else
            {
                oList.Add((byte)2);
            }
            oList.Add(iIndex);
            // A free sequence number is reserved and written back to the caller through the ref
            // parameter. The same number goes on the message and keys the NodeMsgMap entry.
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
            SendMessage(oList, false, iSequenceNumber);
            m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(iSequenceNumber, oPanel);
        }

        #region Protected

        /// <summary>
        /// Calls the error delegate, then removes the map entry for this sequence number so an
        /// error ends the exchange.
        /// </summary>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            if (OnErrorDelegate != null)
            {
                OnErrorDelegate(this,
                    oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            m_oConnectionTypeProcessor.NodeMsgMap.RemoveEntry(
                oMessageRules.MessageObject.MessageHeader.SequenceNumber);
            return base.ProcessERROR(oMessageRules);
        }

        /// <summary>
        /// Handles the reply from Panel.
        /// </summary>
        /// <param name="oMessageRules">The o message rules.</param>
        /// <returns></returns>
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            bool bRetVal = base.ProcessREPLY(oMessageRules);
            if (bRetVal)
            {
                CTreeNodePanel oPanel = (CTreeNodePanel)
                    m_oConnectionTypeProcessor.NodeMsgMap.GetNode(
                    oMessageRules.MessageObject.MessageHeader.SequenceNumber);
                // Status 5 leaves the map entry in place, so a later reply with the same sequence
                // number can still be matched. The early return gives the same value as the final
                // return.
                if (oMessageRules.MessageObject.StatusType == 5)
                {
                    if (OnProcessDelegate != null)
                    {
                        OnProcessDelegate(this, null);
                        return bRetVal;
                    }
                }
                else if (oMessageRules.MessageObject.StatusType == 0)
                {
                    // Status 0 ends the exchange, so the entry is removed before success is
                    // signalled. Other status values leave the entry in place and fire no
                    // delegate.
                    m_oConnectionTypeProcessor.NodeMsgMap.RemoveEntry(
                        oMessageRules.MessageObject.MessageHeader.SequenceNumber);
                    if (OnSuccessDelegate != null)
                    {
                        OnSuccessDelegate(this, null);
                    }
                }
            }
            return bRetVal;
        }
        #endregion
    }
}
