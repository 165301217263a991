using System;
using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    /// <summary>
    /// Sends a request to switch a panel's firmware and reports success to the listener and, in CMS
    /// mode, to the monitoring station.
    /// </summary>
    public class CSwitchFirmwareMsgs : CTransferToolMessageProcessor
    {
        /// <summary>
        /// Number from the last send, read by the reply handler for the CMS report; each send from
        /// either overload overwrites it.
        /// </summary>
        private byte m_byConfigNumber = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="CSwitchFirmwareMsgs"/> class.
        /// </summary>
        /// <param name="oConnectionTypeProcessor">The o connection type processor.</param>
        /// <param name="oMessageType">Type of the o message.</param>
        /// <param name="oEnv">The o env.</param>
        public CSwitchFirmwareMsgs(CConnectionTypeProcessor oConnectionTypeProcessor,
                                    CMessageType oMessageType,
                                    IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
        }

        /// <summary>
        /// Sends a switch firmware message
        /// </summary>
        /// <param name="oPanel">The panel for which the
        /// switch fw message needs to be sent.</param>
        /// <param name="byConfigNumber">Configuration number.</param>
        public void SendSwitchFirmwareMsg(CTreeNodePanel oPanel, byte byConfigNumber)
        {
            ArrayList oList = new ArrayList();
            oList.Clear();

            // Payload order is panel number, network number, number to switch to. A null panel
            // targets the currently connected panel and network.
            if (oPanel != null)
            {
                oList.Add(oPanel.ConnectionPanelNo);
                oList.Add(oPanel.ConnectionNetworkNo);
            }
            else
            {
                oList.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                oList.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }

            oList.Add(byConfigNumber);
            // Stored before sending so it is set when the reply is processed.
            m_byConfigNumber = byConfigNumber;
            SendMessage(oList, false);
            oList.Clear();
            oList = null;
        }

        /// <summary>
        /// Sends a switch firmware message
        /// </summary>
        /// <param name="oPanel">The panel for which the
        /// switch fw message needs to be sent.</param>
        /// <param name="byConfigNumber">Configuration number.</param>
        /// <param name="iSequenceNumber">the sequence number of the message that is generated
        /// to send this message.</param>
        public void SendSwitchFirmwareMsg(CTreeNodePanel oPanel, byte byConfigNumber, ref byte iSequenceNumber)
        {
            ArrayList oList = new ArrayList();

            // A free sequence number is reserved before the message is built and is handed back
            // through the ref parameter, so the caller can pair the reply with this request.
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);

            oList.Clear();

            if (oPanel != null)
            {
                oList.Add(oPanel.ConnectionPanelNo);
                oList.Add(oPanel.ConnectionNetworkNo);
            }
            else
            {
                oList.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                oList.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }

            oList.Add(byConfigNumber);

            m_byConfigNumber = byConfigNumber;
            // Sent with the reserved sequence number rather than one chosen by SendMessage.
            SendMessage(oList, false, iSequenceNumber);
            oList.Clear();
            oList = null;
        }

        /// <summary>
        /// Raises the ERROR event with the error status
        /// </summary>
        /// <param name="oMessageRules">CMessageRules object.</param>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            if (OnErrorDelegate != null)
            {
                OnErrorDelegate(this,
                    oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            return base.ProcessERROR(oMessageRules);
        }

        /// <summary>
        /// Process the result of switching Firmware.
        /// </summary>
        /// <param name="oMessageRules">The o message rules.</param>
        /// <returns></returns>
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            bool bResult = false;

            bResult = base.ProcessREPLY(oMessageRules);
            // Only status 0 passes this test and counts as success.
            if (bResult == true && oMessageRules.MessageObject.StatusType != 5
                && oMessageRules.MessageObject.StatusType == 0)
            {
                // A failure while reporting to CMS is swallowed so the success listener is still
                // called.
                try
                {
                    if (m_oEnv.IsInCMSMode && CMSManager != null)
                    {
                        CMSManager.StatusMessages.FirmwareSwithced(m_byConfigNumber.ToString());
                    }
                }
                catch (System.Exception)
                {
                }
                if (OnSuccessDelegate != null)
                {
                    OnSuccessDelegate(this, null);
                }
            }
            return bResult;
        }

        public override string ToString()
        {
            return m_oEnv.GetResource(10349);
        }
    }
}
