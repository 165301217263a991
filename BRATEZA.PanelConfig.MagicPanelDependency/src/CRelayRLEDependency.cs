/*
 * Keeps the input-relay sub-nodes of a relay node in step with the relay's own settings, on top of
 * the status-node behaviour it extends. After the relay is added, it may add a port "4"
 * input-relay sub-node. After its properties change, it adds or deletes a hidden port "5" input
 * relay, based on the SI number, when the SI type and sub type combine to the VDS 05
 * fire-extinguisher value. DeleteInputRelayNode does the removal for that path, and
 * OnUpdateOfToolTip rebuilds the hover text from the node's properties. Each override calls its
 * base before its own changes and returns the base result.
 */
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.UTIL;
using Ixdalin.BT.RPS.Domain.Schema;
using BRATEZA.PanelConfig.Common.Domain.Data;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CRelayRLEDependency : CStatusNodeDependency
    {
        public CRelayRLEDependency(IEnvironment Env)
            : base(Env)
        {
        }

        /// <summary>
        /// Additioncheck method
        /// </summary>
        /// <param name="oNewAddedNode"></param>
        /// <param name="oNewAddedTreeNode"></param>
        /// <param name="oDragDropEffects"></param>
        /// <returns></returns>
        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // The base addition runs first, and its result is what this method returns, whatever
            // the port steps below do.
            bool bLocalResult = base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);

            // A port "4" input relay is added below only when this lookup finds none, so a relay
            // that already has one never gets a second.
            IConfigurationNode oInputRelayNode = oNewAddedNode.GetNode("INPUT_RELAY", CommonlyUsedResources.Port, "4");
            // Both selection objects are read before any AddNodes call so they can be put back at
            // the end.
            IConfigurationNode oSelectedCTreeNode = (IConfigurationNode)m_oEnv.GetObject(CEnvironmentClassKeys.NewSelectedCTreeNode);
            TreeNode oNewSelectedTreeNode = (TreeNode)m_oEnv.GetObject(CEnvironmentClassKeys.NewSelectedTreeNode);
            if (oInputRelayNode == null)
            {
                // Case one: exactly one sub-node whose port is not "5". A single port "5" sub-node
                // gets nothing, while a single port "3" sub-node gets a port "4" input. Relays
                // with two or more sub-nodes are left alone in both cases.
                if (oNewAddedNode.m_iNoOfSubNodes == 1 && oNewAddedNode.m_oSubNodes[0].GetPropertyValue(CommonlyUsedResources.Port) != "5")
                {
                    oInputRelayNode = m_oEnv.NodeCreator.CreateNode("INPUT_RELAY");
                    CAddition oCAdditionObj = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
                    oInputRelayNode.SetPropertyValue(DevicePropertyName.Port, "4");
                    // Inserted at index 0 with no drag effect, then the sub-nodes are re-sorted by
                    // port, so the final order does not depend on the insert index.
                    oCAdditionObj.AddNodes(oNewAddedNode, oNewAddedNode.LinkedTreeNode, oInputRelayNode, 0, DragDropEffects.None, false, false);
                    oCAdditionObj.SortNodes(oNewAddedNode, true, DevicePropertyName.Port, false, false, "");
                }
                else if (oNewAddedNode.m_iNoOfSubNodes == 0 && CNodeDependency.ReplaceNode == true)
                {
                    // Case two: a node with no sub-nodes while CNodeDependency.ReplaceNode is set.
                    // Two properties get fixed values before the port "4" decision.
                    oNewAddedNode.SetPropertyValue(m_oEnv.GetResource(69178), "ST_NO");
                    oNewAddedNode.SetPropertyValue(m_oEnv.GetResource(20066), "20");
                    string strSiType = m_oHelperClass.GetSaveValue(CommonlyUsedResources.SiType, oNewAddedNode);
                    string strSubType = m_oHelperClass.GetSaveValue("subType", oNewAddedNode);
                    // SI type and sub type joined with a dot; only the exact
                    // "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS_05" combination skips the port "4"
                    // input here.
                    string strComb = string.Format("{0}.{1}", strSiType, strSubType);
                    if (strComb != "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS_05")
                    {
                        oInputRelayNode = m_oEnv.NodeCreator.CreateNode("INPUT_RELAY");
                        CAddition oCAdditionObj = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
                        oInputRelayNode.SetPropertyValue(DevicePropertyName.Port, "4");
                        oCAdditionObj.AddNodes(oNewAddedNode, oNewAddedNode.LinkedTreeNode, oInputRelayNode, 0, DragDropEffects.None, false, false);
                        oCAdditionObj.SortNodes(oNewAddedNode, true, DevicePropertyName.Port, false, false, "");
                    }
                }
            }

            // Removing and re-attaching leaves these keys holding the values read at the start,
            // whatever the AddNodes calls left there; a value that was null at the start leaves
            // its key untouched.
            if (oSelectedCTreeNode != null)
            {
                m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedCTreeNode);
                m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedCTreeNode, oSelectedCTreeNode);
            }
            if (oNewSelectedTreeNode != null)
            {
                m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
                m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewSelectedTreeNode);
            }
            return bLocalResult;
        }

        /// <summary>
        /// Updatecheck method
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oOldProperties"></param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // oOldProperties is indexed by the node's property positions, so the old values must
            // be in the same order as the node's properties.
            bool bLocalResult = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            int iSiTypePosition = oCurrentNode.GetPropertyPosition(CommonlyUsedResources.SiType);
            int iSubTypePosition = oCurrentNode.GetPropertyPosition("subType");
            int iSiNumberPosition = oCurrentNode.GetPropertyPosition(CommonlyUsedResources.SiNumber);

            string strOldSiType = oOldProperties[iSiTypePosition].ToString();
            string strOldSubType = oOldProperties[iSubTypePosition].ToString();
            string strOldSiNumber = oOldProperties[iSiNumberPosition].ToString();

            string strSiType = m_oHelperClass.GetSaveValue(CommonlyUsedResources.SiType, oCurrentNode);
            string strSubType = m_oHelperClass.GetSaveValue("subType", oCurrentNode);
            string strSiNumber = oCurrentNode.GetPropertyValue(iSiNumberPosition);
            string strComb = string.Format("{0}.{1}", strSiType, strSubType);
            string strOldComb = string.Format("{0}.{1}", strOldSiType, strOldSubType);
            // The VDS 05 check converts the combination to SecurityItemType, while the plain VDS
            // case below compares the string directly.
            if ((SecurityItemType)strComb == SecurityItemType.MpSiFireExtinguisher_MpStFireExVds05)
            {
                // When the relay has just switched to VDS 05, a port 5 input is created if none
                // exists yet, or removed, based on the SI number alone.
                if (strOldComb != strComb)
                {
                    if (oCurrentNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0)
                    {
                        IConfigurationNode oInputRelay;
                        oInputRelay = m_oEnv.NodeCreator.CreateNode(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.InputRelay);
                        oInputRelay.SetPropertyValue(DevicePropertyName.Port, "5");
                        // The new input is hidden from view (Visible false) yet stays open to
                        // interactions.
                        oInputRelay.VisibleForInteractions = true;
                        oInputRelay.Visible = false;
                        // Both the visible and the non-visible lookups must miss, so an existing
                        // port "5" input in either state blocks a second one.
                        if (oCurrentNode.GetNode("INPUT_RELAY", CommonlyUsedResources.Port, "5") == null
                            && oCurrentNode.GetNonVisibleNode("INPUT_RELAY", CommonlyUsedResources.Port, "5") == null)
                            oCurrentNode.AddNode(oInputRelay);
                    }
                    else
                    {
                        DeleteInputRelayNode(oCurrentNode, "5");
                    }
                }
                else
                {

                    // Combination unchanged: the input follows the SI number across zero. Old "0"
                    // to new "3" adds a port "5" input, old "3" to new "0" deletes it, and old "3"
                    // to new "4" changes nothing here.
                    if (CBasicHelperClass.ConvertToInt(strSiNumber) <= 0)
                        DeleteInputRelayNode(oCurrentNode, "5");
                    else if (CBasicHelperClass.ConvertToInt(strSiNumber) > 0 && CBasicHelperClass.ConvertToInt(strOldSiNumber) <= 0)
                    {
                        IConfigurationNode oInputRelay;
                        oInputRelay = m_oEnv.NodeCreator.CreateNode(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.InputRelay);
                        oInputRelay.SetPropertyValue(DevicePropertyName.Port, "5");
                        oInputRelay.VisibleForInteractions = true;
                        oInputRelay.Visible = false;
                        oCurrentNode.AddNode(oInputRelay);
                    }
                    // On panels flagged IsPanel_2_7_And_Above, a relay with an SI number above
                    // zero whose first sub-node has an SI number of zero or below gets a warning.
                    // The base result is still returned, so the update is not rejected.
                    if (m_oEnv.IsPanel_2_7_And_Above && CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber)) > 0)
                    {
                        if (CBasicHelperClass.ConvertToInt(oCurrentNode.m_oSubNodes[0].GetPropertyValue(CommonlyUsedResources.SiNumber)) <= 0)
                        {
                            CMessageBox.Show(m_oEnv.GetResource(94547), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return bLocalResult;
                        }
                    }
                }
            }
            else if(strComb == "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS")
            {
                // Same warning rule for the plain VDS combination, which gets no port "5"
                // handling.
                if (m_oEnv.IsPanel_2_7_And_Above && CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber)) > 0)
                {
                    if (CBasicHelperClass.ConvertToInt(oCurrentNode.m_oSubNodes[0].GetPropertyValue(CommonlyUsedResources.SiNumber)) <= 0)
                    {
                        CMessageBox.Show(m_oEnv.GetResource(94547), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return bLocalResult;
                    }
                }
            }
            return bLocalResult;
        }

        /// <summary>
        /// this method is used to delete the subrelaynode from the parent relaynode 
        /// </summary>
        public void DeleteInputRelayNode(IConfigurationNode oRelayNode,string sPortNumber)
        {
            // Only the first sub-node whose Port equals sPortNumber is taken. With no match the
            // method returns without changes, so callers may call it when no such input exists.
            IConfigurationNode oSubRelayNode = null;
            foreach (IConfigurationNode oSubNode in oRelayNode.m_oSubNodes)
            {
                if (oSubNode.GetPropertyValue(DevicePropertyName.Port) == sPortNumber)
                {
                    oSubRelayNode = oSubNode;
                    break;
                }
            }
            if (oSubRelayNode == null)
                return;

            // The node's default entry is marked deletable ("1") just before the delete.
            // Afterwards the "INPUT_RELAY" entry in the environment's default nodes table is set
            // to "0".
            oSubRelayNode.m_oDefaultNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppDeletable, "1");
            NodeControl.DeleteNode(oSubRelayNode);
            m_oEnv.m_oDefaultNodesTable["INPUT_RELAY"].m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppDeletable, "0");

        }

        /// <summary>
        ///  used to update the tool tip infomation
        /// </summary>
        /// <param name="oCurrentNode"></param>
        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            // The labels are resource strings looked up by key, and the same strings name the
            // properties read from the node below.
            bool bLocalResult = false;
            string tool = "";
            CEnumsTranslater oEnum = new CEnumsTranslater(m_oEnv);
            string strSiType = m_oEnv.GetResource(20010);
            string strAssignAddress = m_oEnv.GetResource(62557);
            string strLoopNumber = m_oEnv.GetResource(62556);
            string strAId = m_oEnv.GetResource(62554);
            string strBId = m_oEnv.GetResource(62555);
            string strSiNumber = m_oEnv.GetResource(20015);
            string strSubType = m_oEnv.GetResource(62551);
            bLocalResult = base.OnUpdateOfToolTip(oCurrentNode);
            // The category is read through GetSaveValue, while the other values come straight from
            // GetPropertyValue.
            string strCatergory = m_oHelperClass.GetSaveValue(strSiType, oCurrentNode);
            string strAssignAddressValue = oCurrentNode.GetPropertyValue(strAssignAddress);
            string strLoopNumberValue = oCurrentNode.GetPropertyValue(strLoopNumber);
            string strAidValue = oCurrentNode.GetPropertyValue(strAId);
            string strBidValue = oCurrentNode.GetPropertyValue(strBId);
            string strSiNumberValue = oCurrentNode.GetPropertyValue(strSiNumber);
            string strSubTypeValue = oCurrentNode.GetPropertyValue(strSubType);
            string strCategoryCode = m_oEnv.GetResource(61803);
            // The SI type and category code values, joined by a dot, form the key translated for
            // the first tooltip line.
            string strSiCategoryCode = oCurrentNode.GetPropertyValue(strSiType) + "." +
                                        oCurrentNode.GetPropertyValue(strCategoryCode);
            string strEnumsName = "";
            strEnumsName = m_oEnv.GetResource(91188);
            // Layout: the translated category line, a dashed separator, and the A and B id lines.
            // The MP_SI_NAC category also gets loop number and assigned address. Then a second
            // separator, the sub type (MP_SI_NAC only), and the SI number last.
            tool = m_oEnv.GetResource(40154) + " : " + oEnum.TranslateEnums(strSiCategoryCode, strEnumsName, true) + "\n";
            tool = tool + "---------------------------\n";
            tool = tool + m_oEnv.GetResource(82553) + " : " + strAidValue + "\n" + m_oEnv.GetResource(82554) + " : " + strBidValue;
            if (strCatergory == "MP_SI_NAC")
            {
                tool = tool + "\n" + m_oEnv.GetResource(82555) + " : " + strLoopNumberValue + "\n" + m_oEnv.GetResource(82556) + " : " + strAssignAddressValue;
            }
            tool += "\n---------------------------\n";
            if (strCatergory == "MP_SI_NAC")
            {
                tool = tool + m_oEnv.GetResource(40057) + " : " + strSubTypeValue + "\n";
            }
            tool = tool + m_oEnv.GetResource(40091) + " : " + strSiNumberValue;
            // Assigned after the base call, so this text replaces any tooltip the base set.
            oCurrentNode.m_sToolTip = tool;
            return bLocalResult;
        }
    }
}
