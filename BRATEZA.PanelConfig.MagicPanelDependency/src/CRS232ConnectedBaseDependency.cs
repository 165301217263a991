/*
 * Keeps the RS232 port assignment of serially connected SI nodes, such as FAT, PRINTER and DIALER,
 * in step with the panel's RS232 port nodes when properties change, nodes are deleted, files load
 * or consistency is checked. A node's physical address property names the port it uses.
 * GetAssignedAndFreeNodes matches port nodes against that address, and the update and deletion
 * handlers then rewrite the matched ports' own address to the node's SI address, to InValid or to
 * DirectConnectionAddress. When the address changes, the UART child nodes are deleted and
 * recreated, under every MTS_CONNECTION in the case of a FAT, and protocol and baud settings are
 * refreshed. On newer panels, MTS network assignments and LZ mappings are also removed or created.
 * Network printers skip the port logic; instead they are linked to an imported SI with the same SI
 * number and get a composed display name.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Class to handle the dependency of RS232 connected Sis
    /// </summary>
    public class CRS232ConnectedBaseDependency : CSingleLogicalClassBaseDependency
    {
        #region Constants

        /// <summary>
        /// Written into a port node's physical address when no SI uses that port;
        /// GetAssignedAndFreeNodes counts port nodes holding this value as free.
        /// </summary>
        protected const string InValid = "MP_SI_INVALID.0.0";
        /// <summary>
        /// Given instead of InValid to a released ONBOARD_RS232 port node, both in
        /// OnUpdateOfProperties and in OnDeletion.
        /// </summary>
        protected const string DirectConnectionAddress = "MP_SI_TRANSFER.1.1";

        #endregion

        #region Instance variables
        private string m_sRedundantSInumber;
        /// <summary>
        /// Name of the FAT type property, resolved from resources once. Its value UGM decides MTS
        /// validity on panels 2.8 and above, and whether an LZ mapping is kept.
        /// </summary>
        private string m_sFatType;
        /// <summary>
        /// Helper built on the same environment; it creates or deletes the LZ mapping of a FAT.
        /// </summary>
        private CLZMappingRelated m_oLZHelper;
        #endregion

        #region Properties

        /// <summary>
        /// Looked up in the environment on every access, so it returns whatever deletion object is
        /// registered at that moment; used for forced deletion of visible nodes.
        /// </summary>
        protected CDeletion DeletionObject
        {
            get
            {
                return (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
            }
        }

        protected CAddition AdditionObject
        {
            get
            {
                return (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            }
        }
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Env"></param>
        public CRS232ConnectedBaseDependency(IEnvironment Env)
            : base(Env)
        {
            m_sRedundantSInumber = m_oEnv.GetResource(RID.BRATEZA_ID_REDUNDANT_SI_NO);
            // Property names are resolved from the environment's resources here, once per
            // instance, and reused by every handler.
            m_sFatType = m_oEnv.GetResource(RID.BRATEZA_ID_FAT_TYPE);
            m_oLZHelper = new CLZMappingRelated(m_oEnv);
        }

        /// <summary>
        ///  Get all nodes
        /// </summary>
        /// <param name="oListToFillUp"></param>
        /// <param name="oPanelNode"></param>
        protected virtual void GetAllNodes(List<IConfigurationNode> oListToFillUp, IConfigurationNode oPanelNode, IConfigurationNode oCurrentNode)
        {
            // This version uses only the panel node and collects every RS232_PORT_TYPE node
            // beneath it into the given list, which is appended to; GetAssignedAndFreeNodes then
            // sorts that list by address.
            CBasicHelperClass.GetAllOfSpecificType(oListToFillUp, oPanelNode, "RS232_PORT_TYPE", true);
        }

        /// <summary>
        /// Delete the sub nodes placed in "MtsNode's" Connection
        /// </summary>
        /// <param name="oParentNode"></param>
        private void DeleteFATRS232SubNodes(IConfigurationNode oParentNode)
        {
            // Only MTS_CONNECTION children among the non-visible sub-nodes carry a UART. Each
            // connection loses at most one CONNECTED_TO_UART node per call, removed directly
            // rather than through forced deletion.
            foreach (IConfigurationNode oMtsNode in oParentNode.m_oNonVisibleSubNodes)
            {
                if (oMtsNode.GetNodeName() == "MTS_CONNECTION")
                {
                    IConfigurationNode oRS232Node = oMtsNode.GetNonVisibleNodeByType("CONNECTED_TO_UART");
                    if (oRS232Node != null)
                        oMtsNode.DeleteNode(oRS232Node);
                }
            }
        }

        /// <summary>
        /// This method will return all the valid MTS Nodes conncted to the FAT
        /// </summary>
        /// <param name="oMTSAdmin"></param>
        /// <param name="oToFillUp"></param>
        public void GetAllValidMTSNodes(IConfigurationNode oMTSAdmin, List<IConfigurationNode> oToFillUp)
        {
            // A null admin node, or one without sub-nodes, leaves oToFillUp untouched. The list is
            // appended to, not cleared, so callers clear it first.
            if ((null != oMTSAdmin) && (oMTSAdmin.m_iNoOfSubNodes > 0))
            {
                foreach (IConfigurationNode oNode in oMTSAdmin.m_oSubNodes)
                {
                    // Nodes whose physical address equals the empty port address are not connected
                    // and never count as valid.
                    if (oNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_PHYSICAL_ADDRESS)) != FixedPhysicalAddresses.EmptyPortAddress)
                    {
                        // From panel 2.8 on, a connected node must also have FAT type UGM; older
                        // panels accept every connected node. For example, on 2.8 a connected node
                        // of type FMS is skipped.
                        if (m_oEnv.IsPanel_2_8_And_Above)
                        {
                            if (oNode.GetPropertyValue(m_sFatType) == "UGM")
                            {
                                oToFillUp.Add(oNode);
                            }
                        }
                        else
                        {
                            oToFillUp.Add(oNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to delete the MTS node which are linked to the FAT.
        /// </summary>
        /// <param name="oMTSNode"></param>
        public void DeleteAssignedMTSNode(CTreeNodeNetwork oMTSNode)
        {
            // Only NETWORK nodes are handled; null or any other node name makes this call do
            // nothing.
            if (oMTSNode != null && oMTSNode.GetNodeName() == "NETWORK")
            {

                //delete for all added and Linked System.
                foreach (CTreeNodeNetwork oNetworkNode in oMTSNode.m_oParent.m_oSubNodes)
                {
                    CTreeNodeNetwork oParentNode = oMTSNode;

                    IConfigurationNode oMTSConnectionNode = GetUsedMTSNode(oNetworkNode, oParentNode);
                    if (null != oMTSConnectionNode)
                    {
                        (m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion).
                        ForcedDeleteNode(oMTSConnectionNode, oMTSConnectionNode.LinkedTreeNode);

                    }
                }

            }
        }

        private IConfigurationNode GetUsedMTSNode(CTreeNodeNetwork oNetworkNode, CTreeNodeNetwork oMTSNode)
        {
            // Returns the first entry under ASSIGNED_MTS_NODES whose NetGroup and NetNode both
            // match oMTSNode. It returns null when that container is missing or no entry matches.
            IConfigurationNode oAssigendMTSNodes = oNetworkNode.GetNode("ASSIGNED_MTS_NODES");
            if (oAssigendMTSNodes != null)
            {
                foreach (IConfigurationNode oAssignedMTSNode in oAssigendMTSNodes.m_oSubNodes)
                {
                    string netGroup = oAssignedMTSNode.GetPropertyValue(CommonlyUsedResources.NetGroup);
                    string netNode = oAssignedMTSNode.GetPropertyValue(CommonlyUsedResources.NetNode);
                    // Both values are compared as strings. With NetGroup 2 and NetNode 5, only
                    // entries whose properties read exactly "2" and "5" match.
                    if (netGroup == oMTSNode.NetGroup.ToString())
                    {
                        if (netNode == oMTSNode.NetNode.ToString())
                        {

                            return oAssignedMTSNode;
                        }
                    }

                }
            }
            return null;
        }


        #region Private methods
        /// <summary>
        /// Deletes the RS232 Node if attached in an IConfigurationNode.
        /// Also if the node is Visible it uses forced deletion as the 
        /// Visible Node is in the control as well as in the tree.
        /// </summary>
        /// <param name="oParentNode">Parent node to search for the RS232 node.</param>
        public void DeleteRS232SubNodes(IConfigurationNode oParentNode)
        {
            // oParentNode must not be null. Its node name decides where the UART child is looked
            // for.
            IConfigurationNode oRS232Node = null;

            if (oParentNode.GetNodeName() == "DIALER")
            {
                // A DIALER keeps its UART among its non-visible sub-nodes.
                oRS232Node = oParentNode.GetNonVisibleNodeByType("CONNECTED_TO_UART");
            }
            else if (oParentNode.GetNodeName() == "FAT")
            {
                // A FAT keeps one UART under each MTS_CONNECTION. Those are removed there, so
                // nothing is left for the common deletion step below.
                DeleteFATRS232SubNodes(oParentNode);
                oRS232Node = null;
            }
            else
            {
                oRS232Node = oParentNode.GetNodeByType("CONNECTED_TO_UART");
            }
            if (null != oRS232Node)
            {
                // A visible node also exists in the tree control, so it goes through
                // ForcedDeleteNode with its linked tree node. A hidden node is only detached from
                // its parent.
                if (oRS232Node.Visible)
                {
                    DeletionObject.ForcedDeleteNode(oRS232Node, oRS232Node.LinkedTreeNode);
                }
                else
                {
                    oParentNode.DeleteNode(oRS232Node);
                }
            }
        }

        /// <summary>
        /// Add FAT RS232 Sub Nodes
        /// </summary>
        /// <param name="oParentNode"></param>
        /// <param name="oNodeToAdd"></param>
        private void AddFATRS232SubNodes(IConfigurationNode oParentNode, IDefaultConfigurationNode oNodeToAdd)
        {
            // A fresh node is created from the template for every MTS_CONNECTION, so a FAT with
            // two connections gets two UART nodes.
            foreach (IConfigurationNode oMtsNode in oParentNode.m_oNonVisibleSubNodes)
            {
                if (oMtsNode.GetNodeName() == "MTS_CONNECTION")
                {
                    // The FAT's physical address is split on dots; only the second segment is read
                    // below, as the port.
                    string[] address = oParentNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_PHYSICAL_ADDRESS)).Split('.');
                    IConfigurationNode oConnectedToUart = m_oEnv.NodeCreator.CreateNode(oNodeToAdd);
                    // The parent link is set before AddNode inserts at position 0, which puts the
                    // UART first among the connection's children.
                    oConnectedToUart.m_oParent = oMtsNode;
                    oMtsNode.AddNode(oConnectedToUart, 0);

                    // On-board UARTs copy the baud rate and parity defaults from the FAT_UART
                    // template. Any failure, such as a missing template or modifier, is swallowed
                    // and the node keeps its own defaults.
                    if (oConnectedToUart.GetNodeName() == "CONNECTEDTO_OB_UART")
                    {
                        try
                        {
                            IDefaultConfigurationNode oDefNode = m_oEnv.m_oDefaultNodesTable["FAT_UART"] as IDefaultConfigurationNode;
                            CPropertyModifiers oBaudRate = oDefNode.GetDefaultPropertyModifier(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_BAUDRATE));
                            CPropertyModifiers oParity = oDefNode.GetDefaultPropertyModifier(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_PARITY));
                            oConnectedToUart.SetPropertyValue(oBaudRate.PropertyName, oBaudRate.DefaultValue);
                            oConnectedToUart.SetPropertyValue(oParity.PropertyName, oParity.DefaultValue);
                        }
                        catch (Exception)
                        { }
                    }
                    else
                    {
                        try
                        {
                            // Example: address X.1.4 splits into X, 1 and 4, giving port 1. A
                            // trimmed port of "0" or an empty segment sets nothing. An address
                            // without a dot throws on address[1], and the catch swallows it, so no
                            // port is set.
                            string sPort = CBasicHelperClass.SafeTrim(address[1]);
                            if ((sPort != "0") && (sPort != ""))
                            {
                                oConnectedToUart.SetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PHYSICAL_PORT_ADDRESS), sPort);
                            }
                        }
                        catch (Exception)
                        { }

                    }
                    
                }
            }
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Adds a RS232 Node as a Child Node to the Parent Node.
        /// </summary>
        /// <param name="oParent">Parent under which RS232 Node has to be added.</param>
        public void AddRS232SubNodes(IConfigurationNode oParent, bool bOBUart)
        {
            // Picks a UART template the parent may hold, replaces any existing UART child with it,
            // and sets printer defaults. A null parent, or no suitable template, leaves the parent
            // unchanged.
            List<IDefaultConfigurationNode> oListOfPossibleSubNodes = new List<IDefaultConfigurationNode>();
            IDefaultConfigurationNode oTreeNode = null;

            if (null != oParent)
            {
                /* Get all the possible Sub Nodes for the parent which are on board components */
                oParent.GetAllPossibleSubNodes(oListOfPossibleSubNodes);
                // With bOBUart set, the on-board template is used only if the parent lists it
                // among its possible sub-nodes.
                if (bOBUart)
                {
                    oTreeNode = m_oEnv.m_oDefaultNodesTable["CONNECTEDTO_OB_UART"] as IDefaultConfigurationNode;

                    if (!oListOfPossibleSubNodes.Contains(oTreeNode))
                        oTreeNode = null;
                }
                else
                {
                    // Otherwise the first possible sub-node of type SPECIFIC_UART wins. oTreeNode
                    // is reset after each miss, so it ends as null when none qualifies.
                    for (int i = 0; i < oListOfPossibleSubNodes.Count; i++)
                    {
                        oTreeNode = oListOfPossibleSubNodes[i];
                        if (oTreeNode.IsType("SPECIFIC_UART"))
                        {
                            break;
                        }
                        oTreeNode = null;
                    }
                }

                /* If the parent can hold the RS232 Node as a child node */
                if (null != oTreeNode)
                {
                    IConfigurationNode oConfigUartNode = null;

                    // The old UART is removed before the new one is added, so the parent never
                    // holds two. This runs only once a template was found, so an unsupported
                    // parent keeps its current UART.
                    DeleteRS232SubNodes(oParent);

                    // A FAT's UARTs go under each of its MTS_CONNECTION nodes rather than under
                    // the FAT itself, and the method ends there.
                    if (oParent.GetNodeName() == "FAT")
                    {
                        AddFATRS232SubNodes(oParent, oTreeNode);
                        return;
                    }

                    Addition.AddNodes(oParent, oParent.LinkedTreeNode, oTreeNode, 1, true, 0);
                    oConfigUartNode = oParent.GetNode("CONNECTEDTO_OB_UART");
                    // A printer's on-board UART starts at 9600 baud, and its display name is
                    // refreshed to show that.
                    if (oConfigUartNode != null && oParent.GetNodeName() == "PRINTER")
                    {
                        oConfigUartNode.SetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_BAUDRATE), "9600");
                        DependencyManager.UpdateDisplayNameOfNode(oConfigUartNode, oConfigUartNode.LinkedTreeNode);
                    }
                    else if (oConfigUartNode != null && oParent.GetNodeName() == "FAT")
                    {
                        try
                        {
                            IDefaultConfigurationNode oDefNode = m_oEnv.m_oDefaultNodesTable["FAT_UART"] as IDefaultConfigurationNode;
                            CPropertyModifiers oBaudRate = oDefNode.GetDefaultPropertyModifier(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_BAUDRATE));
                            CPropertyModifiers oParity = oDefNode.GetDefaultPropertyModifier(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_PARITY));
                            oConfigUartNode.SetPropertyValue(oBaudRate.PropertyName, oBaudRate.DefaultValue);
                            oConfigUartNode.SetPropertyValue(oParity.PropertyName, oParity.DefaultValue);
                            DependencyManager.UpdateDisplayNameOfNode(oConfigUartNode, oConfigUartNode.LinkedTreeNode);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method fills up the address categorised node list
        /// be it assigned or otherwise
        /// </summary>
        /// <param name="oAssignedNodes">The list of Nodes which are assigned to this one valid Nodes</param>
        /// <param name="oFreeNodes"> The list of nodes which aren't assigned to this node as well as all other valid Nodes</param>
        /// <param name="oNodeInQuestion">The node which dependency has invoked this method</param>
        /// <param name="oProperties">The list of properties on the edition purview </param>
        public override Boolean GetAssignedAndFreeNodes(List<IConfigurationNode> oAssignedNodes,
            List<IConfigurationNode> oFreeNodes, IConfigurationNode oNodeInQuestion, ArrayList oProperties)
        {
            // Sorts the panel's RS232 port nodes. Ports whose full address matches, by IsEqualTo,
            // the physical address held in oProperties go to oAssignedNodes; ports whose physical
            // address is InValid go to oFreeNodes; the rest are dropped. Both output lists are
            // appended to, and the result is always true.
            int iPhysicalAddressIndex = 0, j = 0;
            IConfigurationNode oPanelNode = null, oCurrentNode = null;
            List<IConfigurationNode> oListToBeChecked = new List<IConfigurationNode>();

            string sName = "", sManufacturerCode = "", sNumber = "", sFullAddress = "", sIndex = "";
            string sProperty = m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_PHYSICAL_ADDRESS);

            oListToBeChecked.Clear();
            // The search starts from the PANEL ancestor of the node in question, so every port of
            // the whole panel is a candidate.
            oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oNodeInQuestion, "PANEL", true);
            GetAllNodes(oListToBeChecked, oPanelNode, oNodeInQuestion);
            //get the index of the physical address in the properties list of nodes
            //these properties are changed by the user, so we need the updated values
            //normally this is done through property panel, so need to have that face saved
            //for this also we need the originally earlier values of properties
            iPhysicalAddressIndex = oNodeInQuestion.GetPropertyPosition(sProperty);
            // j advances only when a node stays in the list, because a removal shifts the next
            // node into slot j. Example: with ports A, B and C where A matches, A is removed, B
            // moves to index 0 and is tested next with j still 0.
            while (j < oListToBeChecked.Count)
            {
                // These are reset on each pass because GetDisplayName fills them by ref; only
                // sFullAddress is used afterwards.
                sName = "";
                sManufacturerCode = "";
                sNumber = "";
                sFullAddress = "";
                sIndex = "";
                oCurrentNode = oListToBeChecked[j];
                m_oHelperClass.GetDisplayName(oCurrentNode, ref sName, ref sManufacturerCode, ref sNumber, ref sIndex, ref sFullAddress);
                // The address is taken from oProperties, not from the node itself, so a caller
                // passing old properties finds the ports assigned to the previous address.
                if (oNodeInQuestion.IsEqualTo(iPhysicalAddressIndex, oProperties[iPhysicalAddressIndex].ToString(), sFullAddress, true))
                {
                    oAssignedNodes.Add(oCurrentNode);
                    oListToBeChecked.Remove(oCurrentNode);

                }
                else if (oCurrentNode.IsEqualTo(sProperty, InValid, true))
                {
                    oFreeNodes.Add(oCurrentNode);
                    oListToBeChecked.Remove(oCurrentNode);
                }
                else
                {
                    j++;
                }
            }
            // Ports that are neither assigned nor free are discarded with the working list.
            oListToBeChecked.Clear();

            return true;
        }

        /// <summary>
        /// This method gets called when some value is changed in the property panel
        /// and the caller wishes to update against this change
        /// </summary>
        /// <param name="oCurrentNode">The node which invokes the dependency</param>
        /// <param name="oCurrentTreeNode">the Tree node corresponding to the above node</param>
        /// <param name="oOldProperties">The 'Old' properties of the node
        /// since the Properties of the node have already been updated in the property panel
        /// but we still need the older Properties in certain cases</param>
        public override Boolean OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,
            ArrayList oOldProperties)
        {
            // Runs after the property panel has written the new values. oOldProperties holds the
            // previous values at the same positions as the node's properties, so one index from
            // GetPropertyPosition reads both the new and the old value.
            int j = 0;
            string sProperty = m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_PHYSICAL_ADDRESS);
            string sFatType = m_oEnv.GetResource(RID.BRATEZA_ID_FAT_TYPE);
            List<IConfigurationNode> oAssignedNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> oFreeNodes = new List<IConfigurationNode>();
            CLogicalDeviceSiTypes oLogicalDeviceSiTypes = new CLogicalDeviceSiTypes();
            IConfigurationNode oCurrentAssignedNode = null;
            string sSiType = null;
            string sAddress = null;
            int iProperty = oCurrentNode.GetPropertyPosition(sProperty);

            string sPrinterSiAddress = m_oEnv.GetResource(RID.BRATEZA_ID_SINUMBER);
            // The property named by resource 20012 supplies the last segment of the composed SI
            // address.
            string sPhysicalAddress = m_oEnv.GetResource(20012);
            string sInvalidOBRS232 = "";
            string defaultOutputAddress = "";
            string sLogicalDevicePrinterType = m_oEnv.GetResource(RID.BRATEZA_ID_ATTRIBUTENAME_LOGICALDEVICE_TYPE);
            string sPrinterNodeValue = null;
            string sPrinterNodeOldValue = null;
            bool btoPropagate = false;
            string sFatTypeProperty = "";
            string sSavedFatType = "";

            oAssignedNodes.Clear();
            oFreeNodes.Clear();
            // Any failure while reading the new address, the old address or the saved FAT type
            // leaves the failing values as empty strings.
            try
            {
                defaultOutputAddress = oCurrentNode.GetPropertyValue(iProperty);
                sInvalidOBRS232 = oOldProperties[iProperty].ToString();
                sSavedFatType = m_oHelperClass.GetSaveValue(sFatType, oCurrentNode);
            }
            catch (Exception)
            {
            }

            // For printers, the new and old logical device types are kept. If reading the old one
            // fails, it stays null, which disables the baud reset in the unchanged-address branch.
            try
            {
                if (oCurrentNode.GetNodeName() == "PRINTER")
                {
                    sPrinterNodeValue = oCurrentNode.GetPropertyValue(sLogicalDevicePrinterType);
                    sPrinterNodeOldValue = oOldProperties[oCurrentNode.GetPropertyPosition(sLogicalDevicePrinterType)].ToString();
                }
            }
            catch (Exception)
            {
                sPrinterNodeOldValue = null;
            }

            // The base handler runs first and its result is ignored here; the return value comes
            // from btoPropagate.
            base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

            // Every node except a network printer takes the RS232 path.
            if (!((oCurrentNode.GetNodeName() == "PRINTER") && (oCurrentNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_ATTRIBUTENAME_LOGICALDEVICE_TYPE)) == "PT_NET_PRINTER")))
            {
                // The SI address is composed as type.number.physical. For example, type T, SI
                // number 3 and physical value 2 give T.3.2.
                sSiType = oLogicalDeviceSiTypes.GetSiType(oCurrentNode.GetNodeName());
                sAddress = sSiType;
                sSiType = oCurrentNode.GetPropertyValue(sPrinterSiAddress);
                sAddress = sAddress + "." + sSiType;
                sSiType = oCurrentNode.GetPropertyValue(sPhysicalAddress);
                // A physical value of NOT_FOUND is replaced by 0, so the example above would give
                // T.3.0.
                if (sSiType != "NOT_FOUND")
                {
                    sAddress = sAddress + "." + sSiType;
                }
                else
                {
                    sAddress = sAddress + ".0";
                }

                /*Here Initial value of OBRS232 of FAT Node is InValid*/

                GetAssignedAndFreeNodes(oAssignedNodes, oFreeNodes, oCurrentNode);
                // Ports matching the current address get the composed SI address and the node's
                // FAT type. The break means only the first match is updated. oCurrentAssignedNode
                // keeps that port for the re-adding and LZ mapping steps below, and stays null if
                // nothing matched.
                for (j = 0; j < oAssignedNodes.Count; j++)
                {
                    oCurrentAssignedNode = oAssignedNodes[j];
                    oCurrentAssignedNode.SetPropertyValue(sProperty, sAddress);
                    oCurrentAssignedNode.SetPropertyValue(sFatType, oCurrentNode.GetPropertyValue(sFatType));
                    DependencyManager.UpdateDisplayNameOfNode(oAssignedNodes[j], oAssignedNodes[j].LinkedTreeNode);
                    /*Only one address is allowed per RPT, so this is ok*/
                    break;
                }
                oAssignedNodes.Clear();
                oFreeNodes.Clear();
                // The FAT's current UART baud rate is saved before the UART may be deleted and
                // recreated, so it can be put back further down. With no UART, the saved value
                // stays empty.
                if (GetUartNode(oCurrentNode) != null)
                {
                    sFatTypeProperty = GetUartNode(oCurrentNode).GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_BAUDRATE));
                }


                // A case-insensitive difference between the new and old physical address marks a
                // port change. Equal addresses skip the release and re-add steps.
                if (String.Compare(defaultOutputAddress, sInvalidOBRS232, true) != 0)
                {
                    IConfigurationNode oNodeToCheck = null;
                    /*This will so happen, only if the Sis type has been changed in the property panel*/
                    GetAssignedAndFreeNodes(oAssignedNodes, oFreeNodes, oCurrentNode, oOldProperties);

                    // Matching against oOldProperties finds the ports assigned to the previous
                    // address, and each one is released. An ONBOARD_RS232 port gets
                    // DirectConnectionAddress; other ports get InValid, apart from the FAT
                    // exception below.
                    for (j = 0; j < oAssignedNodes.Count; j++)
                    {
                        oNodeToCheck = oAssignedNodes[j];
                        if (oNodeToCheck.GetNodeName() == "ONBOARD_RS232")
                        {
                            /*This will so happen only if the FAT is configured on board and the OB RS232 is to be configured to be not used*/
                            oNodeToCheck.SetPropertyValue(sProperty, DirectConnectionAddress);
                        }
                        else if (oCurrentNode.GetNodeName() == "FAT")
                        {
                            /*The previous existence of these sub items is also associated here so 
                           the new address calculation needs further verification otherwise 
                           these cannot be set again, from here only*/
                            string sOtherCouplerNodeFullAddress = "";
                            bool bDontChange = false;

                            // For a FAT, a port is kept when any MTS_CONNECTION of the FAT already
                            // carries that port's full address as its physical address. This way a
                            // port still used by a connection is not freed.
                            GetDisplayName(oNodeToCheck, ref sOtherCouplerNodeFullAddress);

                            foreach (IConfigurationNode tmpNode in oCurrentNode.m_oNonVisibleSubNodes)
                            {
                                if (tmpNode.GetNodeName() == "MTS_CONNECTION" && tmpNode.GetPropertyValue(sProperty) == sOtherCouplerNodeFullAddress)
                                {
                                    bDontChange = true;
                                }
                            }

                            if (!bDontChange)
                            {
                                oNodeToCheck.SetPropertyValue(sProperty, InValid);
                            }

                        }
                        else
                        {
                            oNodeToCheck.SetPropertyValue(sProperty, InValid);
                        }
                        DependencyManager.UpdateDisplayNameOfNode(oAssignedNodes[j], oAssignedNodes[j].LinkedTreeNode);
                    }

                    /* Changing the Sis type should remove the previously attached RS232 Node if that type isn't valid,          
                       now, for this, we'll have to remove RS232 Node from anywhere it is attached*/
                    DeleteRS232SubNodes(oCurrentNode);
                    // Re-adding needs a port that matched the new address. The on-board template
                    // is chosen when that port is an ONBOARD_RS232; otherwise a SPECIFIC_UART
                    // template is used.
                    if (oCurrentAssignedNode != null)
                    {
                        bool bOBUart = (oCurrentAssignedNode.GetNodeName() == "ONBOARD_RS232");
                        AddRS232SubNodes(oCurrentNode, bOBUart);
                        // For a FAT, the primary MTS connection's protocol is updated against the
                        // new port. The redundant connection, when present, also gets its
                        // transmission and protocol properties refreshed.
                        if (oCurrentNode.GetNodeName() == "FAT")
                        {
                            CMTSDependency oMTSDependency = new CMTSDependency(m_oEnv, oCurrentNode);
                            CProtocolDependency oProtocolDependency = new CProtocolDependency(m_oEnv);
                            oProtocolDependency.UpdateProtocolProperties(oMTSDependency.GetPrimaryMtsConnection(), oCurrentAssignedNode);

                            //Update redundant transmission & protocol
                            if (oMTSDependency.HasRedundantConnection())
                            {
                                oMTSDependency.UpdateTransmissionAndProtocolProperties(oMTSDependency.GetRedundantMtsConnection());
                            }
                        }
                    }
                    // On panel 2.5 and above, if no valid MTS node remains under the FAT's parent,
                    // the assigned MTS entries pointing at the enclosing network are
                    // force-deleted.
                    if ((m_oEnv.IsPanel_2_5_And_Above) && (oCurrentNode.GetNodeName() == "FAT"))
                    {
                        oAssignedNodes.Clear();
                        GetAllValidMTSNodes(oCurrentNode.m_oParent, oAssignedNodes);
                        if (oAssignedNodes.Count <= 0)
                        {
                            CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode.m_oParent, "NETWORK", true);
                            DeleteAssignedMTSNode(oNetworkNode);
                        }
                        // The LZ mapping follows the saved FAT type. It is created only for a
                        // connected UGM FAT with a matched port, and deleted when the address is
                        // the empty port or the type is not UGM. A connected UGM FAT with no
                        // matched port keeps whatever mapping it has.
                        if (defaultOutputAddress != FixedPhysicalAddresses.EmptyPortAddress)
                        {
                            if (sSavedFatType == "UGM")
                            {
                                if (oCurrentAssignedNode != null)
                                {
                                    m_oLZHelper.CreateLZMapping(oCurrentAssignedNode);
                                }
                            }
                            else
                            {
                                m_oLZHelper.CheckAndDeleteLZMapping(oCurrentNode);
                            }
                        }
                        else
                        {
                            m_oLZHelper.CheckAndDeleteLZMapping(oCurrentNode);
                        }
                    }
                }
                else
                {
                    // When the address is unchanged, a printer whose logical device type really
                    // changed (and whose old value was read successfully) gets its UART baud reset
                    // to 9600.
                    if (oCurrentNode.GetNodeName() == "PRINTER" && sPrinterNodeOldValue != null && sPrinterNodeValue != sPrinterNodeOldValue)
                    {
                        IConfigurationNode oNodeToCheck = oCurrentNode.GetNodeByType("CONNECTED_TO_UART");
                        if (null != oNodeToCheck)
                        {
                            string sProp = m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_BAUDRATE);
                            oNodeToCheck.SetPropertyValue(sProp, "9600");
                            DependencyManager.UpdateDisplayNameOfNode(oNodeToCheck, oNodeToCheck.LinkedTreeNode);
                        }
                    }
                    // The LZ mapping is reconciled even without an address change, so a change of
                    // FAT type alone is also handled. Non-UGM or unconnected FATs lose their
                    // mapping; connected UGM FATs get one for oCurrentAssignedNode.
                    if ((m_oEnv.IsPanel_2_5_And_Above) && (oCurrentNode.GetNodeName() == "FAT"))
                    {
                        if (sSavedFatType != "UGM")
                        {
                            m_oLZHelper.CheckAndDeleteLZMapping(oCurrentNode);
                        }
                        else
                        {
                            if (defaultOutputAddress != FixedPhysicalAddresses.EmptyPortAddress)
                            {
                                m_oLZHelper.CreateLZMapping(oCurrentAssignedNode);
                            }
                            else
                            {
                                m_oLZHelper.CheckAndDeleteLZMapping(oCurrentNode);
                            }
                        }
                    }
                }

                if (oCurrentNode.GetNodeName() == "FAT")
                {
                    IConfigurationNode uartNode = GetUartNode(oCurrentNode);
                    if (uartNode != null)
                    {
                        // The baud rate is first restored to the value saved before the UART
                        // rework, then checked against the speed range for the saved FAT type. A
                        // value the range does not list, including the empty value saved when no
                        // UART existed, becomes 9600.
                        string[] speedRange = GetSpeedRangeForType(sSavedFatType);
                        bool flag = false;
                        if (sFatTypeProperty != uartNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_BAUDRATE)))
                        {
                            uartNode.SetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_BAUDRATE), sFatTypeProperty);
                        }

                        foreach (string s in speedRange)
                        {
                            if (s == uartNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_BAUDRATE)))
                            {
                                flag = true;
                                break;
                            }
                        }

                        if (!flag)
                        {
                            uartNode.SetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_BAUDRATE), "9600");
                        }
                    }
                    // Saved FAT types FAT and FMS force protocol ST_NO on the transmission table;
                    // other types leave it as it is.
                    IConfigurationNode oConfigurationNode = oCurrentNode.GetNonVisibleNode("TRANSMISSION_TABLE");
                    if (oConfigurationNode != null)
                    {
                        if ((sSavedFatType == "FAT") || (sSavedFatType == "FMS"))
                        {
                            oConfigurationNode.SetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_PROTOCOL), "ST_NO");
                        }
                    }
                }
                // Set only on the non-network-printer path.
                btoPropagate = true;
            }
            // Network printers instead push their SI number, and an address of the form
            // MP_SI_PRINTER.<number>.0, to the linked imported SI. For example, number 12 gives
            // MP_SI_PRINTER.12.0. The imported SI's dependency update then runs with the same old
            // properties.
            if (oCurrentNode.GetNodeName() == "PRINTER" && oCurrentNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_ATTRIBUTENAME_LOGICALDEVICE_TYPE)) == "PT_NET_PRINTER")
            {
                /* Collect properties */

                string sSiNumber = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_SINUMBER));
                string sOldSiNumber = oOldProperties[oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(RID.BRATEZA_ID_SINUMBER))].ToString();

                /*construct that imaginary address*/
                CTreeNodePrinter oPrinter = (CTreeNodePrinter)oCurrentNode;
                string sAddrress = "MP_SI_PRINTER." + sSiNumber + ".0";
                if (oPrinter.LinkedNode != null)
                {
                    ((CTreeNode)oPrinter.LinkedNode).SetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_SINUMBER), sSiNumber);
                    ((CTreeNode)oPrinter.LinkedNode).SetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_SI_ADDRESS), sAddrress);
                    m_oDependencyManager.OnUpdateOfProperties(oPrinter.LinkedNode, oPrinter.LinkedNode.LinkedTreeNode, oOldProperties);
                }
                // For network printers the base handler is called a second time, and its result
                // becomes the return value.
                btoPropagate = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            }
            return btoPropagate;
        }
        /// <summary>
        /// This method gets called when a node has been deleted
        /// and the caller wishes to update against this change
        /// </summary>
        /// <param name="oNodeToBeDeleted">The node which invokes the dependency the deleted node</param>
        /// <param name="oTreeNodeToBeDeleted">the Tree node corresponding to the above node</param>
        public override Boolean OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            // Releases every port assigned to the deleted node, tears down FAT connections and
            // mappings, and unlinks network printers from their imported SI.
            int j = 0;
            string sProperty = m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_PHYSICAL_ADDRESS);
            List<IConfigurationNode> oAssignedNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> oTempAssignedNodes = new List<IConfigurationNode>();
            IConfigurationNode oConfigNode = null;
            bool btoPropagate = false;
            oAssignedNodes.Clear();
            oTempAssignedNodes.Clear();

            if (!((oNodeToBeDeleted.GetNodeName() == "PRINTER") && (oNodeToBeDeleted.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_ATTRIBUTENAME_LOGICALDEVICE_TYPE)) == "PT_NET_PRINTER")))
            {
                /*If the node doesn't have associated node on the PC software why checking 
                and over valone*/

                base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);

                // The deleted node's physical address, as it stands now, decides which ports are
                // assigned to it.
                GetAssignedAndFreeNodes(oAssignedNodes, oTempAssignedNodes, oNodeToBeDeleted);

                // A FAT's redundant MTS connection is removed before its ports are released.
                if (oNodeToBeDeleted.GetNodeName() == "FAT")
                {
                    CMTSDependency oMTSDependency = new CMTSDependency(m_oEnv, oNodeToBeDeleted);
                    oMTSDependency.RemoveRedundantMtsConnection(oMTSDependency.GetRedundantMtsConnection());
                }

                // Released ports get DirectConnectionAddress when they are ONBOARD_RS232 and
                // InValid otherwise, and their display names are refreshed.
                for (j = 0; j < oAssignedNodes.Count; j++)
                {
                    oConfigNode = oAssignedNodes[j];
                    if (oConfigNode.GetNodeName() == "ONBOARD_RS232")
                    {
                        oConfigNode.SetPropertyValue(sProperty, DirectConnectionAddress);
                    }
                    else
                    {
                        oConfigNode.SetPropertyValue(sProperty, InValid);
                    }
                    DependencyManager.UpdateDisplayNameOfNode(oConfigNode, oConfigNode.LinkedTreeNode);
                }
                btoPropagate = true;
            }
            if (oNodeToBeDeleted.GetNodeName() == "PRINTER" && oNodeToBeDeleted.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_ATTRIBUTENAME_LOGICALDEVICE_TYPE)) == "PT_NET_PRINTER")
            {

                /*Unlink*/
                CGenericNodeControl oCurrentNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
                CTreeNodePrinter oPrinterNode = (CTreeNodePrinter)oNodeToBeDeleted;
                if (null != oPrinterNode.LinkedNode)
                {
                    CImportedSi oLinkedNode = oPrinterNode.LinkedNode as CImportedSi;
                    oLinkedNode.LinkedNode = null;
                    oPrinterNode.LinkedNode = null;
                    oCurrentNodeControl.DeleteNode(oLinkedNode);
                }
                btoPropagate = base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
            }
            if (oNodeToBeDeleted.GetNodeName() == "FAT")
            {
                oTempAssignedNodes.Clear();
                if (m_oEnv.IsPanel_2_5_And_Above)
                {

                    // The FAT's own address is set to the empty port first, so GetAllValidMTSNodes
                    // no longer counts it. If it was the last valid one, the network's MTS
                    // assignments are deleted.
                    oNodeToBeDeleted.SetPropertyValue(sProperty, FixedPhysicalAddresses.EmptyPortAddress);
                    GetAllValidMTSNodes(oNodeToBeDeleted.m_oParent, oTempAssignedNodes);
                    if (oTempAssignedNodes.Count <= 0)
                    {
                        CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted.m_oParent, "NETWORK", true);
                        DeleteAssignedMTSNode(oNetworkNode);
                    }

                    // Only a FAT saved as UGM can own an LZ mapping, so only then is the mapping
                    // checked and deleted.
                    if (m_oHelperClass.GetSaveValue(m_sFatType, oNodeToBeDeleted) == "UGM")
                    {
                        m_oLZHelper.CheckAndDeleteLZMapping(oNodeToBeDeleted);
                    }
                }
            }

            return btoPropagate;
        }
        /// <summary>
        /// This method determines whether the node in question
        /// has to be checked for consistency against other nodes
        /// on the basis of requirements of the Sis on the line
        /// </summary>
        /// <param name="oNodeInQuestion"></param>
        /// <param name="sGroupNodesOn"></param>
        /// <param name="sGroupType"></param>
        /// <param name="sScope"></param>
        /// <returns>Whether to go for Consistency check</returns>
        public override Boolean IsPerNodeConsistencyCheckRequired(IConfigurationNode oNodeInQuestion,
            ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
        {
            /* This node will always have to be checked for consistency so 
             * so returning unconditional true */

            return true;
        }

        /// <summary>
        /// This method executes the consistency check
        /// </summary>
        /// <param name="oCTreeNodeObject">The node to be checked for Consistency.</param>
        /// <param name="oGroupedNodes">The list of all the Nodes which relevant to the check
        /// <param name="sNodesGroupedOn">Grouping criteria</param>
        /// <param name="sGroupType">The type of grouping followed</param>
        /// <param name="oConsistencyCheckResults">The main consistency check results
        /// accumulator.
        /// <param name="oProgressBar">the Main Progress bar instance associated with
        /// the Consistency checker module. The individual dependencies needs to increment 
        /// this one to manifest the progress they do seperately while doing their Check.
        /// <returns> The consistency check Results details object w.r.t. only this node</returns>
        public override CConsistencyCheckResult ExecuteConsistencyCheck(
            bool bPerNodeConsistencyCheckRequired,
            IConfigurationNode oCTreeNodeObject,
            List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults,
            ProgressBar oProgressBar)
        {
            // Returns an empty result for network printers. For any other node, it returns one
            // auto-correctable error when no port matches the node's physical address.
            List<IConfigurationNode> oAssignedNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> oFreeNodes = new List<IConfigurationNode>();
            CConsistencyCheckResult oChResult = new CConsistencyCheckResult(oCTreeNodeObject, this);
            oAssignedNodes.Clear();
            oFreeNodes.Clear();

            if (oCTreeNodeObject is CTreeNodePrinter && (oCTreeNodeObject as CTreeNodePrinter).IsNetworkPrinter)
            {
                return oChResult;
            }
            GetAssignedAndFreeNodes(oAssignedNodes, oFreeNodes, oCTreeNodeObject);


            if (oAssignedNodes.Count <= 0)
            {
                oChResult.AddError(AutoCorrectionType.DirectWithoutConfirmation,
                                    Result.CforceLineConsistencyNotOk,
                                    AutoCorrection.CforceLineConsistencyIncorrect,
                                    m_oEnv.GetResource(RID.BRATEZA_ID_FORCE_LINE_PROP_INVALID), oCTreeNodeObject);
            }

            // Only results with errors are added to the shared accumulator, which is then trimmed
            // to its count.
            if (oConsistencyCheckResults != null && oChResult.ErrorsDefined)
            {
                oConsistencyCheckResults.Add(oChResult);
                oConsistencyCheckResults.TrimToSize();
            }
            return oChResult;
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Gets the Display name of Node
        /// </summary>
        /// <param name="oTreeNode"></param>
        /// <param name="sFullAddress"></param>
        /// <returns></returns>
        private string GetDisplayName(IConfigurationNode oTreeNode, ref string sFullAddress)
        {
            // Only the name is returned. sFullAddress is filled through the ref argument, and that
            // is the value callers use.
            string sName = "", sManufacturerCode = "", sNumber = "", sIndex = "";
            m_oHelperClass.GetDisplayName(oTreeNode, ref sName, ref sManufacturerCode,
                ref sNumber, ref sIndex, ref sFullAddress);
            return sName;
        }
        #endregion


        #region ProtocolRelated
        public void AddProtocolSubnodes(IConfigurationNode oParentNode, bool isProtocol4A)
        {
            // Replaces the protocol node under each MTS_CONNECTION of the parent with the 4A or
            // transparent template, but only when the parent lists that template as a possible
            // sub-node.
            List<IDefaultConfigurationNode> oListOfPossibleSubNodes = new List<IDefaultConfigurationNode>();
            IDefaultConfigurationNode oTreeNode = null;

            if (null != oParentNode)
            {
                /* Get all the possible Sub Nodes for the parent which are on board components */
                oParentNode.GetAllPossibleSubNodes(oListOfPossibleSubNodes);
                if (isProtocol4A)
                {
                    oTreeNode = m_oEnv.m_oDefaultNodesTable["PROTOCOL_4A"] as IDefaultConfigurationNode;
                    if (!oListOfPossibleSubNodes.Contains(oTreeNode))
                        oTreeNode = null;
                }
                else
                {
                    oTreeNode = m_oEnv.m_oDefaultNodesTable["PROTOCOL_TRANSPARENT"] as IDefaultConfigurationNode;
                    if (!oListOfPossibleSubNodes.Contains(oTreeNode))
                        oTreeNode = null;
                }
                /* If the parent can hold the RS232 Node as a child node */
                if (null != oTreeNode)
                {

                    // Existing protocol nodes are removed first so each connection ends with one.
                    // Removal acts only on a FAT, while adding runs for any parent with
                    // MTS_CONNECTION children.
                    DeleteProtocolSubNodes(oParentNode);

                    foreach (IConfigurationNode oMtsNode in oParentNode.m_oNonVisibleSubNodes)
                    {
                        if (oMtsNode.GetNodeName() == "MTS_CONNECTION")
                        {
                            // A separate node is created for each connection and inserted at
                            // position 0.
                            IConfigurationNode oProtocol = m_oEnv.NodeCreator.CreateNode(oTreeNode);
                            oMtsNode.AddNode(oProtocol, 0);
                        }
                    }
                }
            }
        }

        public void DeleteProtocolSubNodes(IConfigurationNode oParentNode)
        {
            // At most one protocol node goes per connection: the transparent one if present,
            // otherwise the 4A one.
            if (oParentNode.GetNodeName() == "FAT")
            {
                foreach (IConfigurationNode oMtsNodeCoupler in oParentNode.m_oNonVisibleSubNodes)
                {
                    if (oMtsNodeCoupler.GetNodeName() == "MTS_CONNECTION")
                    {
                        IConfigurationNode oNode = oMtsNodeCoupler.GetNonVisibleNode("PROTOCOL_TRANSPARENT");
                        if (oNode == null)
                            oNode = oMtsNodeCoupler.GetNonVisibleNode("PROTOCOL_4A");
                        if (oNode != null)
                        {
                            if (oNode.GetNodeName() == "PROTOCOL_TRANSPARENT" || oNode.GetNodeName() == "PROTOCOL_4A")
                                oMtsNodeCoupler.DeleteNode(oNode);
                        }
                    }
                }
            }
            else
                return;
        }
        #endregion
        #region UartRelated
        private IConfigurationNode GetUartNode(IConfigurationNode oCurrentNode)
        {
            IConfigurationNode oNodeToCheck = null;
            // Returns the CONNECTED_TO_UART node of the first MTS_CONNECTION that
            // GetNonVisibleNode finds on a FAT. It returns null for any other node, or when the
            // connection or UART is missing.
            if (oCurrentNode.GetNodeName() == "FAT")
            {
                IConfigurationNode oConfigurationNode = oCurrentNode.GetNonVisibleNode("MTS_CONNECTION");
                if (oConfigurationNode != null)
                    oNodeToCheck = oConfigurationNode.GetNonVisibleNodeByType("CONNECTED_TO_UART");
            }

            return oNodeToCheck;
        }
        #endregion


        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            string sName = null;
            // A network printer with a linked imported SI gets a name of the form <printer text> -
            // <SI number> - <label> ( <exported-from text> <network> - <source> ). The network
            // part is left out when no NETWORK ancestor is found. The source is the imported-from
            // node's linked node, the imported-from node itself, or the imported SI when nothing
            // is recorded.
            if (oCurrentNode.GetNodeName() == "PRINTER" && oCurrentNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_ATTRIBUTENAME_LOGICALDEVICE_TYPE)) == "PT_NET_PRINTER")
            {
                // Node is converted.
                CTreeNodePrinter oPrinterNode = (CTreeNodePrinter)oCurrentNode;
                base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
                if (null != oPrinterNode.LinkedNode)
                {
                    //Full name should be displayed like "Network Printer - SiNumber - displayname ( converted from RPS3.3 - Network Name - Panel Label";
                    CImportedSi oImportedSi = oPrinterNode.LinkedNode as CImportedSi;
                    sName = m_oEnv.GetResource(RID.BRATEZA_ID_RPS33_CONVERTED_PRINTER_DISPLAY_NAME) + " - " +
                            oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber) +" - "+
                            oCurrentNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_PROPERTY_LABEL))
                            + " ( " + m_oEnv.GetResource(RID.BRATEZA_ID_DISPLAY_NAME_EXPORTED_FROM) + " ";
                    if (oImportedSi.ImportedFrom != null)
                    {
                        CTreeNodeNetwork networkNode= (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oImportedSi.ImportedFrom, "NETWORK", true);
                        if (networkNode != null)
                        {
                            sName = sName + networkNode.ToString()+" - ";
                        }
                        if (oImportedSi.ImportedFrom.LinkedNode != null)
                        {
                            sName += oImportedSi.ImportedFrom.LinkedNode.ToString();
                        }
                        else
                        {
                            sName += oImportedSi.ImportedFrom;
                        }

                    }
                    else
                    {
                        sName+= oImportedSi;
                    }
                    sName += " )";
                    //set name
                    oCurrentNode.m_sDisplayName = oCurrentNode.m_sDisplayName + " " + sName;
                    if (oCurrentNode.LinkedTreeNode != null)
                    {
                        oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
                    }
                    //set caption
                    oCurrentNode.m_sDisplayName = sName;
                    oCurrentNode.m_sDialogCaption = sName;
                    if (oCurrentNode.LinkedTreeNode != null)
                    {
                        oCurrentNode.LinkedTreeNode.Text = sName;
                    }
                }
            }
            // For network printers the short-circuit returns true without calling the base handler
            // again, since it already ran above. Every other node returns the base result, using
            // its own linked tree node.
            return ((oCurrentNode.GetNodeName() == "PRINTER" && (oCurrentNode.GetPropertyValue(m_oEnv.GetResource(RID.BRATEZA_ID_ATTRIBUTENAME_LOGICALDEVICE_TYPE)) == "PT_NET_PRINTER")) || base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode));
        }

        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {

            string siNumber = "";
            // On load, network printers get UI image 7 and are linked to the imported SI that has
            // the same SI number.
            if (oCurrentNode.GetNodeName() == "PRINTER")
            {
                CTreeNodePrinter printerNode = (CTreeNodePrinter)oCurrentNode;
                if (printerNode.IsNetworkPrinter)
                {
                    // need to create node to represent non exportable Sis, each of these needs to be linked to respective nodes.
                    printerNode.UiImageIndex = 7;
                    siNumber = oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber);
                    LinkAllNetworkPrinters((CTreeNodePrinter)oCurrentNode, siNumber);
                }
            }
            return base.OnLoadFromSavedFile(oCurrentNode);
        }
        /// <summary>
        /// Method to link all networkprinters on network imported printer.
        /// </summary>
        private void LinkAllNetworkPrinters(CTreeNodePrinter oNetworkPrinter, string sSiNumber)
        {
            // Searches the UsedSisAdmin of the printer's NETWORK ancestor. The first child with a
            // matching SI number and SI type MP_SI_PRINTER is linked in both directions, and the
            // search stops. The foreach casts every child to CImportedSi.
            IConfigurationNode networkAdmin = ((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oNetworkPrinter, "NETWORK", true)).UsedSisAdmin;
            if (networkAdmin.m_iNoOfSubNodes > 0)
            {
                foreach (CImportedSi node in networkAdmin.m_oSubNodes)
                {
                    if (node.GetPropertyValue(CommonlyUsedResources.SiNumber) == sSiNumber)
                    {
                        if (node.GetPropertyValue(CommonlyUsedResources.SiType) == "MP_SI_PRINTER")
                        {
                            node.LinkedNode = oNetworkPrinter;
                            oNetworkPrinter.LinkedNode = node;
                            break;
                        }
                    }
                }
            }
        }
    }
}
