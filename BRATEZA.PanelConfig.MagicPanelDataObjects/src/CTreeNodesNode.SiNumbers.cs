using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	public partial class CTreeNodesNode
	{
		/// <summary>
		/// The highest SI number in use per SI type in the networked configuration (SI type ->
		/// CMaxSiTypeNode); a change marks the entry dirty.
		/// </summary>
		public SortedList MaxSiNumbers { get; } = new SortedList();

		/// <summary>
		/// Keeps the highest SI number of the SI types up to date when a node's SI number changes
		/// from sOldSiNumber (of sOldSiType) to sNewSiNumber (of sNewSiType), or, with bDeletion, when
		/// the node with sOldSiNumber goes. A released highest number is worked out anew from the
		/// other nodes of that SI type; with bLoad the entries are not marked dirty.
		/// </summary>
		public void UpdateMaxSiNumber(IConfigurationNode oNode, string sNewSiNumber, string sNewSiType, string sOldSiType, string sOldSiNumber, bool bDeletion, bool bLoad)
		{
			var oOld = MaxOf(sOldSiType);
			if (oOld.MaxSiValue == sOldSiNumber && (bDeletion || sOldSiType != sNewSiType || sOldSiNumber != sNewSiNumber))
			{
				SetMax(oOld, HighestInUse(sOldSiType, oNode, bDeletion), bLoad);
			}
			if (!bDeletion && CBasicHelperClass.ConvertToInt(sNewSiNumber) > CBasicHelperClass.ConvertToInt(MaxOf(sNewSiType).MaxSiValue))
			{
				SetMax(MaxOf(sNewSiType), CBasicHelperClass.ConvertToInt(sNewSiNumber), bLoad);
			}
		}

		private CMaxSiTypeNode MaxOf(string sSiType)
		{
			if (!(MaxSiNumbers[sSiType ?? string.Empty] is CMaxSiTypeNode oMax))
			{
				oMax = new CMaxSiTypeNode();
				MaxSiNumbers[sSiType ?? string.Empty] = oMax;
			}
			return oMax;
		}

		private static void SetMax(CMaxSiTypeNode oMax, int iValue, bool bLoad)
		{
			if (oMax.MaxSiValue != iValue.ToString())
			{
				oMax.MaxSiValue = iValue.ToString();
				oMax.IsDirty |= !bLoad;
			}
		}

		/// <summary>
		/// The highest SI number the nodes of the SI type hold in the configuration (without the
		/// node itself when it goes).
		/// </summary>
		private int HighestInUse(string sSiType, IConfigurationNode oNode, bool bWithoutNode)
		{
			var oRoot = (IConfigurationNode)this;
			while (oRoot.m_oParent != null)
			{
				oRoot = oRoot.m_oParent;
			}
			var oNodes = new ArrayList();
			CBasicHelperClass.Instance.GetAllNoddeOfSpecificPropValue(oNodes, oRoot, DevicePropertyNames.SiType, sSiType, true);
			return oNodes.OfType<IConfigurationNode>()
				.Where(oOther => !(bWithoutNode && oOther == oNode))
				.Select(oOther => CBasicHelperClass.ConvertToInt(oOther.GetPropertyValue(DevicePropertyNames.SiNumber)))
				.DefaultIfEmpty(0).Max();
		}

		private static class DevicePropertyNames
		{
			public static readonly string SiType = BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName.SiType.Name;
			public static readonly string SiNumber = BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName.SiNumber.Name;
		}
	}
}
