/*
 * Applies the rules for the relays of an NSB node, told apart by their position property: "1" is
 * the first relay and any other value is handled as the second. On addition, the second relay gets
 * its reset property preset, and the display name and tooltip are built from each relay's
 * properties. The first relay also owns a RAS node under the shared parent. A property update
 * creates or removes that node depending on the relay's type and property pair, and deleting the
 * first relay deletes it too.
 */
using System;
using BRATEZA.PanelConfig.Common;
using System.Collections;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CNSBRelaySpecificDependencies : CStatusNodeDependency
    {
        #region Private Members
        /// <summary>
        /// Filled once in the constructor from the enum list and written into the reset property of
        /// every newly added second relay.
        /// </summary>
        private string m_sNoKeyword;
        /// <summary>
        /// Position value that marks the second relay in OnAddition.
        /// </summary>
        private const string m_sSecondRelay = "2";
        private const string m_oDefaultNameForFirstNode ="KA";
        private const string m_oDefaultNameForSecondNode = "SA";
        /// <summary>
        /// Base texts for the display name: the first is used for position "1", the second for
        /// every other position.
        /// </summary>
        private const string m_oDefaultDisplayNameForFirstNode = "KA1-KA2/KR-R-RR";
        private const string m_oDefaultDisplayNameForSecondNode = "SA-SB";
        #endregion Private Members

        #region constructors
        /// <summary>
        /// CNSBRelaySpecificDependencies
        /// </summary>
        public CNSBRelaySpecificDependencies(IEnvironment Env)
            : base(Env)
        {
            //Get the CTrue !
            m_sNoKeyword = m_oEnumList.GetDisplayValue("ST_YES");
        }
        #endregion

        #region protected Methods
        /// <summary>
        /// OnAddition
        /// </summary>
        public override bool OnAddition(IConfigurationNode NewAddedNode, System.Windows.Forms.TreeNode NewAddedTreeNode)
        {
            bool bUpdateTreeNode = false;
            string sPosition = m_oEnv.GetResource(20016);
            string sReset = m_oEnv.GetResource(61802);
            // Only a relay whose position equals "2" gets the reset property preset.
            if (NewAddedNode.IsEqualTo(sPosition, m_sSecondRelay, true))
            {
                NewAddedNode.SetPropertyValue(sReset, m_sNoKeyword);
                bUpdateTreeNode = true;
            }

            // The non-short-circuit |= makes base.OnAddition run in every case, and a tree refresh
            // is requested if either step asks for one.
            bUpdateTreeNode |= base.OnAddition(NewAddedNode, NewAddedTreeNode);
            
            return bUpdateTreeNode;
        }
        /// <summary>
        /// UpdateDisplayNameOfNode
        /// </summary>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode CurrentNode, System.Windows.Forms.TreeNode CurrentTreeNode)
        {
            bool bRetVal = false;
            string sDisplayName;
            string sOC = m_oEnv.GetResource(20005);
            string sFA = m_oEnv.GetResource(20012);
            string sLabel = m_oEnv.GetResource(20003);
            string sPosition = m_oEnv.GetResource(20016);

            string sAlarm = CurrentNode.GetPropertyValue(sOC);
            string sSupervision = CurrentNode.GetPropertyValue(sFA);
            string sText = CurrentNode.GetPropertyValue(sLabel);
            string sPort = CurrentNode.GetPropertyValue(sPosition);

            // Example: position "1", alarm "5", supervision "3" and label "Door" give "1
            // KA1-KA2/KR-R-RR - 5/3 - Door"; position "2" with alarm "0" and an empty label gives
            // just "2 SA-SB", and the method returns false.
            if (sPort == (1).ToString())
            {
                sDisplayName = m_oDefaultDisplayNameForFirstNode;
            }
            else
            {
                sDisplayName = m_oDefaultDisplayNameForSecondNode;
            }
            sDisplayName = sPort + " " + sDisplayName;

            // Zero or empty means no alarm number; the supervision number is only shown after an
            // alarm number, never on its own.
            if (sAlarm != "0" && sAlarm != "")
            {
                sDisplayName = sDisplayName + " - " + sAlarm;
                if (sSupervision != "0" && sSupervision != "")
                {
                    sDisplayName = sDisplayName + "/" + sSupervision;
                }
                // The result is true only when an alarm number or a label was added; the plain
                // base name still gets stored, but the method returns false.
                bRetVal = true;
            }

            if (sText != "")
            {
                sDisplayName = sDisplayName + " - " + sText;
                bRetVal = true;
            }

            CurrentNode.m_sDisplayName = sDisplayName;
            // The tree text is only written when a tree node is given and its text actually
            // differs.
            if (CurrentTreeNode != null && CurrentTreeNode.Text != sDisplayName)
            {
                CurrentTreeNode.Text = sDisplayName;
            }
            return bRetVal;
        }
        /// <summary>
        /// OnUpdateOfProperties
        /// </summary>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool bUpdateTreeNode = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

            // Only the first relay controls the RAS node; for any other position, the base result
            // is simply passed through.
            if (oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20016)) == (1).ToString())
            {
                string szType = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010));
                string szProperty = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(61803));
                
                // RAS is looked up under the relay's parent, so it is a sibling of the relay
                // rather than its child.
                IConfigurationNode oRAS = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode.m_oParent,"RAS",false);

                // The pair MP_SI_INVALID.MP_ST_RAS means the RAS node must exist; every other pair
                // means it must be removed.
                if ((szType + "." + szProperty) == "MP_SI_INVALID.MP_ST_RAS")
                {
                    if (oRAS == null)
                    {
                        // A missing RAS is built from the default node table and inserted at index
                        // 2 in both the configuration and the tree, keeping the two in the same
                        // order.
                        oRAS = m_oEnv.NodeCreator.CreateNode(m_oEnv.m_oDefaultNodesTable["RAS"]);

                        CExtendedHelperClass.AddNode(oCurrentNode.m_oParent, oRAS, 2);
                        CExtendedHelperClass.AddToTree(oCurrentNode.m_oParent.LinkedTreeNode, oRAS, 2);

                        string sAddress = CMagicPanelSpecificHelperClass.GetPhysicalAddress(oCurrentNode, m_oEnv);
                        // If no physical address is returned, the new RAS keeps its default values
                        // for both properties.
                        if (sAddress != null)
                        {
                            oRAS.SetPropertyValue(m_oEnv.GetResource(62466), sAddress);
                            oRAS.SetPropertyValue(m_oEnv.GetResource(62471), "3");
                        }
        		        // The address property is set read-only whether or not an address was
        		        // found, so it cannot be edited on the RAS node.
        		        oRAS.SetReadOnly(m_oEnv.GetResource(62466), true);
                        m_oDependencyManager.SetFont(oRAS, false);
                    }
                }
                else
                {
                    if (oRAS != null)
                    {
                        CDeletion oDeletion  = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                        try
                        {
                            // The RAS node's deletion dependencies run first, and any exception
                            // they throw is ignored, so the forced delete below always takes
                            // place.
                            NodeControl.CallAllDeletionDependencies(oRAS, oRAS.LinkedTreeNode);
                        }
                        catch (Exception)
                        {

                        }
                        oDeletion.ForcedDeleteNode(oRAS, oRAS.LinkedTreeNode);
                    }
                }
            }
            return bUpdateTreeNode;
        }
        /// <summary>
        /// OnDeletion
        /// </summary>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
        {
            // Deleting the first relay takes its RAS sibling with it: the dependency manager
            // applies RAS's own deletion rules, then the forced delete runs, and finally the base
            // deletion handles the relay itself.
            if (oNodeToBeDeleted.GetPropertyValue(m_oEnv.GetResource(20016)) == (1).ToString())
            {
                IConfigurationNode oRAS = CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted.m_oParent, "RAS", false);
                if (oRAS != null)
                {
                    CDeletion oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                    m_oDependencyManager.OnDeletion(oRAS, oRAS.LinkedTreeNode);
                    oDeletion.ForcedDeleteNode(oRAS, oRAS.LinkedTreeNode);
                }
            }
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }
        /// <summary>
        /// OnUpdateOfToolTip
        /// </summary>
        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            bool bRetVal = false;
            string sKeyToolTip = "";
            CEnumsTranslater oTrans = new CEnumsTranslater(m_oEnv);
            /*default Value descriptions*/
            string sType_Key = m_oEnv.GetResource(20010);
            string sAlarms_key = m_oEnv.GetResource(62554);
            string sAlarmsSwitched_key = m_oEnv.GetResource(62555);
            string sFaults_Key = m_oEnv.GetResource(62556);
            string sFaultsSwitched_Key = m_oEnv.GetResource(62557);
            string sServiceKey = m_oEnv.GetResource(62551);
            string sPhyAddress = m_oEnv.GetResource(20015);
            string sReusableFirelKey = m_oEnv.GetResource(69501);
            string sPropertyKey = m_oEnv.GetResource(61803);

            // Only the base return value is kept; the node's tooltip is then replaced as a whole
            // by the text built below.
            bRetVal = base.OnUpdateOfToolTip(oCurrentNode);
            /*get the value from node*/
            string sType = m_oHelperClass.GetSaveValue(sType_Key, oCurrentNode);
            string sAlarms = oCurrentNode.GetPropertyValue(sAlarms_key);
            string sAlarmsSwitched = oCurrentNode.GetPropertyValue(sAlarmsSwitched_key);
            string sFaults = oCurrentNode.GetPropertyValue(sFaults_Key);
            string sFaultsSwitched = oCurrentNode.GetPropertyValue(sFaultsSwitched_Key);
            string sService = oCurrentNode.GetPropertyValue(sServiceKey);
            string sPhysicalAddress = oCurrentNode.GetPropertyValue(sPhyAddress);
            string sProperty = m_oHelperClass.GetSaveValue(sPropertyKey, oCurrentNode);

            //Verify the type of the property
            string sBothProperties = sType + "." + sProperty;
            string sTranslatedValue = oTrans.TranslateEnums(sBothProperties, m_oEnv.GetResource(91116), true);

            //Display the value for relevant values
            sKeyToolTip = m_oEnv.GetResource(40154) + " : " + sTranslatedValue + "\n";
            sKeyToolTip += "---------------------------\n";
            sKeyToolTip = sKeyToolTip + m_oEnv.GetResource(82553) + " : " + sAlarms + "\n" + m_oEnv.GetResource(82554) + " : " + sAlarmsSwitched;

            // Fault counts are shown only for type MP_SI_NAC; the service line after the closing
            // separator follows the same rule.
            if (sType == "MP_SI_NAC")
            {
                sKeyToolTip = sKeyToolTip + "\n" + m_oEnv.GetResource(82555)
                                + " : " + sFaults + "\n" + m_oEnv.GetResource(82556)
                                + " : " + sFaultsSwitched;
            }
            sKeyToolTip += "\n---------------------------";
                        
            if (sType == "MP_SI_NAC")
            {
                sKeyToolTip = sKeyToolTip + m_oEnv.GetResource(40057) + " : " + sService + "\n";
            }

            // The reusable line is left out for the three listed type/property pairs, one of which
            // is the RAS pair that OnUpdateOfProperties reacts to.
            if (sBothProperties != "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS" &&
                sBothProperties != "MP_SI_DOORHOLDER.MP_ST_DIBT" &&
                sBothProperties != "MP_SI_INVALID.MP_ST_RAS")
            {
                sKeyToolTip = sKeyToolTip + "\n" + m_oEnv.GetResource(40040) + " : " + oCurrentNode.GetPropertyValue(sReusableFirelKey);
            }
            
            // Every tooltip ends with the physical address.
            sKeyToolTip = sKeyToolTip + "\n" + m_oEnv.GetResource(40091) + " : " + sPhysicalAddress;

            oCurrentNode.m_sToolTip = sKeyToolTip;
            return bRetVal;
        }
        #endregion protected Methods
    }
}
