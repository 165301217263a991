/*
 * Dependency logic for a converter node whose visible subnodes include zone nodes named
 * GLTZONE_LSNI_CONV4 and aux-power nodes. When the class-A-wiring property changes,
 * OnUpdateOfProperties calls UpdateSubNodes. With wiring on, it zeroes the numbers of the second
 * such zone and aux-power subnode, reports this through DependencyManager, and takes both nodes
 * out of double-click and validation; with wiring off, it puts them back. The same handler clears
 * alarm-on-short and four-wire on zone subnodes when calibration is on, and remaps detector types
 * 12 to 14. Property names come from environment resources read in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Ixdalin.BT.RPS.Domain;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLSNiConvDependency : CSensorDependency
    {
        /// <summary>
        /// Property names and translated yes/no texts, looked up once at construction. Property
        /// values read with GetPropertyValue are compared against these display texts, not against
        /// the ST_YES key.
        /// </summary>
        private string m_sClassAWiring;
        private string m_sYes;
        private string m_sNo;
        private string m_sUseCalibration;

        public CLSNiConvDependency(IEnvironment oEnv) : base(oEnv)
        {
            ISiTypeTranslator oSitypes = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_sClassAWiring = m_oEnv.GetResource(30172);
            m_sUseCalibration = m_oEnv.GetResource(30171);
            m_sYes = oSitypes.GetDisplayValue("ST_YES");
            m_sNo = oSitypes.GetDisplayValue("ST_NO");
        }

        /// <summary>
        /// Finds a subnode by name and match count. How many matches are needed depends on whether
        /// hidden or visible subnodes are searched.
        /// </summary>
        protected IConfigurationNode GetSecondCTreeNode(IConfigurationNode oParent, string sNodeName, bool bInvisible)
        {
            int i;
            int iCount = 0;
            IConfigurationNode oResult = null;
            List<IConfigurationNode> arr_oNodes = null;
            int iMaxCount = 2;

            // Among hidden subnodes the first match is returned; among visible ones, the second.
            if (bInvisible)
            {
                arr_oNodes = oParent.m_oNonVisibleSubNodes;
                iMaxCount = 1;
            }
            else
            {
                arr_oNodes = oParent.m_oSubNodes;
            }

            for (i = 0; i < arr_oNodes.Count; i++)
            {
                oResult = arr_oNodes[i];
                if (oResult.GetNodeName() == sNodeName)
                {
                    iCount++;
                }

                // oResult survives only when the count is reached; otherwise it is reset, so an
                // empty list or one with too few matches yields null. Example: visible names [Z,
                // A, Z] searched for Z reach count 1 at index 0 and count 2 at index 2, which
                // returns the third node.
                if (iCount == iMaxCount)
                {
                    break;
                }
                else
                {
                    oResult = null;
                }
            }

            return oResult;
        }

        public bool IsClassAWiring(IConfigurationNode oParent)
        {
            return (oParent.GetPropertyValue(m_sClassAWiring) == m_sYes);            
        }

        public void UpdateSubNodes(IConfigurationNode oParent)
        {
            string sClassAWiring = oParent.GetPropertyValue(m_sClassAWiring);
            UpdateSubNodes(oParent, sClassAWiring);
        }

        public void UpdateSubNodes(IConfigurationNode oParent, string sClassAWiring)
        {
            IConfigurationNode oConv4Node = null;
            IConfigurationNode oAuxPowerNode = null;

            // Wiring on: both lookups expect a second visible node of each name under the parent.
            if (sClassAWiring == m_sYes)
            {
                ArrayList oOldProp = new ArrayList();
                ArrayList oNewProp = new ArrayList();

                oConv4Node = GetSecondCTreeNode(oParent, "GLTZONE_LSNI_CONV4", false);
                oAuxPowerNode = GetSecondCTreeNode(oParent, "AUXPOWER_WITHOUT_BATTERY", false);

                // The properties are copied before the numbers are zeroed, so DependencyManager
                // receives the prior values as the old properties for this change.
                oConv4Node.CopyAllProperties(oOldProp, oNewProp);
                oConv4Node.SetPropertyValue(CommonlyUsedResources.SiNumber, "0");
                oConv4Node.SetPropertyValue(CommonlyUsedResources.SubNumber, "0");
                DependencyManager.OnUpdateOfProperties(oConv4Node, oConv4Node.LinkedTreeNode, oOldProp);
                oConv4Node.DoubleClickAllowed = false;
                oConv4Node.IncludeNodeInAllValidationChecks = false;

                // Cleared so the aux-power node's snapshot does not carry the zone node's entries.
                oOldProp.Clear();
                oNewProp.Clear();


                oAuxPowerNode.CopyAllProperties(oOldProp, oNewProp);
                oAuxPowerNode.SetPropertyValue(CommonlyUsedResources.SiNumber, "0");
                DependencyManager.OnUpdateOfProperties(oAuxPowerNode, oAuxPowerNode.LinkedTreeNode, oOldProp);
                oAuxPowerNode.DoubleClickAllowed = false;
                oAuxPowerNode.IncludeNodeInAllValidationChecks = false;
            }
            else
            {
                // Wiring off only restores double-click and validation; no numbers are set here,
                // so zeroed numbers stay zero.
                oConv4Node = GetSecondCTreeNode(oParent, "GLTZONE_LSNI_CONV4", false);
                oConv4Node.DoubleClickAllowed = true;
                oConv4Node.IncludeNodeInAllValidationChecks = true;

                oAuxPowerNode = GetSecondCTreeNode(oParent, "AUXPOWER_WITHOUT_BATTERY", false);
                oAuxPowerNode.DoubleClickAllowed = true;
                oAuxPowerNode.IncludeNodeInAllValidationChecks = true;
            }
        }

        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, System.Collections.ArrayList oOldProperties)
        {
            // Both values are read before the base handler runs, so the comparisons below use the
            // values as they stood on entry.
            string sUseCalibration = oCurrentNode.GetPropertyValue(m_sUseCalibration);
            string sClassAWiring = oCurrentNode.GetPropertyValue(m_sClassAWiring);
            int iIndexOfClassAWiring = 0;

            // This position indexes oOldProperties, which is read as holding old values in
            // property order.
            iIndexOfClassAWiring = oCurrentNode.GetPropertyPosition(m_sClassAWiring);

            base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

            if (oOldProperties != null)
            {
                // The subnode update runs only when the class-A-wiring value differs from its old
                // value, and never when no old properties are passed.
                if (sClassAWiring != oOldProperties[iIndexOfClassAWiring].ToString())
                {
                    UpdateSubNodes(oCurrentNode, sClassAWiring);
                }
            }

            try
            {
                // Calibration on: every GLTZONE_LSNI_CONV4 subnode gets alarm-on-short and
                // four-wire set to the translated No.
                if (sUseCalibration == m_sYes)
                {
                    int iCounter = 0;
                    IConfigurationNode oZoneNode = null;
                    string sAlarmOnShortResource = m_oEnv.GetResource(62458);
                    string sFourWireResource = m_oEnv.GetResource(20094);

                    for (iCounter = 0; iCounter < oCurrentNode.m_iNoOfSubNodes; iCounter++)
                    {
                        oZoneNode = oCurrentNode.GetNode(iCounter);
                        if (oZoneNode.GetNodeName() == "GLTZONE_LSNI_CONV4")
                        {
                            oZoneNode.SetPropertyValue(sAlarmOnShortResource, m_sNo);
                            oZoneNode.SetPropertyValue(sFourWireResource, m_sNo);
                        }
                    }
                }

                // On panels reporting 2.5 and above with class-A wiring on, the detector type of
                // each zone subnode is remapped.
                if (m_oEnv.IsPanel_2_5_And_Above && sClassAWiring == m_sYes)
                {
                    IConfigurationNode oZoneNode = null;
                    for (int iCounter = 0; iCounter < oCurrentNode.m_iNoOfSubNodes; iCounter++)
                    {
                        oZoneNode = oCurrentNode.GetNode(iCounter);
                        if (oZoneNode.GetNodeName() == "GLTZONE_LSNI_CONV4")
                        {
                            SetDetectorTypeProperty(oZoneNode);
                        }                        
                    }                    
                }
            }
            catch (Exception)
            {
            }

            // Exceptions in the follow-up steps are swallowed, and the method returns true
            // regardless.
            return true;
        }

        public void SetDetectorTypeProperty(IConfigurationNode oZoneNode)
        {
            int iDetectorType;
            string sDetectorType = m_oEnv.GetResource(62465);

            if (oZoneNode != null)
            {
                iDetectorType = CBasicHelperClass.ConvertToInt(m_oHelperClass.GetSaveValue(sDetectorType, oZoneNode));
                // Types 12, 13 and 14, for which FillUpDialog hides the resistor group, are
                // replaced: with 22 on panels reporting 2.7 and above, otherwise with 0. Other
                // types and a null node are left unchanged.
                if (iDetectorType == 13 || iDetectorType == 14 || iDetectorType == 12)
                {
                    if (m_oEnv.IsPanel_2_7_And_Above)
                    {
                        oZoneNode.SetPropertyValue(sDetectorType, "22");
                    }
                    else
                    {
                        oZoneNode.SetPropertyValue(sDetectorType, "0");
                    }
                }
            }
        }

        public void SetValidAddressForAuxPower(IConfigurationNode oAuxPower)
        {
            List<IConfigurationNode> arr_oAavilableAuxPower = new List<IConfigurationNode>();
            try
            {
                IConfigurationNode oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
                CBasicHelperClass.GetAllOfSpecificType(arr_oAavilableAuxPower, oPanelNode, "AUX_POWER_TYPE", true, true);
                // The node being addressed is dropped from the collected AUX_POWER_TYPE nodes
                // before they are handed to FillUpWithFirstAvailable. Any exception is swallowed,
                // so callers get no signal of failure.
                if (arr_oAavilableAuxPower.Contains(oAuxPower))
                {
                    arr_oAavilableAuxPower.Remove(oAuxPower);
                }
                m_oHelperClass.FillUpWithFirstAvailable(oAuxPower, arr_oAavilableAuxPower, m_oEnv.GetResource(20005), 60000, 1);
            }
            catch {}
        }

        public void UpdateAuxPowerForConv4(IConfigurationNode oLsniConvNode)
        {
            try
            {
                IConfigurationNode oAuxPowerNode = null;
                int i_NoOfAuxParent = 0;
                if (oLsniConvNode != null)
                {
                    // The loop starts at index 2, so the first two subnodes are never examined.
                    for (int iCounter = 2; iCounter < oLsniConvNode.m_iNoOfSubNodes; iCounter++)
                    {
                        IConfigurationNode oZoneNode = oLsniConvNode.m_oSubNodes[iCounter];
                        // The value read with resource 20016 is a 1-based position in the subnode
                        // list, so 3 selects m_oSubNodes[2]; 0 or less skips the zone.
                        i_NoOfAuxParent = CBasicHelperClass.ConvertToInt(oZoneNode.GetPropertyValue(m_oEnv.GetResource(20016)));
                        string sConvV4 = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(62472), oZoneNode);
                        if (sConvV4 == "ST_YES")
                        {
                            if (i_NoOfAuxParent > 0)
                            {
                                oAuxPowerNode = oLsniConvNode.m_oSubNodes[i_NoOfAuxParent - 1];
                                // Only aux-power nodes whose number is still "0", as
                                // UpdateSubNodes leaves them with class-A wiring, get a new
                                // address and a refreshed display name.
                                if (oAuxPowerNode.GetPropertyValue(CommonlyUsedResources.SiNumber) == "0")
                                {
                                    CAuxPowerDependency oAuxPowerDependency = (CAuxPowerDependency)m_oDependencyManager.GetDependencyObject(oAuxPowerNode);
                                    SetValidAddressForAuxPower(oAuxPowerNode);
                                    oAuxPowerDependency.UpdateDisplayNameOfNode(oAuxPowerNode, oAuxPowerNode.LinkedTreeNode);
                                }
                            }
                        }
                    }
                }
            }
            catch 
            { 
            }
        }

        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            bool bResult = base.OnUpdateOfToolTip(oCurrentNode);
            try
            {
                // These are the same resources the constructor reads, but saved values are
                // compared against the key ST_YES rather than the translated texts.
                string sUseCalibration = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(30171), oCurrentNode);
                string sClassAWiring = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(30172), oCurrentNode);
                string[] arrayToolTip = oCurrentNode.m_sToolTip.Split(new char[] { '\n' });
                if (sUseCalibration == "ST_YES" || sClassAWiring == "ST_YES")
                {
                    // Removes the last line's text from the base tooltip. Replace drops every
                    // occurrence of that text, and any exception makes the method return false.
                    oCurrentNode.m_sToolTip = oCurrentNode.m_sToolTip.Replace(arrayToolTip[arrayToolTip.Length - 1], "");
                }
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }

    }
}
