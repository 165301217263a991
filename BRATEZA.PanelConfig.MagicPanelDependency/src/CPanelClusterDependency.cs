/*
 * Handles the top panel-cluster node. On loading, it expands the node in the tree and, in
 * networked mode, links every exported counter to the imported counters of the same name in other
 * networks. It builds the node's display name from its default name, the account name and the
 * property read with resource 20003. It also appends the saved file's last write time to the
 * tooltip.
 */
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CPanelClusterDependency:CNodeDependency
    {
        #region Private Members
        /// <summary>
        /// Standard .NET "F" pattern: full date with long time, formatted for the chosen culture.
        /// </summary>
        private const string m_sDateFormat = "F";
        #endregion
        #region constructor

        public CPanelClusterDependency(IEnvironment Env)
            : base(Env)
        {
        }
        #endregion

        #region Private methods - START
        /// <summary>
        /// Update the Imported Counter Link pointer with the exported counter object
        /// </summary>
        /// <param name="oAllNetworks">Networks</param>
        private void UpdateImportedCounterLinking(List<IConfigurationNode> oAllNetworks)
        {
            string sCounterKeytoBeChecked = null;

            // The foreach casts every entry to CTreeNodeNetwork, so the list must hold only
            // network nodes or an InvalidCastException is thrown.
            foreach(CTreeNodeNetwork oNetwork in oAllNetworks)
            {
                int iIndex = 0;
                //Exported counter for each network
                //And also all exported counter from gloabl are updated to all imported counters
                if(oNetwork.ExportedCountersMapping != null && oNetwork.ExportedCountersMapping.Count > 0)
                {
                    //For each exported counted mappping ID KEEPS Track of the position 
                    for (iIndex = 0; iIndex < oNetwork.ExportedCountersMapping.Count; iIndex++)
                    {
                        CTreeNodeExportedCounter oExportedCounter = (CTreeNodeExportedCounter)oNetwork.ExportedCountersMapping.GetByIndex(iIndex);
                        //Based on the counter name
                        sCounterKeytoBeChecked = oNetwork.ExportedCountersMapping.GetKey(iIndex).ToString();

                        // Every exported counter is checked against every other network, so the
                        // work grows with networks × counters × networks; a network is never
                        // linked to itself.
                        foreach (CTreeNodeNetwork oImportedNetwork in oAllNetworks)
                        {
                            if (oImportedNetwork != oNetwork)
                            {
                                if (oImportedNetwork.ImportedCountersMapping != null && oImportedNetwork.ImportedCountersMapping.Count > 0)
                                {
                                    // A network that does not import this counter name yields null
                                    // and is skipped.
                                    CTreeNodeImportedCounter oImportedCounter = (CTreeNodeImportedCounter)oImportedNetwork.ImportedCountersMapping[sCounterKeytoBeChecked];
                                    if (oImportedCounter != null)
                                    {
                                        // After linking, the display name of the node tied to the
                                        // imported counter is recomputed through the dependency
                                        // manager.
                                        oExportedCounter.CounterImportedAs(oImportedCounter);
                                        if (oImportedCounter.LinkedNode != null)
                                        {
                                            DependencyManager.UpdateDisplayNameOfNode(oImportedCounter.LinkedNode, oImportedCounter.LinkedNode.LinkedTreeNode);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion Private Methods - End

        #region Public methods - START
        /// <summary>
        /// Expanse the node while loading
        /// </summary>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            if (oCurrentNode.LinkedTreeNode != null)
            {
                ((CCustomTreeViewClass)PanelView.PanelTreeView).DoNotExpandCollapse = false;
                oCurrentNode.LinkedTreeNode.Expand();
                
            }

            // Counter links are only rebuilt in networked mode, from the networks found below this
            // node.
            if (m_oEnv.NetworkedMode)
            {
                List<IConfigurationNode> oAllNetworkNodes = new List<IConfigurationNode>();
                CNetworkChecks oNetworkChecks = new CNetworkChecks(m_oEnv);

                oNetworkChecks.GetAllNetworkNodes(oAllNetworkNodes, oCurrentNode);
                UpdateImportedCounterLinking(oAllNetworkNodes);
            }
            return base.OnLoadFromSavedFile(oCurrentNode);
        }

        /// <summary>
        /// Updtae the Panel Name
        /// </summary>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
        {
            string sPanelName = m_oEnv.m_sAccountName;
            string sNodeName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
            string sIPAddress = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20003));
            sPanelName = CBasicHelperClass.SafeTrim(sPanelName);
            // Example: default name "PNL", account "Main" and value "V" give "PNL - Main - V"; an
            // empty account and a value of "NOT_FOUND" give just "PNL".
            if (sPanelName != "")
            {
                sNodeName = sNodeName + " - " + sPanelName;
            }
            if (sIPAddress != "" && sIPAddress!="NOT_FOUND")
            {
                sNodeName = sNodeName + " - " + sIPAddress;
            }
            oCurrentNode.m_sDisplayName = sNodeName;
            // The dialog caption mirrors the display name; the method always reports true.
            oCurrentNode.m_sDialogCaption = sNodeName;
            if (oCurrentTreeNode != null)
            {
                oCurrentTreeNode.Text = sNodeName;
            }
            return true;

        }
        /// <summary>
        /// Updatge the Tooltip
        /// </summary>
        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            base.OnUpdateOfToolTip(oCurrentNode);
            System.Globalization.CultureInfo oCi = CCultureRelated.GetSpecificCulture(System.Globalization.CultureInfo.CurrentUICulture);
            
            // The time is appended to whatever the base tooltip produced, using a specific culture
            // derived from the current UI culture.
            oCurrentNode.m_sToolTip += m_oEnv.m_oSavedXMLFileInfo.LastWriteTime.ToString(m_sDateFormat,oCi );

            return true;
        }
        #endregion Public methods - END
    }
}
