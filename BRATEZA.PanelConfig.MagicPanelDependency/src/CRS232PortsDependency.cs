/*
 * Keeps the logical devices tied to an RS-232 port node in step with the port's connected-with
 * value, a type, SI number and UART triple that BreakUpConnectedWith splits apart.
 * GetAssignedAndFreeNodes is the shared lookup: it sorts candidate logical nodes into those this
 * port points at and those still unconnected, and deletion, property updates and display-name
 * building all start from it. When the port is retargeted, OnUpdateOfProperties detaches nodes
 * from the old target, renumbers or re-links them, rebuilds MTS connections, sub nodes and LZ
 * mappings, and lets CreateNewLogicalNode add a logical node when none exists for the new target.
 * CheckForCorrectValues tests the target for duplicates and per-type limits, and
 * OnLoadFromSavedFile resets VuGM targets in files of panels below 2.5.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;

using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.Common;
using Localization;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Class   :   CRS232PortsDependency
    /// 
    /// Summary :   This class contain the dependent code for RS232 Ports.  
    ///             For MP specific dependancies, plz carfully look up in the base classes 
    ///             This has been inherited from CSingleLogicalClassBaseDependency Class.
    /// </summary>
    public class CRS232PortsDependency : CSingleLogicalClassBaseDependency
    {
        #region Member Variables
        /// <summary>
        /// Cached deletion object, filled on the first read of DeletionObject.
        /// </summary>
        CDeletion m_oDeletion = null;
        /// <summary>
        /// Name of the MTS type property, fetched once from resource 61803 in the constructor; used
        /// when comparing and copying a FAT node's type, while UpdateDisplayNameOfNode fetches the
        /// same resource directly.
        /// </summary>
        private String m_sFatType = null;
        /// <summary>
        /// Helper that creates and removes LZ mappings; every call to it in this class sits behind
        /// a panel 2.5 and above check.
        /// </summary>
        private CLZMappingRelated m_oLZHelper = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Text shown in parentheses in place of the MTS type in the label of a port inside an
        /// IO2_S20_MODULE whose FAT node has MTS type FMS.
        /// </summary>
        private string m_sFMSforUGMModule = "FMS/FBF-Ö";

        /// <summary>
        /// Constructor of CRS232PortsDependency
        /// </summary>
        /// <param name="Env">IEnvironment</param>
        public CRS232PortsDependency(IEnvironment Env)
            : base(Env)
        {
            // m_oDeletion starts null so DeletionObject fetches it from the environment on first
            // access.
            m_oDeletion = null;
            m_sFatType = m_oEnv.GetResource(61803);
            m_oLZHelper = new CLZMappingRelated(m_oEnv);
        }

        /// <summary>
        /// Returns the dependency object registered under the node's name, cast to
        /// CRS232ConnectedBaseDependency; a registered object of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private CRS232ConnectedBaseDependency DependencyObject(IConfigurationNode oNode)
        {
            return (CRS232ConnectedBaseDependency)DependencyManager.GetDependencyObject(oNode.GetNodeName());
        }

        protected CDeletion DeletionObject
        {
            get
            {
                // The environment lookup happens once; later reads reuse the cached object.
                if (m_oDeletion == null)
                    m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                return m_oDeletion;
            }
        }

        /// <summary>
        /// Printer limit taken from Max_NN_PRINTER on the PRINTER_ADMIN default node, or 4 when
        /// that default node is absent; CheckForCorrectValues compares the printer count against
        /// it.
        /// </summary>
        public int MaxNoOfPrinters
        {
            get
            {
                int iMaxNoOfPrinters = 4;
                IDefaultConfigurationNode oDefaultConfigurationNode = m_oEnv.m_oDefaultNodesTable["PRINTER_ADMIN"];
                if (oDefaultConfigurationNode != null)
                {
                    iMaxNoOfPrinters = CBasicHelperClass.ConvertToInt(oDefaultConfigurationNode.GetProperty("Max_NN_PRINTER"));
                }
                return iMaxNoOfPrinters;
            }
        }

        /// <summary>
        /// FAT limit taken from Max_NN_FAT on the FAT_ADMIN default node, or 100 when that default
        /// node is absent.
        /// </summary>
        public int MaxNoOfMTS
        {
            get
            {
                int iMaxNoOfFat = 100;
                IDefaultConfigurationNode oDefaultConfigurationNode = m_oEnv.m_oDefaultNodesTable["FAT_ADMIN"];
                if (oDefaultConfigurationNode != null)
                {
                    iMaxNoOfFat = CBasicHelperClass.ConvertToInt(oDefaultConfigurationNode.GetProperty("Max_NN_FAT"));
                }
                return iMaxNoOfFat;
            }
        }

        /// <summary>
        /// Dialer limit taken from Max_NN_DIALER on the COMMUNICATION_DEVICES default node, or 100
        /// when that default node is absent.
        /// </summary>
        public int MaxNoOfDialer
        {
            get
            {
                int iMaxNoOfDialer = 100;
                IDefaultConfigurationNode oDefaultConfigurationNode = m_oEnv.m_oDefaultNodesTable["COMMUNICATION_DEVICES"];
                if (oDefaultConfigurationNode != null)
                {
                    iMaxNoOfDialer = CBasicHelperClass.ConvertToInt(oDefaultConfigurationNode.GetProperty("Max_NN_DIALER"));
                }
                return iMaxNoOfDialer;
            }
        }
        #endregion

        /// <summary>
        /// This method will fill the list of assigned nodes and/or free nodes if called with appropriate values.
        /// </summary>
        /// <param name="oAssignedNodes"></param>
        /// <param name="oFreeNodes"></param>
        /// <param name="oNodeInQuestion"></param>
        /// <param name="oProperties"></param>
        /// <returns></returns>
        public override bool GetAssignedAndFreeNodes(List<IConfigurationNode> oAssignedNodes, List<IConfigurationNode> oFreeNodes, IConfigurationNode oNodeInQuestion, ArrayList oProperties)
        {
            int iPropPosition = 0;
            string sConnectionProperty_Old = null;
            string sConnectionProperty = null;
            String sSiNumberOld = m_oEnv.GetResource(20065);
            CTreeNodePanel oPanel = null;
            IConfigurationNode oLogicalGroupingNode = null;
            IConfigurationNode oLogicalNode = null;
            IConfigurationNode oFATLogicalNode = null;
            int i = 0;
            IConfigurationNode oCommunication = null;
            String sLacalType = "";
            String sLocalNumber = "";
            String sLocalUART = "";
            IConfigurationNode temp = null;
            List<IConfigurationNode> allConnectedNodes = new List<IConfigurationNode>();

            // The target is read from oProperties at the port's own property position, not from
            // the node, so a caller can pass the property list from before an edit;
            // OnUpdateOfProperties does that with oOldProperties to find the nodes tied to the
            // previous target.
            iPropPosition = oNodeInQuestion.GetPropertyPosition(sSiNumberOld);
            sConnectionProperty_Old = oProperties[iPropPosition].ToString();

            // Splits the stored value on '.' into type, SI number and UART; for example a value
            // T.5.2 yields type T, number 5 and UART 2.
            CMagicPanelSpecificHelperClass.BreakUpConnectedWith(sConnectionProperty_Old, ref sLacalType, ref sLocalNumber, ref sLocalUART, '.');

            // Walks up to the owning panel, then down to its logical grouping and communication
            // folders; the communication folder is used only by the onboard and transfer branches
            // below.
            oPanel = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oNodeInQuestion, ResIdConstants.PanelNode, true);
            oLogicalGroupingNode = oPanel.GetNode(ResIdConstants.LogicalGroupingNode);
            oCommunication = CExtendedHelperClass.SetSelectedTreeNode(oLogicalGroupingNode, ResIdConstants.CommunicationNode, false);

            //MCM003-Start
            //CR.No.                      : MCM-2230
            //Description of Change		  : VAS/VUGM S1 and S2 is not listed in a.o. the node list in RAMV.(RAMV)
            //Reason For Change	in detail : VAS/VUGM not assigned to RS-232 port
            if (m_oEnv.IsPanel_2_5_And_Above)
            {
                // On panels 2.5 and above the panel's VAS interface node is first offered as free,
                // whatever the port targets; the next branch moves it to assigned only for the
                // VuGM target type.
                oFATLogicalNode = oPanel.GetNode(ResIdConstants.VASInterfaceNode);
                if (oFATLogicalNode != null)
                {
                    oFreeNodes.Add(oFATLogicalNode);
                }
            }

            // For a VuGM target only the VAS interface node is considered, and the RS-232
            // connected nodes are not searched at all.
            if (sLacalType == CommonlyUsedValues.VuGM_MP_Type)
            {
                if (oFATLogicalNode != null)
                {
                    oAssignedNodes.Add(oFATLogicalNode);
                    oFreeNodes.Remove(oFATLogicalNode);
                }
            }
            //MCM003-End
            else if (sLacalType != CommonlyUsedValues.TransferMP_Type)
            {
                // Collects every node of the RS-232 connected type under the logical grouping,
                // searching recursively, as the pool to classify.
                allConnectedNodes.Clear();
                CBasicHelperClass.GetAllOfSpecificType(allConnectedNodes, oLogicalGroupingNode, CommonlyUsedResources.ConnectedToRS232Node, true);
                // The index advances only for nodes that stay in the pool; a classified node is
                // removed instead, which shifts the next node into slot i. For example with three
                // nodes where the first is assigned, the list shrinks to two and i stays 0. The
                // loop ends once every node left is neither assigned nor free.
                for (i = 0; (i < allConnectedNodes.Count); )
                {
                    oLogicalNode = allConnectedNodes[i];
                    sConnectionProperty = oLogicalNode.GetPropertyValue(sSiNumberOld);
                    // A node is assigned when CheckConnectedWith matches it against this port's
                    // target, free only when its connected-with value equals the empty port
                    // address; nodes linked to other ports are left out of both lists.
                    if (CMagicPanelSpecificHelperClass.CheckConnectedWith(sConnectionProperty_Old, oLogicalNode, m_oEnv))
                    {
                        oAssignedNodes.Add(oLogicalNode);
                        allConnectedNodes.Remove(oLogicalNode);
                    }
                    else if (sConnectionProperty == FixedPhysicalAddresses.EmptyPortAddress)
                    {
                        oFreeNodes.Add(oLogicalNode);
                        allConnectedNodes.Remove(oLogicalNode);
                    }
                    else
                    {
                        i++;
                    }
                }

                // 64010 onboard port for FMS - ROP5
                if (oNodeInQuestion.GetNodeName() == CommonlyUsedResources.ONBOARD_RS232)
                {
                    // Now we add to free nodes all the communication sub nodes
                    for (i = 0; i < oCommunication.m_iNoOfSubNodes; i++)
                    {
                        // For the onboard port every communication sub node is also added as free,
                        // on top of the RS-232 connected nodes classified above.
                        temp = oCommunication.GetNode(i);
                        oFreeNodes.Add(temp);
                    }
                }
                //~

                allConnectedNodes.Clear();
            }
            else
            {
                // A transfer target picks among the communication folder's direct sub nodes
                // instead: those whose UART property equals the target's UART are assigned and
                // every other sub node is free.
                for (i = 0; i < oCommunication.m_iNoOfSubNodes; i++)
                {
                    temp = oCommunication.GetNode(i);
                    if (temp.IsEqualTo(m_oEnv.GetResource(20012), sLocalUART, true))
                    {
                        oAssignedNodes.Add(temp);
                    }
                    else
                    {
                        oFreeNodes.Add(temp);
                    }

                }
            }
            // Returns true on every completed path; callers use the filled lists, not the result.
            return (true);
        }

        /// <summary>
        /// Detaches every logical node assigned to the port being deleted: each is reset to the
        /// empty port address, loses its linked exported node and RS-232 sub nodes, and on panels
        /// 2.5 and above its LZ mapping; FAT nodes also lose the redundant MTS connection and have
        /// the primary one cleared. On panels 2.5 and above, if no valid MTS node remains
        /// afterwards, the network's assigned MTS node is deleted.
        /// </summary>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            string sConnectedWith_Old = m_oEnv.GetResource(20065);
            IConfigurationNode oTempNode = null;
            List<IConfigurationNode> allNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> allFreeNodes = new List<IConfigurationNode>();
            int i = 0;
            // The base deletion runs first; the assigned nodes are then looked up through the
            // three-argument GetAssignedAndFreeNodes for the port being deleted.
            base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
            allNodes.Clear();
            allFreeNodes.Clear();
            GetAssignedAndFreeNodes(allNodes, allFreeNodes, oNodeToBeDeleted);

            CRS232ConnectedBaseDependency objOfRS232SubNodes = null;
            IConfigurationNode oLogicalGroupingNode = null;

            for (i = 0; i < allNodes.Count; i++)
            {
                oTempNode = allNodes[i];

                if (oTempNode != null)
                {
                    if (oLogicalGroupingNode == null)
                    {
                        // The parent of the first assigned node is kept as the search root for the
                        // valid MTS check after the loop.
                        oLogicalGroupingNode = oTempNode.m_oParent;
                    }

                    if (oTempNode.GetNodeName() == CommonlyUsedResources.FATNode)
                    {
                        CMTSDependency oFATRelatedOperations = new CMTSDependency(m_oEnv, oTempNode);
                        oFATRelatedOperations.RemoveRedundantMtsConnection(oFATRelatedOperations.GetRedundantMtsConnection());
                        oFATRelatedOperations.GetPrimaryMtsConnection().SetPropertyValue(sConnectedWith_Old, FixedPhysicalAddresses.EmptyPortAddress);
                    }
                    // The dependency object is fetched per node and the last one is reused after
                    // the loop, so the network cleanup runs only when at least one node was
                    // assigned.
                    objOfRS232SubNodes = DependencyObject(oTempNode);
                    oTempNode.SetPropertyValue(sConnectedWith_Old, FixedPhysicalAddresses.EmptyPortAddress);

                    //Remove the additional subnodes if any
                    CExportableSi oExportableNode = oTempNode as CExportableSi;
                    // Any linked node of the exportable node is deleted through NodeControl before
                    // the node's RS-232 sub nodes are removed.
                    if (oExportableNode.LinkedNode != null)
                    {
                        this.NodeControl.DeleteNode(oExportableNode.LinkedNode);
                    }

                    objOfRS232SubNodes.DeleteRS232SubNodes(oTempNode);
                    
                    if (m_oEnv.IsPanel_2_5_And_Above)
                    {
                        m_oLZHelper.CheckAndDeleteLZMapping(oTempNode);
                    }
                }
            }
            allNodes.Clear();
            allFreeNodes.Clear();

            if (m_oEnv.IsPanel_2_5_And_Above)
            {
                if (objOfRS232SubNodes != null)
                {
                    objOfRS232SubNodes.GetAllValidMTSNodes(oLogicalGroupingNode, allNodes);
                    // An empty list means no valid MTS node is left under that parent, so the
                    // assigned MTS node is removed from the network found above it.
                    if (allNodes.Count <= 0)
                    {
                        //No more FAT, so we need to delete Network
                        CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oLogicalGroupingNode, ResIdConstants.NetworkNode, true);
                        objOfRS232SubNodes.DeleteAssignedMTSNode(oNetworkNode);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reacts to an edit of a port. It compares the new connected-with value with the one in
        /// oOldProperties; when type or number changed, nodes on the old target are detached, or
        /// for a same-type renumber either detached or renumbered. It then re-links nodes on the
        /// new target, or handles a transfer target through the communication folder, lets
        /// CreateNewLogicalNode add a node if none is assigned, and finally adjusts network, LZ
        /// mapping, display names and the FAT_ADMIN sort order.
        /// </summary>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {

            int iPropPosition = 0;
            int count = 0;
            string sLacalType = "";
            string sLocalNumber = "";
            string sLocalUART = "";
            string sLacalTypeOld = "";
            string sLocalNumberOld = "";
            string sLocalUARTOld = "";
            string sNewConnType = "";
            string sNewConnNumber = "";
            string sNewUART = "";
            string sOldMtsType = ""; //64250
            string sNewMtsType = ""; //64250
            String sPortProperty  ="";

            String sSiNumberOld = m_oEnv.GetResource(20065);
            List<IConfigurationNode> allConnNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> allFreeNodes = new List<IConfigurationNode>();

            IConfigurationNode oNode = null;
            IConfigurationNode oConnectedNode = null;
            CRS232ConnectedBaseDependency objOfRS232SubNodes = null;
            CMTSDependency oFATRelatedOperations = null;

            // 64170, 64102 - IO2 S20 for IFE3.
            String sNameCtrl = m_oEnv.GetResource(ResIdConstants.SiName);
            String sName = null;
            bool bCreatioffAddition = false;
            //~

            CTreeNodePanel oPanel = null;
            IConfigurationNode oFatAdminNode = null;

            try
            {
                // The name under the SiName key is read before the base update; any exception,
                // such as a missing key, leaves an empty name, which is still copied onto linked
                // nodes below.
                sName = oCurrentNode.GetValueOfKey(sNameCtrl).ToString();
            }
            catch (Exception)
            {
                sName = "";
            }

            oPanel = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, ResIdConstants.PanelNode, true);
            oFatAdminNode = oPanel.LogicalGroupingNode.GetNode("FAT_ADMIN");

            // The key is removed before the base update runs; sName keeps its value for the nodes
            // updated later.
            oCurrentNode.RemoveKeyValue(sNameCtrl);

            // The flag is set only around the base call; the port's display name is rebuilt once
            // near the end, after all links have changed.
            m_bNoNeedToUpdateDisplayNameOfNode = true;
            base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            m_bNoNeedToUpdateDisplayNameOfNode = false;

            //Handle changes
            if (oOldProperties != null)
            {
                // Current and old connected-with values are both read at this one position, so the
                // old list must be laid out like the node's current properties.
                iPropPosition = oCurrentNode.GetPropertyPosition(sSiNumberOld);
                CMagicPanelSpecificHelperClass.BreakUpConnectedWith(oCurrentNode.GetPropertyValue(iPropPosition), ref sLacalType, ref sLocalNumber, ref sLocalUART);

                // On a retarget, sub nodes are added further down for any type other than FAT, and
                // for FAT only when the MTS type also changed.
                bCreatioffAddition = sLacalType != CommonlyUsedValues.FatMP_Type;  // 64170, 64102 - IO2 S20 for IFE3 (Cross reference, ref attribute fix)

                //64250
                sNewConnNumber = sLocalNumber;
                // The new target parts are copied, and sPortProperty below keeps the old SI
                // number, so later comparisons still see them after sNewConnType is overwritten in
                // the transfer branch.
                sNewConnType = sLacalType;
                sNewUART = sLocalUART;

                CMagicPanelSpecificHelperClass.BreakUpConnectedWith(oOldProperties[iPropPosition].ToString(), ref sLacalTypeOld, ref sLocalNumberOld, ref sLocalUARTOld);

                //64250
                sPortProperty = sLocalNumberOld;

                // Old and new MTS types are compared; a change forces the MTS connection rebuild
                // below even when the port number stays the same.
                iPropPosition = oCurrentNode.GetPropertyPosition(m_sFatType);
                sNewMtsType = oCurrentNode.GetPropertyValue(iPropPosition);
                sOldMtsType = oOldProperties[iPropPosition].ToString();

                // Holds a redundant MTS connection saved when a FAT node is detached by a type
                // change, so it can be recreated on the FAT node that ends up on the new target.
                IConfigurationNode oRedundantMts = null;
                // This block runs only when the target type or SI number changed; a UART-only
                // change goes straight to re-linking.
                if ((sNewConnType != sLacalTypeOld) || (sLocalNumberOld != sNewConnNumber))
                {
                    // A previous transfer target has no logical nodes to detach, so only other old
                    // types are processed.
                    if (sLacalTypeOld != CommonlyUsedValues.TransferMP_Type)
                    {
                        allConnNodes.Clear();
                        allFreeNodes.Clear();

                        // Passing oOldProperties makes the lookup return the nodes tied to the
                        // previous target.
                        GetAssignedAndFreeNodes(allConnNodes, allFreeNodes, oCurrentNode, oOldProperties);

                        for (count = 0; (count < allConnNodes.Count); count++)
                        {
                            oNode = allConnNodes[count];
                            // The dependency object is fetched before the null check and is reused
                            // by the branches below and after the loop.
                            objOfRS232SubNodes = DependencyObject(oNode); //64490

                            if (oNode != null)
                            {
                                if (oNode.GetNodeName() == CommonlyUsedResources.FATNode)
                                {
                                    oFATRelatedOperations = new CMTSDependency(m_oEnv, oNode);

                                    // For FAT nodes the handling depends on whether a redundant
                                    // MTS connection exists and on whether the type changed or
                                    // only the number.
                                    if (oFATRelatedOperations.HasRedundantConnection())
                                    {
                                        //64250 : When connected to other output only redundant is lost and other settings are retained
                                        if (sNewConnType != sLacalTypeOld)
                                        {
                                            //Preserve the redundant MTS connection
                                            oRedundantMts = oFATRelatedOperations.GetRedundantMtsConnection();
                                            // The redundant connection is read before its removal
                                            // so oRedundantMts still refers to it; the primary
                                            // connection and the node's own link are then cleared
                                            // to the empty port address.
                                            oFATRelatedOperations.RemoveRedundantMtsConnection(oFATRelatedOperations.GetRedundantMtsConnection());
                                            oFATRelatedOperations.GetPrimaryMtsConnection().SetPropertyValue(sSiNumberOld, FixedPhysicalAddresses.EmptyPortAddress);
                                            //a2968
                                            oNode.SetPropertyValue(sSiNumberOld, FixedPhysicalAddresses.EmptyPortAddress);
                                            // Setting the helper to null means the later restore
                                            // of oRedundantMts only runs through a helper created
                                            // for a node on the new target.
                                            oFATRelatedOperations = null;
                                        }
                                        else
                                        {
                                            bool flag = false;
                                            // Same type with a new number: the free nodes of the
                                            // old-target lookup are searched for one already
                                            // carrying the new SI number. If found, this node is
                                            // detached, its primary MTS connection cleared and its
                                            // RS-232 sub nodes deleted; otherwise it is renumbered
                                            // to follow the port. For example a move from 5 to 7
                                            // with no free node numbered 7 sets this node's SI
                                            // number to 7.
                                            foreach (IConfigurationNode ele in allFreeNodes)
                                            {
                                                if (ele != null && ele.GetPropertyValue(CommonlyUsedResources.SiNumber) == sLocalNumber)
                                                {
                                                    flag = true;
                                                    oNode.SetPropertyValue(sSiNumberOld, FixedPhysicalAddresses.EmptyPortAddress);
                                                    oFATRelatedOperations.GetPrimaryMtsConnection().SetPropertyValue(sSiNumberOld, FixedPhysicalAddresses.EmptyPortAddress);
                                                    objOfRS232SubNodes.DeleteRS232SubNodes(oNode);
                                                    break;
                                                }
                                                else if (ele == null)
                                                {
                                                    // A null entry in the free list removes the
                                                    // redundant MTS connection and the scan goes on.
                                                    oFATRelatedOperations.RemoveRedundantMtsConnection(oFATRelatedOperations.GetRedundantMtsConnection());
                                                }
                                            }
                                            if (!flag)
                                            {
                                                oNode.SetPropertyValue(CommonlyUsedResources.SiNumber, sLocalNumber);
                                            }                                            
                                        }
                                    }
                                    else
                                    {
                                        // Without a redundant connection a type change detaches
                                        // the node, clears its primary MTS link, deletes its
                                        // RS-232 sub nodes and marks the configuration changed.
                                        if (sNewConnType != sLacalTypeOld)
                                        {
                                            oFATRelatedOperations.GetPrimaryMtsConnection().SetPropertyValue(sSiNumberOld, FixedPhysicalAddresses.EmptyPortAddress);
                                            m_oEnv.m_bConfigFileChanged = true;
                                            //a2968
                                            oNode.SetPropertyValue(sSiNumberOld, FixedPhysicalAddresses.EmptyPortAddress);
                                            objOfRS232SubNodes.DeleteRS232SubNodes(oNode); //64490
                                        } 
                                        else
                                        {
                                            // Same free-node search and renumbering as in the
                                            // redundant case above.
                                            bool flag = false;
                                            foreach (IConfigurationNode ele in allFreeNodes)
                                            {
                                                if (ele != null && ele.GetPropertyValue(CommonlyUsedResources.SiNumber) == sLocalNumber)
                                                {
                                                    flag = true;
                                                    oNode.SetPropertyValue(sSiNumberOld, FixedPhysicalAddresses.EmptyPortAddress);
                                                    oFATRelatedOperations.GetPrimaryMtsConnection().SetPropertyValue(sSiNumberOld, FixedPhysicalAddresses.EmptyPortAddress);
                                                    objOfRS232SubNodes.DeleteRS232SubNodes(oNode);
                                                    break;
                                                }
                                                else if (ele == null)
                                                {
                                                    oFATRelatedOperations.RemoveRedundantMtsConnection(oFATRelatedOperations.GetRedundantMtsConnection());
                                                }
                                            }
                                            if (!flag)
                                            {
                                                oNode.SetPropertyValue(CommonlyUsedResources.SiNumber, sLocalNumber);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A non-FAT node on the old target is detached and loses its
                                    // RS-232 sub nodes whenever type or number changed.
                                    m_oEnv.m_bConfigFileChanged = true;
                                    //a2968
                                    oNode.SetPropertyValue(sSiNumberOld, FixedPhysicalAddresses.EmptyPortAddress);
                                    objOfRS232SubNodes.DeleteRS232SubNodes(oNode); //64490
                                }

                                //Now send the modification again to the replication manager
                                if (m_oEnv.NetworkedMode)
                                {
                                    // In networked mode a node with a linked exported node has its
                                    // changed properties pushed again through
                                    // CReplicationOfMiscSis.
                                    if (((CExportableSi)oNode).LinkedNode != null)
                                    {
                                        CReplicationOfMiscSis oMiscReplicationRelOpns = new CReplicationOfMiscSis(m_oEnv);
                                        oMiscReplicationRelOpns.UpdatedPropertiesInExportedNode((CExportableSi)oNode, true);
                                    }
                                }
                            }
                        }
                    }
                }

                // Re-linking for any target other than transfer: the lookup now uses the current
                // properties, so it returns renumbered nodes and nodes already pointing at the new
                // target.
                if (sLacalType != CommonlyUsedValues.TransferMP_Type)
                {
                    //Get all what is free and assigned!
                    allConnNodes.Clear();
                    allFreeNodes.Clear();

                    GetAssignedAndFreeNodes(allConnNodes, allFreeNodes, oCurrentNode);

                    for (count = 0; (count < allConnNodes.Count); count++)
                    {
                        oConnectedNode = allConnNodes[count];
                        objOfRS232SubNodes = DependencyObject(oConnectedNode);

                        if (oConnectedNode != null)
                        {
                            //64290 Set accepted / cancelled text for modified objects
                            String localDisplayOld = "";
                            String localDisplayNew = "";
                            String localDisplayTab = "";
                            String localDisplayNetworkNumber = "";
                            String localDisplayDisplayName = "";
                            // The port's display name, returned in localDisplayDisplayName, is
                            // what gets written into the connected-with values of the linked node
                            // and its MTS connection.
                            m_oHelperClass.GetDisplayName(oCurrentNode, ref localDisplayOld, ref localDisplayNew, ref localDisplayTab, ref localDisplayNetworkNumber, ref localDisplayDisplayName);
                            //~64290

                            if (oConnectedNode.GetNodeName() == CommonlyUsedResources.FATNode)
                            {
                                oFATRelatedOperations = new CMTSDependency(m_oEnv, oConnectedNode);

                                // The MTS connection is rebuilt only when the port number or MTS
                                // type changed: the redundant connection is dropped, and the
                                // primary one is pointed at the port and given the port's protocol
                                // settings.
                                if ((sPortProperty != sLocalNumber || sOldMtsType != sNewMtsType)) //64250
                                {
                                    //64250
                                    oFATRelatedOperations.RemoveRedundantMtsConnection(oFATRelatedOperations.GetRedundantMtsConnection());
                                    //~64250

                                    oFATRelatedOperations.GetPrimaryMtsConnection().SetPropertyValue(sSiNumberOld, localDisplayDisplayName);
                                    CProtocolDependency oProtocolDependency = new CProtocolDependency(m_oEnv);
                                    oProtocolDependency.UpdateProtocolProperties(oFATRelatedOperations.GetPrimaryMtsConnection(), oCurrentNode);
                                    // The logical FAT node takes over the port's MTS type.
                                    oConnectedNode.SetPropertyValue(m_sFatType, oCurrentNode.GetPropertyValue(m_sFatType));
                                    /*64250 : Preferred behavior to retain redundant connection over series change
                                     */
                                    IConfigurationNode oMtsConn = oConnectedNode.GetNonVisibleNode(CommonlyUsedResources.MtsConnection);

                                    if (oMtsConn != null)
                                    {
                                        // An existing UART node keeps its speed only if it is
                                        // among the speeds GetSpeedRangeForType returns for the
                                        // new MTS type, otherwise the speed becomes 9600; without
                                        // a UART node the RS-232 sub nodes are added instead.
                                        IConfigurationNode oUrtNode = oMtsConn.GetNonVisibleNodeByType(CommonlyUsedResources.ConnectedToUART);
                                        if (oUrtNode != null)
                                        {
                                            // 64490 Bug fix : If connected to other MT , baudrate or parity is not copied
                                            string[] vSpeeds = GetSpeedRangeForType(sNewMtsType);
                                            bool bFlag = false;
                                            foreach (string speed in vSpeeds)
                                            {
                                                if (speed == oUrtNode.GetPropertyValue(m_oEnv.GetResource(ResIdConstants.Speed)))
                                                {
                                                    bFlag = true;
                                                    break;
                                                }
                                            }

                                            if (!bFlag)
                                            {
                                                oUrtNode.SetPropertyValue(m_oEnv.GetResource(ResIdConstants.Speed), "9600");
                                            }
                                        }
                                        else
                                        {
                                            objOfRS232SubNodes.AddRS232SubNodes(oConnectedNode, false);
                                        }
                                    }
                                    IConfigurationNode oTransmissionNode = oConnectedNode.GetNonVisibleNode(CommonlyUsedResources.Transmission_Table);

                                    if (oTransmissionNode != null)
                                    {
                                        // For the FAT and FMS MTS types the transmission table
                                        // parity is set to ST_NO.
                                        if (sNewMtsType == "FAT" || sNewMtsType == "FMS")
                                        {
                                            oTransmissionNode.SetPropertyValue(m_oEnv.GetResource(ResIdConstants.Parity), "ST_NO");
                                        }
                                    }
                                }
                            }

                            // Every node linked to the port, FAT or not, gets the port's display
                            // name as its connected-with value.
                            oConnectedNode.SetPropertyValue(sSiNumberOld, localDisplayDisplayName);

                            // The name is written only when it differs, so the changed flag is
                            // raised only on a real change.
                            if (!oConnectedNode.IsEqualTo(sNameCtrl, sName, false))
                            {
                                oConnectedNode.SetPropertyValue(sNameCtrl, sName);
                                m_oEnv.m_bConfigFileChanged = true;
                            }
                            m_oDependencyManager.UpdateDisplayNameOfNode(oConnectedNode, oConnectedNode.LinkedTreeNode);

                            // On a type or number change, sub nodes are added for non-FAT targets
                            // or when the MTS type changed, with the onboard variant for the
                            // onboard port; the configuration is marked changed either way.
                            if ((sNewConnType != sLacalTypeOld) || (sLocalNumberOld != sLocalNumber))
                            {
                                // 64010 onboard port for FMS - ROP5
                                // Modified the function to support the onboard communication.
                                if (bCreatioffAddition || sOldMtsType != sNewMtsType)
                                {
                                    if (oCurrentNode.GetNodeName() == CommonlyUsedResources.ONBOARD_RS232)
                                    {
                                        objOfRS232SubNodes.AddRS232SubNodes(oConnectedNode, true);
                                    }
                                    else
                                    {
                                        objOfRS232SubNodes.AddRS232SubNodes(oConnectedNode, false); //64490
                                    }
                                }
                                //~
                                m_oEnv.m_bConfigFileChanged = true;

                            }
                            //64250
                            if (oRedundantMts != null && oFATRelatedOperations != null)
                            {
                                // The redundant connection saved while detaching is recreated on
                                // the FAT node found on the new target and given its transmission
                                // and protocol settings.
                                oFATRelatedOperations.CreateRedundantMtsConnection(oRedundantMts);
                                oFATRelatedOperations.UpdateTransmissionAndProtocolProperties(oRedundantMts);
                            }
                            // Reset per node so the restore above cannot repeat for a later
                            // non-FAT node in the list.
                            oFATRelatedOperations = null;
                        }
                    }

                }
                else
                {
                    //Invalidate all earlier connections
                    CCommunicationElementDependency oCommDependency = (CCommunicationElementDependency)this.DependencyManager.GetDependencyObject(ResIdConstants.TransferNode);
                    // The type is forced to the invalid type so CreateNewLogicalNode, which skips
                    // that type, adds no logical node for a transfer target.
                    sNewConnType = CommonlyUsedValues.Invalid_MP_Type;
                    if (oCommDependency != null)
                    {
                        IConfigurationNode oComms = null;
                        IDefaultConfigurationNode oDefaultNode = m_oEnv.m_oDefaultNodesTable[ResIdConstants.TransferNode];
                        int iNo = 0;
                        // Walks from the port up to the panel and down through the logical
                        // grouping to the communication folder.
                        oComms = CExtendedHelperClass.SetSelectedTreeNode(CExtendedHelperClass.SetSelectedTreeNode(CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, ResIdConstants.PanelNode, true), ResIdConstants.LogicalGroupingNode, false), ResIdConstants.CommunicationNode, false);

                        try
                        {
                            // int.Parse throws on a UART that is not a plain integer, in which
                            // case ConvertToInt is used.
                            iNo = int.Parse(sNewUART);
                        }
                        catch (System.Exception)
                        {
                            iNo = CBasicHelperClass.ConvertToInt(sNewUART);
                        }

                        // Only UART numbers above the communication dependency's FixedSubNumbers
                        // need a transfer node; for example with FixedSubNumbers of 2, a UART of 3
                        // reuses or creates one, while 1 or 2 only refresh names of nodes already
                        // assigned.
                        if ((iNo > oCommDependency.FixedSubNumbers))
                        {
                            //Add a SI called Transfer
                            IConfigurationNode MPNewNode = null;
                            bool foundAT = false;
                            // An existing transfer node is looked for only at index 1 of the
                            // communication folder, which is also where a new one is inserted.
                            if (oComms.m_iNoOfSubNodes > 1)
                            {
                                if (oComms.GetNode(1).GetNodeName() == ResIdConstants.TransferNode)
                                {
                                    foundAT = true;
                                }
                            }
                            // The display value of ST_NO is used as acknowledgement transmit time
                            // on panels 2.12 and above, for both reused and new transfer nodes.
                            String ackTxTime = m_oEnumList.GetDisplayValue("ST_NO");
                            if (foundAT)
                            {
                                MPNewNode = oComms.GetNode(1);
                                MPNewNode.SetPropertyValue(m_oEnv.GetResource(20012), sNewUART);
                                if (m_oEnv.IsPanel_2_12_And_Above)
                                {
                                    MPNewNode.SetPropertyValue(m_oEnv.GetResource(ResIdConstants.Ack_Txtime), ackTxTime);
                                }
                                
                                if (!MPNewNode.IsEqualTo(sNameCtrl, sName, false))
                                {
                                    MPNewNode.SetPropertyValue(sNameCtrl, sName);
                                    m_oEnv.m_bConfigFileChanged = true;
                                }
                            }
                            else
                            {
                                // A new transfer node is created from the default definition,
                                // parented to the communication folder, inserted at index 1 in
                                // model and tree, and passed through OnBeforeAddition, OnAddition
                                // and AddSubNodes in that order.
                                MPNewNode = m_oEnv.NodeCreator.CreateNode(oDefaultNode);
                                MPNewNode.m_oParent = oComms;

                                DependencyManager.OnBeforeAddition(MPNewNode);
                                CExtendedHelperClass.AddNode(oComms, MPNewNode, 1);
                                CExtendedHelperClass.AddToTree(oComms.LinkedTreeNode, MPNewNode, MPNewNode.m_iIndex);
                                MPNewNode.SetPropertyValue(m_oEnv.GetResource(20012), sNewUART);
                                if (m_oEnv.IsPanel_2_12_And_Above)
                                {
                                    MPNewNode.SetPropertyValue(m_oEnv.GetResource(ResIdConstants.Ack_Txtime), ackTxTime);
                                }
                                
                                DependencyManager.OnAddition(MPNewNode, MPNewNode.LinkedTreeNode);
                                Addition.AddSubNodes(MPNewNode, MPNewNode.LinkedTreeNode);
                                MPNewNode.SetPropertyValue(sNameCtrl, sName);
                                m_oEnv.m_bConfigFileChanged = true;
                            }

                            DependencyManager.UpdateDisplayNameOfNode(MPNewNode, MPNewNode.LinkedTreeNode);
                        }
                        else
                        {
                            // For lower UART numbers the already assigned communication nodes only
                            // receive the port's name and a refreshed display name.
                            allConnNodes.Clear();
                            allFreeNodes.Clear();
                            GetAssignedAndFreeNodes(allConnNodes, allFreeNodes, oCurrentNode);
                            for (count = 0; (count < allConnNodes.Count); count++)
                            {
                                oConnectedNode = allConnNodes[count];
                                if (oConnectedNode != null)
                                {
                                    if (!oConnectedNode.IsEqualTo(sNameCtrl, sName, false))
                                    {
                                        oConnectedNode.SetPropertyValue(sNameCtrl, sName);
                                        m_oEnv.m_bConfigFileChanged = true;
                                    }

                                    m_oDependencyManager.UpdateDisplayNameOfNode(oConnectedNode, oConnectedNode.LinkedTreeNode);
                                }
                            }
                        }
                    }
                    
                }

                // Runs for every edit with old properties; it adds a node only when allConnNodes
                // is empty and the type is not invalid, and may replace objOfRS232SubNodes and
                // oFATRelatedOperations through its ref arguments.
                CreateNewLogicalNode(oCurrentNode, sNewConnNumber, sNewConnType, sSiNumberOld, allConnNodes, ref objOfRS232SubNodes, ref oFATRelatedOperations, ref oPanel, sNameCtrl, sName, oRedundantMts);

                //#2239
                if (m_oEnv.IsPanel_2_5_And_Above && objOfRS232SubNodes != null)
                {
                    //Delete Network if there are no FACP at all as everything then is point to multi point
                    allConnNodes.Clear();
                    // When a dependency object was obtained above and no valid MTS node remains
                    // under FAT_ADMIN, the network's assigned MTS node is deleted.
                    objOfRS232SubNodes.GetAllValidMTSNodes(oFatAdminNode, allConnNodes);
                    if (allConnNodes.Count <= 0)
                    {
                        CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oFatAdminNode, ResIdConstants.NetworkNode, true);
                        objOfRS232SubNodes.DeleteAssignedMTSNode(oNetworkNode);
                    }
                }
                //~

                //64102, 64170 - IO2 S20 for IFE3
                if (m_oEnv.IsPanel_2_5_And_Above)
                {
                    // A UGM MTS type with a positive SI number gets an LZ mapping for the port;
                    // with 0 or below, the mapping of the last node handled in the detach loop is
                    // removed. Any other MTS type removes the mapping of the last re-linked node.
                    if (sNewMtsType == "UGM")
                    {
                        if (CBasicHelperClass.ConvertToInt(sLocalNumber) > 0) //64490 series change to pos number and doc updated
                        {
                            m_oLZHelper.CreateLZMapping(oCurrentNode);
                        }
                        else if (oNode != null)
                        {
                            //Series change to S0, we need to remove LZ mapping
                            m_oLZHelper.CheckAndDeleteLZMapping(oNode);
                        }
                    }
                    else if (oConnectedNode != null)
                    {
                        //Series change to invalid, we need to remove LZ mapping of previous series
                        m_oLZHelper.CheckAndDeleteLZMapping(oConnectedNode);
                    }
                }
            }

            // The port's own display name is rebuilt here, once, after all linked nodes have
            // changed.
            UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);

            //Update Connected with Prperties
            if (oFatAdminNode != null)
            {
                List<IConfigurationNode> allNodes = new List<IConfigurationNode>();
                // The first node linked to this port goes through the dependency manager's
                // OnUpdateOfProperties with its own current properties, so its dependent updates
                // run again.
                CMagicPanelSpecificHelperClass.GetConnectedNodes(oCurrentNode, allNodes, m_oEnv);
                if (allNodes.Count > 0)
                {
                    this.DependencyManager.OnUpdateOfProperties(allNodes[0], allNodes[0].LinkedTreeNode, allNodes[0].GetProperties());
                }
                //64160 : Sort the UGMs also on connection changes
                Addition.SortNodes( oFatAdminNode, false, CommonlyUsedResources.SiNumber, false, false, "");
            }
            // Lists and references are cleared before returning; the method returns true on every
            // completed path.
            allConnNodes.Clear();
            allFreeNodes.Clear();
            oNode = null;
            oConnectedNode = null;
            objOfRS232SubNodes = null;

            return (true);
        }

        /// <summary>
        /// Creates the logical node for the new connection when no node is assigned yet.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="sNewConnNumber"></param>
        /// <param name="sNewConnType"></param>
        /// <param name="sConnectedWith"></param>
        /// <param name="oAssignedNodes"></param>
        /// <param name="oDependencyObject"></param>
        /// <param name="oFATRelatedOperations"></param>
        /// <param name="oPanel"></param>
        /// <param name="sLabel"></param>
        /// <param name="sValue"></param>
        /// <param name="oRednMtsOfOldConnWith"></param>
        private void CreateNewLogicalNode(IConfigurationNode oCurrentNode, string sNewConnNumber, string sNewConnType, string sConnectedWith, List<IConfigurationNode> oAssignedNodes, ref CRS232ConnectedBaseDependency oDependencyObject, ref CMTSDependency oFATRelatedOperations, ref CTreeNodePanel oPanel, String sLabel, String sValue, IConfigurationNode oRednMtsOfOldConnWith)
        {
            // A node is created only when nothing is assigned to the port and the type is not the
            // invalid type that the transfer branch sets.
            if (oAssignedNodes.Count == 0 && sNewConnType != CommonlyUsedValues.Invalid_MP_Type)
            {
                IConfigurationNode oLogicalGroupingNode = null;
                IConfigurationNode oLocalParentNode = null;
                IDefaultConfigurationNode oDefaultNode = null;
                IDefaultConfigurationNode oGrandParent;
                CLogicalDeviceSiTypes oBase = new CLogicalDeviceSiTypes();

                /*64100 and 64070
                 * The dialer and transfer were not added by default while creating a new panel
                 * */
                oPanel = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, ResIdConstants.PanelNode, true);
                oLogicalGroupingNode = CExtendedHelperClass.SetSelectedTreeNode(oPanel, ResIdConstants.LogicalGroupingNode, false);
                // The default definition is looked up by the node name CLogicalDeviceSiTypes maps
                // from the connection type; when the lookup gives null, nothing is created.
                oDefaultNode = m_oEnv.m_oDefaultNodesTable[oBase.GetNodeName(sNewConnType)];

                if (oDefaultNode != null)
                {
                    ArrayList dummy = new ArrayList();
                    int iNewIndex = 1;

                    IConfigurationNode oNewNode = null;
                    // A VAS interface node goes directly under the panel; any other node goes into
                    // the logical grouping's folder named after the default node's parent
                    // definition.
                    bool bIsVasInterfaceWithinPanel = oDefaultNode.m_sNodeName == ResIdConstants.VASInterfaceNode;

                    oGrandParent = this.NodeControl.FindParent(oDefaultNode);
                    if (bIsVasInterfaceWithinPanel)
                    {
                        oLocalParentNode = oPanel; //If VasInterfaceNode the parent will be equal to panel
                    }
                    else
                    {
                        oLocalParentNode = CExtendedHelperClass.SetSelectedTreeNode(oLogicalGroupingNode, oGrandParent.m_sNodeName, false);
                    }

                    // The auto-increment dependency is left out until the node is added, numbered
                    // and named; the flag is cleared again after OnAddition.
                    DependencyManager.m_bLeaveOutAutoIncrDependency = true;
                    if (oLocalParentNode == null && !bIsVasInterfaceWithinPanel) //64460 - MP 2.5(fat2 - etc..)
                    {
                        //We should create a folder now
                        dummy.Clear();
                        // When that folder does not exist yet it is created through
                        // Addition.AddNodes, which hands back the new folder as the first entry of
                        // dummy.
                        Addition.AddNodes(oLogicalGroupingNode, oLogicalGroupingNode.LinkedTreeNode, oGrandParent, 1, true, 0, true, dummy);
                        oLocalParentNode = (IConfigurationNode)dummy[0];
                        dummy.Clear();
                    }

                    dummy.Clear();
                    oNewNode = this.m_oEnv.NodeCreator.CreateNode(oDefaultNode);
                    oNewNode.m_oParent = oLocalParentNode;

                    // On panels 2.10 and above a new VAS interface node gets SI class number 201
                    // and the VAS trigger count is adjusted before the node is added.
                    if (m_oEnv.IsPanel_2_10_And_Above && oNewNode.GetNodeName() == CommonlyUsedResources.VASInterface)
                    {
                        oNewNode.SetPropertyValue(m_oEnv.GetResource(ResIdConstants.SiClassNumber), "201"); //64440 Default SI will be 201 for VAS
                        this.NodeControl.VasTriggerCount(120); // 64448 : Adjusting the current count of FACP or UGM potentially connected to VAS to satisfy nested UI.
                    }
                    
                    DependencyManager.OnBeforeAddition(oNewNode);
                    
                    //64290 Set accepted / cancelled text for modified objects
                    String localDisplayOld = "";
                    String localDisplayNew = "";
                    String localDisplayTab = "";
                    String localDisplayNetworkNumber = "";
                    String localDisplayDisplayName = "";
                    // The port's display name read here becomes the new node's connected-with
                    // value and its primary MTS connection target.
                    m_oHelperClass.GetDisplayName(oCurrentNode, ref localDisplayOld, ref localDisplayNew, ref localDisplayTab, ref localDisplayNetworkNumber, ref localDisplayDisplayName);
                    //~64290

                    oNewNode.SetPropertyValue(m_oEnv.GetResource(20005), sNewConnNumber);
                    // The new node takes the target SI number, the port's display name as link,
                    // and the name passed in sLabel and sValue.
                    oNewNode.SetPropertyValue(sConnectedWith, localDisplayDisplayName);
                    oNewNode.SetPropertyValue(sLabel, sValue);

                    m_oEnv.m_bConfigFileChanged = true;

                    // Insertion starts at index 1 and AdjustInsertPosition may move it; model and
                    // tree use the same resulting index.
                    iNewIndex = Addition.AdjustInsertPosition(iNewIndex, true, oLocalParentNode, oNewNode, true, DragDropEffects.None);
                    CExtendedHelperClass.AddNode(oLocalParentNode, oNewNode, iNewIndex);
                    CExtendedHelperClass.AddToTree(oLocalParentNode.LinkedTreeNode, oNewNode, iNewIndex);

                    DependencyManager.OnAddition(oNewNode, oNewNode.LinkedTreeNode);

                    //64070 & 64240: Assign City tie to new assigned node
                    AssignCityTieAddress(oCurrentNode, oNewNode);

                    // The new node's dependency object is handed back through the ref parameter,
                    // so the caller's network cleanup also runs after a creation.
                    oDependencyObject = DependencyObject(oNewNode);
                    DependencyManager.m_bLeaveOutAutoIncrDependency = false;

                    // Default sub nodes come first, then RS-232 sub nodes, with the onboard
                    // variant for the onboard port.
                    Addition.AddSubNodes(oNewNode, oNewNode.LinkedTreeNode);

                    // 64010 onboard port for FMS - ROP5
                    // Modified the function to support the onboard communication.
                    if (oCurrentNode.GetNodeName() == CommonlyUsedResources.ONBOARD_RS232)
                    {
                        oDependencyObject.AddRS232SubNodes(oNewNode, true);
                    }
                    else
                    {
                        oDependencyObject.AddRS232SubNodes(oNewNode, false);
                    }
                    //~

                    if (oNewNode.GetNodeName() == CommonlyUsedResources.FATNode)
                    {
                        //Create a Mts Connection
                        oFATRelatedOperations = new CMTSDependency(m_oEnv, oNewNode);
                        //64250 : Since we don't expect the RAS to be connected yet, modified as below. Earlier code batch add already existing RAS mts coonection again
                        oFATRelatedOperations.RemoveRedundantMtsConnection(oFATRelatedOperations.GetRedundantMtsConnection());
                        // The primary MTS connection is pointed at the port and given the port's
                        // protocol settings; a redundant connection saved from the old target is
                        // recreated only when one was passed.
                        oFATRelatedOperations.GetPrimaryMtsConnection().SetPropertyValue(sConnectedWith, localDisplayDisplayName);
                        CProtocolDependency oProtocolDependency = new CProtocolDependency(m_oEnv);
                        oProtocolDependency.UpdateProtocolProperties(oFATRelatedOperations.GetPrimaryMtsConnection(), oCurrentNode);

                        if (oRednMtsOfOldConnWith != null)
                        {
                            oFATRelatedOperations.CreateRedundantMtsConnection(oRednMtsOfOldConnWith);
                            oFATRelatedOperations.UpdateTransmissionAndProtocolProperties(oRednMtsOfOldConnWith);
                        }

                        // The MTS type is copied from the port before the display name is
                        // refreshed.
                        oNewNode.SetPropertyValue(m_sFatType, oCurrentNode.GetPropertyValue(m_sFatType));
                        
                        DependencyManager.UpdateDisplayNameOfNode(oNewNode, oNewNode.LinkedTreeNode);
                        oFATRelatedOperations = null;
                    }

                    // OnAfterAddition is the last step, after sub nodes, MTS connections and
                    // display name are in place.
                    DependencyManager.OnAfterAddition(oNewNode, oNewNode.LinkedTreeNode, DragDropEffects.None);
                }
            }
        }

        /// <summary>
        /// Only on panels 2.17 and above, and only for FAT nodes, the port's city-tie input address
        /// is copied to the logical node.
        /// </summary>
        private void AssignCityTieAddress(IConfigurationNode physicalNode, IConfigurationNode logicalNode)
        {
            if (m_oEnv.IsPanel_2_17_And_Above)
            {
                if (logicalNode.GetNodeName() == CommonlyUsedResources.FATNode)
                {
                    string cityTie = m_oEnv.GetResource(ResIdConstants.CityTieInputAddress);
                    string sNumber = physicalNode.GetPropertyValue(cityTie);
                    // A lookup result of NOT_FOUND is replaced by the fixed value below, in the
                    // same three-part form.
                    if (sNumber == "NOT_FOUND")
                    {
                        sNumber = "MP_SI_INVALID.*.*";
                    }
                    logicalNode.SetPropertyValue(cityTie, sNumber);
                }
            }
        }


        /// <summary>
        /// Builds the port's label from its serial device name and default display name, then
        /// appends the target number, UART and the first assigned node's default name and SiName.
        /// For example device name P1, default name Port, target 5 with UART 2 and a FAT node A
        /// with default name Node and MTS type FAT give P1 - Port 5.2 / Node(FAT) A. Network
        /// printers instead get the base name plus their source panel.
        /// </summary>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            int iPropPosition = 0;
            String sUARTProp = m_oEnv.GetResource(ResIdConstants.Device_Name_Serial);
            String sConnectedWithProp = m_oEnv.GetResource(20065);
            String sDisplayName = null;
            String sLacalType = "";
            String sLocalNumber = "";
            String sLocalUART = "";
            CLogicalDeviceSiTypes sitype = new CLogicalDeviceSiTypes();

            // Every node except a network printer takes this path; network printers are handled
            // separately below.
            if (oCurrentNode.GetNodeName() != CommonlyUsedResources.PrinterNode || oCurrentNode.GetPropertyValue(m_oEnv.GetResource(ResIdConstants.Printer_Type)) != CommonlyUsedValues.NetworkPrinter)
            {
                iPropPosition = oCurrentNode.GetPropertyPosition(sUARTProp);
                // A negative position means the serial device name property is absent, so the
                // label starts with the default display name alone.
                if (iPropPosition >= 0)
                {
                    sDisplayName = oCurrentNode.GetPropertyValue(iPropPosition);
                }
                if (sDisplayName != null)
                {
                    sDisplayName = sDisplayName + " - " + oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
                }
                else
                {
                    sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
                }

                // No target part is added for the invalid type or when the lookup finds no
                // assigned node; only the first assigned node is used.
                CMagicPanelSpecificHelperClass.BreakUpConnectedWith(oCurrentNode.GetPropertyValue(sConnectedWithProp), ref sLacalType, ref sLocalNumber, ref sLocalUART);

                if (sLacalType != CommonlyUsedValues.Invalid_MP_Type)
                {
                    IConfigurationNode oNode = null;
                    List<IConfigurationNode> allConnNodes = new List<IConfigurationNode>();
                    List<IConfigurationNode> allFreeNodes = new List<IConfigurationNode>();

                    GetAssignedAndFreeNodes(allConnNodes, allFreeNodes, oCurrentNode);
                    if (allConnNodes.Count > 0)
                    {
                        oNode = allConnNodes[0];
                        sitype.GetNodeName(sLacalType);

                        if (oNode != null)
                        {
                            // An empty UART gives the form number / name; FAT targets add the MTS
                            // type in parentheses, and other targets join the parts with a slash
                            // without spaces.
                            if (sLocalUART == "")
                            {
                                sDisplayName = sDisplayName + " " + sLocalNumber + " / " + oNode.m_oDefaultNode.m_sDefaultDisplayName + " " + oNode.GetPropertyValue(m_oEnv.GetResource(ResIdConstants.SiName));
                            }
                            else if (sLacalType == CommonlyUsedValues.FatMP_Type)
                            {
                                // When the port sits in an IO2_S20_MODULE and the FAT node's MTS
                                // type is FMS, m_sFMSforUGMModule replaces the MTS type in the
                                // parentheses.
                                if ((oCurrentNode.m_oParent.GetNodeName() == CommonlyUsedResources.IO2_S20_MODULE) && (oNode.GetPropertyValue(m_oEnv.GetResource(61803))) == "FMS")
                                {
                                    String vFSpecial = m_sFMSforUGMModule; //"FMS/FBF-Ö"
                                    sDisplayName = sDisplayName + " " + sLocalNumber + "." + sLocalUART + " / " + oNode.m_oDefaultNode.m_sDefaultDisplayName + "(" + vFSpecial + ") " + oNode.GetPropertyValue(m_oEnv.GetResource(ResIdConstants.SiName));
                                }
                                else
                                {
                                    sDisplayName = sDisplayName + " " + sLocalNumber + "." + sLocalUART + " / " + oNode.m_oDefaultNode.m_sDefaultDisplayName + "(" + oNode.GetPropertyValue(m_oEnv.GetResource(61803)) + ") " + oNode.GetPropertyValue(m_oEnv.GetResource(ResIdConstants.SiName));
                                }
                            }
                            else
                            {
                                sDisplayName = sDisplayName + " " + sLocalNumber + "." + sLocalUART + "/" + oNode.m_oDefaultNode.m_sDefaultDisplayName + " " + oNode.GetPropertyValue(m_oEnv.GetResource(ResIdConstants.SiName));
                            }
                        }
                    }
                }
            }

            if (oCurrentNode.GetNodeName() == CommonlyUsedResources.PrinterNode && oCurrentNode.GetPropertyValue(m_oEnv.GetResource(ResIdConstants.Printer_Type)) == CommonlyUsedValues.NetworkPrinter)
            {
                // A network printer keeps the base-built name and, with a linked imported node,
                // gets its source appended in parentheses: the parent-panel text, the source's
                // network and a dash when one is found, then the source's linked node or the
                // source itself; without a source the imported node itself is used.
                CTreeNodePrinter oPrinter = (CTreeNodePrinter)oCurrentNode;
                base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

                if (oPrinter.LinkedNode != null)
                {
                    CImportedSi oImportedSi = (CImportedSi)oPrinter.LinkedNode;
                    sDisplayName = "( " + m_oEnv.GetResource(ResIdConstants.ParentPanel) + " ";
                    if (oImportedSi.ImportedFrom != null)
                    {
                        CTreeNodeNetwork parentPanelNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oImportedSi.ImportedFrom, ResIdConstants.NetworkNode, true);
                        if (parentPanelNetwork != null)
                        {
                            sDisplayName += "" + parentPanelNetwork + " - ";
                        }

                        if (((CExportableSi)oImportedSi.ImportedFrom).LinkedNode != null)
                        {
                            sDisplayName += "" + ((CExportableSi)oImportedSi.ImportedFrom).LinkedNode;
                        }
                        else
                        {
                            sDisplayName += "" + oImportedSi.ImportedFrom;
                        }
                    }
                    else
                    {
                        sDisplayName += "" + oImportedSi;
                    }
                    sDisplayName += " )";

                    // The source text is appended to the base-built name and the tree text
                    // follows; the dialog caption stays as the base set it.
                    oCurrentNode.m_sDisplayName = oCurrentNode.m_sDisplayName + " " + sDisplayName;
                    if (oCurrentNode.LinkedTreeNode != null)
                    {
                        oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
                    }
                }
                return (true);
            }

            // For every other node the built label becomes display name, dialog caption and tree
            // text.
            oCurrentNode.m_sDisplayName = sDisplayName;
            oCurrentNode.m_sDialogCaption = sDisplayName;
            if (oCurrentNode.LinkedTreeNode != null)
            {
                oCurrentNode.LinkedTreeNode.Text = sDisplayName;
            }
            return (true);
        }


        #region CheckForCorrectValues

        /// <summary>
        /// Overrides the base function. Checks the mandatory properties of the SI.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oErrors"></param>
        /// <param name="oControlPropertyMapping"></param>
        /// <param name="oControlList"></param>
        /// <returns></returns>
        public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList)
        {
            // The highest allowed SI number is 60000, lowered to 54999 in networked mode; for
            // example 55000 passes standalone but fails networked.
            int maxSINo = 60000;
            string localErrorMessage = "";
            string sUartProp = m_oEnv.GetResource(20012);
            string sSiNumberOld = m_oEnv.GetResource(20005);
            String sConnectedWithProp = m_oEnv.GetResource(20065);
            CLogicalDeviceSiTypes helper = new CLogicalDeviceSiTypes();
            String localDisplayOld = "";
            String localDisplayNew = "";
            String localDisplayTab = "";
            String localDisplayNetworkNumber = "";
            String localDisplayDisplayName = "";
            String sLacalType = "";
            String sLocalNumber = "";
            String sLocalUART = "";
            String nodeType = "";
            bool haveError = false;
            List<IConfigurationNode> allNodes = new List<IConfigurationNode>();
            bool available = true;
            
            //64190 - Allow max SI number 60000
            if (m_oEnv.NetworkedMode)
            {
                maxSINo = 54999;
            }


            // A node already linked to this port holds this display name, so such a node is not
            // counted as a duplicate below.
            m_oHelperClass.GetDisplayName(oCurrentNode, ref localDisplayOld, ref localDisplayNew, ref localDisplayTab, ref localDisplayNetworkNumber, ref localDisplayDisplayName);
            CMagicPanelSpecificHelperClass.BreakUpConnectedWith(oCurrentNode.GetPropertyValue(sConnectedWithProp), ref sLacalType, ref sLocalNumber, ref sLocalUART);

            // The two heading messages are added first, whatever the connection type; they are
            // taken back below when no error is found.
            oErrors.Add(m_oEnv.GetResource(ResIdConstants.NoValidTS_MessageNo));
            oErrors.Add(m_oEnv.GetResource(ResIdConstants.NoConductivityMP_MessageNo));

            // Invalid and transfer targets skip every check and return no error.
            if ((sLacalType != CommonlyUsedValues.Invalid_MP_Type) && (sLacalType != CommonlyUsedValues.TransferMP_Type))
            {
                // The SI number check does not stop the later ones; the duplicate scan still runs,
                // while each limit check needs haveError to be false.
                int iOutNo = CBasicHelperClass.ConvertToInt(sLocalNumber);
                localErrorMessage = m_oEnv.GetResource(ResIdConstants.Err_SiNumber);
                if ((iOutNo > maxSINo))
                {
                    oErrors.Add(localErrorMessage + " -> " + m_oEnv.GetResource(ResIdConstants.Err_MaxLimit) + " \"" + maxSINo.ToString() + "\".");
                    haveError = true;
                }
                bool wantAnyMore = false;
                IConfigurationNode node1 = null;

                IConfigurationNode oLogicalGroupingNode;
                oLogicalGroupingNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, ResIdConstants.PanelNode, true);
                // Searches from the panel's logical grouping for all nodes with the name mapped
                // from the target type.
                oLogicalGroupingNode = CExtendedHelperClass.SetSelectedTreeNode(oLogicalGroupingNode, ResIdConstants.LogicalGroupingNode, false);

                nodeType = helper.GetNodeName(sLacalType);
                allNodes.Clear();
                ((CBasicHelperClass)this.m_oHelperClass).GetAllOfSpecificName(allNodes, oLogicalGroupingNode, nodeType, true);

                foreach (IConfigurationNode child in allNodes)
                {
                    node1 = child;

                    wantAnyMore = false;
                    // Both inner branches set wantAnyMore, so a node matches on its SI number
                    // alone whatever its UART.
                    if (node1.IsEqualTo(sSiNumberOld, sLocalNumber, true))
                    {
                        if ((sLocalUART != "") && (node1.IsEqualTo(sUartProp, sLocalUART, true)))
                        {
                            wantAnyMore = true;
                        }
                        else
                        {
                            wantAnyMore = true;
                        }
                    }
                    if (wantAnyMore)
                    {
                        // A matching node linked to another port is a duplicate and stops the
                        // scan; one that is free or already linked to this port clears available,
                        // meaning the target reuses an existing node.
                        if (!node1.IsEqualTo(sConnectedWithProp, FixedPhysicalAddresses.EmptyPortAddress, true) && !node1.IsEqualTo(sConnectedWithProp, localDisplayDisplayName, true))
                        {
                            oErrors.Add(m_oEnv.GetResource(ResIdConstants.Err_DuplicateNumber));
                            haveError = true;
                            break;
                        }
                        else
                        {
                            available = false;
                        }

                    }
                }

                // Count limits apply only when a new node would be needed; for example with the
                // default printer maximum of 4, four printer nodes and none numbered like the
                // target, available stays true and the error is added.
                if (sLacalType == CommonlyUsedValues.PrinterMP_Type && (allNodes.Count >= MaxNoOfPrinters) && available && !haveError)
                {
                    //64180, 6381 - 2.5 Printer limitation
                    haveError = true;
                    oErrors.Add(m_oEnv.GetResource(ResIdConstants.Err_MaxPrinters));
                }

                // Same rule for FAT nodes against MaxNoOfMTS.
                if ((sLacalType == CommonlyUsedValues.FatMP_Type) && (allNodes.Count >= MaxNoOfMTS) && available && !haveError)
                {
                    //64189, 64325, 5530 - 2.5 Facp limitation
                    haveError = true;
                    oErrors.Add(m_oEnv.GetResource(ResIdConstants.Err_MaxFat));
                }
                // Same rule for dialer nodes against MaxNoOfDialer.
                if (sLacalType == CommonlyUsedValues.DialerMP_Type && (allNodes.Count >= MaxNoOfDialer) && available && !haveError)
                {
                    //64370, 6381 - 2.5 Dialer limitation
                    haveError = true;
                    oErrors.Add(m_oEnv.GetResource(ResIdConstants.Err_MaxDialer));
                }

                //64490 - No UART on source for error / MISC device in networked panels
                if (m_oEnv.NetworkedMode && !haveError)
                {
                    // In networked mode the panel's imported SIs of the target type are checked
                    // too; one with the same number is a duplicate unless the current node is a
                    // network printer, and as above the UART does not change the outcome.
                    CTreeNodePanel panel = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, ResIdConstants.PanelNode, true) as CTreeNodePanel;
                    List<IConfigurationNode> allImportedNodes = new List<IConfigurationNode>();
                    panel.GetSiTypeList(sLacalType, allImportedNodes);
                    foreach (IConfigurationNode child in allImportedNodes)
                    {
                        bool foundDuplicateNode = false;
                        if (child is CImportedSi)
                        {
                            if (child.IsEqualTo(sSiNumberOld, sLocalNumber, true))
                            {
                                if (oCurrentNode.GetNodeName() != CommonlyUsedResources.PrinterNode || oCurrentNode.GetPropertyValue(m_oEnv.GetResource(ResIdConstants.Printer_Type)) != CommonlyUsedValues.NetworkPrinter)
                                {
                                    if (sLocalUART != "" && child.IsEqualTo(sUartProp, sLocalUART, true))
                                    {
                                        foundDuplicateNode = true;
                                    }
                                    else
                                    {
                                        foundDuplicateNode = true;
                                    }
                                }
                            }
                            if (foundDuplicateNode)
                            {
                                oErrors.Add(m_oEnv.GetResource(ResIdConstants.ResId_SourceValidate));
                                haveError = true;
                                break;
                            }
                        }
                    }
                }
                //~

            }
            // With no error the two heading messages are taken out again.
            if (!haveError)
            {
                oErrors.Remove(m_oEnv.GetResource(ResIdConstants.NoValidTS_MessageNo));
                oErrors.Remove(m_oEnv.GetResource(ResIdConstants.NoConductivityMP_MessageNo));
            }
            // Returns true when errors were found, unlike the other overrides here, which return
            // true on completion.
            return haveError;
        }

        //64382: a VAS connection loaded from a saved file of a panel below 2.5 is set to invalid
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            //1. Check if node Hw type is <= 2.4.x
			if (!m_oEnv.IsPanel_2_5_And_Above)
			{
                //2.Get ConnectedNodeInfo
                String conntedNodeName = "";
                String conntedNodeSI = "";
                String conntedNodeUart = "";
                // The stored value is split into type, SI number and UART; only the type is used.
                CMagicPanelSpecificHelperClass.BreakUpConnectedWith(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20065)), ref conntedNodeName, ref conntedNodeSI, ref conntedNodeUart);

                //3.If connected to VAS, set to MP_SI_INVALID.0.0 and then call UpdateDisplayNameOfNode.
                if (conntedNodeName == CommonlyUsedValues.VuGM_MP_Type)
                {
                    // The replacement is written in the same three-part form the split above
                    // reads, and the label is then rebuilt from it.
                    oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20065), "MP_SI_INVALID.0.0");
                    UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
                }
            }

            //4.Call base.OnLoadFromSavedFile(Nodename)
            return base.OnLoadFromSavedFile(oCurrentNode);
        }

        #endregion
    }
}
