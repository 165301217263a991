/*
 * Adjusts the Si numbers of NAC-type devices moved between LSN modules, computes CRC16 checksums
 * over the network configuration, and gates node copy and addition in the configuration tree.
 * UpdateMovedSounders walks the moved subtree and uses ClearNodes to drop the moved device's own
 * relatives from the list of conflicting Si holders. Conflicts and overflow go to the shared
 * CMoveMessageDlg. CalculateCRC builds one delimited string from network, switch, LZ mapping and
 * per-network-node data, then writes CRC16 values onto the EXPORTS, IMPORTS and NODES nodes.
 * GetRecursiveChecksum, PredicateSwitch and PredicatePort supply parts of that string; the
 * IsNodeAdditionPossible overloads count existing remote keypads and server nodes against fixed
 * limits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.DiagramReports;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.ConfigControl
{
	public partial class CCFPNodeControl : CNodeControl
	{
		// Moved updated overlapping Si's should be there.
		public void UpdateMovedSounders(IConfigurationNode movedNode, IConfigurationNode oldLSNModule, IConfigurationNode newLSNModule, int groups, ArrayList existingGroups, CMoveMessageDlg moveMessageDialog)
		{
			// Only sounders, strobes and LSN_NAC nodes carry a NAC Si; any other node skips
			// straight to the recursion over its children.
			if (movedNode.IsSounder() || movedNode.IsStrobe() || movedNode.GetNodeName() == "LSN_NAC")
			{
				int maxNac = _configurationLimitsApi.MaxNacGroups();
				IConfigurationNode movedNAC = null;
				// For an LSN_NAC the Si lives on its LSN_NAC_Zone child, so that child is the node
				// checked and reported from here on.
				if (movedNode.GetNodeName() == "LSN_NAC")
				{
					movedNAC = movedNode.GetNode("LSN_NAC_Zone");
				}
				else
				{
					movedNAC = movedNode;
				}
				List<IConfigurationNode> arrayList = new List<IConfigurationNode>();
				// Searches oldLSNModule for nodes matching the paired property names and values:
				// Si type MP_SI_NAC and the moved NAC's Si number. The result is the set of nodes
				// that share this Si.
				m_oHelperClass.SearchForNode(false, true, true, null, arrayList, oldLSNModule, new String[]{m_oCommonlyUsedResources.SiType, m_oCommonlyUsedResources.SiNumber}, new String[]{"MP_SI_NAC", movedNAC.GetPropertyValue(m_oCommonlyUsedResources.SiNumber)});
				// The moved NAC itself is taken out, so a non-empty list means other nodes in the
				// old module still use the same Si.
				arrayList.Remove(movedNAC);
				String sSiNumber = movedNAC.GetPropertyValue(m_oCommonlyUsedResources.SiNumber);

				// The LSN_TTAP case needs extra bookkeeping: descendants and ancestors of the
				// moved node sharing the Si are not counted as conflicts, and groups are tallied.
				if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oldLSNModule) == "LSN_TTAP")
				{
					// Bug #910530 - CPWA: Moving LSN-IA out of a LSN TTAP BUS fails
					if (movedNode.m_iNoOfSubNodes > 0)
					{
						// groups is passed by value, so this increment is seen only by this call
						// and the recursive calls it makes. existingGroups is one list shared by
						// the whole recursion, which keeps an Si number from being counted twice.
						if (arrayList.Count > 0 && !existingGroups.Contains(sSiNumber))
						{
							existingGroups.Add(sSiNumber);
							++groups;
						}
						// Removes the moved node's own descendants that carry the same Si, since
						// they move along with it.
						ClearNodes(movedNode, arrayList, true, sSiNumber);
					}

					// 5097 - Moved Overlapped Si's contains 254th Associated Si Also.
					// Even Though Errors 2135 & 1732 gets dialog
					if (arrayList.Count > 0 && CBasicHelperClass.ConvertToInt(sSiNumber) > 0)
					{
						// A remaining conflict with a positive Si number is reported through the
						// dialog; Si 0 is never reported.
						moveMessageDialog.AddElement(movedNAC);
					}
					// Walks upward from the moved node and removes ancestors with the same Si,
					// stopping below LSN_BUS.
					ClearNodes(movedNode, arrayList, false, sSiNumber);
				}
				else if (arrayList.Count > 0 || existingGroups.Count > 0)
				{
					// Outside TTAP, any remaining conflict, or any group already seen earlier in
					// the recursion, reports the moved NAC when its Si number is positive.
					if (CBasicHelperClass.ConvertToInt(sSiNumber) > 0)
					{
						moveMessageDialog.AddElement(movedNAC);
					}
				}

				// Finds the owning panel and collects the NAC groups of the same type already
				// present under newLSNModule, for the limit check below.
				CTreeNodePanel parent = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(movedNAC, "PANEL", true);
				ArrayList existingNacGroups = new ArrayList();
				m_oHelper.GetAllNacGroups(existingNacGroups, parent.NacGroupAdminNode, newLSNModule, NacGroupLogic.GetNacGroupType(movedNode));

				if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oldLSNModule) == "LSN_TTAP")
				{
					// Every error node in the dialog whose NAC group type is defined counts as one
					// more group.
					for (int counter = 0; counter < moveMessageDialog.ErrorCount; counter++)
					{
						if (NacGroupLogic.GetNacGroupType(moveMessageDialog.GetErrorNode(counter)) != NacGroupType.NotDefined)
						{
							++groups;
						}
					}
					// With no errors yet, the moved Si itself counts as a new group, once per Si
					// number.
					if (moveMessageDialog.ErrorCount == 0 && !existingGroups.Contains(sSiNumber))
					{
						existingGroups.Add(sSiNumber);
						++groups;
					}
				}

				// Example: with a limit of 10, 3 counted groups and 7 existing groups give 10 >=
				// 10. The NAC is then taken off the conflict list and, if its Si is positive,
				// listed as a zero element instead.
				if (groups + existingNacGroups.Count >= maxNac)
				{
					moveMessageDialog.RemoveElement(movedNAC);
					if (CBasicHelperClass.ConvertToInt(sSiNumber) > 0)
					{
						moveMessageDialog.AddZeroElement(movedNAC);
					}
				}
			}

			// Recursive call for each child node of moved object
			if (movedNode.m_iNoOfSubNodes > 0)
			{
				// Children get this call's groups value, so counts added for a child do not reach
				// its siblings.
				foreach (IConfigurationNode node1 in movedNode.m_oSubNodes)
				{
					UpdateMovedSounders(node1, oldLSNModule, newLSNModule, groups, existingGroups, moveMessageDialog);
				}
			}
		}

		// Removes the nodes below the 'oBelow' node if the Associated Si matches with 'iSiNumber'
		private void ClearNodes(IConfigurationNode oBelow, List<IConfigurationNode> oArrayList, bool bBelow, String sSiNumber)
		{
			// bBelow true searches the whole subtree under oBelow. False walks up the parent chain
			// instead.
			if (bBelow)
			{
				foreach (IConfigurationNode tempNode in oBelow.m_oSubNodes)
				{
					// Every descendant with the matching Si is removed from the conflict list, and
					// its own children are checked as well.
					if (sSiNumber == tempNode.GetPropertyValue(m_oCommonlyUsedResources.SiNumber))
					{
						oArrayList.Remove(tempNode);
					}

					if (tempNode.m_iNoOfSubNodes > 0)
					{
						ClearNodes(tempNode, oArrayList, bBelow, sSiNumber);
					}
				}
			}
			else
			{
				// The parent is compared before the LSN_BUS test. An LSN_BUS parent with the
				// matching Si is still removed, but the walk goes no higher.
				if (sSiNumber == oBelow.m_oParent.GetPropertyValue(m_oCommonlyUsedResources.SiNumber))
				{
					oArrayList.Remove(oBelow.m_oParent);
				}
				// LSN_BUS is parent for LSN_TTAP, removing that check
				if (oBelow.m_oParent.GetNodeName() != "LSN_BUS")
				{
					ClearNodes(oBelow.m_oParent, oArrayList, bBelow, sSiNumber);
				}
			}
		}

		//---------------------------------------------------------------------------------
		//	FUNCTION:	Calculates CRC on panel.
		//	INPUTS:		None
		//	RESULT:		Calculated CRC.
		//---------------------------------------------------------------------------------
		public override void CalculateCRC()
		{
			// Every value below is joined with "." and "|" separators in a fixed order. Changing
			// the order or the separators changes the resulting CRC16 values.
			HashCompute oMD5 = new HashCompute();
			String sCString = "";

			List<IConfigurationNode> arrayList = new List<IConfigurationNode>();

			// Property names are resolved through environment resources, not literals, so each
			// GetSaveValue and GetPropertyValue below reads the property the resource names.
			String sApplicationCRC = m_oEnv.GetResource(70026);
			String sCalculatedCRC1 = m_oEnv.GetResource(70027);
			String sConfirmedCRC1 = m_oEnv.GetResource(70028);
			String sExportedDataName = m_oEnv.GetResource(70053);
			String sExportedDataService = m_oEnv.GetResource(70054);
			String sImportedDataName = m_oEnv.GetResource(70055);
			String sInterfaceMode = m_oEnv.GetResource(70056);
			String sInterfaceType = m_oEnv.GetResource(70057);
			String sNodeId = m_oEnv.GetResource(70058);
			String sNodeType = m_oEnv.GetResource(70059);
			String sConfirmedCRC = m_oEnv.GetResource(70030);
			String sOPCPortNo = m_oEnv.GetResource(70065);
			String sRGBName = m_oEnv.GetResource(70068);
			String sSID = m_oEnv.GetResource(20003);
			String sSerInterface = m_oEnv.GetResource(70069);
			String sSyncMode = m_oEnv.GetResource(70040);
			String sIsBackupNeworkNode = m_oEnv.GetResource(70078);
			String sPortConnector = m_oEnv.GetResource(91294);
			String sConnectivityType = m_oEnv.GetResource(91295);

			#region NetworkCRC
			// The backup-network flag goes first, followed by remote service data and condition
			// monitoring data.
			IConfigurationNode oNetworkNode = m_oEnv.m_oSubNodes[0].GetNode("NETWORK_INFO");
			if (oNetworkNode != null)
			{
				sCString += m_oHelperClass.GetSaveValue(sIsBackupNeworkNode, oNetworkNode);
				sCString += "|";
			}
			#region  AV MonitorService
			sCString += CalculateCRCForRemoteServiceData();
			#endregion AV MonitorService
			sCString += CalculateCRCForConditionMonitoring();

			// Panels of version 2.8 and above also include switch and port properties. FindAll is
			// called only so PredicateSwitch runs on every switch, and PredicateSwitch fills
			// sSwitchProperties as it goes.
			if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
			{
				IConfigurationNode oSwitches = m_oEnv.m_oSubNodes[0].GetNode("SWITCHES");
				if (oSwitches != null)
				{
					List<IConfigurationNode> arrlist = new List<IConfigurationNode>();
					sSwitchProperties = string.Empty;
					List<IConfigurationNode> arrListSwitches = oSwitches.m_oSubNodes.FindAll(PredicateSwitch);
					if (arrListSwitches.Count > 0)
					{
						sCString = sSwitchProperties;
					}
				}
			}

			// Configured LZ state mappings are appended as a depth-first text dump when the
			// mapping node exists.
			IConfigurationNode oLZMapping = m_oEnv.m_oSubNodes[0].GetNode("LZ_STATE_MAPPING");
			if (oLZMapping != null)
			{
				sCString += GetChecksumForLZMapping(oLZMapping);
			}
			#endregion
			#region NodesCRC
			try
			{
				// Each NETWORK node under NODES adds its own fields. If there are none, the CRC
				// covers only the text gathered above.
				IConfigurationNode tempSub = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oSubNodes[0], "NODES", false);
				m_oHelperClass.GetAllOfSpecificName(arrayList, tempSub, "NETWORK", false);
				if (arrayList != null)
				{
					if (arrayList.Count > 0)
					{
						foreach (CTreeNodeNetwork node in arrayList)
						{
							String sCString1 = "";
							String sCString2 = "";
							String sCString3 = "";

							List<IConfigurationNode> oExports = new List<IConfigurationNode>();
							List<IConfigurationNode> oImports = new List<IConfigurationNode>();
							List<IConfigurationNode> oNIArray = new List<IConfigurationNode>();

							// Net group and node, exported and imported data, confirmed CRC, SID,
							// OPC port and RGB name are written dot-separated. Version 2.8+ panels
							// then add three port-related values with no separator between them.
							sCString += String.Format("{0}.{1}.{2}.{3}.{4}.{5}.{6}.{7}.{8}.", node.NetGroup, node.NetNode, m_oHelperClass.GetSaveValue(sExportedDataName, node), m_oHelperClass.GetSaveValue(sExportedDataService, node), m_oHelperClass.GetSaveValue(sImportedDataName, node), m_oHelperClass.GetSaveValue(sConfirmedCRC, node), m_oHelperClass.GetSaveValue(sSID, node), m_oHelperClass.GetSaveValue(sOPCPortNo, node), m_oHelperClass.GetSaveValue(sRGBName, node));   //Bug #879523
                            if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                            {
                                sCString += m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91404), node);
                                sCString += m_oHelperClass.GetSaveValue(m_oCommonlyUsedResources.PortNumber, node);
                                sCString += m_oHelperClass.GetSaveValue(sPortConnector, node);
                            }
                            // The serial interface and sync mode close this node's header, ending
                            // in "|".
                            sCString += m_oHelperClass.GetSaveValue(sSerInterface,node) + "." + m_oHelperClass.GetSaveValue(sSyncMode,node) + "|";
							string spanning_properties = string.Empty;
							// Spanning tree settings, when present, add one more "|"-terminated
							// record.
							IConfigurationNode oSpanningTree = node.GetNonVisibleNode("SPANNING_TREE");
							if (oSpanningTree != null)
							{
								spanning_properties += m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91405), oSpanningTree) + "." + oSpanningTree.GetPropertyValue(m_oEnv.GetResource(91406)) + "." + oSpanningTree.GetPropertyValue(m_oEnv.GetResource(91407)) + "." + oSpanningTree.GetPropertyValue(m_oEnv.GetResource(91408)) + "." + oSpanningTree.GetPropertyValue(m_oEnv.GetResource(91409)) + "|"; // Spanning Tree for LSN-3 9000 moving in
							}
							sCString += spanning_properties;
							// Exports, imports, replicated Sis, used Sis and net interfaces are
							// each collected from their own container node. A missing container
							// leaves its list empty.
							IConfigurationNode oExportsNode = CExtendedHelperClass.SetSelectedTreeNode(node, "EXPORTS", false);
							if (oExportsNode != null)
							{
								m_oHelperClass.GetAllOfSpecificName(oExports, oExportsNode, "REPLICATED_COUNTER", true, false);
							}

							IConfigurationNode oImportsNode = CExtendedHelperClass.SetSelectedTreeNode(node, "IMPORTS", false);
							if (oImportsNode != null)
							{
								m_oHelperClass.GetAllOfSpecificName(oImports, oImportsNode, "USED_COUNTER", true, false);
							}

							List<IConfigurationNode> oReplicatedSis = new List<IConfigurationNode>();
							IConfigurationNode oReplicatedSiNode = CExtendedHelperClass.SetSelectedTreeNode(node, "REPLICATED_SIS", false);
							if (oReplicatedSiNode != null)
							{
								m_oHelperClass.GetAllOfSpecificName(oReplicatedSis, oReplicatedSiNode, "REPLICATED_SI", true, false);
							}

							List<IConfigurationNode> oUsedSis = new List<IConfigurationNode>();
							IConfigurationNode oUsedSiNode = CExtendedHelperClass.SetSelectedTreeNode(node, "USED_SIS", false);
							if (oUsedSiNode != null)
							{
								m_oHelperClass.GetAllOfSpecificName(oUsedSis, oUsedSiNode, "USED_SI", true, false);
							}

							IConfigurationNode oNetInterface = CExtendedHelperClass.SetSelectedTreeNode(node, "NET_INTERFACES", false);
							if (oNetInterface != null)
							{
								m_oHelperClass.GetAllOfSpecificName(oNIArray, oNetInterface, "NET_INTERFACE", true, false);
							}

							// Each net interface adds mode, type, node id and node type, a 2.8+
							// extra value, then all CAN or Ethernet parameter values, and ends
							// with "|".
							foreach (IConfigurationNode _node1 in oNIArray)
							{
								sCString3 += _node1.GetPropertyValue(sInterfaceMode) + "." + _node1.GetPropertyValue(sInterfaceType) + "." + _node1.GetPropertyValue(sNodeId) + "." + _node1.GetPropertyValue(sNodeType) + ".";
                                if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                                {
                                    sCString3 += m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91410), _node1) + ".";
                                }
								IConfigurationNode oCANParam = _node1.GetNonVisibleNode("CAN_PARAM");
								// When a net interface has no CAN_PARAM node, ETHERNET_PARAM is
								// used here. Its values are then appended again by the next block,
								// so they appear twice in the text.
								if (oCANParam == null)
								{
									oCANParam = _node1.GetNonVisibleNode("ETHERNET_PARAM");
								}
								if (oCANParam != null)
								{
									foreach (string sProp in oCANParam.GetPropertyNames())
									{
										sCString3 += m_oHelperClass.GetSaveValue(sProp, oCANParam) + ".";
									}
								}
								IConfigurationNode oEthernetParam = _node1.GetNonVisibleNode("ETHERNET_PARAM");
								if (oEthernetParam != null)
								{
									foreach (string sProp in oEthernetParam.GetPropertyNames())
									{
										sCString3 += m_oHelperClass.GetSaveValue(sProp, oEthernetParam) + ".";
									}
								}

								sCString3 += "|";
							}

							// Only the net interface text feeds the overall string. The export and
							// import texts built below are hashed separately.
							sCString += sCString3;

							// Exports and replicated Sis give the text for the EXPORTS node's
							// confirmed CRC.
							foreach (IConfigurationNode _node in oExports)
							{
								sCString2 = sCString2 + _node.GetPropertyValue(sApplicationCRC) + "." + _node.GetPropertyValue(sCalculatedCRC1) + "." + m_oHelperClass.GetSaveValue(sImportedDataName, _node) + "|";
							}
							foreach (IConfigurationNode _node in oReplicatedSis)
							{
								sCString2 = sCString2 + _node.GetPropertyValue(sApplicationCRC) + "." + _node.GetPropertyValue(sCalculatedCRC1) + "." + m_oHelperClass.GetSaveValue(sImportedDataName, _node) + "|";
							}

							if (oExportsNode != null)
							{
								// The CRC16 result is stored as decimal text. Without an EXPORTS
								// node, the text is built but never stored.
								ushort uiCRC1 = oMD5.ComputeHash(Algorithm.CRC16, sCString2).GetUnsignedShort();
								oExportsNode.SetPropertyValue(sConfirmedCRC1, uiCRC1.ToString());
							}

							// Imports and used Sis supply the IMPORTS node's CRC, using only the
							// application and calculated CRC values.
							foreach (IConfigurationNode _node in oImports)
							{
								sCString1 = sCString1 + _node.GetPropertyValue(sApplicationCRC) + "." + _node.GetPropertyValue(sCalculatedCRC1) + "|";
							}

							foreach (IConfigurationNode _node in oUsedSis)
							{
								sCString1 = sCString1 + _node.GetPropertyValue(sApplicationCRC) + "." + _node.GetPropertyValue(sCalculatedCRC1) + "|";
							}

							if (oImportsNode != null)
							{
								ushort uiCRC1 = oMD5.ComputeHash(Algorithm.CRC16, sCString1).GetUnsignedShort();
								oImportsNode.SetPropertyValue(sConfirmedCRC1, uiCRC1.ToString());
							}
						}
					}
				}

				// The overall CRC16 is stored on NODES. An exception anywhere in this try block is
				// swallowed, so no further CRCs are written, including this one.
				ushort uiCRC = oMD5.ComputeHash(Algorithm.CRC16, sCString).GetUnsignedShort();
				tempSub.SetPropertyValue(sConfirmedCRC1, uiCRC.ToString());
			}
			catch
			{
				// Ignored
			}
			#endregion
		}

		/// <summary>
		/// Appends each switch's description and number, then runs PredicatePort over its ports for
		/// their text. Returning true keeps every switch in FindAll.
		/// </summary>
		private bool PredicateSwitch(IConfigurationNode oNode)
		{
			sSwitchProperties = sSwitchProperties + oNode.GetPropertyValue(sDescription) + "." + oNode.GetPropertyValue(sNumber) + ".";
			IConfigurationNode oPort = oNode.GetNonVisibleNode("PORTS");
			if (oPort != null)
			{
				oPort.m_oSubNodes.FindAll(PredicatePort);
			}
			return true;
		}

		/// <summary>
		/// Appends port number, connected netline number and line type for each port, each record
		/// ending in "|".
		/// </summary>
		private bool PredicatePort(IConfigurationNode oNode)
		{
			sSwitchProperties = sSwitchProperties + oNode.GetPropertyValue(sPortNumber) + "." + oNode.GetPropertyValue(sConnectedToNetlineNbr) + "." + oNode.GetPropertyValue(slineType) + "|";

			return true;
		}

		/// <summary>
		/// Returns an empty string when there is no mapping node or no CONFIGURED_MAPPINGS child,
		/// so it adds nothing to the CRC text.
		/// </summary>
		protected string GetChecksumForLZMapping(IConfigurationNode oLZMApping)
		{
			string strChecksum = "";
			if (oLZMApping != null)
			{
				IConfigurationNode oConfiguredMappings = oLZMApping.GetNode("CONFIGURED_MAPPINGS");
				if (oConfiguredMappings != null)
				{
					strChecksum = GetRecursiveChecksum(oConfiguredMappings);
				}
			}

			return strChecksum;
		}

		/// <summary>
		/// Builds a depth-first string: this node's property values, then all visible subnodes,
		/// then all non-visible subnodes, each handled the same way.
		/// </summary>
		protected string GetRecursiveChecksum(IConfigurationNode oConfiguredMappings)
		{
			string strChecksum = "";
			// property should also be included here
			CLZMappingRelated lzMapping = new CLZMappingRelated(m_oEnv);
			if (oConfiguredMappings.m_iNoOfProperties > 0)
			{
				foreach (string propertyName in oConfiguredMappings.GetPropertyNames())
				{
					// Enum-typed properties are translated through the enums translator before
					// being appended, so the text holds translated values instead of raw stored
					// ones.
					CPropertyModifiers modifiers = oConfiguredMappings.m_oDefaultNode.GetDefaultPropertyModifier(propertyName);
					string propertyVal = oConfiguredMappings.GetPropertyValue(propertyName);
					if (modifiers.EnumSpecified)
					{
						propertyVal = m_oEnumsTranslator.TranslateEnums(propertyVal, modifiers.Enum, false);
					}
					strChecksum += propertyVal + "|";
				}
			}
			if (oConfiguredMappings.m_iNoOfSubNodes > 0)
			{
				foreach (IConfigurationNode mapping in oConfiguredMappings.m_oSubNodes)
				{
					strChecksum += GetRecursiveChecksum(mapping);
				}
			}
			if (oConfiguredMappings.m_oNonVisibleSubNodes != null && oConfiguredMappings.m_oNonVisibleSubNodes.Count > 0)
			{
				foreach (IConfigurationNode nonVisibleNode in oConfiguredMappings.m_oNonVisibleSubNodes)
				{
					strChecksum += GetRecursiveChecksum(nonVisibleNode);
				}
			}
			return strChecksum;
		}

		/// <summary>
		/// Recursively visits oNode and all its subnodes, updating aux power for each LSNI_CONV4
		/// node through its dependency object.
		/// </summary>
		private void ExecuteConv4AuxPowerDependency(IConfigurationNode oNode)
		{
			try
			{
				if (oNode != null)
				{
					if (oNode.GetNodeName() == "LSNI_CONV4")
					{
						((CLSNiConvDependency)m_oDependencyManager.GetDependencyObject(oNode)).UpdateAuxPowerForConv4(oNode);
					}
					// Each recursive call has its own try/catch. A failure in one child does not
					// stop its siblings, but a failure on this node's own update skips its
					// children.
					for (int iCounter = 0; iCounter < oNode.m_iNoOfSubNodes; iCounter++)
					{
						ExecuteConv4AuxPowerDependency(oNode.m_oSubNodes[iCounter]);
					}
				}
			}
			catch
			{
				// Ignored
			}
		}

		// 3.3 : Recreating Report Dialog after Closing
		private void oFrmDiarpt_Closing(Object sender, CancelEventArgs e)
		{
			// Disposing and clearing the field lets the next request create a new report dialog.
			oFrmDiarpt.Dispose();
			oFrmDiarpt = null;
		}

		// Issue :- 276481
		private void oNetTop_Closing(Object sender, CancelEventArgs e)
		{
			// The network topology window is disposed and its field cleared in the same way.
			oNetTopology.Dispose();
			oNetTopology = null;
		}

		/// <SUMMARY>
		/// Functionality to check whether it is possible to add a child node under a particular parent node
		/// </SUMMARY>
		/// <param name="InsertBelow">Tree Node under which child node is to be added</param>
		/// <param name="NodeToInsert">Child node that is supposed to be inserted</param>
		/// <param name="iNoOfTimes">Unused. No. of times the node is supposed to be added</param>
		/// <param name="iMaxSpecified">Unused. Maximum no. of nodes of type NodeToInsert</param>
		/// <param name="bNormalizeFirst">Unused. Whether normalize should be performed on the parent node</param>

		public override bool IsAdditionPossible(TreeNode InsertBelow, String NodeToInsert, int iNoOfTimes, int iMaxSpecified, bool bNormalizeFirst)
		{
			bool bRet = false;
			// When the current tree node is a remote keypad, only node types it allows are passed
			// to the base check; every other type is refused.
			if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) || m_oNetworkCheck.IsAllowedForRemoteKeypad(NodeToInsert))
			{
				bRet = base.IsAdditionPossible(InsertBelow, NodeToInsert, iNoOfTimes, iMaxSpecified, bNormalizeFirst);
			}
			return bRet;
		}

		/// <SUMMARY>
		/// Functionality that does the actual copy of node to the given tree node
		/// </SUMMARY>
		/// <param name="oBelow">Tree Node under which node is to be copied</param>
		/// <param name="oCopy">Source node that is supposed to copied</param>
		/// <param name="iAtIndex">index at which node is to be placed</param>
		/// <param name="bDuplicate">Whether to create a duplicate name for the copied node?</param>
		/// <param name="bIsLabelRequired">Whether to create a label for the copied node? Possibly during a group paste</param>
		/// <param name="iCopyNumberOfTimes">No. of times the node is supposed to added</param>

		protected override void ProcessCopy(IConfigurationNode oBelow, IConfigurationNode oCopy, int iAtIndex, bool bDuplicate, bool bIsLabelRequired, int iCopyNumberOfTimes)
		{
			// Code to check if Node is ReadOnly for Viewer
			IConfigurationNode oParent = oBelow;
			// Any READONLY key on the target blocks the copy and shows its text together with the
			// node's display name.
			if (!(oParent.GetValueOfKey("READONLY") == null))
			{
				BRATEZA.UTIL.CMessageBox.Show(oParent.GetValueOfKey("READONLY").ToString() + " " + oParent.m_sDisplayName);
				return;
			}

			if(oParent is CTreeNodePanel)
			{
				CTreeNodePanel panelNode = (oParent as CTreeNodePanel);
				// With deferred loading, a panel whose UI is not loaded has to be loaded before a
				// paste. Declining the prompt cancels the copy.
				if (m_oEnv.DeferredLoading)
				{
					if (!panelNode.IsUILoaded)
					{
						if (DialogResult.Yes == BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						{
							LoadUnloadNetwork(panelNode, true, false);
						}
						else
						{
							return;
						}
					}
				}
			}

			// 4.4 SPD UC08 US12 Trigger intertwinment dialog
			if (oCopy.GetNodeName() == "RULE_STATE_BLOCK" || oCopy.GetNodeName() == "RULE_EVENT")
			{
				// Rule state blocks and rule events open the template dialog instead of being
				// copied. ProcessCopy ends here whatever the dialog returns.
				CManageTemplates oForm = new CManageTemplates(m_oEnv, oCopy, oBelow);
				oForm.ShowDialog();
				return;
			}

			// The target itself is passed to the remote keypad allowance check. Only if that check
			// passes does the base copy run.
			if (!m_oNetworkCheck.IsRemoteKeyPad(oBelow) || m_oNetworkCheck.IsAllowedForRemoteKeypad(oBelow))
			{
				base.ProcessCopy(oBelow, oCopy, iAtIndex, bDuplicate, bIsLabelRequired, iCopyNumberOfTimes);
			}
		}

		/// <summary>
		/// Counts either remote keypads or server nodes (OPC, MCP and FSI together) in the list and
		/// compares the count to the limit. Every list item is cast to CTreeNodeNetwork.
		/// </summary>
		private bool IsNodeAdditionPossible(List<IConfigurationNode> oNetworkNodeList, bool bRemoteKeyPad, bool bOPCServer)
		{
			bool IsPossible = true;
			int i = 0;
			const int iMaxRkPanels = 3;
			const int iMaxOPCServers = 1;
			int iMaxServers = 0;
			foreach (CTreeNodeNetwork oMyNode in oNetworkNodeList)
			{
				if (bRemoteKeyPad)
				{
					if (m_oNetworkCheck.IsRemoteKeyPad(oMyNode))
					{
						i++;
					}
				}
				else if (bOPCServer)
				{
					if (m_oNetworkCheck.IsOPCServerNode(oMyNode) ||
							m_oNetworkCheck.IsMCPServerNode(oMyNode) ||
							m_oNetworkCheck.IsFSIServerNode(oMyNode))
					{
						i++;
					}
				}
			}
			if (bRemoteKeyPad)
			{
				// Electrician panels of version 2.14 and above allow one remote keypad; others
				// allow three. Example: two existing keypads on an older panel give 2 < 3, so
				// addition is possible.
				if (m_oEnv.IsElectricianPanel_2_14_And_Above)
				{
					iMaxServers = 1;
				}
				else
				{
					iMaxServers = iMaxRkPanels;
				}
			}
			else if (bOPCServer)
			{
				// OPC, MCP and FSI servers share a single slot here. If neither flag is set, the
				// limit stays 0 and the count is 0, so 0 >= 0 returns false.
				iMaxServers = iMaxOPCServers;
			}
			if (i >= iMaxServers)
			{
				IsPossible = false;
			}
			return IsPossible;
		}

		/// <summary>
		/// Counts only nodes of the category of sNodeType and stops once the count reaches its
		/// limit. An unrecognised type returns true.
		/// </summary>
		private bool IsNodeAdditionPossible(List<IConfigurationNode> oNetworkNodeList, string sNodeType)
		{
			bool IsPossible = true;
			const int iMaxRkPanels = 3;
			const int iMaxOPCServers = 1;
			const int iMaxFsiServers = 1;
			const int iMaxMCPServers= 1;
			int nFSIServerCount = 0;
			int nRKCounter = 0;
			int nOPCCounter = 0;
			int nMCPCounter= 0;
			foreach (CTreeNodeNetwork oMyNode in oNetworkNodeList)
			{
				if (sNodeType == "FPA5000_RK" || sNodeType == "FPA5000_RK-C" || sNodeType == "FMR_8000")
				{
					if (m_oNetworkCheck.IsRemoteKeyPad(oMyNode))
					{
						nRKCounter++;
						// Example: the first two keypads raise the count to 2. A third raises it
						// to 3, which meets the limit, so addition is refused.
						if (nRKCounter >= iMaxRkPanels)
						{
							IsPossible = false;
							break;
						}
					}
				}
				else if (sNodeType == "OPC_SERVER")
				{
					if (m_oNetworkCheck.IsOPCServerNode(oMyNode))
					{
						nOPCCounter++;
						if (nOPCCounter >= iMaxOPCServers)
						{
							IsPossible = false;
							break;
						}
					}
				}
				//FSI-7000
				else if (sNodeType == "FSI_SERVER")
				{
					if (m_oNetworkCheck.IsFSIServerNode(oMyNode))
					{
						nFSIServerCount++;
						if (nFSIServerCount >= iMaxFsiServers)
						{
							IsPossible = false;
							break;
						}
					}
			
				}
				else if (sNodeType == "MCP_SERVER")
				{
					if (m_oNetworkCheck.IsMCPServerNode(oMyNode))
					{
						nMCPCounter++;
						if (nMCPCounter >= iMaxMCPServers)
						{
							IsPossible = false;
							break;
						}
					}
				}
			}
			return IsPossible;
		}
	}
}
