using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Dependency of CityTie.When a city tie is deleted,all the associated
    /// FBF100 instances are updated. When any of the CityTie number
    /// property value is changed, accordingly the FBF100 instances'
    /// associated CityTie address changes.
    /// </summary>
    public class CCitytieDependency : CStatusNodeDependency
    {                
        #region constants
        private const string FOR_PANEL_NODE = "PANEL";

        /// <summary>
        /// Invalid address
        /// </summary>
        private const string InValid = "MP_SI_INVALID.*.*";
        /// <summary>
        /// Citytie address for which updating has to be done
        /// </summary>
        private const string AllCityTie = "MP_SI_CITYTIE.*.*";
        /// <summary>
        /// Bit value to be used
        /// </summary>
        private const int VALUE_FOR_CTIE_CFG_LOCAL_ENERGY = 275;
        /// <summary>
        /// Used as the value that FBF100 address properties receive when their city tie goes away.
        /// </summary>
        private const int VALUE_FOR_CTIE_CFG_REVERSE_POLARITY = 35;
        /// <summary>
        /// ENUM value to be used from resource
        /// </summary>
        private const int ENUM_VALUE_TO_USE = 91033;
        /// <summary>
        /// Auto increment dependency of incremental controls
        /// </summary>
        private const string AutoIncrDependency = "Auto_INCR_rr20005";
        #endregion
        /// <summary>
        /// Reference to Defualt property Address
        /// </summary>
        private static string m_sAddress;
        /// <summary>
        /// PA FBF parameters of Offline/Networked mode
        /// </summary>
        private string m_sCTIE_CFG_LOCAL_ENERGY;
        /// <summary>
        /// Filled from the resource in the constructor, or from enum list defaults if that fails.
        /// </summary>
        private string m_sCTIE_CFG_REVERSE_POLARITY;

        /// <summary>
        /// Constructor for CCitytieDependency
        /// <param name="Env">Instance of IEnvironment</param>
        /// </summary>
        public CCitytieDependency(IEnvironment Env)
            : base(Env)
        {   
            // Static and shared by all instances; read whatever the panel parameter resource holds.
            m_sAddress = m_oEnv.GetResource(CResourceConstants.IDS_OBJECT_ADDRESS);
            // The resource is split on ';' and its second segment is kept, which is then split on
            // ','. Item 0 is reverse polarity and item 1 is local energy. Too few segments throw,
            // and the catch falls back to defaults.
            try
            {
                //Seperate the both panel values and store them in a array
                string[] sPAParamValues
                    = m_oEnv.GetResource(ENUM_VALUE_TO_USE).Split
                            (new char[] { ';' })[1].Split
                             (new char[] { ',' });
                //get based on mode offline or networked
                m_sCTIE_CFG_REVERSE_POLARITY = sPAParamValues[0];
                m_sCTIE_CFG_LOCAL_ENERGY = sPAParamValues[1];
            }
            catch (Exception) // in case of resource issue, take all the default values
            {
                m_sCTIE_CFG_REVERSE_POLARITY = m_oEnumList.GetDisplayValue("CTIE_CFG_REVERSE_POLARITY");
                m_sCTIE_CFG_LOCAL_ENERGY = m_oEnumList.GetDisplayValue("CTIE_CFG_LOCAL_ENERGY");
            }
        }
        /// <summary>
        /// Method which is invoked just before this instance is added as subnode to other nodes
        /// </summary>
        /// <param name="oNewAddedNode">Node instance which gets the new subnode added to this node</param>
        /// <returns>Returns the Boolean value specifying whether this CCitytieDependency instance is added as subnode to other nodes</returns>
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            //Get the Parent of the Node...
            IConfigurationNode oParent = oNewAddedNode.m_oParent;
            // A sibling with the same name means a copy is being added. Auto increment of property
            // 20005 is suppressed so the copy keeps its number. OnAfterAddition clears the
            // suppression again.
            if (null != oParent)
            {
                //Get a node that have similar name to that of this node...
                IConfigurationNode oChk = oParent.GetNode(oNewAddedNode.GetNodeName());
                //if that node is not this node.
                if ((null != oChk) && (oChk != oNewAddedNode))
                {
                    //Supress executing the automatic incrementing of property 20005 of the node...
                    oNewAddedNode.m_oDefaultNode.SupressExecution(AutoIncrDependency);
                }//End if of ((null != oChk) && (oChk != oNewAddedNode))
            }
            base.OnBeforeAddition(oNewAddedNode);
            //Return saying successfully executed...
            return true;
        }

        /// <summary>
        /// Method which is invoked after this instance is added as subnode to other nodes
        /// </summary>
        /// <param name="oNewAddedNode">Node instance which gets the new subnode added to this node</param>
        /// <param name="oNewAddedTreeNode">Node instance which gets the new subnode added to this node</param>
        /// <param name="oDragDropEffects">DragDropEffects instance which specifies whether new subnode is added to this node</param>
        /// <returns>Returns the Boolean value specifying whether this CCitytieDependency instance is added as subnode to other nodes</returns>
        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            //clear surpressed properties to set the changed property attributes on the template
            oNewAddedNode.m_oDefaultNode.ClearSurpressedProperties();
            // Suppressions are cleared before the base runs, so the base sees the template as
            // normal.
            base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
            //Return saying successfully executed...
            return true;
        }

        /// <summary>
        /// Get the citie's used FBFs 
        /// </summary>
        /// <param name="oCityTie">Current Citie</param>
        /// <param name="oProperties">Array list which is having current property values which 
        ///                 are going to varied over the exisiting values</param>
        /// <param name="oAllFBFs">will get the FBF nodes in terms of references
        ///                         NOTE: Value will be interpreted only when "bUpdatePropertiesAlso"
        ///                         flag is false</param>
        /// <param name="bUpdatePropertiesAlso">Boolean value specifying that whether properties 
        ///                                     of FBFs has to be updated also.</param>
        /// <param name="bDeletion">does the city tie deleted or not</param>
        public void GetUsingFBFs(IConfigurationNode oCityTie, ArrayList oProperties, ArrayList oAllFBFs,bool bUpdatePropertiesAlso,bool bDeletion)
        {
            // These are prefixes only; the number and ".0" are appended below.
            string sNewCityTieAddress = "MP_SI_CITYTIE.";
            string sOldCityTieAddress = "MP_SI_CITYTIE.";
            string sCompareTo = "MP_SI_CITYTIE.0.0";
            // -1 means the node has no city tie number property, and nothing is done.
            int iNum = oCityTie.GetPropertyPosition(m_oEnv.GetResource(CResourceConstants.IDS_APROPERTY_MP_CT_NUMBER));
            int iCityTieNum = 0;
            //Get the panel node
            IConfigurationNode oPanel = CExtendedHelperClass.SetSelectedTreeNode(oCityTie, FOR_PANEL_NODE, true);
            if (iNum >= 0 && null != oPanel)
            {
                // On deletion the stored value is read. On update the value comes from the passed
                // list at the same position, which is the old property list when called from
                // OnUpdateOfProperties.
                if(bDeletion)
                {
                    iCityTieNum = CBasicHelperClass.ConvertToInt(oCityTie.GetPropertyValue(iNum));
                }
                else
                {
                    iCityTieNum = CBasicHelperClass.ConvertToInt(oProperties[iNum].ToString());
                }

                // A number of 0, or a value that converts to 0, causes no updates.
                if (iCityTieNum > 0)
                {
                    List<IConfigurationNode> oAllFBFNodes = new List<IConfigurationNode>();
                    if (bDeletion)
                    {
                        // Deletion: for number 3, FBFs addressed "MP_SI_CITYTIE.3.0" are set to
                        // the invalid address.
                        sNewCityTieAddress = sOldCityTieAddress + iCityTieNum.ToString() + GlobalConstants.DOT + GlobalConstants.ZERO;
                        sOldCityTieAddress = InValid;
                    }
                    else
                    {
                        // Update: the list value builds the address to match and the node's
                        // current value builds the replacement. For example, 3 changed to 5 moves
                        // FBFs from ".3.0" to ".5.0".
                        sNewCityTieAddress = sNewCityTieAddress + iCityTieNum.ToString() + GlobalConstants.DOT + GlobalConstants.ZERO;
                        sOldCityTieAddress = sOldCityTieAddress + oCityTie.GetPropertyValue(iNum) + GlobalConstants.DOT + GlobalConstants.ZERO;
                    }

                    /* In the next if, we are comparing the old node address, with the new address,
                       if it's the same, then we are making the old address as invalid one */
                    if (sOldCityTieAddress == sCompareTo)
                    {
                        //Make it sure that, sOldCityTieAddress won't be creating any trouble
                        sOldCityTieAddress = InValid;
                    }
                    // Only FBF100 nodes under this city tie's panel are searched.
                    m_oHelperClass.GetAllOfSpecificName(oAllFBFNodes, oPanel, "FBF100", true);
                    foreach (IConfigurationNode oFBF in oAllFBFNodes)
                    {
                        // Nodes are matched on their address property against the address being
                        // replaced.
                        if (oFBF.IsEqualTo(m_sAddress, sNewCityTieAddress, true))
                        {
                            if (null != oAllFBFs)
                            {
                                oAllFBFs.Add(oFBF);
                            }
                            if (bUpdatePropertiesAlso)
                            {
                                // Only when asked, so the same search can just collect matches
                                // without changing anything.
                                oFBF.SetPropertyValue(m_sAddress, sOldCityTieAddress);
                            }
                        }
                    }
                    // The first argument is the address to match and the second is the
                    // replacement, the same pair used for the FBFs above.
                    UpdateMtsFatNodeAssignedTransmissionDevice(sNewCityTieAddress, sOldCityTieAddress);
                }// End if of ( iCityTieNum > 0 ) // 0 is invalid...
            }
        }

        /// <summary>
        /// This method will update the MTS/FAT node with new assigned transmission device
        /// </summary>
        /// <param name="oldTransmissionDeviceAddress"></param>
        /// <param name="newTransmissionDeviceAddress"></param>
        private void UpdateMtsFatNodeAssignedTransmissionDevice(string oldTransmissionDeviceAddress, string newTransmissionDeviceAddress)
        {
            // Only panels at version 2.17 and above have FAT nodes to update.
            if (m_oEnv.IsPanel_2_17_And_Above)
            {
                List<IConfigurationNode> inMtsFatNodeList = new List<IConfigurationNode>();
                // Unlike the FBF search, this searches the whole tree from the first root subnode,
                // not only this panel.
                m_oHelperClass.GetAllOfSpecificName(inMtsFatNodeList, m_oEnv.m_oSubNodes[0], "FAT", true);

                foreach (IConfigurationNode inMtsFatNode in inMtsFatNodeList)
                {
                    if (inMtsFatNode.IsEqualTo(m_sAddress, oldTransmissionDeviceAddress, true))
                    {
                        inMtsFatNode.SetPropertyValue(m_sAddress, newTransmissionDeviceAddress);
                        // After the address changes, the FAT dependency is rerun so its own
                        // derived state follows.
                        CFATDependency oMtsFatNodeDependencyObject = base.DependencyManager.GetDependencyObject(inMtsFatNode) as CFATDependency;
                        if (null != oMtsFatNodeDependencyObject)
                        {
                            oMtsFatNodeDependencyObject.OnUpdateOfProperties(inMtsFatNode, inMtsFatNode.LinkedTreeNode, inMtsFatNode.GetProperties());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method which is invoked when the subnode of this node is deleted
        /// FBFs which reference the node being deleted get an invalid address
        /// </summary>
        /// <param name="oNodeToBeDeleted">Node  instance which is going to be deleted</param>
        /// <param name="oTreeNodeToBeDeleted">Node  instance which is going to be deleted</param>
        /// <returns>Returns the Boolean value specifying whether the subnode of this CDefaultExtensionDependency instance is deleted</returns>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
          //Get All the usned fbfs
          //invalidate the address of all the fbfs whose address is this node's address
          GetUsingFBFs(oNodeToBeDeleted, null, null, true, true);
          // The FBFs are invalidated before the base deletion runs, while the node's number can
          // still be read.
          base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
          return true;
        }

        /// <summary>
        /// Method which is invoked after the properties of this are modified with the new values
        /// FBF100 which reference the node which are modified  wil be deleted , if the citytie number becomes zero(0=None) networked mode  
        /// </summary>
        /// <param name="oCurrentNode">Node instance on which the properties are modified</param>
        /// <param name="oCurrentTreeNode">Node instance on which the properties are modified</param>
        /// <param name="oOldProperties">Node instance which contains the list of old propeties</param>
        /// <returns>Returns the Boolean value specifying whether properties of this CDefaultExtensionDependency instance are updated</returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            //Get Citytie number position property
            int iPos = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(CResourceConstants.IDS_APROPERTY_MP_CT_NUMBER));
            // With no old list, the old value equals the new one, so the zero check below cannot
            // fire.
            string sOldCtyTieNum = (null != oOldProperties) ? oOldProperties[iPos].ToString() : oCurrentNode.GetPropertyValue(iPos);
            string sNewCtyTieNum = oCurrentNode.GetPropertyValue(iPos);
            // Only a change to 0 in networked mode removes FBFs. A value that was already 0 is
            // left alone.
            if (sOldCtyTieNum != sNewCtyTieNum && sNewCtyTieNum == GlobalConstants.ZERO && m_oEnv.NetworkedMode)
            {
                CFBFCityTieHelper oFBFCityTieHelper = new CFBFCityTieHelper(m_oEnv);
                //When city tie number is 0(none), FBF should get deleted and then created
                oFBFCityTieHelper.CheckAndDeleteFBF(oCurrentNode);
            }
            base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            // A null old list marks the auto increment path. FBF addresses are then left
            // untouched.
            if (null != oOldProperties)//to see we are not coming via auto incrementing mechanism
            {
                GetUsingFBFs(oCurrentNode, oOldProperties, null, true, false);
            }
            return true;
        }
    }//End cls
}
