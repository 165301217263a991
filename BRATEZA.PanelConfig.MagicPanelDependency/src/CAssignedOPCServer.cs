/*
 * Builds the display label of a configuration node that refers to a network entry. The node's net
 * group and net node values are looked up through CNetworkChecks. When a matching network node
 * exists, the text is put together from resource strings, the group.node pair, a version-dependent
 * type word and the RSN. OnLoadFromSavedFile writes that text into the node's label property
 * before the base load runs. UpdateDisplayNameOfNode lets the base update run first, then
 * overwrites the display name and tree text. When no network node matches, both methods leave the
 * node as the base code set it.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Panel;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CAssignedOPCServer : CNodeDependency
    {
        #region Constructors

        /// <summary>
        /// Cached resource holder, filled on the first read of CommonlyUsedResources and reused
        /// after that.
        /// </summary>
        CCommonlyUsedResources m_oCommonlyUsedResources;

        /// <summary>
        /// Resolves the property keys (NetGroup, NetNode, Label) that both methods below read and
        /// write.
        /// </summary>
        public CCommonlyUsedResources CommonlyUsedResources
        {
            get
            {
                if (m_oCommonlyUsedResources == null)
                {
                    m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }
                return m_oCommonlyUsedResources;
            }
        }

        /// <summary>
        ///  CAssignedOPCServer
        /// </summary>
        /// <param name="oEnv"></param> 
        public CAssignedOPCServer(IEnvironment oEnv)
            : base(oEnv)
        {

        }

        /// <summary>
        /// OnLoadFromSavedFile
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <returns></returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            CNetworkChecks oNetworkChecks = new CNetworkChecks(m_oEnv);

            // The network entry is found by the pair of net group and net node values stored on
            // this node.
            string mNetGroup = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetGroup);
            string mNetNode = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetNode);

            CTreeNodeNetwork oTreeNodeNetwork = oNetworkChecks.GetNetworkNode(mNetGroup, mNetNode);

            // A null result means no matching network node exists, so the label property is not
            // touched.
            if (oTreeNodeNetwork != null)
            {
                // The type word depends on the account version: the first resource when the
                // current version is at least Version3Iteration1, otherwise the second.
                String nodeTypeStr = (AccountVersion.Version3Iteration1.IsLessThanOrEqualTo(m_oEnv.GetCurrentAccountVersion))
                    ? m_oEnv.GetResource(95072) : m_oEnv.GetResource(80530);
                // For group 1, node 4 and RSN 7 this gives "<prefix> - 1.4 - <type> 7".
                string sNetworkEntryString = string.Format("{0} - {1}.{2} - {3} {4}", m_oEnv.GetResource(94026), oTreeNodeNetwork.NetGroup, oTreeNodeNetwork.NetNode, nodeTypeStr, oTreeNodeNetwork.RSN);

                oCurrentNode.SetPropertyValue(CommonlyUsedResources.Label, sNetworkEntryString);
            }

            // The base load runs after the label is written, so it sees the updated value.
            return base.OnLoadFromSavedFile(oCurrentNode);
        }

        #endregion

        /// <summary>
        /// UpdateDisplayNameOfNode
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // The base update runs first, so any text set below replaces the name the base
            // assigned; the base result is what this method returns.
            bool bReturn = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

            CNetworkChecks oNetworkChecks = new CNetworkChecks(m_oEnv);

            string mNetGroup = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetGroup);
            string mNetNode = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetNode);

            CTreeNodeNetwork oTreeNodeNetwork = oNetworkChecks.GetNetworkNode(mNetGroup, mNetNode);
            string sNetworkEntryString = m_oEnv.GetResource(70054);

            if (oTreeNodeNetwork != null)
            {
                String nodeTypeStr = (AccountVersion.Version3Iteration1.IsLessThanOrEqualTo(m_oEnv.GetCurrentAccountVersion))
                    ? m_oEnv.GetResource(95072) : m_oEnv.GetResource(80530);
                sNetworkEntryString = string.Format("{0} - {1}.{2} - {3} {4}", m_oEnv.GetResource(94026), oTreeNodeNetwork.NetGroup, oTreeNodeNetwork.NetNode, nodeTypeStr, oTreeNodeNetwork.RSN);
                // On panels 2.8 and above, the leading resource is chosen from the server's saved
                // node type. OPC_SERVER gives the same text as the default built above. MCP, FSI
                // and BACnet servers each get their own prefix, and any other type keeps the
                // default.
                if (m_oEnv.IsPanel_2_8_And_Above)
                {
                    if (oTreeNodeNetwork.NodeType_SaveProperty == "OPC_SERVER")
                    {
                        sNetworkEntryString = string.Format("{0} - {1}.{2} - {3} {4}", m_oEnv.GetResource(94026), oTreeNodeNetwork.NetGroup, oTreeNodeNetwork.NetNode, nodeTypeStr, oTreeNodeNetwork.RSN);
                    }
                    else if (oTreeNodeNetwork.NodeType_SaveProperty == "MCP_SERVER")
                    {
                        sNetworkEntryString = string.Format("{0} - {1}.{2} - {3} {4}", m_oEnv.GetResource(94401), oTreeNodeNetwork.NetGroup, oTreeNodeNetwork.NetNode, nodeTypeStr, oTreeNodeNetwork.RSN);
                    }
                    else if (oTreeNodeNetwork.NodeType_SaveProperty == "FSI_SERVER")
                    {
                        sNetworkEntryString = string.Format("{0} - {1}.{2} - {3} {4}", m_oEnv.GetResource(94402), oTreeNodeNetwork.NetGroup, oTreeNodeNetwork.NetNode, nodeTypeStr, oTreeNodeNetwork.RSN);
                    }
                    else if (oTreeNodeNetwork.NodeType_SaveProperty == ((EnumerationString)PanelNodeType.ServerBacnet).Name)
                    {
                        // BACnet servers take their prefix from the localized message, not from an
                        // environment resource.
                        sNetworkEntryString = string.Format("{0} - {1}.{2} - {3} {4}", Localization.Message.BacnetServer, oTreeNodeNetwork.NetGroup, oTreeNodeNetwork.NetNode, nodeTypeStr, oTreeNodeNetwork.RSN);
                    }
                }
                // The configuration node's display name and, when a tree node is passed, its
                // visible text receive the same string.
                oCurrentNode.m_sDisplayName = sNetworkEntryString;

                if (oCurrentTreeNode != null)
                {
                    oCurrentTreeNode.Text = sNetworkEntryString;
                }
            }

            return bReturn;
        }
    }
}
