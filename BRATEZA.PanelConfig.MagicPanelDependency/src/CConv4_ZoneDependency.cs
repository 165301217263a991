/*
 * Extends the sensor dependency for a conventional zone node that can be linked to a
 * line-supervision node, kept under the "LINE_SUPERVISION" key. On load the zone is linked to that
 * node. Property updates feed a rounded-up CRVPCalculator current value into the supervision
 * node's parent, and deletion resets the supervision node and force-deletes its connected line.
 * OnBeforeAddition may set a flag and suppress an auto-increment rule; OnAfterAddition always
 * clears both, so the two must run as a pair around each addition. Validation checks the
 * calculator's IMax, P and R limits and the maximum detector count, grouping its messages under
 * two shared headings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CConv4_ZoneDependency : CSensorDependency
    {
        /// <summary>
        /// Supplies the domain context; in networked mode its account version decides whether an
        /// added zone is given a free group number as SI number.
        /// </summary>
        private readonly IDomainContextProvider _domainContextProvider;

        public CConv4_ZoneDependency(IEnvironment oEnv, IDomainContextProvider domainContextProvider)
            : base(oEnv)
        {
            this._domainContextProvider = domainContextProvider;
        }

        /// <summary>
        /// Port value that makes OnLoadFromSavedFile refresh the parent's sub-nodes through
        /// CLSNiConvDependency.
        /// </summary>
        private const int m_iLastZonePort = 2;

        /// <summary>
        /// Set to true by OnBeforeAddition when the new node repeats a same-named sibling under
        /// class-A wiring, and set back to false by OnAfterAddition.
        /// </summary>
        private bool m_bDoNotUpdateZoneNumber;

        /// <summary>
        /// Name of the default-node rule that OnBeforeAddition suppresses; OnAfterAddition lifts it
        /// again by clearing all suppressed properties.
        /// </summary>
        private const string AutoINCR20005 = "Auto_INCR_rr20005";


        /// <summary>
        /// The base load runs first and its result is returned unchanged, so the extra steps below
        /// never turn a successful load into a failed one.
        /// </summary>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            bool bReturn = base.OnLoadFromSavedFile(oCurrentNode);
            int port = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20016)));
            CLSNiConvDependency lsniConv = new CLSNiConvDependency(m_oEnv);
            // Example: a zone whose port property converts to 2 triggers the parent refresh; a
            // zone on port 1 skips it.
            if (port == m_iLastZonePort)
            {
                lsniConv.UpdateSubNodes(oCurrentNode.m_oParent);
            }
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                var deviceNode = oCurrentNode;
                var s = "";
                var s2 = "";
                var panelDn = "";
                var s3 = "";
                var s4 = "";
                // Of the values filled in here, only panelDn is used below, as the value searched
                // for under the resource 91251 property.
                m_oHelperClass.GetDisplayName(deviceNode, ref s, ref s2, ref s3, ref s4, ref panelDn);

                // The PANEL node reached from the device is the root of the LINE_SUPERVISION
                // search, so matches come from this zone's own panel.
                var panelNode = CExtendedHelperClass.SetSelectedTreeNode(deviceNode, "PANEL", true);
                var linSup = m_oHelperClass.SearchForNode(
                    true,
                    true,
                    false,
                    new[] { "LINE_SUPERVISION" }, new List<IConfigurationNode>(),
                    panelNode,
                    new[] { m_oEnv.GetResource(91251) },
                    new[] { panelDn }
                    );

                // With no match, no key is stored, so deletion, validation and property updates
                // all skip their line-supervision steps for this zone.
                if (linSup != null)
                {
                    deviceNode.AddNewKeyValue("LINE_SUPERVISION", linSup);
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Before base deletion, a linked supervision node is reset: its address becomes the empty
        /// port address, its parent's resource 90917 value becomes "0", and resource 91252 becomes
        /// ST_NO. The parent's CONNECTED_LINE node, if present, is then removed.
        /// </summary>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            IConfigurationNode lineSupervisionNode = oNodeToBeDeleted.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
            if (lineSupervisionNode != null)
            {
                lineSupervisionNode.SetPropertyValue(m_oEnv.GetResource(91251), FixedPhysicalAddresses.EmptyPortAddress);
                lineSupervisionNode.m_oParent.SetPropertyValue(m_oEnv.GetResource(90917), "0");
                lineSupervisionNode.SetPropertyValue(m_oEnv.GetResource(91252), "ST_NO");
                var linSupNode = lineSupervisionNode.m_oParent.GetNode("CONNECTED_LINE");
                if (linSupNode != null)
                {
                    var deleteObject = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                    // The connected line's own deletion dependencies run first; any exception they
                    // throw is swallowed, so the forced delete below still takes place.
                    try
                    {
                        this.NodeControl.CallAllDeletionDependencies(linSupNode, linSupNode.LinkedTreeNode);
                    }
                    catch (Exception)
                    { }
                    deleteObject.ForcedDeleteNode(linSupNode, linSupNode.LinkedTreeNode);
                }
            }
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }

        /// <summary>
        /// Only in networked mode: accounts older than Version4Iteration6 get the next free group
        /// number from the panel's groups admin node as SI number. On 2.7+ panels, pulsing LED is
        /// set to ST_NO when the LSN bus child's parent has EN5413 enabled.
        /// </summary>
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            if (m_oEnv.NetworkedMode)
            {
            var data = oNewAddedNode.FirstParentOf(DeviceNodeName.Panel) as CTreeNodePanel;
            // A node that has no CTreeNodePanel above it keeps its SI number untouched.
            if (data != null && _domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4Iteration6))
            {
                int iSI = GetFreeGroupNumber(data.GroupsAdminNode, false, false, false);
                oNewAddedNode.SetPropertyValue(DevicePropertyName.SiNumber, iSI.ToString());
            }

            var lsnBus = oNewAddedNode.FirstChildOf(DeviceNodeName.LsnBus);
                if (m_oEnv.IsPanel_2_7_And_Above && lsnBus != null &&
                    m_oHelperClass.GetSaveValue((string)DevicePropertyName.En5413Enabled, lsnBus.m_oParent) == "ST_YES")
                {
                    oNewAddedNode.SetPropertyValue(DevicePropertyName.PulsingLED, "ST_NO");
                }
            }
            return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
        }

        /// <summary>
        /// Runs before the node is inserted; the base result is returned after the optional
        /// suppression.
        /// </summary>
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            IConfigurationNode oParent = oNewAddedNode.m_oParent;
            CLSNiConvDependency NiConv = new CLSNiConvDependency(m_oEnv);
            IConfigurationNode conLSNIConv = oParent.GetNode(oNewAddedNode.GetNodeName());

            // The node itself is excluded, so only a different node already holding this name
            // under a class-A wired parent counts as a duplicate.
            if (conLSNIConv != null && conLSNIConv != oNewAddedNode && NiConv.IsClassAWiring(oParent))
            {
                this.m_bDoNotUpdateZoneNumber = true;
                oNewAddedNode.m_oDefaultNode.SupressExecution(AutoINCR20005);
            }
            return base.OnBeforeAddition(oNewAddedNode);
        }

        /// <summary>
        /// After a copy, the same duplicate-under-class-A test as OnBeforeAddition decides whether
        /// the parent's sub-nodes are refreshed.
        /// </summary>
        public override bool OnCopy(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
        {
            bool bReturn = base.OnCopy(oCopiedNode, oCopiedTreeNode);
            IConfigurationNode oParent = oCopiedNode.m_oParent;
            CLSNiConvDependency NiConv = new CLSNiConvDependency(m_oEnv);
            IConfigurationNode conLSNIConv = oParent.GetNode(oCopiedNode.GetNodeName());

            if (conLSNIConv != null && conLSNIConv != oCopiedNode && NiConv.IsClassAWiring(oParent))
            {
                NiConv.UpdateSubNodes(oParent);
            }
            return bReturn;
        }

        /// <summary>
        /// Clears the flag and every suppressed property on the default node, whether or not
        /// OnBeforeAddition applied a suppression.
        /// </summary>
        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            bool bReturn = base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
            this.m_bDoNotUpdateZoneNumber = false;
            oNewAddedNode.m_oDefaultNode.ClearSurpressedProperties();
            return bReturn;
        }

        /// <summary>
        /// The extra checks run only on 2.7+ panels and only when the base check returned false;
        /// the branches below set true when they add errors.
        /// </summary>
        public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,
                                                   ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList)
        {
            bool bReturn = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList);
            if (m_oEnv.IsPanel_2_7_And_Above && !bReturn)
            {
                CExportableSi zone = oCurrentNode as CExportableSi;
                if (zone.GetValueOfKey("LINE_SUPERVISION") != null)
                {
                    // Zone number and type come from the dialog controls rather than the node, so
                    // the values still being edited are checked.
                    int zoneNumberInd = CBasicHelperClass.ConvertToInt(((TextBox)oControlList["m_otxti_rr62464"]).Text);
                    int zoneTypeInd = CBasicHelperClass.ConvertToInt(((ComboBoxExtendedItem)((ComboBox)oControlList["m_ocmb_rr62465"]).SelectedItem).Value.ToString());
                    CRVPCalculator oCalc = new CRVPCalculator(m_oEnv);
                    oCalc.CalculateValues(zone, zoneTypeInd, zoneNumberInd);
                    // IMax limit: 500 when the supervision node's grandparent is an LSNMODULES
                    // node, otherwise 2800; the value stays 500 if the key does not hold a
                    // configuration node.
                    float presentAllowedIMax = 500;
                    IConfigurationNode connectedLine = oCurrentNode.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
                    if (connectedLine != null)
                    {
                        if (connectedLine.m_oParent.m_oParent.IsType("LSNMODULES"))
                        {
                            presentAllowedIMax = 500;
                        }
                        else
                        {
                            presentAllowedIMax = 2800;
                        }
                    }
                    // Example: IMax 600 on an LSN module line exceeds 500 and fails; the same 600
                    // elsewhere passes unless P is above 51 or R below 4.
                    if (oCalc.IMax > presentAllowedIMax || oCalc.P > 51 || oCalc.R < 4)
                    {
                        bReturn = true;
                        // The two heading messages are inserted at positions 0 and 1 only when
                        // absent, so headings already added by another check are not repeated;
                        // detail lines are appended at the end.
                        if (!oErrors.Contains(m_oEnv.GetResource(90073)))
                        {
                            oErrors.Insert(0, m_oEnv.GetResource(90073));
                        }
                        if (!oErrors.Contains(m_oEnv.GetResource(90074)))
                        {
                            oErrors.Insert(1, m_oEnv.GetResource(90074));
                        }
                        if (oCalc.IMax > presentAllowedIMax || oCalc.P > 51)
                        {
                            oErrors.Add(m_oEnv.GetResource(94370));
                        }
                        if (oCalc.R < 4)
                        {
                            oErrors.Add(m_oEnv.GetResource(94563));
                        }
                        // Both failure branches close with resource 94352 and the maximum detector
                        // count for this zone type.
                        oErrors.Add(m_oEnv.GetResource(94352));
                        oErrors.Add(m_oEnv.GetResource(94170) + ": " + oCalc.GetMaxDetectors(zone, zoneTypeInd));
                    }
                    else
                    {
                        // Limits passed, so the entered number is compared with the maximum
                        // detector count. Example: a maximum of 20 with 25 entered fails, while a
                        // maximum of 0 skips the comparison.
                        int iMaxDet = 0;
                        iMaxDet = oCalc.GetMaxDetectors(zone, zoneTypeInd);
                        if (zoneNumberInd > iMaxDet && iMaxDet > 0)
                        {
                            bReturn = true;
                            if (!oErrors.Contains(m_oEnv.GetResource(90073)))
                            {
                                oErrors.Insert(0, m_oEnv.GetResource(90073));
                            }
                            if (!oErrors.Contains(m_oEnv.GetResource(90074)))
                            {
                                oErrors.Insert(1, m_oEnv.GetResource(90074));
                            }
                            oErrors.Add(m_oEnv.GetResource(94578));
                            oErrors.Add(m_oEnv.GetResource(94352));
                            oErrors.Add(m_oEnv.GetResource(94170) + ": " + iMaxDet.ToString());

                        }

                    }
                }
            }
            return bReturn;
        }

        /// <summary>
        /// On 2.7+ panels with a linked supervision node, a change to SI number, sub number or
        /// usage type updates the connected line. In every case the calculator reruns with the
        /// stored type and the new resource 62464 value.
        /// </summary>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool bReturn = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            if (m_oEnv.IsPanel_2_7_And_Above)
            {

                int iZoneNumber = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(62464));
                // oOldProperties is indexed by property position, so old and new values are
                // compared at the same index.
                string oldProperty = oOldProperties[iZoneNumber].ToString();
                string newProperty = oCurrentNode.GetPropertyValue(iZoneNumber);
                IConfigurationNode connectedLine = oCurrentNode.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
                if (connectedLine != null)
                {
                    int iSiNumber = oCurrentNode.GetPropertyPosition(CommonlyUsedResources.SiNumber);
                    int iSubNumber = oCurrentNode.GetPropertyPosition(CommonlyUsedResources.SubNumber);
                    int iUsageType = oCurrentNode.GetPropertyPosition(CommonlyUsedResources.UsageType);
                    // A null old value counts as unchanged, so UpdateConnectedLine is called only
                    // for a real difference in one of the three properties.
                    if ((oOldProperties[iSiNumber] != null && oOldProperties[iSiNumber].ToString() != oCurrentNode.GetPropertyValue(iSiNumber)) ||
                        (oOldProperties[iSubNumber] != null && oOldProperties[iSubNumber].ToString() != oCurrentNode.GetPropertyValue(iSubNumber)) ||
                        (oOldProperties[iUsageType] != null && oOldProperties[iUsageType].ToString() != oCurrentNode.GetPropertyValue(iUsageType)))
                    {
                        m_oHelperClass.UpdateConnectedLine(oCurrentNode, connectedLine);
                    }

                    CRVPCalculator oCalc = new CRVPCalculator(m_oEnv);
                    oCalc.CalculateValues(oCurrentNode, CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(62465))), CBasicHelperClass.ConvertToInt(newProperty));
                    //Sending ceil'ed value[eg:33] to panel for present IMax of 32.02mA
                    connectedLine.m_oParent.SetPropertyValue(m_oEnv.GetResource(90917), Math.Ceiling(oCalc.CreepIMax).ToString());
                }
            }
            return bReturn;
        }

        /// <summary>
        /// On 2.7+ panels, the first tooltip line becomes the resource 82471 label and the
        /// conventional device name for the node's type id.
        /// </summary>
        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            bool bRetVal = base.OnUpdateOfToolTip(oCurrentNode);
            try
            {
                if (m_oEnv.IsPanel_2_7_And_Above)
                {
                    // Only the text of the first line is targeted, but Replace swaps every
                    // occurrence of that text anywhere in the tooltip.
                    string[] toolTipSplit = oCurrentNode.m_sToolTip.Split('\n');
                    //Add type of Si
                    int deviceId = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(62465)));
                    if (m_oEnv.ConvDeviceTable.ContainsKey(deviceId))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(m_oEnv.GetResource(82471));
                        sb.Append(" : ");
                        string strType = "en";
                        // Example: with a German UI and a name dictionary holding "de", the German
                        // name is used; a French UI with no "fr" entry falls back to "en".
                        if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName != PanelViewCultures.DefaultCulture.TwoLetterISOLanguageName &&
                            m_oEnv.ConvDeviceTable[deviceId].NameDictionary.ContainsKey(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName))
                        {
                            strType = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                        }
                        CConvDevice oDevice = m_oEnv.ConvDeviceTable[deviceId];
                        sb.Append(oDevice.NameDictionary[strType]);
                        sb.Append("\r");
                        oCurrentNode.m_sToolTip = oCurrentNode.m_sToolTip.Replace(toolTipSplit[0], sb.ToString());
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as the name dictionary lacking an "en" entry, makes the
                // method return false instead of the base result.
                return false;
            }
            return bRetVal;
        }
    }
}
