/*
 * Handles auxiliary power nodes in the panel configuration tree by hooking the add, update, load,
 * auto-increment, delete, tooltip and copy steps of CGenericSIDependency. Addition runs in three
 * stages. OnBeforeAddition sets edit locking and may suppress one default auto-increment rule.
 * OnAddition fixes the default display name from the parent. OnAfterAddition corrects values, adds
 * the hidden LINE_SUPERVISION child and then lifts the suppression. On panels 2.7 and above, that
 * hidden child holds the physical address of a connected line and a list of supplied devices,
 * which deletion unlinks, tooltips read and copying resets. Loading from a saved file copies
 * output power percentages from the parent, or from its hidden BCM node, into this node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Each override either prepares the node before calling the base hook or lets the base run
    /// first and then corrects the result.
    /// </summary>
    public class CAuxPowerDependency : CGenericSIDependency
    {
        #region Fields

        /// <summary>
        /// Supplies the domain context whose AccountVersion decides whether nodes under an Nzm0002A
        /// module are locked for editing.
        /// </summary>
        private readonly IDomainContextProvider _domainContextProvider;
        /// <summary>
        /// Id of the default auto-increment rule for the property from resource 20005. It is
        /// suppressed on addition under some parents and looked up again in the auto-increment
        /// override.
        /// </summary>
        private const string AutoINCR20005 = "Auto_INCR_rr20005";

        #endregion

        #region Constructors

        /// <summary>
        /// Corresponds for Auxiliary Power in Magic Panel, along with Common Dependency    
        /// </summary>
        /// <param name="oEnv">IEnvironment</param>
        /// <param name="domainContextProvider"></param>
        public CAuxPowerDependency(IEnvironment oEnv, IDomainContextProvider domainContextProvider)
            : base(oEnv)
        {
            _domainContextProvider = domainContextProvider;
        }

        #endregion

        #region Methods (Overridden Public)

        #region Methods (overridden for Addition)

        /// <summary>
        /// This method disables execution of default dependency for the property INCR
        /// </summary>
        /// <param name="oNewAddedNode">IConfigurationNode</param>
        /// <returns></returns>
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            // Editing is blocked only when the parent is an Nzm0002A module and the account
            // version is at least Version4Iteration7; in every other case PreventEdit is set to
            // false.
            oNewAddedNode.PreventEdit = (bool)oNewAddedNode.Parent().IsDevice(DeviceNodeName.Nzm0002AModule) && _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration7);

            // Under these four module types, the default auto-increment of the 20005 property is
            // switched off for this addition; OnAfterAddition clears the suppression again at its
            // end.
            if ((bool)oNewAddedNode.Parent().IsAnyDevice(DeviceNodeName.Czm0004AModule, DeviceNodeName.LsnNac, DeviceNodeName.Nzm0002AModule, DeviceNodeName.LsniConv4))
            {
                oNewAddedNode.m_oDefaultNode.SupressExecution(AutoINCR20005);
            }

            // The base result is discarded, and this step reports success.
            base.OnBeforeAddition(oNewAddedNode);

            return true;
        }

        /// <summary>
        ///Set Proper DisplayName and IncrementPropertyValue
        /// </summary>
        /// <param name="oNewAddedNode"></param>
        /// <param name="oNewAddedTreeNode"></param>
        /// <returns></returns>
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            // Runs before the base addition, which then works with the parent-specific default
            // name rather than the generic one.
            SetProperDisplayName(oNewAddedNode);
            return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
        }

        /// <summary>
        /// Gets executed after addition of Auxiliary Power Node        
        /// </summary>
        /// <param name="oNewAddedNode">Newly added Auxiliary Power Node</param>
        /// <param name="oNewAddedTreeNode">Newly added Tree Node corresponding to the Auxiliary Power Node</param>
        /// <param name="oDragDropEffects">DragDropEffects</param>
        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode,
                                             System.Windows.Forms.TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // The base after-addition work runs first; the corrections below apply to its result.
            base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);

            IConfigurationNode oParent = oNewAddedNode.m_oParent;

            if (oParent.IsType("LSNMODULES"))
            {
                // Reads the saved form of the parent's 20083 value, so the comparison is against
                // the stored token ST_YES and not a display text.
                string sInstalledAs = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20083), oParent);

                if (sInstalledAs == "ST_YES")
                {
                    // Under an installed LSN module, a node whose 20016 value is "2" gets its
                    // 20005 value forced to "0", and its display name is refreshed at once so the
                    // tree shows the change.
                    if (oNewAddedNode.GetPropertyValue(m_oEnv.GetResource(20016)) == "2")
                    {
                        oNewAddedNode.SetPropertyValue(m_oEnv.GetResource(20005), "0");
                        UpdateDisplayNameOfNode(oNewAddedNode, oNewAddedNode.LinkedTreeNode);
                    }
                }
            }

            //Version Greater-Than-or-Equal-To 2.7
            if (m_oEnv.IsPanel_2_7_And_Above && ReplaceNode && oNewAddedNode.m_oParent.GetNodeName() == "LSNI_TI13")
            {
                // Only when this node replaces another under an LSNI_TI13 parent on 2.7+ panels.
                // An existing hidden supervision child is kept; otherwise a new one is created at
                // index 0.
                IConfigurationNode lineSuperNode = oNewAddedNode.GetNonVisibleNode("LINE_SUPERVISION");
                if (lineSuperNode == null)
                {
                    lineSuperNode = m_oEnv.NodeCreator.CreateNode("LINE_SUPERVISION");
                    CExtendedHelperClass.AddNode(oNewAddedNode, lineSuperNode, 0);
                }
            }

            // Lifts the suppression set in OnBeforeAddition, so later edits run the default
            // dependencies again.
            oNewAddedNode.m_oDefaultNode.ClearSurpressedProperties();
            return true;
        }

        /// <summary>
        /// Set ProperDisplayName according to its parent nodes
        /// </summary>
        /// <param name="oCurrentNode">IConfigurationNode</param>
        public void SetProperDisplayName(IConfigurationNode oCurrentNode)
        {
            // Checks run in order and the first match wins: ENOT parent, LSNI_CONV4 parent, TI13
            // or BCM-B parent, FPP5000 IFM or FPE8000 BCM parent, and otherwise a generic name.
            if (oCurrentNode.m_oParent != null && oCurrentNode.m_oParent.GetNodeName() == "ENOT")
            {
                oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName = m_oEnv.GetResource(89053);
            }
            else if (oCurrentNode.m_oParent != null && oCurrentNode.m_oParent.GetNodeName() == "LSNI_CONV4")
            {
                string sPort = m_oEnv.GetResource(20016);
                // Under LSNI_CONV4, only values "3" and "4" set a name; any other value keeps
                // whatever default name the node already had.
                if (oCurrentNode.IsEqualTo(sPort, "3", true))//Port.Frame.Slot.PwrProtocol
                {
                    oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName = m_oEnv.GetResource(93720);
                }
                else if (oCurrentNode.IsEqualTo(sPort, "4", true))
                {
                    oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName = m_oEnv.GetResource(93721);
                }
            }
            else if (oCurrentNode.Parent() != null && (bool)oCurrentNode.Parent().IsAnyDevice(DeviceNodeName.LsniTi13, DeviceNodeName.Bcm0000BModule))
            {
                oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName = m_oEnv.GetResource(83452);
            }
            else if (oCurrentNode.Parent() != null && (bool)oCurrentNode.Parent().IsAnyDevice(DeviceNodeName.LsniFpp5000Ifm, DeviceNodeName.Fpe8000BcmModule))
            {
                // The port value, such as "2", fills the placeholder of the localized
                // PowerOutXPwrX format.
                string nPort = oCurrentNode.GetPropertyValueAsString(DevicePropertyName.Port);
                oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName = string.Format(Localization.Message.PowerOutXPwrX, nPort);
            }
            else
            {
                oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName = m_oEnv.GetResource(88201);
            }

            // Copies the chosen default name into DefaultDisplayName so that both fields hold the
            // same text.
            oCurrentNode.DefaultDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
        }

        #endregion

        #region Methdos (overridden for Update)

        /// <summary>
        /// OnUpdateOfProperties
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oOldProperties"></param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // The default name is worked out again on every property change, because a changed
            // port value changes the name under LSNI_CONV4 and the FPP5000/FPE8000 parents.
            SetProperDisplayName(oCurrentNode);
            return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
        }

        /// <summary>
        /// UpdateDisplayNameOfNode
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // NAC display naming applies only under NAC_Module or LSN_NAC parents. Any exception
            // here, including one from a null parent, is caught so that the default naming and the
            // base update below still run.
            try
            {
                CNACDisplayNameHandling oNACDisplayNameHandling = new CNACDisplayNameHandling(m_oEnv);
                if ((oCurrentNode.m_oParent.GetNodeName() == "NAC_Module") || (oCurrentNode.m_oParent.GetNodeName() == "LSN_NAC"))
                {
                    oNACDisplayNameHandling.UpdateDisplayName(oCurrentNode, true);
                }
            }
            catch (Exception) { }

            SetProperDisplayName(oCurrentNode);
            return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
        }

        #endregion

        #region Methods (overridden for LoadFromSavedFile)

        /// <summary>
        /// Set prevent edit to default Iteration - 7, as the module occupies second port,
        /// If STV added.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <returns></returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            // Reapplies the same locking rule as OnBeforeAddition when a saved file is loaded.
            oCurrentNode.PreventEdit = (bool)oCurrentNode.Parent().IsDevice(DeviceNodeName.Nzm0002AModule) && _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration7) ? true : false;

            // For LSN module parents on 2.7+ panels, the 90917 value is copied from the parent's
            // 91247 value when the port is "1", and from 91248 for any other port.
            if (m_oEnv.IsPanel_2_7_And_Above && oCurrentNode.m_oParent.IsType("LSNMODULES"))
            {
                if (oCurrentNode.GetPropertyValue(CommonlyUsedResources.Port) == "1")
                {
                    //Writing parents OutputPower percentages to the psus
                    oCurrentNode.SetPropertyValue(m_oEnv.GetResource(90917), oCurrentNode.m_oParent.GetPropertyValue(m_oEnv.GetResource(91247)));
                }
                else
                {
                    //Writing parents OutputPower percentages to the psus2
                    oCurrentNode.SetPropertyValue(m_oEnv.GetResource(90917), oCurrentNode.m_oParent.GetPropertyValue(m_oEnv.GetResource(91248)));
                }
            }

            // For these four parent types, the percentages come from a BCM node. For the two BCM
            // types that is the parent itself; for TI13 and FPP5000 IFM it is the parent's hidden
            // BCM child.
            if ((bool)oCurrentNode.Parent().IsAnyDevice(DeviceNodeName.Bcm0000BModule, DeviceNodeName.LsniTi13, DeviceNodeName.LsniFpp5000Ifm, DeviceNodeName.Fpe8000BcmModule))
            {
                IConfigurationNode oParentInfo = null;
                // Get the BcmModule node to which the SBusPsu2 node is being added to
                if ((bool)oCurrentNode.m_oParent.IsAnyDevice(DeviceNodeName.Bcm0000BModule, DeviceNodeName.Fpe8000BcmModule))
                {
                    oParentInfo = oCurrentNode.m_oParent;
                }
                // Get the LSNi_TI13 node to which the SBusPsu2(via nonvisible BCM node) node is being added to
                else if ((bool)oCurrentNode.m_oParent.IsDevice(DeviceNodeName.LsniTi13))
                {
                    oParentInfo = oCurrentNode.m_oParent.GetNonVisibleNode("TI13_BCMB");
                }
                // Get the LSNi_FPP5000 IFM node to which the SBusPsu2(via nonvisible BCM node) node is being added to
                else if ((bool)oCurrentNode.m_oParent.IsDevice(DeviceNodeName.LsniFpp5000Ifm))
                {
                    oParentInfo = oCurrentNode.m_oParent.GetNonVisibleNode((string)DeviceNodeName.LsniFpp5000IfmFpe8000Bcm);
                }

                // Set the percentage values of SBusPsu 1/2 readily
                if (oCurrentNode.GetPropertyValue(CommonlyUsedResources.Port) == "1")
                {
                    oCurrentNode.SetPropertyValue(m_oEnv.GetResource(90917), oParentInfo.GetPropertyValue(m_oEnv.GetResource(63482)));
                    oCurrentNode.SetPropertyValue(m_oEnv.GetResource(90918), oParentInfo.GetPropertyValue(m_oEnv.GetResource(63480)));
                }
                else
                {
                    oCurrentNode.SetPropertyValue(m_oEnv.GetResource(90917), oParentInfo.GetPropertyValue(m_oEnv.GetResource(63483)));
                    oCurrentNode.SetPropertyValue(m_oEnv.GetResource(90918), oParentInfo.GetPropertyValue(m_oEnv.GetResource(63481)));
                }

                // Makes sure the hidden supervision child exists at index 0. Then, if the
                // CONNECTED_LINE subnode has no tree node yet, it is added to the tree at index 1,
                // so a repeated load does not show it twice.
                if (m_oEnv.IsPanel_2_7_And_Above)
                {
                    IConfigurationNode oNonVisibleNode = oCurrentNode.GetNonVisibleNode("LINE_SUPERVISION");
                    if (oNonVisibleNode == null)
                    {
                        oNonVisibleNode = m_oEnv.NodeCreator.CreateNode("LINE_SUPERVISION");
                        CExtendedHelperClass.AddNode(oCurrentNode, oNonVisibleNode, 0);
                    }

                    if (oCurrentNode.GetNode("CONNECTED_LINE") is IConfigurationNode oConnectedLine && oConnectedLine.LinkedTreeNode == null)
                    {
                        CExtendedHelperClass.AddToTree(oCurrentNode.LinkedTreeNode, oConnectedLine, 1);
                    }
                }
            }

            // The base load runs last, after the percentages and supervision nodes are in place.
            return base.OnLoadFromSavedFile(oCurrentNode);
        }

        #endregion

        #region Methods(overriden for AINCR)

        /// <summary>
        /// Overriden to ensure the autoincrement always happens with respect to the default indexing namingconvention
        /// </summary>
        /// <param name="oCurrentNode">IConfigurationNodee</param>
        /// <param name="sPropertyName">String</param>
        /// <param name="iStartsWith">Int32</param>
        /// <param name="iEndsWith">Int32</param>
        /// <param name="sUniqueFor">String</param>
        /// <param name="sScopeOfUniqueness">String</param>
        /// <returns></returns>
        protected override bool OverRideDefaultAutoIncrFunctionality(IConfigurationNode oCurrentNode, string sPropertyName, int iStartsWith, int iEndsWith, string sUniqueFor, string sScopeOfUniqueness)
        {
            // The base search runs with LocalScopeForAutoIncrement forced off. The flag is
            // restored right after, so the caller's setting holds for the rest of this method and
            // afterwards.
            bool bLocalScopeForAutoIncrement = LocalScopeForAutoIncrement;
            LocalScopeForAutoIncrement = false;
            bool bReturn = base.OverRideDefaultAutoIncrFunctionality(oCurrentNode, sPropertyName, iStartsWith, iEndsWith, sUniqueFor, sScopeOfUniqueness);
            LocalScopeForAutoIncrement = bLocalScopeForAutoIncrement;

            // Under the hidden TI13_BCMB node on 2.7+ panels, when hidden nodes are included in
            // checks, the value is worked out again from the nodes found in the uniqueness scope.
            if (m_oEnv.IsPanel_2_7_And_Above && oCurrentNode.m_oParent.GetNodeName() == "TI13_BCMB" && IncludeNonVisibleNodesInChecks)
            {
                List<IConfigurationNode> oAvailableNodes = new List<IConfigurationNode>();

                // Finds the node that bounds the uniqueness scope named by sScopeOfUniqueness; if
                // none is found, the base result stands.
                IConfigurationNode oSelectedTreeNode = ((CBasicHelperClass)m_oExtdHelperClass).SetSelectedTreeNode(oCurrentNode, sScopeOfUniqueness, (CPropertyRelated)null);

                if (oSelectedTreeNode != null)
                {
                    CPropertyHolder_AutoIncr oPropertyHolder = null;
                    string autoincrid = string.Empty;
                    // Only the 20005 and 20016 properties map to a rule id; for any other property
                    // the id stays empty.
                    if (sPropertyName == m_oEnv.GetResource(20005))
                    {
                        autoincrid = AutoINCR20005;
                    }
                    else if (sPropertyName == m_oEnv.GetResource(20016))
                    {
                        autoincrid = "Auto_INCR_rr20016";
                    }
                    oPropertyHolder = oCurrentNode.m_oDefaultNode.GetAutoIncrProperty(autoincrid);
                    // If the rule is unique per node type, the candidates are all nodes of that
                    // type under the scope. Otherwise they are all nodes with this node's name,
                    // with the last flag set to the inverse of the restored
                    // LocalScopeForAutoIncrement.
                    if (oPropertyHolder != null && oPropertyHolder.UniqueForNTM == true)
                    {
                        string sUniqueForType = oCurrentNode.m_oDefaultNode.GetType(sUniqueFor);
                        CBasicHelperClass.GetAllOfSpecificType(oAvailableNodes, oSelectedTreeNode, sUniqueForType, true, true);
                    }
                    else
                    {
                        string sCompareWithName = oCurrentNode.GetNodeName();
                        ((CBasicHelperClass)m_oExtdHelperClass).GetAllOfSpecificName(oAvailableNodes, oSelectedTreeNode, sCompareWithName, true, !LocalScopeForAutoIncrement);
                    }

                   ((CBasicHelperClass)m_oExtdHelperClass).FillUpWithFirstAvailable(oCurrentNode, oAvailableNodes, sPropertyName, iEndsWith, iStartsWith);

                    // The candidates and the range bounds go to FillUpWithFirstAvailable above.
                    // Success is then reported whatever the base call returned.
                    bReturn = true;
                }

            }
            return bReturn;
        }

        #endregion

        #region Methods (overriden for Deletion)
        /// <summary>
        /// Corresponds for deleting auxpower node
        /// </summary>
        /// <param name="oNodeToBeDeleted">Auxiliary Power Node</param>
        /// <param name="oTreeNodeToBeDeleted">Tree Node corresponding to the Auxiliary Power Node</param>
        /// <returns></returns>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            // On 2.7+ panels, the supervision links are removed before the base deletion. The
            // connected line is found by the address stored in the hidden child, searched under
            // the enclosing PANEL node, and it loses its LINE_SUPERVISION key.
            if (m_oEnv.IsPanel_2_7_And_Above)                   //Version Greater-Than-or-Equal-To 2.7
            {
                IConfigurationNode oNonVisibleNode = oNodeToBeDeleted.GetNonVisibleNode("LINE_SUPERVISION");
                if (oNonVisibleNode != null)
                {
                    IConfigurationNode oSelectedPanelTypeNode = CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, "PANEL", true);

                    CRVPCalculator oRVP = new CRVPCalculator(m_oEnv);

                    string sConnectedLinePhyAddress = oNonVisibleNode.GetPropertyValue(m_oEnv.GetResource(91251));
                    IConfigurationNode oConnectedLineNode = oRVP.GetNodeFromPhysicalAddress(sConnectedLinePhyAddress, oSelectedPanelTypeNode);
                    if (oConnectedLineNode != null)
                    {
                        //Remove LSNSupervision node
                        oConnectedLineNode.RemoveKeyValue("LINE_SUPERVISION");

                        // An LSNI_EOL_4W line also has three of its values reset to "0".
                        if (oConnectedLineNode.GetNodeName() == "LSNI_EOL_4W")
                        {
                            oConnectedLineNode.SetPropertyValue(m_oEnv.GetResource(91256), "0");
                            oConnectedLineNode.SetPropertyValue(m_oEnv.GetResource(91257), "0");
                            oConnectedLineNode.SetPropertyValue(m_oEnv.GetResource(91258), "0");
                        }
                    }

                    // Each supplied device listed by physical address in the SUPPLIED_DEVICES
                    // child has its AssignedLine cleared; addresses that resolve to no node are
                    // skipped.
                    IConfigurationNode oSuppliedDevice = oNonVisibleNode.GetNonVisibleNode("SUPPLIED_DEVICES");
                    if (oSuppliedDevice != null)
                    {
                        ArrayList alAllPhyAddresses = new ArrayList();
                        oSuppliedDevice.GetMultiplePropertyValues(m_oEnv.GetResource(91254), alAllPhyAddresses);

                        foreach (string sPhyAddres in alAllPhyAddresses)
                        {
                            IConfigurationNode oSuppliedDeviceNode = oRVP.GetNodeFromPhysicalAddress(sPhyAddres, oSelectedPanelTypeNode);
                            if (oSuppliedDeviceNode != null)
                            {
                                oSuppliedDeviceNode.AssignedLine = null;
                            }
                        }
                    }
                }
            }

            // The base deletion runs only after every link has been removed.
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }

        #endregion Methods (overriden for Deletion)
        #region Methods(overriden for Tooltip)
        /// <summary>
        /// Corresponds for set proper toolTip for auxpower node
        /// </summary>
        /// <param name="oCurrentNode">Auxiliary Power Node</param>
        /// <returns></returns>
        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            // The base tooltip is built first. On 2.7+ panels it is replaced when the hidden child
            // names a connected line that resolves to a node, and emptied when that address
            // resolves to nothing.
            bool bReturn = base.OnUpdateOfToolTip(oCurrentNode);
            if (m_oEnv.IsPanel_2_7_And_Above)   //Version Greater-Than-or-Equal-To 2.7
            {
                IConfigurationNode oSelectedPanelTypeNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "PANEL", true);

                IConfigurationNode oNonVisibleNode = oCurrentNode.GetNonVisibleNode("LINE_SUPERVISION");
                if (oNonVisibleNode != null)
                {
                    string sConnectedLinePhyAddress = oNonVisibleNode.GetPropertyValue(m_oEnv.GetResource(91251));

                    CRVPCalculator oRVP = new CRVPCalculator(m_oEnv);
                    IConfigurationNode oConnectedLineNode = oRVP.GetNodeFromPhysicalAddress(sConnectedLinePhyAddress, oSelectedPanelTypeNode);
                    if (oConnectedLineNode != null)
                    {
                        // The tooltip is a resource label, " : " and the line. For an LSNI_EOL_4W
                        // line that is its display name plus the enclosing LSN module's name in
                        // brackets, such as "<label> : EOL (Module 1)"; for any other line it is
                        // ToString().
                        StringBuilder sbToolTip = new StringBuilder();
                        sbToolTip.Append(m_oEnv.GetResource(94365));
                        sbToolTip.Append(" : ");
                        if (oConnectedLineNode.GetNodeName() == "LSNI_EOL_4W")
                        {
                            sbToolTip.Append(oConnectedLineNode.m_sDisplayName);
                            IConfigurationNode oSelectedLSNType = m_oHelperClass.SetSelectedPPTypeNode(oConnectedLineNode, "LSNMODULES", true);

                            if (oSelectedLSNType != null)
                            {
                                sbToolTip.Append(" (");
                                sbToolTip.Append(oSelectedLSNType.m_sDisplayName);
                                sbToolTip.Append(")");
                            }
                        }
                        else
                        {
                            // ShowParentInfoInDisplayName is a static switch. It is turned on only
                            // for this ToString() call and then restored, so the names of other
                            // nodes are not changed.
                            bool oldValue = CTreeNode.ShowParentInfoInDisplayName;
                            CTreeNode.ShowParentInfoInDisplayName = true;
                            sbToolTip.Append(oConnectedLineNode.ToString());
                            CTreeNode.ShowParentInfoInDisplayName = oldValue;
                        }

                        oCurrentNode.m_sToolTip = sbToolTip.ToString();

                        return bReturn; //ToolTip is set based on Connected Line Node
                    }
                    else
                    {
                        oCurrentNode.m_sToolTip = string.Empty;
                    }
                }
            }

            return bReturn;
        }

        #endregion

        #region Methods(overridden for Copy)

        /// <summary>
        /// Corresponds for preparing the copied node ready to paste
        /// If not corresponding to any network supervision, then removed its any previous network supervision
        /// </summary>
        /// <param name="oCopiedNode">copied node</param>
        /// <param name="oCopiedTreeNode">copied tree node</param>
        /// <returns>true/false</returns>
        public override bool OnCopy(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
        {
            // On 2.7+ panels, the 90917 value of the copy is set back to the default node's value
            // at the same property position, when that property exists.
            if (m_oEnv.IsPanel_2_7_And_Above)       //Version Greater-Than-or-Equal-To 2.7
            {
                //To ensure that LSN Supervision based pasting -makes-sense, disabling the line supervision.
                int iPosition = oCopiedNode.GetPropertyPosition(m_oEnv.GetResource(90917));
                if (iPosition != -1)
                {
                    oCopiedNode.SetPropertyValue(m_oEnv.GetResource(90917), oCopiedNode.m_oDefaultNode.m_oProperties[iPosition].ToString());
                }

                //Remove data existing in network supervision also
                IConfigurationNode oNonVisibleNode = oCopiedNode.GetNonVisibleNode("LINE_SUPERVISION");
                if (oNonVisibleNode != null)
                {
                    // Empties the hidden child, sets its connected-line address to the empty port
                    // address and its 91252 value to ST_NO, then removes the LINE_SUPERVISION key
                    // from the copy.
                    oNonVisibleNode.m_oNonVisibleSubNodes.Clear();
                    oNonVisibleNode.m_oSubNodes.Clear();

                    oNonVisibleNode.SetPropertyValue(m_oEnv.GetResource(91251), FixedPhysicalAddresses.EmptyPortAddress);
                    oNonVisibleNode.SetPropertyValue(m_oEnv.GetResource(91252), "ST_NO");
                }

                oCopiedNode.RemoveKeyValue("LINE_SUPERVISION");
            }

            // The base copy handling runs on the node after its supervision data has been reset.
            return base.OnCopy(oCopiedNode, oCopiedTreeNode);
        }

        #endregion

        #endregion
    }
}
