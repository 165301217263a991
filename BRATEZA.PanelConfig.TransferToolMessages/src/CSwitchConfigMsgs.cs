/*
 * Sends a request for a panel to switch to a given configuration number, then handles the panel's
 * reply. The send stores the requested number, and a successful reply reports that number to the
 * CMS status messages when CMS mode is active. Both a success and an error are passed on to the
 * registered delegates.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public class CSwitchConfigMsgs : CTransferToolMessageProcessor
    {
        private byte m_byConfigNumber = 0;

        public CSwitchConfigMsgs(CConnectionTypeProcessor oConnectionTypeProcessor,
                                CMessageType oMessageType,
                                IEnvironment oEnv)
                            : base(oConnectionTypeProcessor,
                                    oMessageType,
                                    oEnv)
        {
        }

        /// <summary>
        /// With a null panel, the request is addressed to the panel and network the communication
        /// handler is currently connected to. The payload is then panel, network and config number,
        /// in that order.
        /// </summary>
        public void SendSwitchonfigMessage(CTreeNodePanel oPanel, byte byConfigNumber)
        {
            ArrayList oList = new ArrayList();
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
            // The number is kept so that ProcessREPLY can report it. A later send overwrites it
            // before an earlier reply is handled.
            m_byConfigNumber = byConfigNumber;
            SendMessage(oList, false);
            oList.Clear();
            oList = null;
        }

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
        /// Process the result of switching the configuration.
        /// </summary>
        /// <param name="oMessageRules">The o message rules.</param>
        /// <returns></returns>
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            bool bResult = false;

            bResult = base.ProcessREPLY(oMessageRules);
            // Success requires the base reply handling to succeed and the status type to be
            // exactly 0. The != 5 test adds nothing once == 0 holds.
            if (bResult == true && oMessageRules.MessageObject.StatusType != 5 &&
                oMessageRules.MessageObject.StatusType == 0
                )
            {
                // Any failure while reporting to CMS is swallowed, so the success delegate below
                // still runs.
                try
                {
                    if (m_oEnv.IsInCMSMode && CMSManager != null)
                    {
                        CMSManager.StatusMessages.ConfigSwitched(m_byConfigNumber.ToString());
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
            // Display name, taken from the environment's resource 10348.
            return m_oEnv.GetResource(10348);
        }

    }
}
