using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Replication (export) of SIs to the other panels of the network. Exporting an SI adds a
	/// REPLICATED_SI below the REPLICATED_SIS node of its network, linked both ways with the SI
	/// (LinkedNode); importing it into another network adds a USED_SI below that network's USED_SIS,
	/// linked to the export (CExportedSi.ExportedTo / CImportedSi.ImportedFrom). A "GROUP" export
	/// is only imported by the networks of its net group, a "NETWORK" export by every network.
	/// </summary>
	public class CReplicationOfMiscSis
	{
		/// <summary>
		/// The most SIs one panel exports.
		/// </summary>
		public const int MAX_REPLICATED_ITEMS = 1000;

		private const string GROUP_SCOPE = "GROUP";
		private const string NETWORK_SCOPE = "NETWORK";

		// Tree images of an exported SI (RevertIconsForDisplay of CReplicatedSIDependency turns
		// both back to the plain image 1).
		private const int IMAGE_EXPORTED_TO_NETWORK = 11;
		private const int IMAGE_EXPORTED_TO_GROUP = 12;
		private const int IMAGE_NOT_EXPORTED = 1;

		private readonly IEnvironment m_oEnv;
		private readonly CCommonlyUsedResources m_oResources;

		public CReplicationOfMiscSis(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
			m_oResources = CCommonlyUsedResources.GetInstance(oEnv);
		}

		private string GlobalIdProperty => m_oEnv.GetResource(70027);

		private CAddition Addition => m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;

		private static CTreeNodeNetwork NetworkOf(IConfigurationNode oNode) =>
			oNode == null ? null : CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true) as CTreeNodeNetwork;

		/// <summary>
		/// The REPLICATED_SI of the node: the node itself when it is one, else the export it is
		/// linked with.
		/// </summary>
		private static CExportedSi ExportOf(CExportableSi oNode)
		{
			if (oNode == null)
			{
				return null;
			}
			return oNode.GetNodeName() == "REPLICATED_SI" ? oNode as CExportedSi : oNode.LinkedNode as CExportedSi;
		}

		/// <summary>
		/// The number of SIs exported by the network of the node.
		/// </summary>
		public int GetReplicatedItemsCount(IConfigurationNode oNode)
		{
			var oAdmin = NetworkOf(oNode)?.ReplicatedSisAdmin;
			return oAdmin == null ? 0 : oAdmin.m_oSubNodes.Count(oSub => oSub.GetNodeName() == "REPLICATED_SI");
		}

		/// <summary>
		/// Exports the SI with group or network scope: a new REPLICATED_SI of its network is linked
		/// with it. An SI exported already only gets the new scope. bMultipleItems: one of several
		/// SIs exported in a row; the caller sorts the exports once afterwards, so the new export is
		/// appended.
		/// </summary>
		public void ExportSi(CExportableSi oSi, bool isGroupScope, bool bMultipleItems = false)
		{
			if (oSi == null)
			{
				return;
			}
			var sScope = isGroupScope ? GROUP_SCOPE : NETWORK_SCOPE;
			var oExported = oSi.LinkedNode as CExportedSi;
			if (oExported == null)
			{
				var oAdmin = NetworkOf(oSi)?.ReplicatedSisAdmin;
				if (oAdmin == null || Addition == null || GetReplicatedItemsCount(oAdmin) >= MAX_REPLICATED_ITEMS
					|| !m_oEnv.m_oDefaultNodesTable.TryGetValue("REPLICATED_SI", out var oDefault))
				{
					return;
				}
				var oAdded = new ArrayList();
				int iIndex = bMultipleItems ? oAdmin.m_oSubNodes.Count : -1;
				if (!Addition.AddNodes(oAdmin, oAdmin.LinkedTreeNode, oDefault, 1, true, iIndex, true, oAdded) || !(oAdded[0] is CExportedSi oNew))
				{
					return;
				}
				oExported = oNew;
				oExported.LinkedNode = oSi;
				oSi.LinkedNode = oExported;
			}
			oExported.SetPropertyValue(m_oResources.Scope, sScope);
			UpdatedPropertiesInExportedNode(oExported, true);
			UpdateTreeViewImage(oSi, true);
		}

		/// <summary>
		/// Imports the export into the network (see the other overload).
		/// </summary>
		public void ImportSi(CExportedSi oExported, CTreeNodeNetwork oNetwork, bool bAutoImport)
		{
			CImportedSi oImported = null;
			ImportSi(oExported, oNetwork, ref oImported, bAutoImport);
		}

		/// <summary>
		/// Imports the export into the network: a new USED_SI of the network, linked to the export,
		/// takes the SI type, label and global id of the export and the next free SI number of its
		/// type in the network. oImported receives the import (the one there already when the
		/// network holds one). Nothing is imported into the exporting network itself, nor a
		/// "GROUP" export into a network of another net group. bAutoImport: the SI number is chosen
		/// here (the only way the callers import).
		/// </summary>
		public void ImportSi(CExportedSi oExported, CTreeNodeNetwork oNetwork, ref CImportedSi oImported, bool bAutoImport)
		{
			oImported = null;
			var oExportingNetwork = NetworkOf(oExported);
			if (oExported == null || oNetwork == null || oExportingNetwork == null || oExportingNetwork == oNetwork)
			{
				return;
			}
			if (oExported.GetPropertyValue(m_oResources.Scope) == GROUP_SCOPE && oExportingNetwork.NetGroup != oNetwork.NetGroup)
			{
				return;
			}
			oImported = GetImportIn(oExported, oNetwork, true);
			if (oImported != null)
			{
				return;
			}
			var oAdmin = oNetwork.UsedSisAdmin;
			if (oAdmin == null || Addition == null || !m_oEnv.m_oDefaultNodesTable.TryGetValue("USED_SI", out var oDefault))
			{
				return;
			}
			var oAdded = new ArrayList();
			if (!Addition.AddNodes(oAdmin, oAdmin.LinkedTreeNode, oDefault, 1, true, -1, true, oAdded) || !(oAdded[0] is CImportedSi oNew))
			{
				return;
			}
			var sSiType = oExported.GetPropertyValue(m_oResources.SiType);
			var sSiNumber = bAutoImport ? FreeSiNumber(oNetwork, sSiType).ToString() : oExported.GetPropertyValue(m_oResources.SiNumber);
			oNew.SetPropertyValue(m_oResources.SiType, sSiType);
			oNew.SetPropertyValue(m_oResources.SiNumber, sSiNumber);
			oNew.SetPropertyValue(m_oResources.LocalID, sSiType + "." + sSiNumber + ".0");
			oExported.ExportedTo(oNew);
			UpdatePropertiesInImportedNode(oNew, true);
			oImported = oNew;
		}

		/// <summary>
		/// The smallest SI number of the type not used in the network, by its own SIs nor by its
		/// imports.
		/// </summary>
		private int FreeSiNumber(CTreeNodeNetwork oNetwork, string sSiType)
		{
			var oUsed = new HashSet<int>();
			var oToVisit = new Stack<IConfigurationNode>(oNetwork.m_oSubNodes);
			while (oToVisit.Count > 0)
			{
				var oNode = oToVisit.Pop();
				if (oNode.GetPropertyValue(m_oResources.SiType) == sSiType)
				{
					oUsed.Add(CBasicHelperClass.ConvertToInt(oNode.GetPropertyValue(m_oResources.SiNumber)));
				}
				oNode.m_oSubNodes.ForEach(oToVisit.Push);
			}
			int iNumber = 1;
			while (oUsed.Contains(iNumber))
			{
				iNumber++;
			}
			return iNumber;
		}

		/// <summary>
		/// The import of the export in the network, null when there is none. With bSearchUsedSis an
		/// import of the network not linked to the export but carrying its global id counts too.
		/// </summary>
		private CImportedSi GetImportIn(CExportedSi oExported, CTreeNodeNetwork oNetwork, bool bSearchUsedSis)
		{
			for (int i = 0; i < oExported.ExportedToCount; i++)
			{
				var oImported = oExported.GetExportedTo(i);
				if (NetworkOf(oImported) == oNetwork)
				{
					return oImported;
				}
			}
			var oAdmin = oNetwork.UsedSisAdmin;
			if (!bSearchUsedSis || oAdmin == null)
			{
				return null;
			}
			var sGlobalId = oExported.GetPropertyValue(GlobalIdProperty);
			return oAdmin.m_oSubNodes.OfType<CImportedSi>().FirstOrDefault(oImported => oImported.ImportedFrom == null
				&& !string.IsNullOrEmpty(sGlobalId) && sGlobalId != "NOT_FOUND" && oImported.GetPropertyValue(GlobalIdProperty) == sGlobalId);
		}

		/// <summary>
		/// Whether the export has an import in the network (see GetImportIn for bSearchUsedSis).
		/// </summary>
		public bool IsImportedIn(CExportedSi oExported, CTreeNodeNetwork oNetwork, bool bSearchUsedSis = false)
		{
			return oExported != null && oNetwork != null && GetImportIn(oExported, oNetwork, bSearchUsedSis) != null;
		}

		/// <summary>
		/// The import of the network of the node whose local id ("type.siNumber.subNumber") is given.
		/// </summary>
		public CImportedSi GetReplicatedReferenceByLocalID(string sLocalID, IConfigurationNode oNode)
		{
			var oAdmin = NetworkOf(oNode)?.UsedSisAdmin;
			return oAdmin?.m_oSubNodes.OfType<CImportedSi>().FirstOrDefault(oImported => oImported.GetPropertyValue(m_oResources.LocalID) == sLocalID);
		}

		/// <summary>
		/// Only imported printers have a node of their own (a network printer of the panel) to link with.
		/// </summary>
		/// <summary>
		/// The parts of a global id (group.netNode.siType.address.subAddress); missing parts stay as they are.
		/// </summary>
		public void BreakUpGlobalId(string sGlobalId, ref string sGroup, ref string sNetNode, ref string sSiType, ref string sAddress, ref string sSubAddress)
		{
			string[] oParts = (sGlobalId ?? string.Empty).Split('.');
			if (oParts.Length == 5)
			{
				sGroup = oParts[0];
				sNetNode = oParts[1];
				sSiType = oParts[2];
				sAddress = oParts[3];
				sSubAddress = oParts[4];
			}
		}

		public bool CanSiTypeBeLinked(string sSiType)
		{
			return sSiType == "MP_SI_PRINTER";
		}

		/// <summary>
		/// Links the import with the network printer of its panel that has its (new) SI number, both
		/// ways; a printer linked before that no longer matches is unlinked.
		/// </summary>
		public void SetNewLinkedNodeForImportedSi(CImportedSi oImported, IConfigurationNode oNode, string sSiType, string sSiNumber)
		{
			var oPanel = NetworkOf(oNode)?.PanelNode;
			if (oPanel == null || !CanSiTypeBeLinked(sSiType))
			{
				return;
			}
			var oPrinter = oPanel.GetNodeNameList("PRINTER").OfType<CTreeNodePrinter>().FirstOrDefault(oNet =>
				oNet.IsNetworkPrinter && oNet.GetPropertyValue(m_oResources.SiNumber) == sSiNumber);
			if (oImported.LinkedNode == oPrinter)
			{
				return;
			}
			if (oImported.LinkedNode is CTreeNodePrinter oOld && oOld.LinkedNode == oImported)
			{
				oOld.LinkedNode = null;
			}
			oImported.LinkedNode = oPrinter;
			if (oPrinter != null)
			{
				oPrinter.LinkedNode = oImported;
			}
		}

		public bool IsExportedToGroup(CExportableSi oNode) => ExportOf(oNode)?.GetPropertyValue(m_oResources.Scope) == GROUP_SCOPE;

		public bool IsExportedToNetwork(CExportableSi oNode) => ExportOf(oNode)?.GetPropertyValue(m_oResources.Scope) == NETWORK_SCOPE;

		/// <summary>
		/// Sets the tree image of the SI (the node, or the SI the export is linked with) after its
		/// export state: exported to the group, to the network, or not exported. With bRedraw the
		/// tree view shows it at once.
		/// </summary>
		public void UpdateTreeViewImage(CExportableSi oNode, bool bRedraw = true)
		{
			var oSi = oNode?.GetNodeName() == "REPLICATED_SI" ? oNode.LinkedNode : oNode;
			if (oSi == null)
			{
				return;
			}
			oSi.UiImageIndex = oSi.LinkedNode == null ? IMAGE_NOT_EXPORTED
				: IsExportedToGroup(oSi) ? IMAGE_EXPORTED_TO_GROUP : IMAGE_EXPORTED_TO_NETWORK;
			if (bRedraw)
			{
				oSi.UpdateUiImage();
			}
		}

		/// <summary>
		/// Copies SI type, number, label and global id ("netGroup.netNode.siType.siNumber.subNumber")
		/// of the SI into its export (the node is the SI or the export). With bUpdateDisplay the
		/// export's display name follows.
		/// </summary>
		public void UpdatedPropertiesInExportedNode(CExportableSi oNode, bool bUpdateDisplay = true)
		{
			var oExported = ExportOf(oNode);
			var oSi = oExported?.LinkedNode;
			var oNetwork = NetworkOf(oSi);
			if (oSi == null || oNetwork == null)
			{
				return;
			}
			var sSiType = oSi.GetPropertyValue(m_oResources.SiType);
			var sSiNumber = oSi.GetPropertyValue(m_oResources.SiNumber);
			var sSubNumber = oSi.GetPropertyValue(m_oResources.SubNumber);
			oExported.SetPropertyValue(m_oResources.SiType, sSiType);
			oExported.SetPropertyValue(m_oResources.SiNumber, sSiNumber);
			oExported.SetPropertyValue(m_oResources.Label, oSi.GetPropertyValue(m_oResources.Label));
			oExported.SetPropertyValue(GlobalIdProperty, oNetwork.NetGroup + "." + oNetwork.NetNode + "." + sSiType + "." + sSiNumber + "."
				+ (string.IsNullOrEmpty(sSubNumber) || sSubNumber == "NOT_FOUND" ? "0" : sSubNumber));
			if (bUpdateDisplay)
			{
				m_oEnv.DependencyManager?.UpdateDisplayNameOfNode(oExported, oExported.LinkedTreeNode);
			}
		}

		/// <summary>
		/// Copies label and global id of the export into the import. With bUpdateDisplay the
		/// import's display name follows.
		/// </summary>
		public void UpdatePropertiesInImportedNode(CImportedSi oImported, bool bUpdateDisplay)
		{
			var oExported = oImported?.ImportedFrom;
			if (oExported == null)
			{
				return;
			}
			oImported.SetPropertyValue(m_oResources.Label, oExported.GetPropertyValue(m_oResources.Label));
			oImported.SetPropertyValue(GlobalIdProperty, oExported.GetPropertyValue(GlobalIdProperty));
			if (bUpdateDisplay)
			{
				m_oEnv.DependencyManager?.UpdateDisplayNameOfNode(oImported, oImported.LinkedTreeNode);
			}
		}
	
		/// <summary>
		/// A printer may still be imported below the printer node: the network's replicated items
		/// stay within MAX_REPLICATED_ITEMS.
		/// </summary>
		public bool CanPrinterBeAdded(IConfigurationNode oPrinterAdmin)
		{
			return GetReplicatedItemsCount(oPrinterAdmin) < MAX_REPLICATED_ITEMS;
		}
	}
}
