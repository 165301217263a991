using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Dependency handler for GLT zones: assigns group numbers, links the zone to its
    /// line-supervision node and checks the supervised line's electrical limits.
    /// </summary>
    public class CGLTZoneDependency : CSensorDependency
    {
        private readonly ITranslation _translation;
        private readonly IDomainContextProvider _contextProvider;

        /// <summary>
        /// Display text of ST_NO, read once in the constructor; comparisons against it follow the
        /// UI enum list.
        /// </summary>
        private string m_sNo = "";

        public CGLTZoneDependency(IEnvironment environment, IDomainContextProvider contextProvider, ITranslation translation)
            : base(environment, translation)
        {
            _translation = translation;
            _contextProvider = contextProvider;
            m_sNo = m_oEnumList.GetDisplayValue("ST_NO");
        }

        /// <summary>
        /// Description    : Adding a CAN GLT Zone.
        /// </summary>
        /// <param name="oNewAddedNode"></param>
        /// <param name="oNewAddedTreeNode"></param>
        /// <returns></returns>
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            // Only in networked mode on accounts older than Version4Iteration6 is a free group
            // number taken from the panel's groups admin node.
            if (m_oEnv.NetworkedMode && _contextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4Iteration6))
            {
                CTreeNodePanel oPanelNode = oNewAddedNode.FirstParentOf(DeviceNodeName.Panel) as CTreeNodePanel;
                int
                    iFreeGroupNumber = GetFreeGroupNumber(oPanelNode?.GroupsAdminNode, false, false, false); //to get free gLT number
                oNewAddedNode.SetPropertyValue(DevicePropertyName.SiNumber, iFreeGroupNumber.ToString());
            }

            return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
        }


        /// <summary>
        /// Sets the reset power & power delay values for Auxiliary Supply based on CO detector status
        /// </summary>
        /// <param name="oAuxPower">object of type CAuxPower</param>
        /// <param name="sResetAuxPower">type of string corresponding to the reset aux power enum value</param>
        public void SetResetAuxPower(IConfigurationNode oAuxPower, string sResetAuxPower)
        {
            bool
                bChange = false; //variable used for modifying dcr->Resets_Power field and dcr->Power_Delay value
            CAuxPowerDependency oAuxPowerDependency = null;
            try
            {
                if (oAuxPower != null)
                {
                    oAuxPowerDependency =
                        (CAuxPowerDependency)DependencyManager.GetDependencyObject(oAuxPower);
                }

                // When resets-power is switched off, the address is reassigned only if another
                // sibling zone still reports a value other than No.
                if (sResetAuxPower == m_sNo)
                {
                    //if this is CO detector and if there are other CO detectors in same panel whose resets power is true
                    bChange = CheckAllZones(oAuxPower.m_oParent);
                }
                else
                {
                    // A "0" SiNumber is treated as unassigned and triggers a fresh address.
                    if (oAuxPower.GetPropertyValue(CommonlyUsedResources.SiNumber) == "0")
                    {
                        bChange = true;
                    }
                }

                if (bChange)
                {
                    SetValidAddressForAuxPower(oAuxPower);
                }

                // Runs whether or not the address changed, so the display name always reflects the
                // current reset state.
                oAuxPowerDependency?.UpdateDisplayNameOfNode(oAuxPower, oAuxPower.LinkedTreeNode);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Description    : To get the valid address
        /// </summary>
        /// <param name="oAuxPower">type Configuration node</param>
        public void SetValidAddressForAuxPower(IConfigurationNode oAuxPower)
        {
            var oSensorNodeList = new List<IConfigurationNode>();

            try
            {
                ((CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode,
                                                                          "PANEL",
                                                                          true)).GetSiTypeList(
                                                                                               "MP_SI_AUXPOWER",
                                                                                               oSensorNodeList);

                // The node is removed from the candidate list so its own address does not count as
                // taken.
                if (oSensorNodeList.Contains(oAuxPower))
                {
                    oSensorNodeList.Remove(oAuxPower);
                }


                ((CBasicHelperClass)m_oHelperClass).FillUpWithFirstAvailable(oAuxPower, oSensorNodeList,
                                                                             m_oEnv.GetResource(20005),
                                                                             60000,
                                                                             1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Description    : Check if all neighbouring CO node is configured to first unregulated zone in same panel.
        /// </summary>
        /// <param name="oCZMNode">The configuration node of type CO</param>
        /// <returns>bool</returns>
        public bool CheckAllZones(IConfigurationNode oCZMNode)
        {
            var bCheckNextZone = false;
            try
            {
                List<IConfigurationNode>
                    oSubNodeList = oCZMNode.m_oSubNodes; //members in  the node-not just nodes of type DOP board
                if (oSubNodeList != null)
                {
                    // Index 0 is skipped; only the second and later subnodes are checked. With
                    // fewer than two subnodes the result is false.
                    for (var iIndex = 1; iIndex < oSubNodeList.Count; iIndex++)
                    {
                        //starting these lines of code from 1 rather than 0 as there might be another function for this
                        //node under define

                        if ((oSubNodeList[iIndex]).GetPropertyValue(m_oEnv.GetResource(62472))
                          == m_sNo)
                        {
                            bCheckNextZone = false;
                        }
                        else
                        {
                            bCheckNextZone = true;
                            break;
                        }
                    }
                }
                return bCheckNextZone;
            }
            catch
            {
                // Any failure counts as "no other zone needs it", so no address is reassigned.
                return false;
            }
        }

        /// <summary>
        /// On update of tool tip, replaces the first tool tip line with the device type name and
        /// blanks the last line when standby power is enabled.
        /// </summary>
        /// <param name="oCurrentNode">current GLt node</param>
        /// <returns>bool</returns>
        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            var bRet = base.OnUpdateOfToolTip(oCurrentNode);
            try
            {
                if (m_oEnv.IsPanel_2_5_And_Above)
                {
                    var oSeparators = new char[] { '\n' };
                    // Split on '\n' only; the first and last tokens are the lines replaced below.
                    var oTokens = oCurrentNode.m_sToolTip.Split(oSeparators);
                    if (m_oEnv.IsPanel_2_7_And_Above)
                    {
                        var
                            ivalue = CBasicHelperClass.ConvertToInt(
                                                  oCurrentNode
                                                      .GetPropertyValue(m_oEnv.GetResource(62465)));
                        //15974 - MicroType(second PL) to Device type
                        if (m_oEnv.ConvDeviceTable.ContainsKey(ivalue))
                        {
                            var oProductNameBuilder = new StringBuilder();
                            oProductNameBuilder.Append(m_oEnv.GetResource(82471));
                            oProductNameBuilder.Append(" : ");

                            var sCurrentCulture = "en";
                            // The device name falls back to "en" unless the UI language differs
                            // from the default culture and the device has a name in that language.
                            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName !=
                                PanelViewCultures.DefaultCulture.TwoLetterISOLanguageName &&
                                m_oEnv.ConvDeviceTable[ivalue]
                                            .NameDictionary.ContainsKey(Thread.CurrentThread.CurrentUICulture
                                                                                .TwoLetterISOLanguageName))
                                sCurrentCulture = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

                            CConvDevice oDevice = m_oEnv.ConvDeviceTable[ivalue];
                            oProductNameBuilder.Append(oDevice.NameDictionary[sCurrentCulture]);
                            // "\r" is appended because the old first line, cut at '\n', still ends
                            // with its carriage return.
                            oProductNameBuilder.Append("\r");
                            // Replace swaps every occurrence of the first-line text, not only the
                            // first line.
                            oCurrentNode.m_sToolTip = oCurrentNode.m_sToolTip.Replace(oTokens[0],
                                                                                      oProductNameBuilder
                                                                                          .ToString());
                        }
                    }

                    var sStandbyPower = m_oEnv.GetResource(90919);
                    // With standby power on, the last tooltip line is replaced by a single space.
                    if (m_oHelperClass.GetSaveValue(sStandbyPower, oCurrentNode) == "ST_YES")
                        oCurrentNode.m_sToolTip =
                            oCurrentNode.m_sToolTip.Replace(oTokens[oTokens.Length - 1], " ");
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }


        /// <summary>
        /// On load from saved file, if panel is 2.7 above check if there are fldbl and bcmb nodes in same spur.
        /// If so, add this line supervision as node attribute to be used later in Validate_Network and fldbl/bcmb nodes aux datas calculations.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <returns></returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            var bRet = base.OnLoadFromSavedFile(oCurrentNode);
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                var
                    oCurrSensorNode =
                        oCurrentNode; //Used for checking for Line Supervision kwargs in corresponding detectors
                var oValue = "";
                var oValueOthers = "";
                var oValueModel = "";
                string sFullName = "";
                var sValue1 = "";
                m_oHelperClass.GetDisplayName(oCurrSensorNode, ref sFullName, ref oValue, ref oValueModel, ref oValueOthers,
                                              ref sValue1);
                // The line-supervision node is matched panel-wide by its address property
                // equalling this sensor's address value from GetDisplayName.
                var oPanelNodeCurrSensor = oCurrSensorNode.SetSelectedTreeNode("PANEL", true);
                IConfigurationNode oCurrMatchingLSNode =
                    m_oHelperClass.SearchForNode(true, true, false, new[] { "LINE_SUPERVISION" },
                                                 new List<IConfigurationNode>(), oPanelNodeCurrSensor,
                                                 new[] { m_oEnv.GetResource(91251) }, new[] { sValue1 });
                if (oCurrMatchingLSNode != null)
                {
                    // Stored as a node attribute; deletion, property updates and the limit check
                    // all rely on this key.
                    oCurrSensorNode.AddNewKeyValue("LINE_SUPERVISION", oCurrMatchingLSNode);
                }
            }

            return bRet;
        }

        /// <summary>
        /// On deletion
        /// </summary>
        /// <param name="oNodeToBeDeleted">configuration node interface</param>
        /// <param name="oTreeNodeToBeDeleted">tree node</param>
        /// <returns>bool</returns>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                // Unlinking resets the port to empty, the parent's creep current to "0" and the
                // supervision flag to ST_NO before the connected line is removed.
                var oLSNode = oNodeToBeDeleted.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
                if (oLSNode != null)
                {
                    oLSNode.SetPropertyValue(m_oEnv.GetResource(91251), FixedPhysicalAddresses.EmptyPortAddress);
                    oLSNode.m_oParent.SetPropertyValue(m_oEnv.GetResource(90917), "0");
                    oLSNode.SetPropertyValue(m_oEnv.GetResource(91252), "ST_NO");
                    var oConnectLine = oLSNode.m_oParent.GetNode("CONNECTED_LINE");
                    if (oConnectLine != null)
                    {
                        var oDeletion =
                            (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                        try
                        {
                            // Dependent handlers for the connected line run first; their errors
                            // are ignored so the forced delete below still happens.
                            NodeControl.CallAllDeletionDependencies(oConnectLine, oConnectLine.LinkedTreeNode);
                        }
                        catch (Exception)
                        {
                        }

                        oDeletion.ForcedDeleteNode(oConnectLine, oConnectLine.LinkedTreeNode);
                    }
                }
            }

            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }

        /// <summary>
        /// This Function performs the
        /// Checks for Incorrect Corespondence between the Alarm and Control amongst
        /// the Si Group
        /// 
        /// If User had configured the previous Statements as ANDed condition it would
        /// Detect that it is Incorrect Configuration
        /// 
        /// Application Error is Corrected in First Revision of the Code
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oErrors"></param>
        /// <param name="oControlPropertyMapping"></param>
        /// <param name="oControlList"></param>
        /// <returns></returns>
        public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,
                                                   ArrayList oErrors,
                                                   SortedList oControlPropertyMapping, SortedList oControlList)
        {
            var isHighlighted = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList);

            // Checks are skipped when the base already flagged errors, for accounts before
            // Version2Iteration7, or when no line supervision is linked.
            if (isHighlighted || _contextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version2Iteration7) || oCurrentNode.GetValueOfKey(DeviceNodeName.LineSupervision.ToString()) == null)
                return isHighlighted;

            var iNrOfDetectors = oCurrentNode.GetPropertyValueAsInteger(DevicePropertyName.NrOfDetectors);
            var iDetectorClass = oCurrentNode.GetPropertyValueAsInteger(DevicePropertyName.DetectorClass);

            var oCalculator = new CRVPCalculator(m_oEnv);
            oCalculator.CalculateValues(oCurrentNode, iDetectorClass, iNrOfDetectors);
            //to check is current > current limit of connected line or power > power limit of connected line or modulo resistance < 4 kOhm

            float iCurrentLimit = 500f;

            var oLSNode = oCurrentNode.GetValueOfKey(DeviceNodeName.LineSupervision.ToString()) as IConfigurationNode;
            if (oLSNode != null)
            {
                // The limit is 500 for lines two levels below an Lsnmodules node and 2800
                // otherwise, compared against IMax.
                if (!oLSNode.m_oParent.m_oParent.IsType(DeviceNodeName.Lsnmodules.ToString()))
                {
                    iCurrentLimit = 2800f;
                }
            }

            // Out of limits when IMax exceeds the current limit, P exceeds 51.0 or R falls below
            // 4.
            if (oCalculator.IMax > iCurrentLimit || oCalculator.P > 51.0f || oCalculator.R < 4f)
            {
                oErrors.Add(_translation.GetString("90073"));
                oErrors.Add(_translation.GetString("90074"));

                // Current and power share one message; resistance gets its own, and both can
                // appear together.
                if (oCalculator.IMax > iCurrentLimit || oCalculator.P > 51.0f)
                {
                    oErrors.Add(_translation.GetString("94370"));
                }
                if (oCalculator.R < 4f)
                {
                    oErrors.Add(_translation.GetString("94563"));
                }

                oErrors.Add(_translation.GetString("94352"));
                // The last error line gives the maximum detector count for the configured detector
                // class.
                oErrors.Add($@"{_translation.GetString("94170")} : {oCalculator.GetMaxDetectors(oCurrentNode, iDetectorClass)}");
                // True marks the node as highlighted for the validation errors added above.
                return true;
            }

            return false;
        }

        /// <summary>
        ///  Overridden to set the line supervision node property values to default when standby power is disabled on packing.
        ///  Else, check for modified properties if they belong to corresponding line node and update accordingly.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oOldProperties"></param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,
                                                  ArrayList oOldProperties)
        {
            var bRet = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            var oEnumTransl = new CEnumsTranslater(m_oEnv);
            var sAlarm = "";
            var iSP = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(90919));
            sAlarm = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(90919), oCurrentNode);
            var str = "";
            if (iSP != -1)
            {
                // Old standby value is translated back to its save form so it can be compared with
                // sAlarm.
                str = oEnumTransl.TranslateEnums(oOldProperties[iSP].ToString(), m_oEnv.GetResource(91000), false);
            }
            var iMicroType = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(62464));
            // This indexer access throws if the property is missing and is otherwise unused.
            oOldProperties[iMicroType].ToString();
            var sNewvlue = oCurrentNode.GetPropertyValue(iMicroType);
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                var oLSNode = oCurrentNode.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
                if (oLSNode != null)
                {
                    var iPosSiNumber = oCurrentNode.GetPropertyPosition(CommonlyUsedResources.SiNumber);
                    var iPosSubNo = oCurrentNode.GetPropertyPosition(CommonlyUsedResources.SubNumber);
                    var iPosUsageType = oCurrentNode.GetPropertyPosition(CommonlyUsedResources.UsageType);
                    // The connected line is refreshed only when SiNumber, SubNumber or UsageType
                    // actually changed and an old value exists.
                    if (oOldProperties[iPosSiNumber] != null &&
                        oOldProperties[iPosSiNumber].ToString() != oCurrentNode.GetPropertyValue(iPosSiNumber) ||
                        oOldProperties[iPosSubNo] != null &&
                        oOldProperties[iPosSubNo].ToString() != oCurrentNode.GetPropertyValue(iPosSubNo) ||
                        oOldProperties[iPosUsageType] != null &&
                        oOldProperties[iPosUsageType].ToString() != oCurrentNode.GetPropertyValue(iPosUsageType))
                        m_oHelperClass.UpdateConnectedLine(oCurrentNode, oLSNode);
                }


                // Only a change away from ST_YES for standby power drops the link, clears the
                // supervision node and removes the connected line.
                if (sAlarm != str && str == "ST_YES" && oLSNode != null)
                {
                    oLSNode.SetPropertyValue(m_oEnv.GetResource(91251),
                                             FixedPhysicalAddresses.EmptyPortAddress);
                    oLSNode.m_oParent.SetPropertyValue(m_oEnv.GetResource(90917), "0");
                    oLSNode.SetPropertyValue(m_oEnv.GetResource(91252), "ST_NO");

                    oCurrentNode.RemoveKeyValue("LINE_SUPERVISION");
                    var oConnectLine = oLSNode.m_oParent.GetNode("CONNECTED_LINE");
                    if (oConnectLine != null)
                    {
                        var oDeletion =
                            (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                        try
                        {
                            NodeControl.CallAllDeletionDependencies(oConnectLine, oConnectLine.LinkedTreeNode);
                        }
                        catch (Exception)
                        {
                        }

                        oDeletion.ForcedDeleteNode(oConnectLine, oConnectLine.LinkedTreeNode);
                    }
                }

                // oLSNode still holds the reference here even if the link was just removed, so
                // creep current is recomputed after unlinking too.
                if (oLSNode != null)
                {
                    var oCalculator = new CRVPCalculator(m_oEnv);
                    //57431[AI Calculator]:: According to AI in line supervision, creep current node's creep current and sensor current calulated value do rounding off
                    oCalculator.CalculateValues(oCurrentNode, CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(62465))), CBasicHelperClass.ConvertToInt(sNewvlue));
                    // Creep current is rounded up, e.g. 12.1 becomes 13.
                    var iRoundOffCurrentIMax = Math.Ceiling((double)oCalculator.CreepIMax);
                    oLSNode.m_oParent.SetPropertyValue(m_oEnv.GetResource(90917), iRoundOffCurrentIMax.ToString());
                }
            }

            return bRet;

        }
    }
}
