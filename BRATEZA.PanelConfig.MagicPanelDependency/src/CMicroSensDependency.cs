using System;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;
using BRATEZA.PanelConfig.Common;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.MagicPanelDependency { 
    #region CSensitivity

    /// <summary>
    /// Dependency rules for motion-sensor nodes: room blocks under RAS_TMS_RB push their settings
    /// down to their sub-sensors, and sub-sensors under RAS_SENSOR_TMS are named by port number.
    /// </summary>
    public class CMicroSensDependency : CSensorDependency {
        //CMPv2.5
        private CRASSensitivity m_oRasSensitivity;

        /// <summary>
        /// Constructor for the Class.
        /// </summary>
        /// <param name="Env">reference to the Environment object</param>
        public CMicroSensDependency(IEnvironment Env) : base(Env) {
            //CMPv2.5
            m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            m_oEnumList = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            // Built once per instance and reused by the tooltip and load handlers to map a counter
            // save value to its cell type.
            m_oRasSensitivity = new CRASSensitivity(m_oEnv, true);
        }

        /// <summary>
        /// This function overrides and calls the base class OnBeforeAddition().
        /// Some Properties are changed/added prior to Addition.
        /// This function is executed before a device is added, AddConfigurationNode() of CConfiguration is called.
        /// Group Label NOT generated, instead should the LSN enable to set the group label
        /// </summary>
        /// <param name="oNewAddedNode">The node that will be added in configuration tree.</param>
        /// <returns>Returns true if no further additions can be done i.e no further calls to AddConfigurationNode happen
        /// Returns false if further additions are allowed to the respective parent</returns>
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode) {
            IConfigurationNode oConfigurationNode = oNewAddedNode;
            bool bResult = true;
            // Sub-node lists are created before the base call and before the copy check, so a node
            // added during a copy still gets empty lists.
            oNewAddedNode.CreateSubNodeLists();

            // During a copy the base pre-addition rules are skipped and true is returned, which
            // stops further AddConfigurationNode calls for this node.
            if (CTreeNode.m_bCopyOperationGoingOn == false){
                // implement original type
                bResult = base.OnBeforeAddition(oNewAddedNode);
            }
            return bResult;
        }
        
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties) {
            // The base update runs first, so the values read below already include any changes the
            // base made to this node.
            bool bResult = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

            //CMPv2.0_Ch35.14 Updating the other properties of alarm actuator also based on the changes made
            //-SDParameter at room block level
            if (oCurrentNode.m_oParent.GetNodeName() == "RAS_TMS_RB"){
                // The SI number is read raw, while the other settings use save values, so
                // sub-nodes get the stored format and not display text.
                string sSIValue    = oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber);
                string sUsageType  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(CommonlyUsedResources.UsageType, oCurrentNode);
                string sAlgorithm  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62458), oCurrentNode);
                string sProfile    = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62459), oCurrentNode);
                string sReset      = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20094), oCurrentNode);
                string sDistance   = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62460), oCurrentNode);
                string sAlertTime  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62461), oCurrentNode);
                string sMinAlertTime  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62466), oCurrentNode);
                string sMaxAlertTime  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62471), oCurrentNode);
                string sSurveillTime = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62554), oCurrentNode);
                string sMinSurvTime  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62555), oCurrentNode);
                string sAttributes = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20078), oCurrentNode);
                string sCounter = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20076), oCurrentNode);
                string sEventCode = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20031), oCurrentNode);
                string sMaskLED   = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20098), oCurrentNode);
                string sOptionLED = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20099), oCurrentNode);
                string sSubGroup = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(30100), oCurrentNode);
                string sGroup     = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(30101), oCurrentNode);
                string sInterface    = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(30104), oCurrentNode);
                string sSensor    = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(30105), oCurrentNode);

                // Sub-sensors are renumbered by index on every update. Port is i+1 and sub number
                // is i+2, so the first sub-sensor gets port 1 and sub number 2.
                for (int i=0 ; i < oCurrentNode.m_iNoOfSubNodes ; i++){
                    IConfigurationNode oSubNode = oCurrentNode.m_oSubNodes[i];
                    ArrayList oSubNodeOldProperties = new ArrayList();
                    // Each sub-node's properties are copied before it changes, so its own
                    // dependency pass can compare old and new values.
                    oSubNode.CopyAllProperties(oSubNodeOldProperties, null);

                    oSubNode.SetPropertyValue(CommonlyUsedResources.SiNumber, sSIValue);

                    // Unlike UpdateRoomProperties, the sub number is left as it is when the SI
                    // number is zero or less.
                    if (CBasicHelperClass.ConvertToInt(sSIValue)>0){
                        oSubNode.SetPropertyValue(CommonlyUsedResources.SubNumber, Convert.ToString(i+2));
                    }

                    oSubNode.SetPropertyValue(CommonlyUsedResources.Port, Convert.ToString(i+1));
                    oSubNode.SetPropertyValue(CommonlyUsedResources.UsageType, sUsageType);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62458), sAlgorithm);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62459), sProfile);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20094), sReset);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62460), sDistance);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62461), sAlertTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62466), sMinAlertTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62471), sMaxAlertTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62554), sSurveillTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62555), sMinSurvTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20078), sAttributes);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20076), sCounter);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20031), sEventCode);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20098), sMaskLED);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20099), sOptionLED);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(30100), sSubGroup);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(30101), sGroup);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(30104), sInterface);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(30105), sSensor);
                    // Each sub-node is sent back through the dependency manager, so its own rules,
                    // display name and tooltip follow the new values.
                    m_oDependencyManager.OnUpdateOfProperties(oSubNode, oSubNode.LinkedTreeNode, 
                        oSubNodeOldProperties);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Modifies the tree node based on changes made and invokes method to update tool tip
        /// </summary>
        /// <param name="oNewAddedNode">Newly added node in configuration tree</param>
        /// <param name="oNewAddedTreeNode">Newly added node in configuration tree view</param>
        /// <returns>Returns true</returns>
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode) {
            IConfigurationNode oConfigurationNode = oNewAddedNode;
            TreeNode oTreeNode = oNewAddedTreeNode;
            bool bResult = true;
            // Sub-sensors added under RAS_SENSOR_TMS skip the base addition and the propagation
            // below, and true is returned.
            if (oConfigurationNode.m_oParent.GetNodeName() != "RAS_SENSOR_TMS") {
                bResult = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
                /*CMPv2.5 1.1.0.0_T494: Some of these properties shouldnt be done when copy operation is going on, since there
                                     is already a DM which handles it, with the back button shall the parent node be re-added with the
                                     DM looking after for onOk action*/
                if ( CTreeNode.m_bCopyOperationGoingOn == false) {
                    if (oConfigurationNode.m_oParent.GetNodeName() == "RAS_TMS_RB"){
                        // A node added directly under a room block is reset to port 0.
                        oConfigurationNode.SetPropertyValue(CommonlyUsedResources.Port, "0");
                    }
                    //CMPv2.0_Ch35.14
                    //Change all the  alarm actuator properties defined in sensitivity tab if
                    //basic type of alarm actuator has changed
                    UpdateRoomProperties(oConfigurationNode, true);
                }
            }
            return bResult;
        }
        
        //CMPv2.4 Code Changes
        /// <summary>
        /// Updates display name of node
        /// </summary>
        /// <param name="oCurrentNode">Node for which display name is to be updated</param>
        /// <param name="oCurrentTreeNode">Tree node in Configurator containing the configuration node</param>
        /// <returns>Returns true</returns>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode) {
            bool bResult = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

            string sDescription =  "";
            string sSIValue     =  oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber);
            string sLabel       =  oCurrentNode.GetPropertyValue(CommonlyUsedResources.Label);
            //CMPv2.0_CH35.14 To show up the numbering of each alarm communicator correctly
            if (oCurrentNode.m_oParent.GetNodeName() == "RAS_SENSOR_TMS") {
                sDescription = oCurrentNode.GetPropertyValue(CommonlyUsedResources.Port) + " - " + m_oEnv.GetResource(94228);
                if (CBasicHelperClass.ConvertToInt(sSIValue) > 0){
                    sDescription = sDescription + " - " + sSIValue + "/" + oCurrentNode.GetPropertyValue(CommonlyUsedResources.SubNumber);
                }
                if (sLabel != ""){
                    sDescription = sDescription + " - " +  sLabel;
                }
                oCurrentNode.m_sDisplayName = sDescription;
                if (oCurrentTreeNode != null) {
                    oCurrentTreeNode.Text = sDescription;
                }
            } else {
                // Any other node always shows "1" in the place of the port number.
                sDescription = "1" + " - " + m_oEnv.GetResource(84960);
                if(CBasicHelperClass.ConvertToInt(sSIValue)>0){
                    sDescription = sDescription + " - " + sSIValue + "/" + oCurrentNode.GetPropertyValue(CommonlyUsedResources.SubNumber);
                }
                if (sLabel != ""){
                    sDescription = sDescription + " - " +  sLabel;
                }
                oCurrentNode.m_sDisplayName = sDescription;
                if (oCurrentTreeNode != null){
                     oCurrentTreeNode.Text = sDescription;
                }
            }
            return bResult;
        }

        //CMPv2.0_Ch35.14 New Function To Update all properties of alarm actuator,as per the changes done in
        //-Room Block
        /// <summary>
        /// Updates Room properties
        /// </summary>
        /// <param name="oCurrentNode">Room node for which properties are to be updated</param>
        /// <param name="bCallDependencyManager">If true dependency manager is invoked else update display name method</param>
        public void UpdateRoomProperties(IConfigurationNode oCurrentNode, bool bCallDependencyManager) {
            //CMPv2.0_Ch35.14 immediately factory end
            if (oCurrentNode.m_oParent.GetNodeName() == "RAS_TMS_RB"){
            //immediately factory end
                string sSIValue    = oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber);
                string sUsageType  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(CommonlyUsedResources.UsageType, oCurrentNode);
                string sAlgorithm  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62458), oCurrentNode);
                string sProfile    = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62459), oCurrentNode);
                string sReset      = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20094), oCurrentNode);
                string sDistance   = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62460), oCurrentNode);
                string sAlertTime  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62461), oCurrentNode);
                string sMinAlertTime  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62466), oCurrentNode);
                string sMaxAlertTime  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62471), oCurrentNode);
                string sSurveillTime = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62554), oCurrentNode);
                string sMinSurvTime  = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(62555), oCurrentNode);
                string sAttributes = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20078), oCurrentNode);
                string sCounter = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20076), oCurrentNode);
                string sEventCode = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20031), oCurrentNode);
                string sMaskLED   = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20098), oCurrentNode);
                string sOptionLED = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20099), oCurrentNode);
                string sSubGroup = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(30100), oCurrentNode);
                string sGroup     = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(30101), oCurrentNode);
                string sInterface    = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(30104), oCurrentNode);
                string sSensor    = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(30105), oCurrentNode);

                for (int i=0 ; i < oCurrentNode.m_iNoOfSubNodes ; i++){
                    IConfigurationNode oSubNode = oCurrentNode.m_oSubNodes[i];
                    ArrayList oSubNodeOldProperties = new ArrayList();
                    oSubNode.CopyAllProperties(oSubNodeOldProperties, null);

                    oSubNode.SetPropertyValue(CommonlyUsedResources.SiNumber, sSIValue);

                    if (CBasicHelperClass.ConvertToInt(sSIValue)>0){
                        oSubNode.SetPropertyValue(CommonlyUsedResources.SubNumber, Convert.ToString(i+2));
                    }else {
                        oSubNode.SetPropertyValue(CommonlyUsedResources.SubNumber, "0");
                    }

                    oSubNode.SetPropertyValue(CommonlyUsedResources.Port, Convert.ToString(i+1));
                    oSubNode.SetPropertyValue(CommonlyUsedResources.UsageType, sUsageType);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62458), sAlgorithm);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62459), sProfile);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20094), sReset);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62460), sDistance);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62461), sAlertTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62466), sMinAlertTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62471), sMaxAlertTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62554), sSurveillTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(62555), sMinSurvTime);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20078), sAttributes);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20076), sCounter);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20031), sEventCode);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20098), sMaskLED);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(20099), sOptionLED);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(30100), sSubGroup);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(30101), sGroup);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(30104), sInterface);
                    oSubNode.SetPropertyValue(m_oEnv.GetResource(30105), sSensor);

                    if (bCallDependencyManager)
                    {
                        m_oDependencyManager.OnUpdateOfProperties(oSubNode, oSubNode.LinkedTreeNode,
                            oSubNodeOldProperties);
                    }
                    else
                    {
                        //CMPv2.0_Ch35.14 01.400
                        //After paste the Display name will not get updated for alarm actuator.so the below line added
                        m_oDependencyManager.UpdateDisplayNameOfNode(oSubNode, oSubNode.LinkedTreeNode);
                    }
                }
            }
        }

        //CMPv2.5 Updates CellType to Sensor
        /// <summary>
        /// Changes node tool tip.
        /// Called by CConfiguration::ChangeTooltip().
        /// Tootip of RAS sensor node is modified.
        /// </summary>
        /// <param name="oCurrentNode">Node whose tooltip has to be Changed</param>
        /// <returns>Returns true.          
        /// Returns false if Dependency manager does not do anything on this function.
        /// </returns>
        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode) {
            bool bResult = base.OnUpdateOfToolTip(oCurrentNode);
            // The base tooltip comes first and three lines are added after it: counter, event and
            // cell type. The NOFAN block below splits on '\n' and depends on this order.
            String sCounterSavedValue = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20076));
            String sEventCode = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20031));
            string sCounter = m_oEnumList.GetDisplayValue(sCounterSavedValue);
            string sEvent = m_oEnumList.GetDisplayValue(sEventCode);
            //CMPv2.5
            string sCellType = m_oRasSensitivity.GetCellTypeFromSaveValue(sCounterSavedValue);

            //CMPv2.5
            oCurrentNode.m_sToolTip = oCurrentNode.m_sToolTip + m_oEnv.GetResource(40026) + " : " + sCounter + "\n" +
            m_oEnv.GetResource(40036) + " : " + sEvent + "\n" + 
            m_oEnv.GetResource(84969) + " : " + sCellType;

            //immediately Facotry -- Begin
            //These parameters do not exist in factory milestone anymore
            if (oCurrentNode.m_oParent.GetNodeName() == "RAS_TMS_NOFAN"){
                // The positions of these lines depend on how many lines the base tooltip adds.
                // Lines 5, 7 and 8 are blanked only when there are at least 12 lines, so a shorter
                // tooltip is rebuilt with all its lines.
                string[] str = oCurrentNode.m_sToolTip.Split('\n');
                oCurrentNode.m_sToolTip = "";

                if(str.Length >= 12)
                {
                    str[5] = "";
                    str[7] = "";
                    str[8] = "";
                }

                for (int i=0; i<str.Length; i++){
                    // Empty lines are dropped, whether blanked above or already empty. Each line
                    // kept gets a trailing '\n', so the rebuilt tooltip ends with a newline.
                    if (str[i] != "") oCurrentNode.m_sToolTip = oCurrentNode.m_sToolTip + str[i] + "\n";
                }
            }
            //immediately Facotry -- End
            return bResult;
        }

        /// <summary>
        /// This function overrides the base class AdjustInsertPosition().
        /// </summary>
        /// <param name="iSpecifiedPosition">The position at which new node is to be inserted in configuration tree.</param>
        /// <param name="bMaintainInsertPosition">If true node is added at specified position else is added at near positin.</param>
        /// <param name="oBelowNode">Node to which addition is to be done or Node at specified position in configuration tree.</param>
        /// <param name="oAddedNode">Node to be added in configuration tree.</param>
        /// <param name="bAdditionOperation">True if opertaion is addition. False if paste operation.</param>
        /// <param name="oDragDropEffects">DragDrop Information</param>
        /// <returns>returns the number of sub nodes of the room block if the LSN module is not of type LSN_TTAP.
        /// returns "0" otherwise.
        /// </returns>
        public override int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode,
            bool bAdditionOperation, DragDropEffects oDragDropEffects) {
            IConfigurationNode oConfigurationNode = oBelowNode;
            //CMPv2.5 SDParameter
            int iInsertPos = 0;

            // Finds the LSN module above the target node. Its module type decides the insert
            // position.
            IConfigurationNode oLSN = m_oHelperClass.SetSelectedPPTypeNode(oBelowNode, "LSNMODULES", true);
            // CMPv2.6_6
            if ((oBelowNode.GetNodeName() == "RAS_TMS_RB") && (((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20080), oLSN) != "LSN_TTAP")){
                iInsertPos = oBelowNode.m_iNoOfSubNodes;
            }
            return iInsertPos;
        }

        /// <summary>
        /// This function checks whether to override maintain insert position functionality that happens during a
        /// DragDrop operation.
        /// </summary>
        /// <param name="bMaintainInsertPosition">Returns true always. If false AddConfigurationNode() in CConfiguration is not called.</param>
        /// <param name="oBelowNode">Node in Configuration tree to which addition is to be done.</param>
        /// <param name="oAddedNode">Node to be added in Configuration tree.</param>
        /// <returns>returns true always.</returns>
        public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode) {
            // Always overrides, so AdjustInsertPosition decides every drag-drop position for these
            // nodes.
            return true;
        }
        // CMPv2.6 Code End

        /// <summary>
        /// This function sets the CellType values when a configuration is opened. 
        /// The Cell Type Value is derrived from the Count and Event Value and placed in Desc_Protocol field in the DB.
        /// Now this Function reads the DB value Converts it to Cell Type and Fills in the respective Cell Type field
        /// </summary>
        /// <param name="oCurrentNode">Node whose changes are to be saved after savefilename loaded</param>
        /// <returns></returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            bool bResult = base.OnLoadFromSavedFile(oCurrentNode);
            //Counter, Event Code
            String sCounter = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20076), oCurrentNode);
            // The cell type is not kept as its own field. On load it is rebuilt from the counter
            // save value and written to the 30105 property.
            String sCell = m_oRasSensitivity.GetCellTypeFromSaveValue(sCounter);
            //Sets CellType using counter
            oCurrentNode.SetPropertyValue(m_oEnv.GetResource(30105), sCell);
            return bResult;
        }
    }

    #endregion
}
