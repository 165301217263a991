/*
 * Handles tree events for modules placed in numbered panel slots. The slot is the property named
 * by resource 20008. After a move or copy, AssignSlotNumber works out the module's slot from its
 * tree neighbours, shifts the following or preceding modules and re-sorts the panel; an LSN1500
 * module takes two consecutive slots. Reset output addresses (four dotted parts, the first a slot)
 * and the environment's AssignedOutputAddress dictionary, which maps each node holding one to the
 * module or device it targets, are rewritten on slot changes, reset on moves away from the
 * module's panel, re-registered on copies and pruned on deletion.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System.Windows.Forms;
#endregion

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Besides its own fields it works through members reached from CGenericSIDependency, chiefly
	/// m_oEnv, m_oHelperClass and DependencyManager. It also uses other dependency objects that
	/// DependencyManager returns by node name and casts to concrete types, such as CLSNDependency,
	/// CNetworkPanelDependency and CRS232PortsDependency.
	/// </summary>
	public class CGenericPanelModulesDependency : CGenericSIDependency
	{
		#region Properties
		/// <summary>
		/// Scratch list shared between OnBeforeMove and AssignSlotNumber. OnBeforeMove clears it
		/// and collects the LSNMODULES nodes under the moved node's parent. It drops each redundant
		/// partner from the list and stores that partner on its master under the key
		/// "RedundantModule". AssignSlotNumber reads those tags, removes them and clears the list,
		/// but only when its renumbering branch runs, so OnBeforeMove must come first on the same
		/// instance.
		/// </summary>
		List<IConfigurationNode> m_oAllMasterLSNModules = new List<IConfigurationNode>();
        /// <summary>
        /// Created once in the constructor from the environment and applied in OnBeforeAddition to
        /// every newly added module, together with the S20 default node.
        /// </summary>
        private CDefaultAdditionParameters m_oDefaultAdditionParameters;
        private IDefaultConfigurationNode m_oS20Node;

        /// <summary>
        /// Initialization of Panel's Default Configuration Node Object
        /// </summary>
        protected IDefaultConfigurationNode S20Node
        {
            get
            {
                // Looked up by the key "S20" in the environment's default node table on first use
                // and then cached; while the lookup yields null it is repeated on each access.
                if (m_oS20Node == null)
                    m_oS20Node = m_oEnv.m_oDefaultNodesTable["S20"];
                return m_oS20Node;
            }
        }
		#endregion

		#region Constructor
		public CGenericPanelModulesDependency(IEnvironment oEnv)
			: base(oEnv)
		{
			// The helper needs the environment, which the base constructor has already stored in
			// m_oEnv by the time this line runs.
			m_oDefaultAdditionParameters = new CDefaultAdditionParameters(m_oEnv);
		}
		#endregion

		#region Overriden Functions
		/// <summary>
        /// When the new panel module is added, the default values will set to the new added node 
        /// <see cref="CNodeDependency.OnBeforeAddition"/>
        /// </summary>        
        /// <param>
        /// <paramref name="oNewAddedNode"/>
        /// </param>
        /// <returns>true</returns>
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            // An LV relay module is first passed to a throwaway CLsnIRelay1Dependency marked
            // Dummy, whose own OnBeforeAddition runs on the node before the generic defaults below
            // are applied.
            if (oNewAddedNode.GetNodeName() == CSubNodeConstants.Devices.LV_RELAY_MODULE)
            {
                CLsnIRelay1Dependency oLsnObject = new CLsnIRelay1Dependency(m_oEnv) { Dummy = true };
                oLsnObject.OnBeforeAddition(oNewAddedNode);
            }

            // Defaults for every module type come from the same S20 default node; the base handler
            // runs last and its result is what this method returns.
            m_oDefaultAdditionParameters.SetDefaultAdditionParameters(oNewAddedNode, S20Node);
            return base.OnBeforeAddition(oNewAddedNode);
        }
        /// <summary>
        /// Called whenever properties are to be saved/Checked for. This date is stored at <paramref name="oErrors"/> and if it is not 0 then it is shown to the user.
        /// </summary>
        /// <param name="oCurrentNode">
        /// <see cref="CNodeDependency.CheckForCorrectValues"/>
        /// </param>
        /// <param name="oCurrentTreeNode">
        /// <see cref="CNodeDependency.CheckForCorrectValues"/>
        /// </param>
        /// <param name="oErrors">
        /// <see cref="CNodeDependency.CheckForCorrectValues"/>
        /// </param>
        /// <param name="oControlPropertyMapping">
        /// <see cref="CNodeDependency.CheckForCorrectValues"/>
        /// </param>
        /// <param name="oControlList">
        /// <see cref="CNodeDependency.CheckForCorrectValues"/>
        /// </param>
        /// <returns>
        /// <see cref="CNodeDependency.CheckForCorrectValues"/></returns>
        public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList)
        {
            string sDisplayName = "";
            IConfigurationNode oExistingNode = null;
            // The base checks run first and fill oErrors; their result is returned unchanged
            // unless a slot conflict is found below.
            bool bStatus = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList);
            // Slot of the node being checked. IsSlotOccupied treats zero or below as no slot and
            // then reports no conflict.
            int iSlotNumber = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20008)));

            // Label shown for the slot field, used as the prefix of the per-field message. It
            // stays empty when the mapping has no entry for the slot property.
            if (m_oDisplayNamePropertyNameMapping.Contains(m_oEnv.GetResource(20008)))
            {
                sDisplayName = m_oDisplayNamePropertyNameMapping[m_oEnv.GetResource(20008)].ToString();
            }

            // On a conflict, two general messages (resources 90073 and 90074) are added once each.
            // A message "label -> text of resource 10282" is then added unless some error already
            // starts with the label, so repeated checks do not stack duplicate lines. bStatus is
            // then set to true; the conflict is reported only through oErrors.
            if (IsSlotOccupied(iSlotNumber, oCurrentNode, ref oExistingNode))
            {
                bool bAddNewException = true;

                if (!oErrors.Contains(m_oEnv.GetResource(90073)))
                {
                    oErrors.Add(m_oEnv.GetResource(90073));
                }
                if (!oErrors.Contains(m_oEnv.GetResource(90074)))
                {
                    oErrors.Add(m_oEnv.GetResource(90074));
                }

                // Any earlier entry that starts with the label suppresses the new slot message,
                // including an entry written by the base checks.
                foreach (string sExceptionToAdd in oErrors)
                {
                    if (sExceptionToAdd.StartsWith(sDisplayName))
                    {
                        bAddNewException = false;
                        break;
                    }
                }
                if (bAddNewException)
                {
                    oErrors.Add(sDisplayName + " -> " + m_oEnv.GetResource(10282));
                }
                bStatus = true;
            }
            return bStatus;
        }

        /// <summary>
        /// methods refers all the modules that are existing and check for the modules which is being checked weather it falls in the same slot no.
        /// 
        /// </summary>
        /// <param name="slotNum">represent slot no. of the module</param>
        /// <param name="oCurrentNode">represents current node of the module object</param>
        /// <param name="oExistingNode">the module that occupies the slot</param>
        /// <returns>return true if existing slot no. falls in same channel,false if nor same channel</returns>
        private bool IsSlotOccupied(int slotNum, IConfigurationNode oCurrentNode, ref IConfigurationNode oExistingNode)
		{
			bool	bIsSlotOccupied = false;
			// Slot just below the requested one, used to spot an LSN1500 that spills into slotNum.
			// For slot 1 it is 0, and that check is skipped.
			int i = slotNum - 1;

			// Same slot property name as resource 20008 used by the callers, read here through its
			// text symbol.
			string strResource = m_oEnv.GetResource(CTextSymbols.txt20008);
			

			// Zero or negative slots count as unassigned, so they are never occupied and false is
			// returned at once.
			if (slotNum > 0)
			{
				IConfigurationNode	oSameSlotNode		= null;
                IConfigurationNode oDiffSlotNode = null;
				// The enclosing panel is found by walking up from the current node to a PANEL
				// node. Only its direct sub-nodes of type PANELMODULES are compared.
				CTreeNodePanel	oSelectedPanel	= CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, CTextSymbols.PANEL, true) as CTreeNodePanel;
				
				foreach(IConfigurationNode oPanelModule in oSelectedPanel.m_oSubNodes)
				{
					if(oPanelModule.IsType(CTextSymbols.PANELMODULES))
                    {
                        // Slot values are compared as text, so the integer is turned back into a
                        // string for IsEqualTo.
                        if (i > 0 && oPanelModule.IsEqualTo(strResource, i.ToString(), true))
                        {
                            oDiffSlotNode = oPanelModule;
                        }
                        // The node under test is excluded, so a module never conflicts with
                        // itself.
                        if (oPanelModule.IsEqualTo(strResource, slotNum.ToString(), true) && (oCurrentNode != oPanelModule))
                        {
                            oSameSlotNode = oPanelModule;
                        }
                    }
				}
				// A different module in the same slot is checked first. An LSN1500 module one slot
				// below comes next, because it covers its own slot and the next. Example: an
				// LSN1500 in slot 4 makes slot 5 occupied, and oExistingNode then points at it.
				// USED_SI entries are consulted only when neither applies and the environment is
				// in networked mode.
				if(oSameSlotNode != null)
				{
					oExistingNode = oSameSlotNode;
					bIsSlotOccupied = true;
				}
                else if (oDiffSlotNode!=null && oDiffSlotNode.GetNodeName() == CTextSymbols.LSN1500_MODULE)
                {
                    oExistingNode = oDiffSlotNode;
                    bIsSlotOccupied = true;
                }
				else if(m_oEnv.NetworkedMode)
				{
					// Networked panels also reserve slots through USED_SI nodes in the
					// MP_SI_MODULE type list, compared by their resource-20005 property. int.Parse
					// throws FormatException when that value is empty or not numeric.
					// oExistingNode is left unchanged on this path.
					List<IConfigurationNode> oAllCurrentInstances = new List<IConfigurationNode>();
					oSelectedPanel.GetSiTypeList(CTextSymbols.MP_SI_MODULE,oAllCurrentInstances);
					
					foreach(IConfigurationNode oPanelModule in oAllCurrentInstances)
					{
						if((oPanelModule.GetNodeName() == CTextSymbols.USED_SI) && (int.Parse(oPanelModule.GetPropertyValue(m_oEnv.GetResource(20005)))== slotNum))
						{
							bIsSlotOccupied = true;
							break;
						}
					}
				}
			}
			return bIsSlotOccupied;
		}
		/// <summary>
        /// Check the slot no. of the module number weather it fits into the channel or not
        /// </summary>
        /// <param name="oMovedNode">oMovedNode specify node which is being moved</param>
        /// <param name="oNewParent">represent new parent node of the node</param>
        /// <param name="iNewIndex">represents new index of moving node after its being moved to new position</param>
        /// <param name="bMoveSetup">specify whether </param>
        /// <returns>returns whether node fits or not</returns>
        public override bool MoveSetup(IConfigurationNode oMovedNode, IConfigurationNode oNewParent, ref int iNewIndex, ref bool bMoveSetup)
		{
			// Every move is accepted and bMoveSetup is set true without any slot check. Slot
			// numbers are recomputed instead by AssignSlotNumber, which OnMove and OnBeforeCopy
			// call.
			bMoveSetup = true;
			return true;
		}

        /// <summary>
        /// clearRestActionRecursively method will reset the rest action for devices connect to Merged line or Merged Station.
        /// </summary>
        /// <param name="oSubNodes"></param>
        public void ClearResetActionRecursively(IConfigurationNode oSubNodes)
        {
            string resetOutputAddress = m_oEnv.GetResource(62466);
            if (oSubNodes.m_iNoOfSubNodes > 0)
            {
                foreach (IConfigurationNode oLineMainNode in oSubNodes.m_oSubNodes)
                {
                    if (oLineMainNode.GetPropertyValue(resetOutputAddress) != null && oLineMainNode.GetPropertyValue(resetOutputAddress) != "0.0.0.0" && oLineMainNode.GetPropertyValue(resetOutputAddress) != "NOT_FOUND")
                    {
                        oLineMainNode.SetPropertyValue(resetOutputAddress, "0.0.0.0");
                        oLineMainNode.SetPropertyValue(m_oEnv.GetResource(62471), "0");
                    }
                    // A child is visited right after it has been reset, so a subtree of any depth
                    // ends up cleared.
                    if (oLineMainNode.m_iNoOfSubNodes > 0)
                    {
                        ClearResetActionRecursively(oLineMainNode);
                    }
                }
            }
        }

        /// <summary>
        /// AssignedOutputDictionaryForCopyRecursively() method will recursively check for the linemain nodes under copy node and will call AssignedOutputDictionaryWithNewEntriesForCopy.
        /// </summary>
        /// <param name="oSubNodes"></param>
        /// <param name="oMovedNode"></param>
        public void AssignedOutputDictionaryForCopyRecursively(IConfigurationNode oSubNodes, IConfigurationNode oMovedNode)
        {
            // Same walk as ClearResetActionRecursively, but instead of clearing, it registers each
            // descendant that has a real reset address in AssignedOutputAddress through
            // AssignedOutputDictionaryWithNewEntriesForCopy. oSubNodes itself is skipped again,
            // which is why the TTAP branch of OnBeforeMove registers the sensor before recursing.
            string resetOutputAddress = m_oEnv.GetResource(62466);
            if (oSubNodes.m_iNoOfSubNodes > 0)
            {
                foreach (IConfigurationNode oLineMainNode in oSubNodes.m_oSubNodes)
                {
                    if (oLineMainNode.GetPropertyValue(resetOutputAddress) != null && oLineMainNode.GetPropertyValue(resetOutputAddress) != "0.0.0.0" && oLineMainNode.GetPropertyValue(resetOutputAddress) != "NOT_FOUND")
                    {
                        AssignedOutputDictionaryWithNewEntriesForCopy(oLineMainNode, oMovedNode);
                    }
                    // Nodes are registered parent first, then their children, to any depth.
                    if (oLineMainNode.m_iNoOfSubNodes > 0)
                    {
                        AssignedOutputDictionaryForCopyRecursively(oLineMainNode, oMovedNode);
                    }
                }
            }
        }

        /// <summary>
        /// OnBeforeMove method will re-initilized reset output address if device is moved and it is not a copied node.
        /// </summary>
        /// <param name="oMovedNode"></param>
        /// <param name="oNewParent"></param>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        public override bool OnBeforeMove(IConfigurationNode oMovedNode, IConfigurationNode oNewParent, ref int iIndex)
		{
            // Working variables for tagging the redundant LSN pairs that AssignSlotNumber resolves
            // later.
            IConfigurationNode oMasterLSNModule = null;
            IConfigurationNode oRedundantLSNModule = null;
            string sRedundantModule = "RedundantModule";
            int iCounter = 0;

            // For a real move, the index is clamped against the new parent. If the moved node is
            // already in that parent's list, it is taken out during the clamp and put back at its
            // old position, so the list is unchanged on exit.
            if (!CTreeNode.m_bCopyOperationGoingOn)
            {
                int iMovedNodeIndex = -1;
                if (oNewParent.m_oSubNodes.Contains(oMovedNode))
                {
                    iMovedNodeIndex = oNewParent.m_oSubNodes.IndexOf(oMovedNode);
                    oNewParent.m_oSubNodes.RemoveAt(iMovedNodeIndex);
                }

                // Position 0 is never used as a target; it is raised to 1.
                if (iIndex == 0)
                {
                    iIndex = 1;
                }

                // An index at or past the parent's sub-node count becomes the last valid position.
                // Example: with 8 sub-nodes, iIndex 10 becomes 7.
                if (iIndex >= oNewParent.m_iNoOfSubNodes)
                {
                    iIndex = oNewParent.m_iNoOfSubNodes - 1;
                }

                if (iMovedNodeIndex >= 0)
                {
                    oNewParent.m_oSubNodes.Insert(iMovedNodeIndex, oMovedNode);
                }
            }

            // Rebuilt on every call, so nothing from an earlier move remains before the LSN
            // modules under the moved node's current parent are collected.
            m_oAllMasterLSNModules.Clear();

            CBasicHelperClass.GetAllOfSpecificType(m_oAllMasterLSNModules, oMovedNode.m_oParent, "LSNMODULES", false);

            while (iCounter < m_oAllMasterLSNModules.Count)
            {
                oMasterLSNModule = m_oAllMasterLSNModules[iCounter];
                // Each master asks its own CLSNDependency, looked up by node name, for its
                // redundant partner; the cast throws InvalidCastException if that dependency is of
                // another type. A partner that is found is dropped from the list and attached to
                // the master under "RedundantModule". AssignSlotNumber can then re-link or delete
                // the pair after renumbering.
                oRedundantLSNModule = ((CLSNDependency)DependencyManager.GetDependencyObject(oMasterLSNModule.GetNodeName())).GetRedundantModule(oMasterLSNModule);
 
                if (oRedundantLSNModule != null)
                {
                    m_oAllMasterLSNModules.Remove(oRedundantLSNModule);
                    oMasterLSNModule.AddNewKeyValue(sRedundantModule, oRedundantLSNModule);
                }
                iCounter++;
            }

			//Copy and move should be different.
			if(!CTreeNode.m_bCopyOperationGoingOn)
			{
                // A move detaches the node from its old parent's UI and sub-node list here; a copy
                // leaves the original in place.
                oMovedNode.m_oParent.RemoveUiNode(oMovedNode);
                oMovedNode.m_oParent.m_oSubNodes.Remove(oMovedNode);
			}

            // The reset-address handling below runs only on panels of version 2.12 and above with
            // a non-empty AssignedOutputAddress. If the PANEL found from the moved node is not
            // oNewParent, reset addresses under the node are cleared. Otherwise, when its slot
            // reads "0", its entries are registered again.
            string sResetAddress = m_oEnv.GetResource(62466);
            if ((m_oEnv.IsPanel_2_12_And_Above) && (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0) && (CExtendedHelperClass.SetSelectedTreeNode(oMovedNode, "PANEL", true) != oNewParent))
            {
                if (oMovedNode.GetNodeName() == CTextSymbols.CONVENTIONAL_MODULE)
                {
                    foreach (IConfigurationNode oConventionalSubNode in oMovedNode.m_oSubNodes)
                    {
                        if (oConventionalSubNode.GetNodeName() == CTextSymbols.GLTPORT)
                        {
                            if (oConventionalSubNode.GetPropertyValue(sResetAddress) != null && oConventionalSubNode.GetPropertyValue(sResetAddress) != "0.0.0.0" && oConventionalSubNode.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                            {
                                oConventionalSubNode.SetPropertyValue(sResetAddress, "0.0.0.0");
                                oConventionalSubNode.SetPropertyValue(m_oEnv.GetResource(62471), "0");
                            }
                        }
                    }
                }
                else if (oMovedNode.GetNodeName() == "HV_RELAY_MODULE")
                {
                    foreach (IConfigurationNode oHvRelaySubNode in oMovedNode.m_oSubNodes)
                    {
                        // HV relay modules: ports two levels down are cleared, but only under
                        // sub-nodes named RELAY_PORT_HV.
                        foreach (IConfigurationNode oRelayPort in oHvRelaySubNode.m_oSubNodes)
                        {
                            if (oHvRelaySubNode.GetNodeName() == "RELAY_PORT_HV")
                            {
                                if (oRelayPort.GetPropertyValue(sResetAddress) != null && oRelayPort.GetPropertyValue(sResetAddress) != "0.0.0.0" && oRelayPort.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                {
                                    oRelayPort.SetPropertyValue(sResetAddress, "0.0.0.0");
                                    oRelayPort.SetPropertyValue(m_oEnv.GetResource(62471), "0");
                                }
                            }
                        }
                    }
                }
                else if (oMovedNode.IsType("LSNMODULES") && oMovedNode.m_iNoOfSubNodes > 0)
                {
                    // LSN modules are walked from module to LSN_BUS to line main to sensor. Each
                    // line main's own address is cleared after its sensors.
                    foreach (IConfigurationNode oSubNode in oMovedNode.m_oSubNodes)
                    {
                        if (oSubNode.GetNodeName() == "LSN_BUS" && oSubNode.m_iNoOfSubNodes > 0)
                        {
                            foreach (IConfigurationNode oLineMainNode in oSubNode.m_oSubNodes)
                            {
                                if (oLineMainNode.m_iNoOfSubNodes > 0)
                                {
                                    foreach (IConfigurationNode oSensor in oLineMainNode.m_oSubNodes)
                                    {
                                        // Resource 20080 on the LSN module (the bus's parent)
                                        // decides how deep to go. For "LSN_TTAP", the whole
                                        // subtree under each sensor is cleared through
                                        // ClearResetActionRecursively; otherwise only the sensor
                                        // and its direct children are cleared.
                                        if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oSubNode.m_oParent) == "LSN_TTAP")
                                        {
                                            if (oSensor.GetPropertyValue(sResetAddress) != null && oSensor.GetPropertyValue(sResetAddress) != "0.0.0.0" && oSensor.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                            {
                                                oSensor.SetPropertyValue(sResetAddress, "0.0.0.0");
                                                oSensor.SetPropertyValue(m_oEnv.GetResource(62471), "0");
                                            }
                                            if (oSensor.m_iNoOfSubNodes > 0)
                                            {
                                                ClearResetActionRecursively(oSensor);
                                            }
                                        }
                                        else
                                        {
                                            if (oSensor.GetPropertyValue(sResetAddress) != null && oSensor.GetPropertyValue(sResetAddress) != "0.0.0.0" && oSensor.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                            {
                                                oSensor.SetPropertyValue(sResetAddress, "0.0.0.0");
                                                oSensor.SetPropertyValue(m_oEnv.GetResource(62471), "0");
                                            }
                                            // Non-TTAP sensors go only one level down: their
                                            // direct children are cleared, but not the
                                            // grandchildren.
                                            if (oSensor.m_iNoOfSubNodes > 0)
                                            {
                                                foreach (IConfigurationNode oOutput in oSensor.m_oSubNodes)
                                                {
                                                    if (oOutput.GetPropertyValue(sResetAddress) != null && oOutput.GetPropertyValue(sResetAddress) != "0.0.0.0" && oOutput.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                                    {
                                                        oOutput.SetPropertyValue(sResetAddress, "0.0.0.0");
                                                        oOutput.SetPropertyValue(m_oEnv.GetResource(62471), "0");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The line main node's own address is reset whether or not it has
                                // sensors.
                                if (oLineMainNode.GetPropertyValue(sResetAddress) != null && oLineMainNode.GetPropertyValue(sResetAddress) != "0.0.0.0" && oLineMainNode.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                {
                                    oLineMainNode.SetPropertyValue(sResetAddress, "0.0.0.0");
                                    oLineMainNode.SetPropertyValue(m_oEnv.GetResource(62471), "0");
                                }
                            }
                        }
                    }
                }
            }
            else if ((m_oEnv.IsPanel_2_12_And_Above) && (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0))
            {
                // Same-panel case: the slot property is located by position through
                // CommonlyUsedResources.Slot, and nothing is registered unless it reads "0".
                int resetActionChangeIndex = oMovedNode.GetPropertyPosition(CommonlyUsedResources.Slot);
                if (oMovedNode.GetPropertyValue(resetActionChangeIndex) == "0")
                {
                    if (oMovedNode.GetNodeName() == "HV_RELAY_MODULE")
                    {
                        foreach (IConfigurationNode oHvRelaySubNode in oMovedNode.m_oSubNodes)
                        {
                            foreach (IConfigurationNode oRelayPort in oHvRelaySubNode.m_oSubNodes)
                            {
                                // Every node two levels under an HV relay module that has a real
                                // reset address gets a fresh dictionary entry, whatever its
                                // parent's name.
                                if (oRelayPort.GetPropertyValue(sResetAddress) != null && oRelayPort.GetPropertyValue(sResetAddress) != "0.0.0.0" && oRelayPort.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                {
                                    AssignedOutputDictionaryWithNewEntriesForCopy(oRelayPort, oMovedNode);
                                }
                            }
                        }

                    }
                    else if (oMovedNode.GetNodeName() == CTextSymbols.CONVENTIONAL_MODULE)
                    {
                        // Conventional modules register only their GLTPORT children.
                        foreach (IConfigurationNode oConventionalSubNode in oMovedNode.m_oSubNodes)
                        {
                            if (oConventionalSubNode.GetNodeName() == CTextSymbols.GLTPORT)
                            {
                                if (oConventionalSubNode.GetPropertyValue(sResetAddress) != null && oConventionalSubNode.GetPropertyValue(sResetAddress) != "0.0.0.0" && oConventionalSubNode.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                {
                                    AssignedOutputDictionaryWithNewEntriesForCopy(oConventionalSubNode, oMovedNode);
                                }
                            }
                        }
                    }
                    else if (oMovedNode.IsType("LSNMODULES") && oMovedNode.m_iNoOfSubNodes > 0)
                    {
                        foreach (IConfigurationNode oSubNode in oMovedNode.m_oSubNodes)
                        {
                            if (oSubNode.GetNodeName() == "LSN_BUS" && oSubNode.m_iNoOfSubNodes > 0)
                            {
                                foreach (IConfigurationNode oLineMainNode in oSubNode.m_oSubNodes)
                                {
                                    if (oLineMainNode.m_iNoOfSubNodes > 0)
                                    {
                                        foreach (IConfigurationNode oSensor in oLineMainNode.m_oSubNodes)
                                        {
                                            // Mirrors the clearing walk above. TTAP sensors
                                            // register their whole subtree through
                                            // AssignedOutputDictionaryForCopyRecursively; other
                                            // sensors register only themselves and their direct
                                            // children.
                                            if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oSubNode.m_oParent) == "LSN_TTAP")
                                            {
                                                // This checks the sensor's own address before
                                                // adding the sensor.
                                                if (oSensor.GetPropertyValue(sResetAddress) != null && oSensor.GetPropertyValue(sResetAddress) != "0.0.0.0" && oSensor.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                                {
                                                    AssignedOutputDictionaryWithNewEntriesForCopy(oSensor, oMovedNode);
                                                }

                                                if (oSensor.m_iNoOfSubNodes > 0)
                                                {
                                                    AssignedOutputDictionaryForCopyRecursively(oSensor, oMovedNode);
                                                }
                                            }
                                            else
                                            {
                                                if (oSensor.GetPropertyValue(sResetAddress) != null && oSensor.GetPropertyValue(sResetAddress) != "0.0.0.0" && oSensor.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                                {
                                                    AssignedOutputDictionaryWithNewEntriesForCopy(oSensor, oMovedNode);
                                                }

                                                if (oSensor.m_iNoOfSubNodes > 0)
                                                {
                                                    foreach (IConfigurationNode oOutput in oSensor.m_oSubNodes)
                                                    {
                                                        if (oOutput.GetPropertyValue(sResetAddress) != null && oOutput.GetPropertyValue(sResetAddress) != "0.0.0.0" && oOutput.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                                        {
                                                            AssignedOutputDictionaryWithNewEntriesForCopy(oOutput, oMovedNode);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The line main node's own entry is registered after those of
                                    // its sensors.
                                    if (oLineMainNode.GetPropertyValue(sResetAddress) != null && oLineMainNode.GetPropertyValue(sResetAddress) != "0.0.0.0" && oLineMainNode.GetPropertyValue(sResetAddress) != "NOT_FOUND")
                                    {
                                        AssignedOutputDictionaryWithNewEntriesForCopy(oLineMainNode, oMovedNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }


            return true;	// true = use also other dependencies
		}

		/// <summary>
		/// Return the module at given Slot (false position in tree) in the given panel
		/// </summary>
		/// <param name="oPanel"></param>
		/// <param name="sSlotNumber"></param>
		/// <returns></returns>
		public	IConfigurationNode GetModuleAt(IConfigurationNode oPanel, string sSlotNumber)
		{
			// Delegates to the helper's SearchForNode to find a PANELMODULES node below oPanel
			// whose resource-20008 property equals sSlotNumber. The boolean flags and the null
			// argument are passed as SearchForNode defines them, and its result is returned as is.
			return	m_oHelperClass.SearchForNode(true, false, true, new string[] {"PANELMODULES"}, null, oPanel, new string[] {m_oEnv.GetResource(20008)}, new string[] {sSlotNumber});
		}

		/// <summary>
		/// A method that checks if the old value of NAC Module's slot number 
		/// exists in some other NAC Module and with output module as
		/// Remote Station(i.e. RS_TO) and updates that slot number
		/// if found, else makes it 0(zero)
		/// </summary>
		/// <param name="oNacModule"></param>
		protected void	RS232ModulesCheck(IConfigurationNode oCurrentNode, string sOldSlotNumber)
		{
			// The whole body sits in a try block whose catch ignores every exception, so callers
			// never see a failure from this check.
			try
			{
				// Only these three module names carry the RS232 ports handled here; any other node
				// returns without change.
				if(oCurrentNode.GetNodeName() == "IO_MODULE_S20" ||  
						oCurrentNode.GetNodeName() == "IO_MODULE_RS232" ||
						oCurrentNode.GetNodeName() == "IO2_S20_MODULE")
				{
					// The slot is located by position so it can be read and written through the
					// same index while it is swapped below.
					int	iCurrentNodeSlotNumberPropertyIndex	= oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20008));
					string	sPortNumber							= CTextSymbols.Zero;
					string	sPortNumberPropertyName				= m_oEnv.GetResource(20016);
					string	sOutputModulePropertyName			= m_oEnv.GetResource(20065);
					// sCurrentSlotNumber is the new slot already stored on the module;
					// sOldCompleteHardwareAddr holds the slot it had before.
					string	sCurrentSlotNumber					= oCurrentNode.GetPropertyValue(iCurrentNodeSlotNumberPropertyIndex);
					string	sOldCompleteHardwareAddr			= sOldSlotNumber;					
					IConfigurationNode	oRs232Component				= null;
					IConfigurationNode	oFATZonesNode				= null;
					ArrayList	oNodeData						= new ArrayList();
					List<IConfigurationNode>	oAssignedFATZoneNodes		= new List<IConfigurationNode>();
					List<IConfigurationNode>	oNonAssignedFATZoneNodes	= new List<IConfigurationNode>();

					CRS232PortsDependency	oRs232PortsDependency		= (CRS232PortsDependency)DependencyManager.GetDependencyObject(CSubNodeConstants.S200_Commands.RS232_PORT_TYPE);
					int	i	= 0;
					int	j	= 0;

					// Nothing happens unless the slot changed. While the ports are processed, the
					// module carries its old slot again, so GetAssignedAndFreeNodes and
					// GetDisplayName run against the old address. The new slot is written back at
					// the end.
					if(sCurrentSlotNumber != sOldCompleteHardwareAddr)
					{
						oCurrentNode.SetPropertyValue(iCurrentNodeSlotNumberPropertyIndex, sOldCompleteHardwareAddr);
						j = 0;
						for(; j < oCurrentNode.m_iNoOfSubNodes; j++)
						{
							// Sub-nodes are visited by position, and only those of the RS232 port
							// type are processed.
							oRs232Component	= oCurrentNode.GetNode(j);
                            if (oRs232Component.IsType(CSubNodeConstants.S200_Commands.RS232_PORT_TYPE))
							{
								sPortNumber	= oRs232Component.GetPropertyValue(sPortNumberPropertyName);
								// A new slot of Zero or empty means the module has no slot. Both
								// the slot part and the port part of the rewritten addresses then
								// become Zero.
								if((sCurrentSlotNumber == CTextSymbols.Zero) || (sCurrentSlotNumber == CTextSymbols.Empty))
								{
									sCurrentSlotNumber	=	CTextSymbols.Zero;
									sPortNumber	=	CTextSymbols.Zero;
								}
								// The lists and the property snapshot are reused for each port and
								// must be cleared first, or nodes from a previous port would be
								// rewritten again.
								oAssignedFATZoneNodes.Clear();
								oNonAssignedFATZoneNodes.Clear();
								oNodeData.Clear();
								oRs232Component.CopyAllProperties(oNodeData, null);
								// The RS232 port dependency splits the port's targets into
								// assigned and free nodes, based on the copied property list; only
								// the assigned ones are rewritten.
								oRs232PortsDependency.GetAssignedAndFreeNodes(oAssignedFATZoneNodes, oNonAssignedFATZoneNodes, oRs232Component, oNodeData);

								i	= 0;
								for(;i < oAssignedFATZoneNodes.Count; i++)
								{
									oFATZonesNode = oAssignedFATZoneNodes[i];
                                    // FAT nodes need extra handling. Their hidden MTS_CONNECTION
                                    // sub-nodes that name this port's MTS are pointed at the new
                                    // slot and port. The FAT node itself is rewritten only when
                                    // the first dotted part of its output still differs from the
                                    // new slot.
                                    if (oFATZonesNode.GetNodeName() == CSubNodeConstants.Devices.FAT)
									{
										foreach(IConfigurationNode	oNonVisibleSubNode	in	oFATZonesNode.m_oNonVisibleSubNodes)
										{
											string	sSlotNameRegionNumber	= CTextSymbols.Empty;
											string	sSlotNameRegionText		= CTextSymbols.Empty;
											string	sDetectorNumber			= CTextSymbols.Empty;
											string	sSlotName				= CTextSymbols.Empty;
											string	sMtsName				= CTextSymbols.Empty;
											
											if(oNonVisibleSubNode.GetNodeName() != CSubNodeConstants.Devices.MTS_CONNECTION)
											{
												continue;
											}
											// The MTS name comes out through the last ref argument
											// and is compared with each connection's
											// resource-20065 output value.
											m_oHelperClass.GetDisplayName(oRs232Component, ref sSlotNameRegionNumber, ref sSlotNameRegionText, ref sDetectorNumber, ref sSlotName, ref sMtsName);

											if(sMtsName == oNonVisibleSubNode.GetPropertyValue(sOutputModulePropertyName))
											{
												// The new output address has four parts: the new
												// slot, the port number, then Zero twice, joined by
												// CTextSymbols.Dot.
												oNonVisibleSubNode.SetPropertyValue(sOutputModulePropertyName, sCurrentSlotNumber + CTextSymbols.Dot + sPortNumber +  CTextSymbols.Dot +  CTextSymbols.Zero + CTextSymbols.Dot + CTextSymbols.Zero);
											}
										}										
										
										if(oFATZonesNode.GetPropertyValue(sOutputModulePropertyName).Split(new char[] {'.'})[0] != sCurrentSlotNumber)
										{
											oFATZonesNode.SetPropertyValue(sOutputModulePropertyName, sCurrentSlotNumber +  CTextSymbols.Dot + sPortNumber + CTextSymbols.Dot + CTextSymbols.Zero + CTextSymbols.Dot + CTextSymbols.Zero);
										}
									}
									else
									{
										// Assigned nodes that are not FAT nodes are always
										// rewritten to the new slot and port.
										oFATZonesNode.SetPropertyValue(sOutputModulePropertyName, sCurrentSlotNumber + CTextSymbols.Dot + sPortNumber + CTextSymbols.Dot  + CTextSymbols.Zero + CTextSymbols.Dot + CTextSymbols.Zero);
									}
									// Display names are refreshed so the tree shows each rewritten
									// address.
									base.DependencyManager.UpdateDisplayNameOfNode(oFATZonesNode, oFATZonesNode.LinkedTreeNode);
								}
							}
						}
						// Restores the new slot after all ports have been processed.
						oCurrentNode.SetPropertyValue(iCurrentNodeSlotNumberPropertyIndex, sCurrentSlotNumber);
					}
				}
			}
			catch(Exception)
			{
			}
		}

		protected void NACModuleCheck(IConfigurationNode oNacModule, String sOldSlotNumber, List<IConfigurationNode> oAllNacModules)
		{
			// Acts only when oNacModule is a NAC_Module whose resource-62506 property holds the
			// Yes display value. It copies the module's own slot into its resource-62504 property;
			// with no slot, it sets that property to Zero and the flag to No. Every other
			// NAC_Module whose flag is No and whose 62504 value equals sOldSlotNumber then gets
			// the same new value. Example: a main module moved from slot 3 to 5 turns secondaries
			// holding "3" into "5".
			int	iIteratorVariable	=	0;
			string	sSlotNumberPropertyName	=	m_oEnv.GetResource(CTextSymbols.txt62504);
			string sExtFireExtinguishation = m_oEnv.GetResource(CTextSymbols.txt62506);
			String sExtFireExtinguishation_No = m_oEnumList.GetDisplayValue(CTextSymbols.ST_NO);			
			string sExtFireExtinguishation_Yes = m_oEnumList.GetDisplayValue(CTextSymbols.ST_YES);
			IConfigurationNode oSecondaryNAC = null;	//Potential Secondary NAC module
			// AssignSlotNumber writes the new slot before calling here, so this is already the new
			// slot.
			string	sModuleSlotNumber	=	oNacModule.GetPropertyValue(m_oEnv.GetResource(CTextSymbols.txt20008));

			if ((oNacModule.GetNodeName() == "NAC_Module") && (oNacModule.IsEqualTo(	sExtFireExtinguishation, sExtFireExtinguishation_Yes, true)))
			{
				// The main module leaves the shared list, so later calls in the same renumbering
				// pass never treat it as a secondary.
				oAllNacModules.Remove(oNacModule);
				if (sModuleSlotNumber != CTextSymbols.Zero && sModuleSlotNumber != CTextSymbols.Empty)
				{
					oNacModule.SetPropertyValue(sSlotNumberPropertyName, sModuleSlotNumber);	//Preserve the NAC Main module's slot number
				}
				else
				{
					oNacModule.SetPropertyValue(sSlotNumberPropertyName, CTextSymbols.Zero);
					oNacModule.SetPropertyValue(sExtFireExtinguishation, sExtFireExtinguishation_No);					
				}
				// The index advances only when nothing was removed, because Remove shifts the
				// following items down onto the current index.
				while (iIteratorVariable<oAllNacModules.Count)
				{
					oSecondaryNAC = oAllNacModules[iIteratorVariable];
					// A candidate must be a different NAC_Module with the flag at No and still
					// pointing at the old slot.
					if((oNacModule != oSecondaryNAC) 
						&& (oSecondaryNAC.GetNodeName() == "NAC_Module") 
						&& (oSecondaryNAC.IsEqualTo(sExtFireExtinguishation, sExtFireExtinguishation_No, true)) 
						&& (oSecondaryNAC.IsEqualTo(sSlotNumberPropertyName,sOldSlotNumber,true)))
					{
						if (sModuleSlotNumber != CTextSymbols.Zero && sModuleSlotNumber != CTextSymbols.Empty)
						{
							oSecondaryNAC.SetPropertyValue(sSlotNumberPropertyName, sModuleSlotNumber);	//Preserve the NAC Main module's slot number
						}
						else
						{
							oSecondaryNAC.SetPropertyValue(sSlotNumberPropertyName,CTextSymbols.Zero);	//Reset all NAC modules having old slot number as Main module's number
						}
						// Matched secondaries leave the shared list, so a later main module in the
						// same pass cannot claim them again.
						oAllNacModules.Remove(oSecondaryNAC);
					}
					else
					{
						iIteratorVariable++;
					}
				}
			}
		}

		/// <summary>
		/// A method that resets the slot number according to the position in the panel with
		/// respect to the new parent
		/// </summary>
		/// <param name="oMovedNode"> Node that has been moved to some other position</param>
		/// <param name="iMaxSlotNumber"> Max No. of slots present in the panel </param>
		/// <param name="iIndex"> New position of the moved node in the panel </param>
		/// <param name="oDragDropEffect"> Effect of the dragging/dropping</param>
		protected void AssignSlotNumber(IConfigurationNode oMovedNode, int iMaxSlotNumber, int iIndex, DragDropEffects oDragDropEffect)
		{
			// Works out a slot for a moved or copied module from the modules directly before and
			// after it and writes it. It then passes the shift on to the neighbouring modules,
			// fixes redundant LSN pairs and re-sorts. Each module whose slot changes also goes
			// through the NAC, RS232, display-name and line-supervision updates, with its own old
			// slot.
			int	iIndexCounter	=	0;
            string	sSlotNumberPropertyName	= m_oEnv.GetResource(CTextSymbols.txt20008);
			IConfigurationNode oParentNode = oMovedNode.m_oParent;
			IConfigurationNode oPreviousNode = null;
			// The following neighbour is always at iIndex+1, and the previous one at iIndex-1, or
			// at iIndex while copying.
			IConfigurationNode oNextNode = oParentNode.GetNode(iIndex + 1);
			int	iNodeSlotNumber = 0;
			// Turns false whenever a module is pushed out of range to Zero, which forces the final
			// sort even during a copy.
			bool	bMixedModuleAdded = true;

			CAddition oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			TreeView oTreeView = (TreeView)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);
			// False means the new slot had to be clamped at the top, so neighbours are renumbered
			// downward instead of upward.
			bool bAllCorrectSlots = true;
            List<IConfigurationNode> oAllNacModules = new List<IConfigurationNode>();
			string	sOldSlot	= CTextSymbols.Empty;
			int	iCounter	= 0;
			IConfigurationNode	oMasterModule	=	null;
			IConfigurationNode	oSecondaryModule	=	null;
			string	sSecondaryModule		= "RedundantModule";

			string	sRelaySupervisionSlot	= m_oEnv.GetResource(20081);
			// LSN1500 modules occupy two slots, n and n+1, which is why many steps below add or
			// subtract an extra 1 for them.
			bool	bIsLsn1500				= (oMovedNode.GetNodeName() == CTextSymbols.LSN1500_MODULE);

			string resetOutputAddress = m_oEnv.GetResource(62466);
			// NAC modules under the parent are collected once and shared by every NACModuleCheck
			// call in this pass.
			m_oHelperClass.GetAllOfSpecificName(oAllNacModules, oMovedNode.m_oParent, "NAC_Module", false);

			if (CTreeNode.m_bCopyOperationGoingOn)
			{
				oPreviousNode = oParentNode.GetNode(iIndex);//Now in case of copying, pass the index directly as it has already got incremented.
			}
			else
			{
				oPreviousNode = oParentNode.GetNode(iIndex - 1);
			}

			// If no neighbour is a module, no slot is worked out, and the method ends without
			// renumbering, sorting or clearing m_oAllMasterLSNModules.
			if((oNextNode != null && oNextNode.IsType(CTextSymbols.PANELMODULES)) || ((oPreviousNode != null && oPreviousNode.IsType(CTextSymbols.PANELMODULES))))
			{
				if (oNextNode != null && oNextNode.IsType(CTextSymbols.PANELMODULES)
					&& oPreviousNode != null && oPreviousNode.IsType(CTextSymbols.PANELMODULES))
				{
					// If both neighbours are unassigned (Zero or empty), the moved module becomes
					// unassigned too.
					if ((oPreviousNode.IsEqualTo(sSlotNumberPropertyName, CTextSymbols.Zero, true) || oPreviousNode.IsEqualTo(sSlotNumberPropertyName, CTextSymbols.Empty, true))
						&& (oNextNode.IsEqualTo(sSlotNumberPropertyName, CTextSymbols.Zero, true) || oNextNode.IsEqualTo(sSlotNumberPropertyName, CTextSymbols.Empty, true)))
					{
						iNodeSlotNumber	= 0;
					}
					else
					{
						// Otherwise the slot is one past the previous module, or two past if that
						// module is an LSN1500. Clamping keeps the result within iMaxSlotNumber,
						// and an LSN1500 needs n+1 within it as well. Example: with max 8 and a
						// previous slot of 7, a moving LSN1500 first gets 8; since 8+1 > 8, it
						// gets 7 and bAllCorrectSlots becomes false.
						iNodeSlotNumber	= CBasicHelperClass.ConvertToInt(oPreviousNode.GetPropertyValue(sSlotNumberPropertyName));
						iNodeSlotNumber++;
						if (oPreviousNode.GetNodeName() == CTextSymbols.LSN1500_MODULE)
						{
							iNodeSlotNumber++;
						}

						if (bIsLsn1500)
						{
							if (iNodeSlotNumber + 1 > iMaxSlotNumber)
							{
								bAllCorrectSlots = false;
								iNodeSlotNumber = iMaxSlotNumber - 1;
							}
						}
						else if (iNodeSlotNumber > iMaxSlotNumber)
						{
							bAllCorrectSlots = false;
							iNodeSlotNumber = iMaxSlotNumber;
						}
					}
				}
				else if (oNextNode != null && oNextNode.IsType(CTextSymbols.PANELMODULES))
				{
					// With only a following module, the slot is one below it, or two below for a
					// moved LSN1500, but never under 1. Example: a next module at slot 1 gives 0,
					// which is raised to 1; the forward pass below then pushes that next module to
					// 2.
					iNodeSlotNumber = CBasicHelperClass.ConvertToInt(oNextNode.GetPropertyValue(sSlotNumberPropertyName));
					iNodeSlotNumber--;
					if (oMovedNode.GetNodeName() == CTextSymbols.LSN1500_MODULE)
					{
						iNodeSlotNumber--;
					}
					if (iNodeSlotNumber <= 0)
					{
						iNodeSlotNumber = 1;
					}
				}
				else if (oPreviousNode != null && oPreviousNode.IsType(CTextSymbols.PANELMODULES))
				{
					// With only a preceding module, the same rule and clamping apply as in the
					// two-neighbour case.
					iNodeSlotNumber = CBasicHelperClass.ConvertToInt(oPreviousNode.GetPropertyValue(sSlotNumberPropertyName));
					iNodeSlotNumber++;
					if (oPreviousNode.GetNodeName() == CTextSymbols.LSN1500_MODULE)
					{
						iNodeSlotNumber++;
					}
					if (bIsLsn1500)
					{
						if (iNodeSlotNumber + 1 > iMaxSlotNumber)
						{
							bAllCorrectSlots = false;
							iNodeSlotNumber = iMaxSlotNumber - 1;
						}
					}
					else if (iNodeSlotNumber > iMaxSlotNumber)
					{
						bAllCorrectSlots = false;
						iNodeSlotNumber = iMaxSlotNumber;
					}
				}
				// The old slot is kept for the NAC, RS232 and line-supervision updates, which
				// match against it.
				sOldSlot	= oMovedNode.GetPropertyValue(sSlotNumberPropertyName);
				if (m_oEnv.IsPanel_2_12_And_Above && m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0)
				{
					if (oMovedNode.GetNodeName() == "HV_RELAY_MODULE" || oMovedNode.GetNodeName() == "ENOT" || oMovedNode.GetNodeName() == "IO_MODULE_IOPORTS" || oMovedNode.GetNodeName() == CTextSymbols.LV_RELAY_MODULE)
					{
						if (m_oEnv.AssignedOutputAddress.ContainsValue(oMovedNode))
						{
							foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress)
							{
								IConfigurationNode value = kvPair.Value;
								if (oMovedNode == value)
								{
									string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
									string[] outputResetActionSplit = outputResetActionProperty.Split('.');
									outputResetActionProperty = iNodeSlotNumber + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
									kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
								}
							}
						}
					}
					else if (oMovedNode.GetNodeName() == "BCMB_MODULE")
					{
						// BCMB modules get the same first-part rewrite for entries pointing at
						// them.
						if (m_oEnv.AssignedOutputAddress.ContainsValue(oMovedNode) && m_oEnv.AssignedOutputAddress.ContainsValue(oMovedNode))
						{
							foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress)
							{
								IConfigurationNode value = kvPair.Value;
								if (oMovedNode == value)
								{
									string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
									string[] outputResetActionSplit = outputResetActionProperty.Split('.');
									outputResetActionProperty = iNodeSlotNumber + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
									kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
								}
							}
						}
					}
					else if (oMovedNode.GetNodeName() == CSubNodeConstants.Devices.LSN1500_MODULE || oMovedNode.GetNodeName() == CSubNodeConstants.Devices.LSN300_MODULE)
					{
						if (m_oEnv.AssignedOutputAddress.ContainsValue(oMovedNode))
						{
							foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress)
							{
								if (kvPair.Value == oMovedNode)
								{
									string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
									string[] outputResetActionSplit = outputResetActionProperty.Split('.');
									outputResetActionProperty = iNodeSlotNumber + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
									kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
								}
							}
						}
						// For LSN1500 and LSN300 modules, entries pointing at any sensor that
						// LsniRasLogic finds under an LSN_BUS get the same first-part rewrite.
						List<IConfigurationNode> oAllSensors = new List<IConfigurationNode>();
						foreach(IConfigurationNode oLineMain in oMovedNode.m_oSubNodes)
						{
							if(oLineMain.GetNodeName() == CSubNodeConstants.Devices.LSN_BUS && oLineMain.m_oSubNodes != null && oLineMain.m_oSubNodes.Count>0)
							{
								oAllSensors.Clear();
								LsniRasLogic.GetAllSensors(oLineMain, oAllSensors, false, false);
								foreach(IConfigurationNode oSensor in oAllSensors)
								{
									if (m_oEnv.AssignedOutputAddress.ContainsValue(oSensor))
									{
										foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress.Where(p => p.Value == oSensor))
										{
											string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
											string[] outputResetActionSplit = outputResetActionProperty.Split('.');
											outputResetActionProperty = iNodeSlotNumber + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
											kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
										}
									}
								}
							}
						}
					}
				}
				// The new slot is stored before the follow-up checks, which read it from the node.
				oMovedNode.SetPropertyValue(sSlotNumberPropertyName, iNodeSlotNumber.ToString());
				NACModuleCheck(oMovedNode, sOldSlot, oAllNacModules);
				RS232ModulesCheck(oMovedNode, sOldSlot);
				base.DependencyManager.UpdateDisplayNameOfNode(oMovedNode, oMovedNode.LinkedTreeNode);
				// At 2.7 and above, line supervision of conventional and LSN modules is updated
				// with the old slot; each update method returns early for other node types.
				if(m_oEnv.IsPanel_2_7_And_Above)
				{
					UpdateLineSupervisionForCZM(oMovedNode, sOldSlot);
					UpdateLineSupervisionForLSN(oMovedNode, sOldSlot);
				}

				if (bAllCorrectSlots)//Then we are done
				{
					//Assigning the slot numbers on both sides.
					IConfigurationNode oNodeOnTheside;

					// An LSN1500 also covers the next slot, so the running number starts at its
					// second slot before the following modules are compared.
					if (oMovedNode.GetNodeName() == CTextSymbols.LSN1500_MODULE)
					{
						iNodeSlotNumber++;
					}

					// Forward pass: walks the modules after the moved one, up to but not including
					// the parent's last sub-node. It stops at the first module whose slot is
					// already above the running number, because a gap absorbs the shift. Example:
					// the moved module gets 3 and the following slots are 3, 4, 7: 3 becomes 4, 4
					// becomes 5, and 7 > 5 stops the pass.
					iIndexCounter = iIndex + 1;
					for (; iIndexCounter < oParentNode.m_iNoOfSubNodes - 1; iIndexCounter++)
					{
						oNodeOnTheside = oParentNode.GetNode(iIndexCounter);

						if (CBasicHelperClass.ConvertToInt(oNodeOnTheside.GetPropertyValue(sSlotNumberPropertyName)) > iNodeSlotNumber)
						{
							break;//no more renumbering required.
						}

						sOldSlot	= oNodeOnTheside.GetPropertyValue(sSlotNumberPropertyName);
						iNodeSlotNumber++;
						// A module that no longer fits (above iMaxSlotNumber, or above
						// iMaxSlotNumber-1 for an LSN1500) is set to Zero and bMixedModuleAdded is
						// cleared. The running number still advances.
						if (oNodeOnTheside.GetNodeName() == CTextSymbols.LSN1500_MODULE)
						{
							if (iNodeSlotNumber > iMaxSlotNumber - 1)
							{
								oNodeOnTheside.SetPropertyValue(sSlotNumberPropertyName, CTextSymbols.Zero);
								bMixedModuleAdded = false;
							}
						}
						if (iNodeSlotNumber > iMaxSlotNumber || (oNodeOnTheside.GetNodeName() == CTextSymbols.LSN1500_MODULE && iNodeSlotNumber > iMaxSlotNumber - 1))
						{
							oNodeOnTheside.SetPropertyValue(sSlotNumberPropertyName, CTextSymbols.Zero);
							bMixedModuleAdded = false;
						}
						else
						{
							// Modules that fit get the same reset-address rewrite as the moved
							// module, using their new slot, before the slot is stored.
							if (m_oEnv.IsPanel_2_12_And_Above && m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0)
							{
								if (oNodeOnTheside.GetNodeName() == "ENOT" || oNodeOnTheside.GetNodeName() == CTextSymbols.LV_RELAY_MODULE || oNodeOnTheside.GetNodeName() == "IO_MODULE_IOPORTS" || oNodeOnTheside.GetNodeName() == "HV_RELAY_MODULE" || oNodeOnTheside.GetNodeName() == "BCMB_MODULE")
								{
									if (m_oEnv.AssignedOutputAddress.ContainsValue(oNodeOnTheside))
									{
										foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress)
										{
											if (kvPair.Value == oNodeOnTheside)
											{
												string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
												string[] outputResetActionSplit = outputResetActionProperty.Split('.');
												outputResetActionProperty = iNodeSlotNumber + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
												kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
											}
										}
									}
								}
								else if (oNodeOnTheside.GetNodeName() == CSubNodeConstants.Devices.LSN1500_MODULE || oNodeOnTheside.GetNodeName() == CSubNodeConstants.Devices.LSN300_MODULE)
								{
									List<IConfigurationNode> oAllSensors = new List<IConfigurationNode>();
									if (m_oEnv.AssignedOutputAddress.ContainsValue(oNodeOnTheside))
									{
										foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress)
										{
											if(kvPair.Value == oNodeOnTheside)
											{
												string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
												string[] outputResetActionSplit = outputResetActionProperty.Split('.');
												outputResetActionProperty = iNodeSlotNumber + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
												kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
											}
										}
									}
									foreach (IConfigurationNode oLineMain in oNodeOnTheside.m_oSubNodes)
									{
										if (oLineMain.GetNodeName() == CSubNodeConstants.Devices.LSN_BUS && oLineMain.m_oSubNodes != null && oLineMain.m_oSubNodes.Count > 0)
										{
											oAllSensors.Clear();
											LsniRasLogic.GetAllSensors(oLineMain, oAllSensors, false, false);
											foreach (IConfigurationNode oSensor in oAllSensors)
											{
												if (m_oEnv.AssignedOutputAddress.ContainsValue(oSensor))
												{
													foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress.Where(p => p.Value == oSensor))
													{
														string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
														string[] outputResetActionSplit = outputResetActionProperty.Split('.');
														outputResetActionProperty = iNodeSlotNumber + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
														kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
													}
												}
											}
										}
									}
								}
							}
							oNodeOnTheside.SetPropertyValue(sSlotNumberPropertyName, iNodeSlotNumber.ToString());
							// After assignment, an LSN1500 uses one extra slot before the next
							// comparison.
							if (oNodeOnTheside.GetNodeName() == CTextSymbols.LSN1500_MODULE)
							{
								iNodeSlotNumber++;
							}
						}

						// Each module passed by the forward pass goes through the same follow-up
						// checks as the moved module, with its own old slot.
						NACModuleCheck(oNodeOnTheside, sOldSlot, oAllNacModules);
						RS232ModulesCheck(oNodeOnTheside, sOldSlot);
						base.DependencyManager.UpdateDisplayNameOfNode(oNodeOnTheside, oNodeOnTheside.LinkedTreeNode);
						if(m_oEnv.IsPanel_2_7_And_Above)
						{
							UpdateLineSupervisionForCZM(oNodeOnTheside, sOldSlot);
							UpdateLineSupervisionForLSN(oNodeOnTheside, sOldSlot);
						}

					}
				}
				else //There is overlapping of slot numbers, so need to manually renumber
				{
					IConfigurationNode oNodeOnTheside;
					// Backward pass after clamping. It starts at the previous module (iIndex-1 on
					// a move, iIndex on a copy) and walks down to index 1, never index 0. It stops
					// at the first slot already below the running number; each module passed gets
					// one less, or two less for an LSN1500. Example: moved module clamped to 7,
					// earlier slots 4, 6, 7: 7 becomes 6, 6 becomes 5, and 4 < 5 stops the pass.
					int iTempIndex = iIndex;
					if(CTreeNode.m_bCopyOperationGoingOn == false)
					{
						iTempIndex--;
					}

					iIndexCounter = iTempIndex;
					for (; iIndexCounter >= 1; iIndexCounter--)
					{
						oNodeOnTheside = oParentNode.GetNode(iIndexCounter);
						if (CBasicHelperClass.ConvertToInt(oNodeOnTheside.GetPropertyValue(sSlotNumberPropertyName)) < iNodeSlotNumber)
						{
							break;//no more renumbering required.
						}

						sOldSlot	= oNodeOnTheside.GetPropertyValue(sSlotNumberPropertyName);
						iNodeSlotNumber--;
						if (oNodeOnTheside.GetNodeName() == CTextSymbols.LSN1500_MODULE)
						{
							iNodeSlotNumber--;
						}

						// If the running number drops below zero, the module is set to Zero and
						// bMixedModuleAdded is cleared.
						if (iNodeSlotNumber < 0)
						{
							//Slot number information has been deleted. So even if there is conflict in names,
							//the drawing will not be disturbed
							oNodeOnTheside.SetPropertyValue(sSlotNumberPropertyName, CTextSymbols.Zero);
							bMixedModuleAdded = false;
						}
						else
						{
							oNodeOnTheside.SetPropertyValue(sSlotNumberPropertyName, iNodeSlotNumber.ToString());
						}
						// Modules renumbered downward get the NAC, RS232, display-name and
						// line-supervision follow-ups with their own old slot.
						NACModuleCheck(oNodeOnTheside, sOldSlot, oAllNacModules);
						RS232ModulesCheck(oNodeOnTheside, sOldSlot);

						base.DependencyManager.UpdateDisplayNameOfNode(oNodeOnTheside, oNodeOnTheside.LinkedTreeNode);
						if(m_oEnv.IsPanel_2_7_And_Above)
						{
							UpdateLineSupervisionForCZM(oNodeOnTheside, sOldSlot);
							UpdateLineSupervisionForLSN(oNodeOnTheside, sOldSlot);
						}
					}
				}

				// Redundant-pair pass over the masters tagged in OnBeforeMove; each tag is removed
				// as it is read.
				iCounter	=	0;
				CDeletion oDeletion			= (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
				for(; iCounter < m_oAllMasterLSNModules.Count; iCounter++)
				{					
					oMasterModule	=	m_oAllMasterLSNModules[iCounter];
					if(null != oMasterModule.GetValueOfKey(sSecondaryModule))
					{						
						oSecondaryModule	=	(IConfigurationNode)oMasterModule.GetValueOfKey(sSecondaryModule);
						oMasterModule.RemoveKeyValue(sSecondaryModule);
					}
					else
					{
						oSecondaryModule	=	null;
					}
					if(null != oSecondaryModule)
					{
						bool	bSecondaryModuleDeleted	=	false;
						// If the master is unassigned, or the secondary now sits in a lower slot
						// than its master, both resource-20081 properties are reset to Zero and
						// the secondary is force-deleted through CDeletion.
						if(oMasterModule.IsEqualTo(sSlotNumberPropertyName,CTextSymbols.Zero,true)
							|| oMasterModule.IsEqualTo(sSlotNumberPropertyName,CTextSymbols.Empty,true))
						{
							// Free line supervision slot in master
							oMasterModule.SetPropertyValue(sRelaySupervisionSlot, CTextSymbols.Zero);
							oSecondaryModule.SetPropertyValue(sRelaySupervisionSlot, CTextSymbols.Zero);

							// Delete free secondary LSN
							bSecondaryModuleDeleted		= true;
						}
						else
						{
							int	iMasterSlot		=	CBasicHelperClass.ConvertToInt(oMasterModule.GetPropertyValue(sSlotNumberPropertyName));
							int	iSecondarySlot	=	CBasicHelperClass.ConvertToInt(oSecondaryModule.GetPropertyValue(sSlotNumberPropertyName));

							if(iSecondarySlot < iMasterSlot)
							{
								// Free line supervision slot in master
								oMasterModule.SetPropertyValue(sRelaySupervisionSlot, CTextSymbols.Zero);
								oSecondaryModule.SetPropertyValue(sRelaySupervisionSlot, CTextSymbols.Zero);

								// Delete wrongly positioned secondary LSN
								bSecondaryModuleDeleted		= true;
							}
							else
							{
								// Otherwise the two are cross-linked: the master's 20081 value
								// becomes the secondary's slot and the other way round. Example:
								// master 3 and secondary 4 give "4" and "3".
								oMasterModule.SetPropertyValue(sRelaySupervisionSlot,iSecondarySlot.ToString());
								oSecondaryModule.SetPropertyValue(sRelaySupervisionSlot,iMasterSlot.ToString());
							}
						}

						if(bSecondaryModuleDeleted)
						{
							oDeletion.ForcedDeleteNode(oSecondaryModule,oSecondaryModule.LinkedTreeNode);
						}
					}
				}
				// Emptied here so the next move starts clean.
				m_oAllMasterLSNModules.Clear();
				
				// Sorting runs after every move, and after a copy only when some module was set to
				// Zero. The sort goes by the slot property over PANELMODULES nodes while the tree
				// view is frozen, and the moved node is selected again afterwards.
				if((false ==CTreeNode.m_bCopyOperationGoingOn) | !bMixedModuleAdded)
				{
					oTreeView.BeginUpdate();
					oAddition.SortNodes(oParentNode, false, m_oEnv.GetResource(CTextSymbols.txt20008), true, false, CTextSymbols.PANELMODULES);
					oTreeView.EndUpdate();
					oTreeView.SelectedNode = oMovedNode.LinkedTreeNode;//Make sure that the move node still remains the selected node
				}
			}
		}

		/// <summary>
		/// Handle the update of the slot positions of the modules when the panel data is being copied.
		/// </summary>
		/// <param name="oOriginalNode">The node from where the props have to be copied.</param>
		/// <param name="oCopyBelow">The Node below which the copy has been made.</param>
		/// <param name="oCopiedNode">The new node as a result of the copy.</param>
		/// <param name="iIndex">The index where the node is copied</param>
		/// <returns>true</returns>
		public override bool OnBeforeCopy(IConfigurationNode oOriginalNode, IConfigurationNode oCopyBelow, IConfigurationNode oCopiedNode, ref int iIndex)
		{
			int	iMaxSlotNumber	=	0;

			// The maximum slot count comes from the dependency of the original node's parent,
			// which must be a CNetworkPanelDependency or the cast throws.
			iMaxSlotNumber = ((CNetworkPanelDependency)DependencyManager.GetDependencyObject(oOriginalNode.m_oParent.GetNodeName())).GetMaxNoOfModules(oOriginalNode.m_oParent);
			// OnBeforeMove prepares m_oAllMasterLSNModules and the reset-address entries for the
			// copy. While CTreeNode.m_bCopyOperationGoingOn is set, it neither clamps iIndex nor
			// detaches the node.
			OnBeforeMove(oCopiedNode, oOriginalNode.m_oParent, ref iIndex);
			// Slot assignment uses iIndex as OnBeforeMove left it.
			AssignSlotNumber(oCopiedNode, iMaxSlotNumber, iIndex, DragDropEffects.Copy);

			// When the copy received a real slot, execution keyed "Auto_INCR_rr20008" is
			// suppressed on its default node. OnCopyOfMainNode clears the suppressed properties
			// again.
			if (!oCopiedNode.IsEqualTo(m_oEnv.GetResource(CTextSymbols.txt20008), CTextSymbols.Zero, true) && (!oCopiedNode.IsEqualTo(m_oEnv.GetResource(CTextSymbols.txt20008), CTextSymbols.Empty, true)))
			{
				oCopiedNode.m_oDefaultNode.SupressExecution("Auto_INCR_rr20008");
			}
			
			// The base handler runs last and its result is ignored; true is returned.
			base.OnBeforeCopy(oOriginalNode,oCopyBelow,oCopiedNode,ref iIndex);
			return true;
		}

		/// <summary>
		/// <see cref="CNodeDependency.OnCopyOfMainNode"/>
		/// </summary>
		/// <param name="oCopiedNode"></param>
		/// <param name="oCopiedTreeNode"></param>
		/// <returns></returns>
		public override	bool OnCopyOfMainNode(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
		{
			// Conventional modules: sub-node 0 is taken as the aux power port and sub-node 1 as
			// the first GLT port. When the zone dependency of that port confirms all zones, the
			// aux power port gets a valid address and its display name is refreshed. Any
			// exception, including one from a module with fewer than two sub-nodes, is caught and
			// ignored.
			if(oCopiedNode.GetNodeName() == CTextSymbols.CONVENTIONAL_MODULE)
			{
				try
				{
					CGLTZoneDependency	oGLTZoneDependency		= null;
					IConfigurationNode	oCopiedAuxPowerPort		= oCopiedNode.m_oSubNodes[0];
					IConfigurationNode	oCopiedFirstGTLPort		= oCopiedNode.m_oSubNodes[1];
					if(oCopiedFirstGTLPort != null)
					{
						 oGLTZoneDependency	= (CGLTZoneDependency)m_oDependencyManager.GetDependencyObject(oCopiedFirstGTLPort);
					}
					if(oGLTZoneDependency != null && oGLTZoneDependency.CheckAllZones(oCopiedNode))
					{
						oGLTZoneDependency.SetValidAddressForAuxPower(oCopiedAuxPowerPort);
						UpdateDisplayNameOfNode(oCopiedAuxPowerPort, oCopiedAuxPowerPort.LinkedTreeNode);
					}
				}
				catch
				{
				}
			}
			if (m_oEnv.IsPanel_2_7_And_Above)
			{
				// At 2.7 and above, copied BCMB and LSN modules lose every CONNECTED_LINE node
				// found under them. The deletion dependencies run first, with their exceptions
				// ignored, and then each node is force-deleted.
				if (oCopiedNode.GetNodeName() == "BCMB_MODULE" || oCopiedNode.IsType("LSNMODULES"))
				{
					List<IConfigurationNode> oConnectedLineNodes = new List<IConfigurationNode>();
					base.m_oHelperClass.GetAllOfSpecificName(oConnectedLineNodes, oCopiedNode, CTextSymbols.CONNECTED_LINE, true);
					if (oConnectedLineNodes.Count > 0)
					{
						CDeletion oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
						foreach(IConfigurationNode oConnectedLine in oConnectedLineNodes)
						{
							if (oConnectedLine != null)
							{
								try
								{
									NodeControl.CallAllDeletionDependencies(oConnectedLine, oConnectedLine.LinkedTreeNode);
								}
								catch (Exception)
								{
								}
								oDeletion.ForcedDeleteNode(oConnectedLine, oConnectedLine.LinkedTreeNode);
							}
						}
					}
				}
			}
			// Undoes the suppression set in OnBeforeCopy before the base handler runs and its
			// result is returned.
			oCopiedNode.m_oDefaultNode.ClearSurpressedProperties();
			return base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);
		}

        /// <summary>
        /// Handle the update of the slot positions of the modules when the panel data is being moved.
        /// <see cref="CNodeDependency.OnMove"/>
        /// </summary>
        /// <param name="oMovedNode"></param>
        /// <param name="oMovedTreeNode"></param>
        /// <returns></returns>
        public override bool OnMove(IConfigurationNode oMovedNode, TreeNode oMovedTreeNode)
		{
			int	iMaxSlotNumber	=	0;
			// Same maximum-slot lookup as in OnBeforeCopy, but from the moved node's current
			// parent. AssignSlotNumber is then called with the node's current index, and the base
			// handler's result is returned.
			iMaxSlotNumber = ((CNetworkPanelDependency)DependencyManager.GetDependencyObject(oMovedNode.m_oParent.GetNodeName())).GetMaxNoOfModules(oMovedNode.m_oParent);
			AssignSlotNumber(oMovedNode, iMaxSlotNumber, oMovedNode.m_iIndex, DragDropEffects.Move);
			return base.OnMove(oMovedNode, oMovedTreeNode);
		}

		/// <summary>
		/// Updates Panel's device's line supervision property. This method gets called when one or more  devices from
		/// Panel A is moved and added to Panel B
		/// </summary>
		private void UpdateLineSupervisionForLSN(IConfigurationNode oMovedNode, string sOldSlotNumber)
		{
			if (m_oEnv.IsPanel_2_7_And_Above && oMovedNode != null && oMovedNode.IsType("LSNMODULES"))
			{
				List<IConfigurationNode> oLineMainList = new List<IConfigurationNode>();
				m_oHelperClass.GetAllOfSpecificName(oLineMainList, oMovedNode, "LSN_BUS", false);
				if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oMovedNode) == "LSN_TTAP")
				{
					foreach (IConfigurationNode linemain in oLineMainList)
					{
						string sDisplayName = "";
						string sTempName = "";
						string sTempNumber = "";
						string sSlotName = "";
						string sMtsName = "";
						foreach (IConfigurationNode sensor in linemain.m_oSubNodes)
						{
							// Here the dotted address comes out through the last ref argument. It
							// needs at least four dotted parts or the indexing throws, and any
							// parts beyond four are dropped.
							m_oHelperClass.GetDisplayName(sensor, ref sTempName, ref sTempNumber, ref sSlotName, ref sMtsName, ref sDisplayName);
							string[] slotNoSplit = sDisplayName.Split('.');
							slotNoSplit[0] = sOldSlotNumber;
							StringBuilder displayNameBuilder = new StringBuilder();
							displayNameBuilder.Append(slotNoSplit[0]);
							displayNameBuilder.Append(".");
							displayNameBuilder.Append(slotNoSplit[1]);
							displayNameBuilder.Append(".");
							displayNameBuilder.Append(slotNoSplit[2]);
							displayNameBuilder.Append(".");
							displayNameBuilder.Append(slotNoSplit[3]);
							string sCompleteCRM = displayNameBuilder.ToString();
							m_oHelperClass.UpdateRecursiveLineSupervision(sensor, sCompleteCRM);
						}
					}
				}
				else
				{
					foreach (IConfigurationNode linemain in oLineMainList)
					{
						string sDisplayName = "";
						string sTempName = "";
						string sTempNumber = "";
						string sSlotName = "";
						string sMtsName = "";
						foreach (IConfigurationNode sensor in linemain.m_oSubNodes)
						{
							// Same rebuild as in the TTAP branch; only the helper that receives
							// the address differs.
							m_oHelperClass.GetDisplayName(sensor, ref sTempName, ref sTempNumber, ref sSlotName, ref sMtsName, ref sDisplayName);
							string[] slotNoSplit = sDisplayName.Split('.');
							slotNoSplit[0] = sOldSlotNumber;
							StringBuilder displayNameBuilder = new StringBuilder();
							displayNameBuilder.Append(slotNoSplit[0]);
							displayNameBuilder.Append(".");
							displayNameBuilder.Append(slotNoSplit[1]);
							displayNameBuilder.Append(".");
							displayNameBuilder.Append(slotNoSplit[2]);
							displayNameBuilder.Append(".");
							displayNameBuilder.Append(slotNoSplit[3]);
							string sCompleteCRM = displayNameBuilder.ToString();
							m_oHelperClass.UpdateLineSupervision(sensor, sCompleteCRM);
						}
					}
				}

			}
		}

		/// <summary>
		/// Updates Panel's device's line supervision property. This method gets called when one or more  devices from
		/// Panel A is moved and added to Panel B
		/// </summary>
		private void UpdateLineSupervisionForCZM(IConfigurationNode oMovedNode, string sOldSlotNumber)
		{
			// Same rewrite for the GLTPORT children of a conventional module, always through
			// UpdateLineSupervision. The string locals are declared outside the loop and reused
			// from port to port.
			if (m_oEnv.IsPanel_2_7_And_Above && oMovedNode != null && oMovedNode.GetNodeName() == CTextSymbols.CONVENTIONAL_MODULE)
			{
				string sDisplayName = "";
				string sTempName = "";
				string sTempNumber = "";
				string sSlotName = "";
				string sMtsName = "";
				foreach (IConfigurationNode gltPort in oMovedNode.m_oSubNodes)
				{
					if (gltPort.GetNodeName() == CTextSymbols.GLTPORT)
					{
						// The address again comes from the last ref argument and must have at
						// least four dotted parts.
						m_oHelperClass.GetDisplayName(gltPort, ref sTempName, ref sTempNumber, ref sSlotName, ref sMtsName, ref sDisplayName);
						string[] slotNoSplit = sDisplayName.Split('.');
						slotNoSplit[0] = sOldSlotNumber;
						StringBuilder displayNameBuilder = new StringBuilder();
						displayNameBuilder.Append(slotNoSplit[0]);
						displayNameBuilder.Append(".");
						displayNameBuilder.Append(slotNoSplit[1]);
						displayNameBuilder.Append(".");
						displayNameBuilder.Append(slotNoSplit[2]);
						displayNameBuilder.Append(".");
						displayNameBuilder.Append(slotNoSplit[3]);
						string sCompleteCRM = displayNameBuilder.ToString();
						m_oHelperClass.UpdateLineSupervision(gltPort, sCompleteCRM);
					}
				}
			}
		}

		/// <summary>
		/// Execute Autoincrement dependency for the selected node
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <returns>true</returns>
		protected override bool ExecuteAutoIncrDependency(IConfigurationNode oCurrentNode)
		{
			CPropertyHolder_AutoIncr	oPropertyToIncrement	= null;
			string	sUniqueFor,sScopeOfUniquness;
			int		iStartsWith				= 0;
			int		iEndsWith				= 0;
			string	sName					= CTextSymbols.Empty;
			int		iCounter;
            bool bDependencyExecuted = false;
			IConfigurationNode	oScopeNode			= null;
			string				sNodeName,sNodeType;
			List<IConfigurationNode>	oAllChildren	= null;

			// When the dependency manager asks to leave auto-increment out, nothing is assigned
			// and false is returned.
			if (m_oDependencyManager.m_bLeaveOutAutoIncrDependency)
			{
				return false;
			}

			// One list is reused for every property and cleared before each fill.
			oAllChildren = new List<IConfigurationNode>(1); //the 1 indicates, we need about 1 node in the list and adding takes less time.

			// bDependencyExecuted becomes true as soon as any auto-increment property exists and
			// stays true. The method returns false only when none is defined or when it was
			// skipped above.
			for(iCounter=0; iCounter<oCurrentNode.m_oDefaultNode.NoOfAutoIncrProperties; iCounter++)
			{
				oPropertyToIncrement	= oCurrentNode.m_oDefaultNode.GetAutoIncrProperty(iCounter);
				bDependencyExecuted		= true;	//in case no error occurs.
				// A property that fails either permission check is skipped without any change.
				if(false == ExecutionAllowed(oCurrentNode,oPropertyToIncrement.Key))
				{
					bDependencyExecuted = bDependencyExecuted;
				}
				else if(false == IsExecutionPermitted(oCurrentNode.m_oDefaultNode,oPropertyToIncrement.Key))
				{
					bDependencyExecuted = bDependencyExecuted;
				}
				else
				{
					sName					= oPropertyToIncrement.PropertyName;
					iStartsWith				= oPropertyToIncrement.StartsWith;
					iEndsWith				= oPropertyToIncrement.EndsWith;
					sUniqueFor				= oPropertyToIncrement.UniqueFor;
					sScopeOfUniquness		= oPropertyToIncrement.ScopeOfUniqueness;

					// The override hook is asked first. When it handles the property, the default
					// fill is skipped; OverRideDefaultAutoIncrFunctionality below does this for
					// MP_SI slot properties.
					if(true == OverRideDefaultAutoIncrFunctionality(oCurrentNode,sName,iStartsWith,iEndsWith,sUniqueFor,sScopeOfUniquness))
					{
						continue;
					}

					// Uniqueness is checked among nodes under the ancestor named by the property's
					// scope. They are found by the type the default node maps UniqueFor to, or
					// else by the current node's name.
					oScopeNode				= CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode,sScopeOfUniquness,true);
					oAllChildren.Clear();

					if(true == oPropertyToIncrement.UniqueForNTM)
					{
						sNodeType				= oCurrentNode.m_oDefaultNode.GetType(sUniqueFor);
						CBasicHelperClass.GetAllOfSpecificType(oAllChildren,oScopeNode,sNodeType,true);
					}

					else
					{
						sNodeName	= oCurrentNode.GetNodeName();
						m_oHelperClass.GetAllOfSpecificName(oAllChildren,oScopeNode,sNodeName,true);
					}
                    // The slot property of panel modules uses this class's
                    // FillUpWithFirstAvailable, which accounts for LSN1500 modules taking two
                    // slots; iEndsWith is passed as its iMaxValue. Other properties use the
                    // helper's first-available or next-available fill, as the property requests.
                    if (oCurrentNode.IsType(CTextSymbols.PANELMODULES) && sName == m_oEnv.GetResource(CTextSymbols.txt20008))
					{
						FillUpWithFirstAvailable(oCurrentNode,oAllChildren,sName,iEndsWith,iStartsWith);
					}
					else if(oPropertyToIncrement.FillUpWithFirstAvailable)
					{
						m_oHelperClass.FillUpWithFirstAvailable(oCurrentNode,oAllChildren,sName,iEndsWith,iStartsWith);
					}
					else
					{
						m_oHelperClass.FillUpWithNextAvailable(oCurrentNode,oAllChildren,sName,iEndsWith,iStartsWith);
					}
				}
			}
			oScopeNode			= null;
			return	bDependencyExecuted;
		}

		/// <summary>
		/// Assign Slot No. to LSN1500 module if there is free node available in empty panel extension slot.
		/// </summary>
		/// <param name="oNodeUnderConsideration"></param>
		/// <param name="oExistingNodes"></param>
		/// <param name="sPropertyName"></param>
		/// <param name="iMaxValue"></param>
		/// <param name="iStartsWith"></param>
		protected void FillUpWithFirstAvailable(IConfigurationNode oNodeUnderConsideration, List<IConfigurationNode> oExistingNodes, string sPropertyName, int iMaxValue, int iStartsWith)
		{
			// Occupancy table indexed by slot, from 0 to iMaxValue. A stored slot outside that
			// range throws IndexOutOfRangeException.
			bool[]	bIsSlotOccupied	= new bool[iMaxValue + 1];
			int		iModulesCounter	= 0;
			int		iNodeIndex		= 0;
			bool	bIsMixedModule	= (oNodeUnderConsideration.GetNodeName() == CTextSymbols.LSN1500_MODULE);

			foreach(IConfigurationNode oPanelModule in oExistingNodes)
			{
				iNodeIndex = CBasicHelperClass.ConvertToInt(oPanelModule.GetPropertyValue(sPropertyName));
				bIsSlotOccupied[iNodeIndex]	= true;
				// Another LSN1500 also blocks the slot after its own, when that slot is within the
				// table.
				if(oNodeUnderConsideration != oPanelModule && oPanelModule.GetNodeName() == CTextSymbols.LSN1500_MODULE && iNodeIndex + 1 < bIsSlotOccupied.Length)
				{
					bIsSlotOccupied[iNodeIndex + 1]	= true;
				}
			}

			// With no existing nodes the fallback is slot 1; otherwise it is 0, meaning no free
			// slot unless the scan finds one.
			if (oExistingNodes.Count <= 0)
			{
				iNodeIndex = 1;
			}
			else
			{
				iNodeIndex = 0; //this is going to be 0 if no free nodes are available else it going to be overwritten.
			}

			// The scan runs from slot 1 up to iMaxValue. A normal module takes the first free
			// slot; an LSN1500 needs a free pair n and n+1, with n below iMaxValue. Example: with
			// max 8 and slots 1, 2 and 4 taken, a normal module gets 3, while an LSN1500 skips 3
			// because 4 is taken and gets 5.
			for(iModulesCounter = 1; iModulesCounter <= iMaxValue; iModulesCounter++)
			{
				if(false == bIsSlotOccupied[iModulesCounter])
				{
					if(true == bIsMixedModule)
					{
						if(iModulesCounter < iMaxValue)
						{
							if(bIsSlotOccupied[iModulesCounter + 1] == false)
							{
								// Assign new LSN1500 module an empty panel slot 7(S2000)/4(FAT50)/
								iNodeIndex = iModulesCounter;
								break;
							}
						}
						continue;
					}
					iNodeIndex = iModulesCounter;
					break;
				}
			}

			// Keeps the result within range before it is stored as text on the node.
			if(iNodeIndex > iMaxValue)
			{
				iNodeIndex = 0;
			}

			oNodeUnderConsideration.SetPropertyValue(sPropertyName, iNodeIndex.ToString());
		}

		public override bool IsPerNodeConsistencyCheckRequired(IConfigurationNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
		{
			// Every node handled by this dependency gets a per-node consistency check; the ref
			// parameters are left unchanged.
			return true;
		}

		public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, IConfigurationNode oCTreeNodeObject, List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, System.Windows.Forms.ProgressBar oProgressBar)
		{
			//Part of consistency Check.
			CConsistencyCheckResult oResult = new CConsistencyCheckResult(oCTreeNodeObject, this);
			// A result object is created for the node. It is added to oConsistencyCheckResults
			// only when it defines errors and the list exists, but it is returned either way.
			if (oResult.ErrorsDefined && oConsistencyCheckResults != null)
			{
				oConsistencyCheckResults.Add(oResult);
			}
			return oResult;
		}

        /// <summary>
        /// update slot no weather it fits into the channel or not
        /// <param name="oCurrentNode">specifies current node</param>
        /// <param name="oCurrentTreeNode">specifies current treenode</param>
        /// <param name="oOldProperties">specifies the property values before the update</param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			// Position of the slot property, or -1 when the node has none. oOldProperties is read
			// at the same position, so it must be ordered like the node's properties.
			int	iNodeSlotNumberPropertyIndex	= oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20008));
			try
			{
				if(oOldProperties != null && iNodeSlotNumberPropertyIndex != -1)
				{
					// RS232 targets are rewritten against the old slot; any exception from this
					// step is caught and ignored.
					RS232ModulesCheck(oCurrentNode, oOldProperties[iNodeSlotNumberPropertyIndex].ToString());
				}
			}
			catch(Exception)
			{
			}

			// For conventional modules at 2.7 and above, line supervision of each GLT port is
			// updated with the old slot before the base update runs.
			if (CTextSymbols.CONVENTIONAL_MODULE == oCurrentNode.GetNodeName() && m_oEnv.IsPanel_2_7_And_Above)
			{
				string sDisplayName = "";

				string sTempName = "";
				string sTempNumber = "";
				string sSlotName = "";
				string sMtsName = "";
				foreach (IConfigurationNode gltPort in oCurrentNode.m_oSubNodes)
				{
					if (gltPort.GetNodeName() == CTextSymbols.GLTPORT)
					{
						m_oHelperClass.GetDisplayName(gltPort, ref sTempName, ref sTempNumber, ref sSlotName, ref sMtsName, ref sDisplayName);
						string[] slotNoSplit = sDisplayName.Split('.');
						slotNoSplit[0] = oOldProperties[iNodeSlotNumberPropertyIndex].ToString();
						StringBuilder displayNameBuilder = new StringBuilder();
						displayNameBuilder.Append(slotNoSplit[0]);
						displayNameBuilder.Append(".");
						displayNameBuilder.Append(slotNoSplit[1]);
						displayNameBuilder.Append(".");
						displayNameBuilder.Append(slotNoSplit[2]);
						displayNameBuilder.Append(".");
						displayNameBuilder.Append(slotNoSplit[3]);
						string sCompleteCRM = displayNameBuilder.ToString();
						m_oHelperClass.UpdateLineSupervision(gltPort, sCompleteCRM);
					}
				}
			}

			// The base handler runs between the two conventional-module steps; its result is not
			// used.
			base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

			if (CTextSymbols.CONVENTIONAL_MODULE == oCurrentNode.GetNodeName() && m_oEnv.IsPanel_2_7_And_Above)
			{
				foreach (IConfigurationNode gltPort in oCurrentNode.m_oSubNodes)
				{
					if (gltPort.GetNodeName() == CTextSymbols.GLTPORT)
					{
						// After the base update, a GLT port holding a node under the key
						// "LINE_SUPERVISION" has that connected line updated through the helper.
						IConfigurationNode oLineToBeDeleted = gltPort.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
						if (oLineToBeDeleted != null)
						{
							m_oHelperClass.UpdateConnectedLine(gltPort, oLineToBeDeleted);
						}
					}
				}
			}

			if(m_oEnv.IsPanel_2_12_And_Above)
			{
				string resetOutputAddress = m_oEnv.GetResource(62466);
				if(iNodeSlotNumberPropertyIndex >= 0 && oCurrentNode.GetPropertyValue(iNodeSlotNumberPropertyIndex) != oOldProperties[iNodeSlotNumberPropertyIndex].ToString())
				{
					if(oCurrentNode.GetNodeName() == "HV_RELAY_MODULE" || oCurrentNode.GetNodeName() == "ENOT" || oCurrentNode.GetNodeName() == "BCMB_MODULE" || oCurrentNode.GetNodeName() == CTextSymbols.LV_RELAY_MODULE || oCurrentNode.GetNodeName() == "IO_MODULE_IOPORTS")
					{
						if (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0)
						{
							foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress)
							{
								IConfigurationNode value = kvPair.Value;
								if (oCurrentNode == value)
								{
									string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
									string[] outputResetActionSplit = outputResetActionProperty.Split('.');
									outputResetActionSplit[0] = oCurrentNode.GetPropertyValue(iNodeSlotNumberPropertyIndex);
									outputResetActionProperty = outputResetActionSplit[0] + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
									kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
								}
							}
						}
					}
					else if (oCurrentNode.GetNodeName() == CTextSymbols.LSN1500_MODULE || oCurrentNode.GetNodeName() == CTextSymbols.LSN300_MODULE)
					{
						// For LSN1500 and LSN300 modules, entries pointing at sensors under each
						// LSN_BUS are rewritten first, then entries pointing at the module itself.
						List<IConfigurationNode> oAllSensors = new List<IConfigurationNode>();
						foreach(IConfigurationNode oLineMain in oCurrentNode.m_oSubNodes)
						{
							if (oLineMain.GetNodeName() == "LSN_BUS" && m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0)
							{
								oAllSensors.Clear();
								LsniRasLogic.GetAllSensors(oLineMain, oAllSensors, false, false);

								foreach (IConfigurationNode oSensor in oAllSensors)
								{
									if (m_oEnv.AssignedOutputAddress.ContainsValue(oSensor))
									{
										foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress.Where(p => p.Value == oSensor))
										{
											string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
											string[] outputResetActionSplit = outputResetActionProperty.Split('.');
											outputResetActionSplit[0] = oCurrentNode.GetPropertyValue(iNodeSlotNumberPropertyIndex);
											outputResetActionProperty = outputResetActionSplit[0] + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
											kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
										}
									}
								}
							}
						}

						if (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0 && m_oEnv.AssignedOutputAddress.ContainsValue(oCurrentNode))
						{
							foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in m_oEnv.AssignedOutputAddress.Where(p => p.Value == oCurrentNode))
							{
								string outputResetActionProperty = kvPair.Key.GetPropertyValue(resetOutputAddress);
								string[] outputResetActionSplit = outputResetActionProperty.Split('.');
								outputResetActionSplit[0] = oCurrentNode.GetPropertyValue(iNodeSlotNumberPropertyIndex);
								outputResetActionProperty = outputResetActionSplit[0] + "." + outputResetActionSplit[1] + "." + outputResetActionSplit[2] + "." + outputResetActionSplit[3];
								kvPair.Key.SetPropertyValue(resetOutputAddress, outputResetActionProperty);
							}
						}
					}
				}
			}
			// Always true, whatever the base handler returned.
			return true;
		}
		#endregion

		#region AfterAddition event handling
		/// <summary>
        /// Handle the post-Addition stage while adding panel devices to panel.
        /// </summary>
        /// <param name="oNewAddedNode"></param>
        /// <param name="oNewAddedTreeNode"></param>
        /// <param name="oDragDropEffects"></param>
        /// <returns>true</returns>
		public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
		{
			// The base runs first; the new tree node then replaces whatever was stored under
			// NewSelectedTreeNode in the environment.
			base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
			m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
			m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewAddedTreeNode);
			if (m_oEnv.NetworkedMode && oNewAddedNode != null && oNewAddedNode.GetNodeName() == "HV_RELAY_MODULE")
			{
				// In standard operation for networked panels INPUT_RELAY has to be deleted. Deleted HV relay node shall not exist. This affects reloaded
				// panels too.
				IConfigurationNode oNode = oNewAddedNode.GetNode(CSubNodeConstants.Devices.INPUT_RELAY);
				// Pairs with GetConditionalSubNodes, which offers INPUT_RELAY for HV relay modules
				// at 2.1 and above. In networked mode, such a node is force-deleted right after
				// addition.
				if (oNode != null)
				{
					CDeletion oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
					oDeletion.ForcedDeleteNode(oNode, oNode.LinkedTreeNode);
				}
			}
			return true;
		}
		#endregion

        /// <summary>
        /// Handle the deletion of panel devices present in panel.
        /// </summary>
        /// <param name="oNodeToBeDeleted"></param>
        /// <param name="oTreeNodeToBeDeleted"></param>
        /// <returns></returns>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            // Removes AssignedOutputAddress entries tied to the deleted module. For non-LSN
            // modules, entries are removed by key (INPUT_RELAY descendants of HV relay modules,
            // direct children of conventional modules) and by value (the listed output modules).
            // For LSN1500 and LSN300 modules, entries valued at the module are removed, and
            // everything under their line mains is cleaned.
            if (oNodeToBeDeleted.GetNodeName() != CSubNodeConstants.Devices.LSN1500_MODULE && oNodeToBeDeleted.GetNodeName() != CSubNodeConstants.Devices.LSN300_MODULE)
            {
                if (oNodeToBeDeleted.GetNodeName() == "HV_RELAY_MODULE")
                {
                    if (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0)
                    {
                        List<IConfigurationNode> oInputRelayNodes = new List<IConfigurationNode>();
                        base.m_oHelperClass.GetAllOfSpecificName(oInputRelayNodes, oNodeToBeDeleted, CSubNodeConstants.Devices.INPUT_RELAY, true);
                        foreach (IConfigurationNode inputRelayNode in oInputRelayNodes)
                        {
                            if (m_oEnv.AssignedOutputAddress.ContainsKey(inputRelayNode))
                            {
                                m_oEnv.AssignedOutputAddress.Remove(inputRelayNode);
                            }
                        }
                    }
                }

                if (oNodeToBeDeleted.GetNodeName() == CTextSymbols.CONVENTIONAL_MODULE)
                {
                    if (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0)
                    {
                        foreach (IConfigurationNode childNode in oNodeToBeDeleted.m_oSubNodes)
                        {
                            if (m_oEnv.AssignedOutputAddress.ContainsKey(childNode))
                            {
                                m_oEnv.AssignedOutputAddress.Remove(childNode);
                            }
                        }
                    }
                }

                // An HV relay module passes through both the key cleanup above and this value
                // cleanup.
                if (oNodeToBeDeleted.GetNodeName() == "ENOT" || oNodeToBeDeleted.GetNodeName() == "BCMB_MODULE" || oNodeToBeDeleted.GetNodeName() == CSubNodeConstants.Devices.LV_RELAY_MODULE || oNodeToBeDeleted.GetNodeName() == "IO_MODULE_IOPORTS" || oNodeToBeDeleted.GetNodeName() == "HV_RELAY_MODULE")
                {
                    if (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0 && m_oEnv.AssignedOutputAddress.ContainsValue(oNodeToBeDeleted))
                    {
                        // ToList takes a snapshot of the matching pairs first, because removing
                        // from a Dictionary while enumerating it throws InvalidOperationException.
                        foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in (m_oEnv.AssignedOutputAddress.Where(p => p.Value == oNodeToBeDeleted).ToList()))
                        {
                            m_oEnv.AssignedOutputAddress.Remove(kvPair.Key);
                        }
                    }
                }
            }
            else
            {
                if (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0 && m_oEnv.AssignedOutputAddress.ContainsValue(oNodeToBeDeleted))
                {
                    foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in (m_oEnv.AssignedOutputAddress.Where(p => p.Value == oNodeToBeDeleted).ToList()))
                    {
                        m_oEnv.AssignedOutputAddress.Remove(kvPair.Key);
                    }
                }
                foreach (IConfigurationNode oLSNSubNode in oNodeToBeDeleted.m_oSubNodes)
                {
                    if (oLSNSubNode.GetNodeName() == CSubNodeConstants.Devices.LSN_BUS)
                    {
                        foreach (IConfigurationNode oLineMain in oLSNSubNode.m_oSubNodes)
                        {
                            if (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0)
                            {
                                // Each line main under an LSN_BUS is cleaned recursively, as long
                                // as the dictionary is not empty.
                                DeleteAssignedOutputAddressEntries(oLineMain);
                            }
                        }
                    }
                }
            }
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }

        /// <summary>
        /// This method handles the deletion of the entries in Assigned Output Address if sensor node are deleted.
        /// </summary>
        /// <param name="oSensor"></param>
        /// <returns></returns>
        private void DeleteAssignedOutputAddressEntries(IConfigurationNode oSensor)
        {
            // Stops as soon as the dictionary is missing or empty, both here and before each
            // recursion.
            if (m_oEnv.AssignedOutputAddress == null || m_oEnv.AssignedOutputAddress.Count == 0)
            {
                return;
            }
            // A node used as a target loses every entry pointing at it. Its own key entry is
            // removed only when it is not a target, so a node that is both keeps its key entry.
            if (m_oEnv.AssignedOutputAddress.ContainsValue(oSensor))
            {
                foreach (KeyValuePair<IConfigurationNode, IConfigurationNode> kvPair in (m_oEnv.AssignedOutputAddress.Where(p => p.Value == oSensor).ToList()))
                {
                    m_oEnv.AssignedOutputAddress.Remove(kvPair.Key);
                }
            }
            else if (m_oEnv.AssignedOutputAddress.ContainsKey(oSensor))
            {
                m_oEnv.AssignedOutputAddress.Remove(oSensor);
            }
            // Children are processed the same way, to any depth.
            if (oSensor.m_iNoOfSubNodes > 0)
            {
                if (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0)
                {
                    foreach (IConfigurationNode oSensorNode in oSensor.m_oSubNodes)
                    {
                        DeleteAssignedOutputAddressEntries(oSensorNode);
                    }
                }
            }
        }

        /// <summary>
        /// Over-ride default autoincrement functionality in case we are creating panel modules(Slot number) and we need to increment the slot number differently.
        /// </summary>
        protected override bool OverRideDefaultAutoIncrFunctionality(IConfigurationNode oCurrentNode, string sPropertyName, int iStartsWith, int iEndsWith, string sUniqueFor, string sScopeOfUniqueness)
        {
            // The base result is returned unchanged unless the node is of MP_SI type and the
            // property is the slot.
            bool bOverRide = base.OverRideDefaultAutoIncrFunctionality(oCurrentNode, sPropertyName, iStartsWith, iEndsWith, sUniqueFor, sScopeOfUniqueness);
            // For modules of the MP_SI type, the slot is picked from the gaps left by all panel
            // modules. USED_SI entries count by their 20005 value. An LSN1500 blocks n and n+1.
            // An empty value counts as 0.
            if (oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010)) == CTextSymbols.MP_SI_MODULE && sPropertyName == m_oEnv.GetResource(20008))
            {
                // Starts at iStartsWith. If iStartsWith exceeds iEndsWith, neither loop runs and
                // that value is stored.
                string sResultValue = iStartsWith.ToString();
                CTreeNodePanel oSelectedPanel = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, CTextSymbols.PANEL, true) as CTreeNodePanel;
                List<IConfigurationNode> oExistingNodes = new List<IConfigurationNode>();
                CBasicHelperClass.GetAllOfSpecificType(oExistingNodes, oSelectedPanel, CTextSymbols.PANELMODULES, false);
                // The node being numbered is excluded so its own current slot does not block it.
                oExistingNodes.Remove(oCurrentNode);
                // Holds boxed ints; ArrayList.Contains compares them with Equals, so the int
                // lookups below match.
                ArrayList oConflictingResultants = new ArrayList();

                for (int iChildCounter = 0; iChildCounter < oExistingNodes.Count; iChildCounter++)
                {

                    IConfigurationNode oChild = oExistingNodes[iChildCounter];
                    if (oChild.GetNodeName() == CTextSymbols.USED_SI)
                    {
                        oConflictingResultants.Add(CBasicHelperClass.ConvertToInt(oChild.GetPropertyValue(m_oEnv.GetResource(20005))));
                    }
                    else
                    {
                        oConflictingResultants.Add(CBasicHelperClass.ConvertToInt(oChild.GetPropertyValue(sPropertyName)));
                        if (oChild.GetNodeName() == CTextSymbols.LSN1500_MODULE)
                        {
                            oConflictingResultants.Add(CBasicHelperClass.ConvertToInt(oChild.GetPropertyValue(sPropertyName)) + 1);
                        }
                    }
                }
                int iVal2;

                // Picks the first value from iStartsWith to iEndsWith that is not in the conflict
                // list. When every value conflicts, the last iteration sets Zero.
                for (int iCounter = iStartsWith; iCounter <= iEndsWith; iCounter++)
                {
                    if (oConflictingResultants.Contains(iCounter))  //Need to compare agianst default resultant
                    {
                        if (iCounter == iEndsWith)
                        {
                            sResultValue = CTextSymbols.Zero;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        sResultValue = iCounter.ToString();
                        break;
                    }
                }

                // An LSN1500 repeats the scan, requiring both n and n+1 to be free. Example: with
                // 1, 2 and 4 taken and a range of 1 to 8, the first pass gives 3; the second skips
                // 3 because 4 is taken and gives 5.
                if (oCurrentNode.GetNodeName() == CTextSymbols.LSN1500_MODULE && sResultValue != CTextSymbols.Zero)
                {

                    for (int iCounter = iStartsWith; iCounter <= iEndsWith; iCounter++)
                    {
                        iVal2 = iCounter + 1;
                        if ((oConflictingResultants.Contains(iCounter)) || oConflictingResultants.Contains(iVal2))  //Need to compare agianst default resultant
                        {
                            if (iCounter == iEndsWith)
                            {
                                sResultValue = CTextSymbols.Zero;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            sResultValue = iCounter.ToString();
                            break;
                        }
                    }
                }
                oCurrentNode.SetPropertyValue(sPropertyName, sResultValue);
                // Returning true tells ExecuteAutoIncrDependency to skip its default fill for this
                // property.
                return true;
            }
            return bOverRide;

        }

        /// <summary>
        /// GetConditionalSubNodes will add conditional sub nodes to the node.
        /// </summary>
        /// <param name="oNodeInQuestion"></param>
        /// <param name="oConditionalSubNodes"></param>
        public override void GetConditionalSubNodes(IConfigurationNode oNodeInQuestion, List<IDefaultConfigurationNode> oConditionalSubNodes)
        {
            // Base sub-nodes are gathered first. At 2.1 and above, an HV relay module also gets
            // the INPUT_RELAY default node, which OnAfterAddition deletes again in networked mode.
            base.GetConditionalSubNodes(oNodeInQuestion, oConditionalSubNodes);
            if (m_oEnv.IsPanel_2_1_And_Above)
            {
                if (oNodeInQuestion != null)
                {
                    if (oNodeInQuestion.GetNodeName() == "HV_RELAY_MODULE")
                    {
                        oConditionalSubNodes.Add(m_oEnv.m_oDefaultNodesTable[CSubNodeConstants.Devices.INPUT_RELAY]);
                    }
                }
            }
        }

        /// <summary>
        /// OnSave method will update the values of properties of bcmb module values from auxillary power bcmb node.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public override bool OnSave(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // The base save runs first, and its status is what this method returns.
            bool bStatus = base.OnSave(oCurrentNode, oCurrentTreeNode);
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                if (oCurrentNode.GetNodeName() == "BCMB_MODULE")
                {
                    List<IConfigurationNode> oAuxPowerBCMBNodes = new List<IConfigurationNode>();
                    // Copies the resource-90917 value of each AUXPOWER_BCMB node under the BCMB
                    // module into the module: port "1" fills resource 63482, and any other port
                    // fills 63483. When several nodes write the same target, the last one wins.
                    m_oHelperClass.GetAllOfSpecificName(oAuxPowerBCMBNodes, oCurrentNode, "AUXPOWER_BCMB", false);
                    foreach (IConfigurationNode oAuxPowerBCMBNode in oAuxPowerBCMBNodes)
                    {
                        if (oAuxPowerBCMBNode.GetPropertyValue(CommonlyUsedResources.Port) == "1")
                        {
                            oCurrentNode.SetPropertyValue(m_oEnv.GetResource(CTextSymbols.txt63482), oAuxPowerBCMBNode.GetPropertyValue(m_oEnv.GetResource(CTextSymbols.txt90917)));
                        }
                        else
                        {
                            oCurrentNode.SetPropertyValue(m_oEnv.GetResource(CTextSymbols.txt63483), oAuxPowerBCMBNode.GetPropertyValue(m_oEnv.GetResource(CTextSymbols.txt90917)));
                        }
                    }
                }
            }
            return bStatus;
        }
        /// <summary>
        /// Assigned Output Dictionary entries will get updated with new node.
        /// </summary>
        /// <param name="oSubNode"></param>
        private void AssignedOutputDictionaryWithNewEntriesForCopy(IConfigurationNode oSubNode, IConfigurationNode oMovedNode)
        {
            // Registers oSubNode in AssignedOutputAddress. It points at the same target as an
            // existing entry with the same reset address when one exists, or otherwise at a target
            // located by slot. Dictionary.Add throws ArgumentException if oSubNode is already a
            // key.
            string sRestActionProperty = m_oEnv.GetResource(62466);
            string sRestAction = oSubNode.GetPropertyValue(sRestActionProperty);
            bool bKeyFound = false;
            if(m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0)
            {
                // FirstOrDefault returns a default pair with a null key and value when nothing
                // matches, which the comparison with default detects. A match whose value is null
                // also falls through to the slot search.
                var oAssignedOutputIndex = m_oEnv.AssignedOutputAddress.Where(p => p.Key.GetPropertyValue(sRestActionProperty) == sRestAction).FirstOrDefault();
                if (!oAssignedOutputIndex.Equals(default(KeyValuePair<IConfigurationNode, IConfigurationNode>)))
                {
                    bKeyFound = true;
                    if (oAssignedOutputIndex.Value != null)
                    {
                        m_oEnv.AssignedOutputAddress.Add(oSubNode, oAssignedOutputIndex.Value);
                    }
                    else
                    {
                        bKeyFound = false;
                    }
                }
            }
            if(!bKeyFound)
            {
                CRVPCalculator m_oRVPCalculator = new CRVPCalculator(m_oEnv);
                // Fallback: the first dotted part of the reset address is taken as a slot and
                // matched against the "slot" property of the panel's sub-nodes, skipping ONBOARD
                // and Logical_Grouping nodes. Only the first match is used, and no entry is added
                // when none matches.
                string[] sRestActionSplit = sRestAction.Split('.');
                IConfigurationNode oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oMovedNode, "PANEL", true);
                foreach (IConfigurationNode oPanelSubNode in oPanelNode.m_oSubNodes)
                {
                    if (oPanelSubNode.GetNodeName() != CTextSymbols.ONBOARD && !oPanelSubNode.IsType("Logical_Grouping"))
                    {
                        string sSlotNumber = oPanelSubNode.GetPropertyValue("slot");
                        if (sRestActionSplit[0] == sSlotNumber)
                        {
                            IConfigurationNode oOutput = null;
                            // When the dictionary does not exist yet, it is created and filled by
                            // the same rules as the branch below, then the method returns.
                            if (m_oEnv.AssignedOutputAddress == null)
                            {
                                m_oEnv.AssignedOutputAddress = new Dictionary<IConfigurationNode, IConfigurationNode>();
                                if (oPanelSubNode.GetNodeName() == CSubNodeConstants.Devices.LSN1500_MODULE || oPanelSubNode.GetNodeName() == CSubNodeConstants.Devices.LSN300_MODULE)
                                {
                                    oOutput = m_oRVPCalculator.GetSenoreInLSNModuleFromPhysicalAddress(sRestAction, oPanelSubNode);
                                    if (oOutput != null)
                                    {
                                        if (oOutput.m_oParent.GetNodeName() == "NSB100" || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_OUT8IN2 ||
                                        oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_OUT1_IN1 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_OUT2_D ||
                                         oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_OUT2 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.RLHVI ||
                                        oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_RLE || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_RELAY1_D ||
                                        oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_RELAY1 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_RELAY8 ||
                                        oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_TI13 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.NTK100 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_IN8R1)
                                        {
                                            m_oEnv.AssignedOutputAddress.Add(oSubNode, oOutput.m_oParent);
                                        }
                                        else
                                        {
                                            m_oEnv.AssignedOutputAddress.Add(oSubNode, oPanelSubNode);
                                        }
                                    }
                                    else
                                    {
                                        m_oEnv.AssignedOutputAddress.Add(oSubNode, oPanelSubNode);
                                    }
                                }
                                else
                                {
                                    m_oEnv.AssignedOutputAddress.Add(oSubNode, oPanelSubNode);
                                }
                                return;
                            }
                            else if (oPanelSubNode.GetNodeName() == CSubNodeConstants.Devices.LSN1500_MODULE || oPanelSubNode.GetNodeName() == CSubNodeConstants.Devices.LSN300_MODULE)
                            {
                                // In an LSN module, CRVPCalculator locates the device at the full
                                // reset address. If that device's parent is one of the listed LSN
                                // output device types, the entry targets the parent; otherwise it
                                // targets the module itself.
                                oOutput = m_oRVPCalculator.GetSenoreInLSNModuleFromPhysicalAddress(sRestAction, oPanelSubNode);
                                if (oOutput != null)
                                {
                                    if (oOutput.m_oParent.GetNodeName() == "NSB100" || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_OUT8IN2 ||
                                        oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_OUT1_IN1 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_OUT2_D ||
                                         oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_OUT2 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.RLHVI ||
                                        oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_RLE || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_RELAY1_D ||
                                        oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_RELAY1 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_RELAY8 ||
                                        oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_TI13 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.NTK100 || oOutput.m_oParent.GetNodeName() == CSubNodeConstants.Devices.LSNI_IN8R1)
                                    {
                                        m_oEnv.AssignedOutputAddress.Add(oSubNode, oOutput.m_oParent);
                                    }
                                    else
                                    {
                                        m_oEnv.AssignedOutputAddress.Add(oSubNode, oPanelSubNode);
                                    }
                                }
                                else
                                {
                                    m_oEnv.AssignedOutputAddress.Add(oSubNode, oPanelSubNode);
                                }
                            }
                            else
                            {
                                // Modules other than LSN modules are always the target themselves.
                                m_oEnv.AssignedOutputAddress.Add(oSubNode, oPanelSubNode);
                            }
                            return;
                        }
                    }
                }
            }
        }
    }
}
