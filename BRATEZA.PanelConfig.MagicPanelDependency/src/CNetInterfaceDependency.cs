/*
 * Keeps a network interface node in step with the rest of the configuration tree. When its
 * properties change or a saved file loads, it pushes the CAN bit rate to every interface on the
 * same CAN line, copies values between the node and its hidden CAN_PARAM and ETHERNET_PARAM
 * children, and sets the matching onboard CANBUS or ETHERNET entry of the panel active or
 * inactive. In the consistency check it counts the Ethernet interfaces sharing one line number and
 * compares CAN bit rates across interfaces that share a CAN line. All lookups go through resource
 * keys from LTPanelParameter.xml and through the environment passed to the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This class has dependency methods for a TreeNode "NET_INTERFACE""
    /// </summary>
    public class CNetInterfaceDependency : CNodeDependency
    {
        #region Fields

        #region Private Fields
        /// <summary>
        /// Object of Helper Class
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oHelper;
        /// <summary>
        /// Filled on first use by the CommonlyUsedResources property, not in the constructor.
        /// </summary>
        private CCommonlyUsedResources m_oCommonlyUsedResources = null;

        /// <summary>
        /// Creates the shared resources object from m_oEnv the first time it is read and returns
        /// the cached one afterwards, so m_oEnv must already be set by the base constructor.
        /// </summary>
        private CCommonlyUsedResources CommonlyUsedResources
        {
            get
            {
                if (m_oCommonlyUsedResources == null) {
                    m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(this.m_oEnv);
                }

                return m_oCommonlyUsedResources;
            }
        }
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// CNetInterfaceDependency
        /// </summary>
        /// <param name="oEnv"></param>
        public CNetInterfaceDependency(IEnvironment oEnv)
            : base(oEnv)
        {
            // The helper is a shared singleton; the consistency check uses it to read saved
            // property values and to search the switches.
            m_oHelper = CMagicPanelSpecificHelperClass.Instance;
        }
        #endregion

        #region Methods

        #region Public Methods
        /// <summary>
        /// On update of property of  node "NET_INTERFACE".
        /// Called on Modification of "CAN Bus Enable "
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oOldProperties"></param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // The base update runs first, and its result is what this method returns; the
            // dependency updates below never change it.
            bool m_bRetVal = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

            // Only interfaces that carry a hidden CAN_PARAM child take part in the CAN handling.
            if (null != oCurrentNode.GetNonVisibleNode("CAN_PARAM"))
            {
                UpdateCANBus(oCurrentNode);

                if (m_oEnv.IsPanel_2_0_And_Above)
                {
                    // The bit rate is located by its position so that the new value can be
                    // compared with the entry at the same index in oOldProperties; the line number
                    // picks which interfaces share that rate.
                    int iBitRatePosition = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource("STID_CAN_BIT_RATE", "LTPanelParameter.xml")); int iLineNumber = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource("STID_CAN_LINE_NUMBER", "LTPanelParameter.xml"))); string sSelectedBiteRate = oCurrentNode.GetPropertyValue(iBitRatePosition);
                    // The rate is spread only when it actually changed; editing any other property
                    // leaves the other interfaces untouched.
                    if (sSelectedBiteRate != oOldProperties[iBitRatePosition].ToString())
                    {
                        UpdateCanParameterAndNetInterfaceBitrates(oCurrentNode, iLineNumber, sSelectedBiteRate);
                    }
                }
            }

            if (m_oEnv.IsPanel_2_8_And_Above)
            {
                // The NETWORK node is looked up before the Ethernet update, so its display name
                // can be refreshed afterwards.
                IConfigurationNode oNodes = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK");

                if (null != oCurrentNode.GetNonVisibleNode("ETHERNET_PARAM"))
                {
                    UpdateEthernet(oCurrentNode);
                }

                if (m_oEnv.IsPanel_2_8_And_Above)
                {
                    this.m_oEnv.DependencyManager.UpdateDisplayNameOfNode(oNodes, oNodes.LinkedTreeNode);
                }
            }

            return m_bRetVal;
        }

        /// <summary>
        /// Applies the selected bit rate to every CAN interface (and its CAN parameters) that uses the same line number.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="iCurrentLineNumber"></param>
        /// <param name="sSelectedBiteRate"></param>
        private void UpdateCanParameterAndNetInterfaceBitrates(IConfigurationNode oCurrentNode, int iCurrentLineNumber, string sSelectedBiteRate)
        {
            foreach (IConfigurationNode oNodeForEach in CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NODES").m_oSubNodes)
            {
                IConfigurationNode oNetInterfaces = oNodeForEach.GetNode("NET_INTERFACES");
                if (null != oNetInterfaces)
                {
                    foreach (IConfigurationNode oInterfaceEach in oNetInterfaces.m_oSubNodes)
                    {
                        var canParameter = oInterfaceEach.GetNonVisibleNode("CAN_PARAM");
                        // Interfaces without a CAN_PARAM child are skipped even if their line
                        // number matches.
                        if (canParameter != null && CBasicHelperClass.ConvertToInt(oInterfaceEach.GetPropertyValue(this.m_oEnv.GetResource("STID_CAN_LINE_NUMBER", "LTPanelParameter.xml"))) == iCurrentLineNumber)
                        {
                            // The rate is written both to the hidden CAN_PARAM node and to the
                            // visible interface property, so the two stay equal for the next load
                            // and for the bit-rate consistency check.
                            canParameter.SetPropertyValue(this.m_oEnv.GetResource("STID_CAN_BIT_RATE", "LTPanelParameter.xml"), sSelectedBiteRate);
                            oInterfaceEach.SetPropertyValue(this.m_oEnv.GetResource("STID_CAN_BIT_RATE", "LTPanelParameter.xml"), sSelectedBiteRate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the CAN parameters when a saved file gets loaded.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <returns></returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            // The base load runs first; its result is returned unchanged.
            bool m_bRetVal = base.OnLoadFromSavedFile(oCurrentNode);

            IConfigurationNode oIfConfigurationNode = oCurrentNode.GetNonVisibleNode("CAN_PARAM");
            if (null != oIfConfigurationNode)
            {
                // On load, the visible bit rate is taken from the hidden CAN_PARAM node. Then the
                // onboard CANBUS flag is set from the loaded line number.
                oCurrentNode.SetPropertyValue(this.m_oEnv.GetResource("STID_CAN_BIT_RATE", "LTPanelParameter.xml"), oIfConfigurationNode.GetPropertyValue(this.m_oEnv.GetResource("STID_CAN_BIT_RATE", "LTPanelParameter.xml")));
                UpdateCANBus(oCurrentNode);
            }
            if (m_oEnv.IsPanel_2_8_And_Above)
            {
                IConfigurationNode oIfConfigurationNode_1 = oCurrentNode.GetNonVisibleNode("ETHERNET_PARAM");
                if (null != oIfConfigurationNode_1)
                {
                    // Line coding, auto-negotiation and DHCP are copied from the hidden
                    // ETHERNET_PARAM node into the visible properties before the onboard Ethernet
                    // entry is updated.
                    oCurrentNode.SetPropertyValue(this.m_oEnv.GetResource("STID_ETHERNET_LINE_CODING", "LTPanelParameter.xml"), oIfConfigurationNode_1.GetPropertyValue(this.m_oEnv.GetResource("STID_ETHERNET_LINE_CODING", "LTPanelParameter.xml")));
                    oCurrentNode.SetPropertyValue(this.m_oEnv.GetResource("STID_ETHERNET_AUTO_NEGOTIATION", "LTPanelParameter.xml"), oIfConfigurationNode_1.GetPropertyValue(this.m_oEnv.GetResource("STID_ETHERNET_AUTO_NEGOTIATION", "LTPanelParameter.xml")));
                    oCurrentNode.SetPropertyValue(this.m_oEnv.GetResource("STID_ETHERNET_DHCP_ENABLE", "LTPanelParameter.xml"), oIfConfigurationNode_1.GetPropertyValue(this.m_oEnv.GetResource("STID_ETHERNET_DHCP_ENABLE", "LTPanelParameter.xml")));
                    UpdateEthernet(oCurrentNode);
                }
            }

             return m_bRetVal;
        }

        /// <summary>
        /// Update CANBUS under Panel/Onboard element on change of line type and Can Enabled flag.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <returns></returns>
        public void UpdateCANBus(IConfigurationNode oCurrentNode)
        {
            // The line type decides which onboard CANBUS entry belongs to this interface.
            var lineType = oCurrentNode.GetPropertyValue(m_oEnv.GetResource("STID_LINE_TYPE", "LTPanelParameter.xml"));
            string sLineNo = "";
            string sLineNumber = "";

            // Line type "1" maps to CANBUS index "2" and line type "2" to index "3". Any other
            // value leaves the index empty.
            if (lineType == "1")
            {
                sLineNo = "2";
            }
            if (lineType == "2")
            {
                sLineNo = "3";
            }
            //CTreeNodeNetwork
            IConfigurationNode Panel = CExtendedHelperClass.SetSelectedTreeNode(
                (IConfigurationNode)((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK")).PanelNode, "ONBOARD", false);
            // The onboard node is reached through the NETWORK node's panel node and its ONBOARD
            // child.
            try
            {
                //Get the proper node of corresponding CAN Line
                IConfigurationNode oChildNode = Panel.GetNonVisibleNode("CANBUS", this.CommonlyUsedResources.Port, sLineNo);
                // The CAN line number read here decides whether the line counts as in use.
                sLineNumber = oCurrentNode.GetPropertyValue(m_oEnv.GetResource("STID_CAN_LINE_NUMBER", "LTPanelParameter.xml"));
                // If the panel has no CANBUS entry for this port and index, neither flag is
                // touched.
                if (oChildNode != null)
                {
                    // A line number of "0" or an empty string means no line is assigned. Both the
                    // onboard active flag and the interface's line status then become ST_NO; any
                    // other value makes both ST_YES.
                    if (sLineNumber != "0" && sLineNumber != "")
                    {
                        oChildNode.SetPropertyValue(m_oEnv.GetResource("STID_ACTIVE_FLAG", "LTPanelParameter.xml"), "ST_YES");
                        oCurrentNode.SetPropertyValue(m_oEnv.GetResource("STID_NETWORK_LINE_STATUS", "LTPanelParameter.xml"), "ST_YES");

                    }
                    else
                    {
                        oChildNode.SetPropertyValue(m_oEnv.GetResource("STID_ACTIVE_FLAG", "LTPanelParameter.xml"), "ST_NO");
                        oCurrentNode.SetPropertyValue(m_oEnv.GetResource("STID_NETWORK_LINE_STATUS", "LTPanelParameter.xml"), "ST_NO");
                    }
                }

            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Update Ethernet under Panel/Onboard element on Ethernet parameter updation.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <returns></returns>
        public void UpdateEthernet(IConfigurationNode oCurrentNode)
        {
            // Unlike UpdateCANBus, the raw line type value is used directly as the index of the
            // onboard ETHERNET entry.
            IConfigurationNode oNodes = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK");
            var lineType = oCurrentNode.GetPropertyValue(m_oEnv.GetResource("STID_LINE_TYPE", "LTPanelParameter.xml"));
            string sLineNumber = "";

            IConfigurationNode Panel = CExtendedHelperClass.SetSelectedTreeNode((IConfigurationNode)
                    ((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK")).PanelNode, "ONBOARD", false);
            try
            {
                IConfigurationNode oChildNode = Panel.GetNonVisibleNode("ETHERNET", this.CommonlyUsedResources.Port, lineType);
                // The same line number property that drives the CAN flags also decides here
                // whether the Ethernet line is in use.
                sLineNumber = oCurrentNode.GetPropertyValue(m_oEnv.GetResource("STID_CAN_LINE_NUMBER", "LTPanelParameter.xml"));
                if (oChildNode != null)
                {
                    // As for CAN, "0" or empty means unassigned. The onboard ETHERNET active flag
                    // and the interface's network line status are set together, so they always
                    // agree after this call.
                    if (sLineNumber != "0" && sLineNumber != "")
                    {
                        oChildNode.SetPropertyValue(m_oEnv.GetResource("STID_ACTIVE_FLAG", "LTPanelParameter.xml"), "ST_YES");
                        oCurrentNode.SetPropertyValue(m_oEnv.GetResource("STID_NETWORK_LINE_STATUS", "LTPanelParameter.xml"), "ST_YES");
                    }
                    else
                    {
                        // When no line is assigned, the onboard Ethernet port and the interface's
                        // network line status are both set to ST_NO.
                        oChildNode.SetPropertyValue(m_oEnv.GetResource("STID_ACTIVE_FLAG", "LTPanelParameter.xml"), "ST_NO");
                        oCurrentNode.SetPropertyValue(m_oEnv.GetResource("STID_NETWORK_LINE_STATUS", "LTPanelParameter.xml"), "ST_NO");
                    }
                }

            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Check whether node based consistency check is required on this node.<br></br>
        /// The concerned properties are passed to the calling method.
        /// </summary>
        /// <param name="oNodeInQuestion"></param>
        /// <param name="sGroupNodesOn"></param>
        /// <param name="sGroupType"></param>
        /// <param name="sScope"></param>
        /// <returns></returns>
        public override bool IsPerNodeConsistencyCheckRequired(IConfigurationNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
        {
            // The base implementation fills the ref grouping parameters; this override leaves them
            // as set there.
            bool m_bRetVal = base.IsPerNodeConsistencyCheckRequired(oNodeInQuestion, ref sGroupNodesOn, ref sGroupType, ref sScope);

            //if Panel is greater than or equal to 2.0
            if (m_oEnv.IsPanel_2_0_And_Above)
            {
                // From panel 2.0 upward the per-node check is always requested, whatever the base
                // returned.
                m_bRetVal = true;
            }
            return m_bRetVal;
        }

        /// <summary>
        /// Execute consistency check on per node basis.
        /// </summary>
        /// <param name="bPerNodeConsistencyCheckRequired"></param>
        /// <param name="oCTreeNodeObject"></param>
        /// <param name="oGroupedNodes"></param>
        /// <param name="sNodesGroupedOn"></param>
        /// <param name="sGroupType"></param>
        /// <param name="oConsistencyCheckResults"></param>
        /// <param name="oProgressBar"></param>
        /// <returns></returns>
        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, IConfigurationNode oCTreeNodeObject, List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
            // The result object is always returned, but it is added to oConsistencyCheckResults
            // only when an error is recorded.
            CConsistencyCheckResult oReturnValue = new CConsistencyCheckResult(oCTreeNodeObject, this);

            //Do consistency check for ethernet interfaces( if panel is greater than or equal to 2.8).
            if (m_oEnv.IsPanel_2_8_And_Above)
            {
                //Get the node object at this tree node.
                if (this.m_oHelper.GetSaveValue(this.m_oEnv.GetResource("STID_LINE_TYPE", "LTPanelParameter.xml"), oCTreeNodeObject) == "ETHERNET")
                {
                    // The Ethernet line number is stored in the same property as the CAN line
                    // number.
                    string sLineNumber = oCTreeNodeObject.GetPropertyValue(m_oEnv.GetResource("STID_CAN_LINE_NUMBER", "LTPanelParameter.xml"));
                    // Interfaces whose line number converts to 0 or less are not checked.
                    if (CBasicHelperClass.ConvertToInt(sLineNumber) > 0)
                    {
                        //Get all the nodes for Ethernet.
                        List<IConfigurationNode> oIfConfigurationNodes = new List<IConfigurationNode>();
                        IConfigurationNode oEthRootNode = CExtendedHelperClass.SetSelectedTreeNode(oCTreeNodeObject, "NODES");
                        // SWITCHES is looked up as a sibling of NODES under their common parent.
                        IConfigurationNode oSwitchesNode = oEthRootNode.m_oParent.GetNode("SWITCHES");
                        foreach (IConfigurationNode oSubNode in oEthRootNode.m_oSubNodes)
                        {
                            IConfigurationNode oNetInterfaces = oSubNode.GetNode("NET_INTERFACES");
                            if (null != oNetInterfaces && oNetInterfaces.m_iNoOfSubNodes > 0)
                            {
                                foreach (IConfigurationNode oEachInterface in oNetInterfaces.m_oSubNodes)
                                {
                                    // An interface is collected only when its saved line type is
                                    // ETHERNET and its line number string equals this node's
                                    // exactly.
                                    if (this.m_oHelper.GetSaveValue(this.m_oEnv.GetResource("STID_LINE_TYPE", "LTPanelParameter.xml"), oEachInterface) == "ETHERNET" && oEachInterface.GetPropertyValue(this.m_oEnv.GetResource("STID_CAN_LINE_NUMBER", "LTPanelParameter.xml")) == sLineNumber)
                                        oIfConfigurationNodes.Add(oEachInterface);
                                }
                            }
                        }

                        // When a SWITCHES node exists, the collected list is handed to the helper
                        // together with the PORT tag and the same line-number filter, before the
                        // list is counted.
                        if (null != oSwitchesNode)
                            this.m_oHelper.SearchForNode(false, true, false, new string[] { "PORT" }, oIfConfigurationNodes, oSwitchesNode, new string[] { this.m_oEnv.GetResource("STID_CAN_LINE_NUMBER", "LTPanelParameter.xml") }, new string[] { sLineNumber });
                        if ((oIfConfigurationNodes.Count > 0) && (oIfConfigurationNodes.Count != 2))
                        {
                            oReturnValue.AddError(Common.ConsistencyCheck.AutoCorrectionType.NONE, Common.ConsistencyCheck.Result.END_IN_ERRORS, Common.ConsistencyCheck.AutoCorrection.STRING_REPLACEMENT,
                                this.m_oEnv.GetResource("STID_MAX_WO_ETH_INTERFACES", "LTPanelString.xml"), oCTreeNodeObject);
                            oConsistencyCheckResults.Add(oReturnValue);
                        }
                    }
                }
            }

            // This branch is separate from the Ethernet one, but a node's line type cannot be both
            // ETHERNET and CAN. So the result is added to the list at most once per call.
            if (this.m_oHelper.GetSaveValue(this.m_oEnv.GetResource("STID_LINE_TYPE", "LTPanelParameter.xml"), oCTreeNodeObject) == "CAN")
            {
                // The current node's line number and bit rate are the reference values every other
                // CAN interface is compared against.
                int existingLineNumber = CBasicHelperClass.ConvertToInt(oCTreeNodeObject.GetPropertyValue(m_oEnv.GetResource("STID_CAN_LINE_NUMBER", "LTPanelParameter.xml")));
                string existingBitRate = oCTreeNodeObject.GetPropertyValue(m_oEnv.GetResource("STID_CAN_BIT_RATE", "LTPanelParameter.xml"));
                IConfigurationNode oDefaultConfRoot = CExtendedHelperClass.SetSelectedTreeNode(oCTreeNodeObject, "NODES");
                bool anyError = false;

                foreach (IConfigurationNode oNodeForEach in oDefaultConfRoot.m_oSubNodes)
                {
                    IConfigurationNode oNetInterfaces = oNodeForEach.GetNode("NET_INTERFACES");
                    if (null != oNetInterfaces)
                    {
                        foreach (IConfigurationNode oInterfaceEach in oNetInterfaces.m_oSubNodes)
                        {
                            var canParameter = oInterfaceEach.GetNonVisibleNode("CAN_PARAM");
                            if (canParameter != null && (CBasicHelperClass.ConvertToInt(oInterfaceEach.GetPropertyValue(this.m_oEnv.GetResource("STID_CAN_LINE_NUMBER", "LTPanelParameter.xml"))) == existingLineNumber)
                                && existingBitRate != oInterfaceEach.GetPropertyValue(m_oEnv.GetResource("STID_CAN_BIT_RATE", "LTPanelParameter.xml")))
                            {
                                // Only the first mismatch is reported; one error per node is
                                // enough, however many interfaces differ.
                                oReturnValue.AddError(Common.ConsistencyCheck.AutoCorrectionType.NONE, Common.ConsistencyCheck.Result.END_IN_ERRORS, Common.ConsistencyCheck.AutoCorrection.STRING_REPLACEMENT,
                                    this.m_oEnv.GetResource("STID_CAN_BITRATE_ERROR", "LTPanelString.xml"), oCTreeNodeObject);

                                oConsistencyCheckResults.Add(oReturnValue);
                                anyError = true;
                                break;
                            }
                        }
                        // The inner break only leaves the interface loop, so this flag is needed
                        // to stop scanning the remaining nodes as well.
                        if (anyError)
                            break;
                    }
                }
            } 
            // Without any error the returned result holds no entries and the results list is left
            // unchanged.
            return oReturnValue;
        }
        #endregion

        #endregion
    }
}
