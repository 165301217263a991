/*
 * Handles a panel's report of which nodes it can see, given as a series of one-byte RSN values.
 * ProcessCOMMAND first gathers the known panel and network nodes under the panel the connection is
 * attached to. It then matches each reported RSN against them. Matched panels are flagged as
 * received, known panels left unmatched are flagged as not received, and RSNs that match no node
 * are published through CNewNodesFound. Errors are passed to the registered error delegate before
 * the base handling runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    /// <summary>
    /// Processor for the node-state report message, built on the shared transfer-tool message
    /// processor.
    /// </summary>
    public class CReportNodeStateChanges : CTransferToolMessageProcessor
    {
        #region Constructor
        public CReportNodeStateChanges(CConnectionTypeProcessor oConnectionTypeProcessor,
            CMessageType oMessageType,
            IEnvironment oEnv)
            : base(oConnectionTypeProcessor,
                   oMessageType,
                   oEnv)
        {
        }
        #endregion

        #region Private
        /// <summary>
        /// Gets the disconnectMessageProcessor for this connection type instance
        /// </summary>
        /// <value>The disconnect message processor.</value>
        private CDisconnectMessage DisconnectMessageProcessor
        {
            // Looks up the processor registered under the string form of the byte 2 and casts it
            // to CDisconnectMessage. Any exception, including a failed cast, gives null.
            get
            {
                try
                {
                    byte byDisconnectMessage = 2;
                    return (CDisconnectMessage)m_oConnectionTypeProcessor.GetMessageProcessor(
                        byDisconnectMessage.ToString());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
        #endregion

        #region Protected
        /// <summary>
        /// Processes the node states reported by the panel.
        /// </summary>
        /// <param name="oMessageRules">CMessageRules Object.</param>
        /// <returns>bool.</returns>
        protected override bool ProcessCOMMAND(CMessageRules oMessageRules)
        {
            // Nothing in this method sets bResult after this point, so the method returns false
            // whether or not processing succeeds.
            bool bResult = false;
            try
            {
                int iStartIndex = 0;
                // The loop runs once per unit of MessageHeader.Length and reads one RSN byte each
                // pass.
                int iMaxIndex = oMessageRules.MessageObject.MessageHeader.Length;
                CTreeNodePanel oTreeNodePanel = null;
                ArrayList oAllNewPanels = new ArrayList();

                List<IConfigurationNode> oAllPanelNodes = new List<IConfigurationNode>();
                List<IConfigurationNode> oAllNetworkNodes = new List<IConfigurationNode>();
                bool bFound = false;

                // These lists are working copies. Matched entries are removed from them so that
                // whatever remains after the loop is the set of nodes that were not reported.
                m_oNetworkChecks.GetAllPanelNodes(oAllPanelNodes, ConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo);
                // The count is taken before any removal and is compared with the leftover count
                // after the loop.
                int iTotalPanel = oAllPanelNodes.Count;

                m_oNetworkChecks.GetAllNetworkNodes(oAllNetworkNodes, ConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo);

                for (int i = 0; i < iMaxIndex; ++i)
                {
                    byte byRSN = 0;
                    // GetByte fills byRSN and returns the index just past the byte it read, which
                    // moves the cursor forward.
                    iStartIndex = oMessageRules.GetByte(ref byRSN, iStartIndex);

                    if (oAllPanelNodes.Count > 0)
                    {
                        foreach (CTreeNodePanel temp in oAllPanelNodes)
                        {
                            if (temp.RSN == byRSN)
                            {
                                bFound = true;
                                oTreeNodePanel = temp;
                                break;
                            }
                        }
                    }
                    // A reported panel is removed together with its network node. A repeated RSN
                    // later in the same message therefore finds neither and, if it is 240 or less,
                    // is listed as new.
                    if (oTreeNodePanel != null)
                    {
                        oAllPanelNodes.Remove(oTreeNodePanel);
                        oAllNetworkNodes.Remove(oTreeNodePanel.NetworkNode);
                        oTreeNodePanel.NodeStateInfoReceived = true;
                    }

                    // RSNs that matched a known panel skip this check, and RSNs above 240 are
                    // never listed as new.
                    if (!bFound && byRSN <= 240)
                    {
                        foreach (CTreeNodeNetwork iTemp in oAllNetworkNodes)
                        {
                            if (iTemp.RSN == byRSN)
                            {
                                bFound = true;
                                break;
                            }
                        }

                        if (!bFound)
                        {
                            oAllNewPanels.Add(byRSN);

                        }
                    }
                    // Per-RSN state is reset so that a match from this pass cannot carry into the
                    // next byte.
                    oTreeNodePanel = null;
                    bFound = false;

                }

                // Every panel still left in the list was absent from this report.
                foreach (CTreeNodePanel oTemp in oAllPanelNodes)
                {
                    // any panels that were not reported
                    // are now to be set to not received.
                    oTemp.NodeStateInfoReceived = false;
                }


                //Bug#560
                if (m_oEnv.IPConnectionMode && !m_oEnv.IsPanel_2_12_And_Above)
                {
                    // The node two parent levels above the connected panel is cast to
                    // CTreeNodesNode.
                    CTreeNodesNode connectedNode = this.ConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo.m_oParent.m_oParent as CTreeNodesNode;
                    // Example: with 3 known panels and 1 reported, 2 remain and 2 is not 3, so
                    // Disconnect is cleared. It is also cleared when no panels are known, because
                    // the count is then 0.
                    if (oAllPanelNodes.Count <= 0 || oAllPanelNodes.Count != iTotalPanel)
                        connectedNode.Disconnect = false;
                }

                // The timestamp and a copy of the new-RSN list are written between AcquireLock and
                // FreeLock, so they are replaced together. Any exception in the method is
                // swallowed by the empty catch.
                CNewNodesFound.AcquireLock();
                CNewNodesFound.DataReceive = DateTime.Now;
                CNewNodesFound.AllNewPanels = new ArrayList(oAllNewPanels);
                CNewNodesFound.FreeLock();
            }
            catch (Exception)
            {
            }



            return bResult;
        }

        /// <summary>
        /// Notifies the error delegate with the message's status type, then returns whatever the
        /// base error handling returns.
        /// </summary>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            if (OnErrorDelegate != null)
            {
                OnErrorDelegate(this,
                    oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            return base.ProcessERROR(oMessageRules);
        }
        #endregion
    }
}
