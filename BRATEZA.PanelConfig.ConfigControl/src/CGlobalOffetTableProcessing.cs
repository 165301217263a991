/*
 * Maintains derived USED_OFFSET_TABLES nodes under each network's imports admin node. On save, a
 * panel of a listed target type that has a FAT node gets one USED_OFFSET_TABLE entry for each
 * other panel of a listed source type that has an address admin node. Each entry is filled from
 * that panel's global offset table plus its net group and net node. On load, any such container is
 * detached from the tree again, and the shared environment node counter is lowered once for each
 * node visited inside it.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using System;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public class CGlobalOffetTableProcessing
    {
        private CAddition m_oAddition;
        // Declare the environment.
        private IEnvironment m_oEnv = null;

        private CCommonlyUsedResources m_oCommonlyUsedResource;
        private CExtendedHelperClass m_oHelperClass;
        public CGlobalOffetTableProcessing(IEnvironment oEnv)
        {
            // Save reference to environment.
            m_oEnv = oEnv;
            m_oCommonlyUsedResource = CCommonlyUsedResources.GetInstance(oEnv);
            m_oHelperClass = new CExtendedHelperClass();
            // If the object stored under the addition key is not a CAddition, this cast throws.
            m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
        }
        protected bool FatPresent(CTreeNodePanel oPanel)
        {
            // Only a FAT child under a FAT_ADMIN child of the logical grouping node counts, so a
            // FAT_ADMIN node without a FAT child returns false.
            IConfigurationNode oFatNode = oPanel.LogicalGroupingNode.GetNode("FAT_ADMIN");
            return (oFatNode != null && oFatNode.GetNode("FAT") != null); ;
        }

        //Copy all properties from the oFrom_GlobalAddressTable and sets the NetGroup,NetNode
        protected void CopyAllProperties(IConfigurationNode to, CTreeNodeNetwork from_Network, IConfigurationNode from)
        {
            List<string> oAllPropName = from.GetPropertyNames();
            string strPropVal = "";
            // The copied properties go onto a new OFFSET_TABLE child of the target, while the net
            // group and net node of the source network are written onto the target node itself.
            IConfigurationNode oNewNode = m_oEnv.NodeCreator.CreateNode("OFFSET_TABLE");
            // Each node created here and in CreateUsedGlobalOffsetTable adds one to the
            // environment's node count.
            m_oEnv.m_iNoOfNodes++;
            to.AddNode(oNewNode);
            foreach (string strPropName in oAllPropName)
            {
                strPropVal = from.GetPropertyValue(strPropName);
                oNewNode.SetPropertyValue(strPropName, strPropVal);
            }
            to.SetPropertyValue(m_oCommonlyUsedResource.NetGroup, from_Network.NetGroup.ToString());
            to.SetPropertyValue(m_oCommonlyUsedResource.NetNode, from_Network.NetNode.ToString());
        }

        /// <summary>
        /// Creates the USED_OFFSET_TABLES container on first use, then adds one USED_OFFSET_TABLE
        /// entry and fills it from the source table. A network without imports gets none.
        /// </summary>
        protected void CreateUsedGlobalOffsetTable(CTreeNodeNetwork oIn, CTreeNodeNetwork oFrom, IConfigurationNode oFrom_GlobalAddressTable)
        {
            IConfigurationNode oImport = oIn.ImportsAdminNode;

            if (oImport == null)
            {
                return;
            }

            // An existing container is reused, so new entries are appended after any that are
            // already there rather than replacing them.
            IConfigurationNode oUsedGlobalOffsetTables = oImport.GetNode("USED_OFFSET_TABLES");
            IConfigurationNode oNewGlobalOffsetTable = null;

            if (oUsedGlobalOffsetTables == null)
            {
                oUsedGlobalOffsetTables = m_oEnv.NodeCreator.CreateNode("USED_OFFSET_TABLES");
                oImport.AddNode(oUsedGlobalOffsetTables);
                m_oEnv.m_iNoOfNodes++;
            }
            oNewGlobalOffsetTable = m_oEnv.NodeCreator.CreateNode("USED_OFFSET_TABLE");
            oUsedGlobalOffsetTables.AddNode(oNewGlobalOffsetTable);
            m_oEnv.m_iNoOfNodes++;
            CopyAllProperties(oNewGlobalOffsetTable, oFrom, oFrom_GlobalAddressTable);
        }

        public void ProcessOnLoad(List<IConfigurationNode> oAllPanels)
        {
            foreach (IConfigurationNode in_Panel in oAllPanels)
            {
                // Each list entry must be a CTreeNodePanel whose network node is a
                // CTreeNodeNetwork, or an InvalidCastException is thrown.
                IConfigurationNode oInPanelImports = ((CTreeNodeNetwork)((CTreeNodePanel)in_Panel).NetworkNode).ImportsAdminNode;

                IConfigurationNode oUsedGlobalOffsetTables = oInPanelImports == null ? null : oInPanelImports.GetNode("USED_OFFSET_TABLES");

                if (oUsedGlobalOffsetTables != null)
                {
                    // Any exception from the counting walk is ignored, so the container is still
                    // detached below.
                    try
                    {
                        DumpConfig(oUsedGlobalOffsetTables);
                    }
                    catch (Exception)
                    {
                    }
                    // Removing the container from the sub-node list and clearing its parent link
                    // cuts the whole container subtree out of the loaded tree.
                    oInPanelImports.m_oSubNodes.Remove(oUsedGlobalOffsetTables);
                    oUsedGlobalOffsetTables.m_oParent = null;
                }
            }
        }
        private void DumpConfig(IConfigurationNode oTemp)
        {
            // Lowers the node counter once for this node and then once for each descendant, depth
            // first.
            m_oEnv.m_iNoOfNodes--;
            // If the counter drops below zero, it is set to 50 and this node's children are
            // skipped, while siblings continue the walk from that value.
            if (m_oEnv.m_iNoOfNodes < 0)
            {
                m_oEnv.m_iNoOfNodes = 50;
                return;
            }
            if (oTemp.m_oSubNodes != null)
            {
                foreach (IConfigurationNode oNode in oTemp.m_oSubNodes)
                {
                    DumpConfig(oNode);
                }
            }
        }
        public void ProcessOnSave(List<IConfigurationNode> oAllPanels)
        {
            int i = 0;
            CTreeNodeNetwork oIn = null;
            CTreeNodePanel oInPanel = null;
            CTreeNodeNetwork oFrom = null;
            CTreeNodePanel oFromPanel = null;
            // OutNodes is consumed from its front, one target panel per pass, while InNodes stays
            // whole so that every panel can act as a source for every target.
            List<IConfigurationNode> OutNodes = new List<IConfigurationNode>(oAllPanels);
            List<IConfigurationNode> InNodes = new List<IConfigurationNode>(oAllPanels);
            string strTargetType = "";

            //For each Panel	
            while (OutNodes.Count > 0)
            {
                oInPanel = (CTreeNodePanel)OutNodes[0];
                oIn = (CTreeNodeNetwork)oInPanel.NetworkNode;
                strTargetType = m_oHelperClass.GetSaveValue(m_oCommonlyUsedResource.NetworkNodeType, oIn);
                OutNodes.RemoveAt(0);
                // FPA5000_RK, FPA5000_RK-C and FMR_8000 are missing from this target list but
                // appear in the source list below, so such panels can supply tables but never
                // receive them.
                if (strTargetType == "FPA5000" || strTargetType == "FPA5000-C" || strTargetType == "AVENAR_8000IP" 
                    || strTargetType == "FPA1200_EN-C" || strTargetType == "FPA1200_EN" || strTargetType == "AVENAR_2000IP" 
                    || strTargetType == "FPA1100_EN-C" || strTargetType == "FPA1100-4")
                {
                    if (FatPresent(oInPanel))
                    {
                        for (i = 0; i < InNodes.Count; i++)
                        {
                            oFromPanel = (CTreeNodePanel)InNodes[i];
                            oFrom = (CTreeNodeNetwork)oFromPanel.NetworkNode;
                            // A panel never imports its own table, and the comparison is by
                            // reference.
                            if (oFromPanel == oInPanel)
                            {
                                continue;
                            }
                            //Check the type
                            strTargetType = m_oHelperClass.GetSaveValue(m_oCommonlyUsedResource.NetworkNodeType, oFrom);
                            if (strTargetType == "FPA5000" || strTargetType == "FPA5000-C" || strTargetType == "AVENAR_8000IP"
                                || strTargetType == "FPA5000_RK-C" || strTargetType == "FPA5000_RK"
                                || strTargetType == "FMR_8000" || strTargetType == "FPA1200_EN" || strTargetType == "FPA1200_EN-C" || strTargetType == "AVENAR_2000IP"
                                || strTargetType == "FPA1100_EN-C" || strTargetType == "FPA1100-4")
                            {
                                // Example: with panels A, B and C all of target types, where only
                                // A has a FAT and B and C have address admin nodes, A gets one
                                // container and two entries, each with an OFFSET_TABLE child,
                                // which raises the counter by five.
                                if (oFrom.PanelNode.AddressAdminNode != null)
                                {
                                    CreateUsedGlobalOffsetTable(oIn, oFrom, oFromPanel.GlobalOffsetTable);
                                }
                            }
                        }//End of For each node
                    }//Fat Present condition
                }//End if of Panel Type conditions
            }//End of while
        }//End of function
    }
}
