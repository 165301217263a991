using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelConstants;
using Ixdalin.BT.RPS.Domain.Schema;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the nodes that carry an SI (security item): the base of the device, module and logical-element rules.
	/// </summary>
	public class CGenericSIDependency : CNodeDependency, ILogicalAddressDependency
	{
		private CCommonlyUsedResources m_oCommonlyUsedResources;

		public CGenericSIDependency(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// The first free logical address of the node for its own SI type.
		/// </summary>
		public LogicalAddressResponse GetFirstLogicalAddressAvailable(IConfigurationNode configurationNode)
		{
			return GetFirstLogicalAddressAvailable(configurationNode, configurationNode.GetPropertyRaw(DevicePropertyName.SiType) ?? string.Empty);
		}

		/// <summary>
		/// The first free logical address for the SI type: the lowest SI number that no other node of
		/// that type in the configuration holds, with sub number 1;
		/// ReachedMaximumConfiguredNodes when every SI number is taken.
		/// </summary>
		public LogicalAddressResponse GetFirstLogicalAddressAvailable(IConfigurationNode configurationNode, SecurityItemType siType)
		{
			var oUsed = new HashSet<int>(configurationNode.LastParent().Descendants()
				.Where(oNode => oNode != configurationNode && siType.Equals(oNode.GetPropertyRaw(DevicePropertyName.SiType) ?? string.Empty, true))
				.Select(oNode => oNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber)));
			for (int iSiNumber = FileConstants.MIN_USED_SECURITY_ITEM_NUMBER; iSiNumber <= FileConstants.MAX_SECURITY_ITEM_NUMBER; iSiNumber++)
			{
				if (!oUsed.Contains(iSiNumber))
				{
					return new LogicalAddressResponse { Result = LogicalAddressResult.Success, SiNumber = iSiNumber, SubNumber = 1 };
				}
			}
			return new LogicalAddressResponse { Result = LogicalAddressResult.ReachedMaximumConfiguredNodes };
		}

		/// <summary>
		/// The property and node names the rules use most.
		/// </summary>
		public CCommonlyUsedResources CommonlyUsedResources => m_oCommonlyUsedResources ??= CCommonlyUsedResources.GetInstance(m_oEnv);

		/// <summary>
		/// The node helpers with the panel's own ones.
		/// </summary>
		protected new CMagicPanelSpecificHelperClass m_oHelperClass => CMagicPanelSpecificHelperClass.Instance;

		/// <summary>
		/// Set by the logical-element rules: free (unassigned) nodes are looked for on assignment.
		/// </summary>
		protected bool m_bFindOutFreeNodes;

		/// <summary>
		/// Whether the nodes connected to a deleted node are cleared with it.
		/// </summary>
		protected bool m_bClearConnectedNodes = true;

		/// <summary>
		/// Whether a device can be assigned to one logical element only.
		/// </summary>
		protected bool m_bSingle = true;

		/// <summary>
		/// Set while a rule applies its own property changes, so they start no further rules.
		/// </summary>
		protected bool m_bSkipDependency;

		/// <summary>
		/// Set by rules whose nodes leave the nodes depending on them in place on deletion.
		/// </summary>
		protected bool m_bSkipDeletionDependency;

		/// <summary>
		/// Lets go of the shared helper after a rule has changed the tree.
		/// </summary>
		public virtual void FreeResources()
		{
			m_oHelperClass.FreeResources();
		}

		/// <summary>
		/// The lowest group number (SI number, from 1 on) that no sub-node of the group administration
		/// holds; with bAnyDepth the whole branch counts, with bIncludeNonVisible the hidden nodes too,
		/// with bFromHighest the number after the highest one held.
		/// </summary>
		protected int GetFreeGroupNumber(IConfigurationNode oGroupsAdmin, bool bAnyDepth, bool bIncludeNonVisible, bool bFromHighest)
		{
			var oGroups = new List<IConfigurationNode>();
			if (oGroupsAdmin != null)
			{
				Collect(oGroupsAdmin);
			}
			var oUsed = new HashSet<int>(oGroups.Select(oGroup => CBasicHelperClass.ConvertToInt(oGroup.GetPropertyValue(CommonlyUsedResources.SiNumber))));
			if (bFromHighest)
			{
				return oUsed.Count == 0 ? 1 : System.Math.Max(1, oUsed.Max() + 1);
			}
			var iFree = 1;
			while (oUsed.Contains(iFree))
			{
				iFree++;
			}
			return iFree;

			void Collect(IConfigurationNode oParent)
			{
				var oChildren = bIncludeNonVisible ? oParent.m_oSubNodes.Concat(oParent.m_oNonVisibleSubNodes) : oParent.m_oSubNodes;
				foreach (var oChild in oChildren.ToList())
				{
					oGroups.Add(oChild);
					if (bAnyDepth)
					{
						Collect(oChild);
					}
				}
			}
		}

		/// <summary>
		/// The nodes that pick an SI in a rule condition (their condition subject) and the counters
		/// that count one (their subject).
		/// </summary>
		public const string IntermediaryTypeConditionState = "CONDITION_STATE";

		public const string IntermediaryTypeCounter = "COUNTER";

		/// <summary>
		/// Fills oPropertyNumbers with the properties (SI type, SI number, sub-number) by which the
		/// nodes of the intermediary type pick an SI.
		/// </summary>
		public void GetPropertyNumbers(System.Collections.ArrayList oPropertyNumbers, string sIntermediaryType)
		{
			oPropertyNumbers.Clear();
			if (sIntermediaryType == IntermediaryTypeConditionState)
			{
				oPropertyNumbers.AddRange(new[] { CommonlyUsedResources.ConditionSubjectType, CommonlyUsedResources.ConditionSiNumber, CommonlyUsedResources.ConditionSubNumber });
			}
			else if (sIntermediaryType == IntermediaryTypeCounter)
			{
				oPropertyNumbers.AddRange(new[] { CommonlyUsedResources.Subject, CommonlyUsedResources.SubjectNumber, CommonlyUsedResources.SubjectSubNumber });
			}
		}

		/// <summary>
		/// The nodes below oScope that pick the SI oOldSiData (SI type, number, sub-number, in the
		/// properties oPropertyNumbers) pick oNewSiData instead.
		/// </summary>
		public void UpdatePickedNode(string sIntermediaryType, System.Collections.ArrayList oOldSiData, System.Collections.ArrayList oNewSiData, System.Collections.ArrayList oPropertyNumbers, IConfigurationNode oScope)
		{
			var oPicking = new System.Collections.ArrayList();
			m_oHelperClass.GetAllNoddeOfSpecificPropValue(oPicking, oScope, (string)oPropertyNumbers[1], oOldSiData[1]?.ToString(), true);
			foreach (IConfigurationNode oNode in oPicking)
			{
				var bPicks = true;
				for (var i = 0; i < oPropertyNumbers.Count && bPicks; i++)
				{
					var sValue = oNode.GetPropertyValue((string)oPropertyNumbers[i]);
					bPicks = sValue == oOldSiData[i]?.ToString() || (i == 2 && (sValue == string.Empty || sValue == "NOT_FOUND"));
				}
				if (!bPicks)
				{
					continue;
				}
				for (var i = 0; i < oPropertyNumbers.Count; i++)
				{
					if (oNode.GetPropertyPosition((string)oPropertyNumbers[i]) >= 0)
					{
						oNode.SetPropertyValue((string)oPropertyNumbers[i], oNewSiData[i]?.ToString());
					}
				}
				DependencyManager?.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
			}
		}

		/// <summary>
		/// The exported copy of an SI follows a change of the SI's node type.
		/// </summary>
		public void UpdateExportedNodeProperties(BRATEZA.PanelConfig.MagicPanelDataObjects.CExportableSi oNode, string sOldNodeType, string sNewNodeType)
		{
			var oExported = oNode?.LinkedNode;
			if (oExported == null || sOldNodeType == sNewNodeType)
			{
				return;
			}
			oExported.SetPropertyValue(m_oEnv.GetResource(Resource.NODE_TYPE), sNewNodeType);
			DependencyManager?.UpdateDisplayNameOfNode(oExported, oExported.LinkedTreeNode);
		}

		/// <summary>
		/// The lowest SI number (from 1 on) that no other node of the SI type holds in the node's
		/// panel: the address the node can take with that SI type. Empty when the node is in no panel.
		/// </summary>
		public string CalculateValidAddress(IConfigurationNode oNode, string sSiType)
		{
			var oPanel = CExtendedHelperClass.SetSelectedTreeNode(oNode, "PANEL", true);
			if (oPanel == null)
			{
				return string.Empty;
			}
			var oSameType = new System.Collections.ArrayList();
			m_oHelperClass.GetAllNoddeOfSpecificPropValue(oSameType, oPanel, CommonlyUsedResources.SiType, sSiType, true);
			var oUsed = new HashSet<int>(oSameType.OfType<IConfigurationNode>().Where(oOther => oOther != oNode)
				.Select(oOther => CBasicHelperClass.ConvertToInt(oOther.GetPropertyValue(CommonlyUsedResources.SiNumber))));
			var iFree = 1;
			while (oUsed.Contains(iFree))
			{
				iFree++;
			}
			oNode.SetPropertyValue(CommonlyUsedResources.SiNumber, iFree.ToString());
			return iFree.ToString();
		}

		/// <summary>
		/// Whether the automatic numbering rule (its definition key) may run for the node: not while
		/// the node's rules are skipped.
		/// </summary>
		protected virtual bool ExecutionAllowed(IConfigurationNode oCurrentNode, string sRuleKey)
		{
			return !m_bSkipDependency;
		}

		/// <summary>
		/// Whether the property's automatic numbering is not suppressed on the node's type (SupressExecution).
		/// </summary>
		protected bool IsExecutionPermitted(IDefaultConfigurationNode oDefaultNode, string sProperty)
		{
			return oDefaultNode == null || oDefaultNode.IsExecutionPermitted(sProperty);
		}
	
		/// <summary>
		/// The elements of the SI type are addressed with a sub-number besides their SI number
		/// (points and inputs).
		/// </summary>
		public bool IsSubNumberRequired(string sSiType)
		{
			return sSiType == "MP_SI_POINT" || sSiType == "MP_SI_INPUT";
		}
	}
}
