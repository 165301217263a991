using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// What the reports read through the helper: the display names of a node kind's properties and
	/// the address a node is listed under in the member lists of the areas.
	/// </summary>
	public partial class CMagicPanelSpecificHelperClass
	{
		/// <summary>
		/// Fills the property save name -> display name pairs of the node kind; a property with no
		/// display name gets an empty one. Nothing is added for an unknown node kind.
		/// </summary>
		public static void GetAllPropsDisplayNames(string sNodeName, SortedList oPropVsDispName, IEnvironment oEnv)
		{
			if (sNodeName == null || !oEnv.m_oDefaultNodesTable.TryGetValue(sNodeName, out var oDefaultNode))
			{
				return;
			}
			foreach (CPropertyModifiers oProperty in oDefaultNode.m_oPropertyNames.Select(sName => oDefaultNode.GetDefaultPropertyModifier(sName)))
			{
				oPropVsDispName[oProperty.PropertyName] = oProperty.HasDisplayName ? oEnv.GetResource(oProperty.DisplayNameResource) : "";
			}
		}

		/// <summary>
		/// The address of the node as the area member lists hold it: "type.address.subaddress"
		/// (SI type, logical address, type of address); a logical node has "0" as its subaddress,
		/// and without bWithType the type is left off. Null when the node has no address.
		/// </summary>
		public string GetLogAddrFromNode(IConfigurationNode oNode, IEnvironment oEnv, bool bLogical, bool bWithType)
		{
			var sAddress = oNode.GetPropertyValue(oEnv.GetResource(oNode.m_oDefaultNode.IsType("PANELMODULES") ? 20008 : 20005));
			if (sAddress == "NOT_FOUND" || sAddress == "")
			{
				return null;
			}
			var sSubAddress = bLogical ? "NOT_FOUND" : oNode.GetPropertyValue(oEnv.GetResource(20012));
			sAddress += "." + (sSubAddress == "NOT_FOUND" || sSubAddress == "" ? "0" : sSubAddress);
			return bWithType ? GetSaveValue(oEnv.GetResource(20010), oNode) + "." + sAddress : sAddress;
		}

		/// <summary>
		/// As GetLogAddrFromNode, with the node's properties as they were before a change
		/// (oOldProperties, in the order of the node's properties): the address the area member
		/// lists still hold. sTypeOfAddress receives the SI type before the change,
		/// sTypeOfAddressAfter the SI type now.
		/// </summary>
		public string GetLogAddrFromNode(IConfigurationNode oNode, IEnvironment oEnv, bool bLogical, bool bWithType, ArrayList oOldProperties,
			ref string sTypeOfAddress, ref string sTypeOfAddressAfter)
		{
			string OldValue(int iResource)
			{
				var iPosition = oNode.GetPropertyPosition(oEnv.GetResource(iResource));
				return iPosition >= 0 && oOldProperties != null && iPosition < oOldProperties.Count ? oOldProperties[iPosition]?.ToString() ?? "" : "NOT_FOUND";
			}
			var sSiTypeProperty = oEnv.GetResource(20010);
			sTypeOfAddressAfter = GetSaveValue(sSiTypeProperty, oNode);
			var sOldType = OldValue(20010);
			sTypeOfAddress = sOldType == "NOT_FOUND" ? sTypeOfAddressAfter : sOldType;
			var sAddress = OldValue(oNode.m_oDefaultNode.IsType("PANELMODULES") ? 20008 : 20005);
			if (sAddress == "NOT_FOUND" || sAddress == "")
			{
				return null;
			}
			var sSubAddress = bLogical ? "NOT_FOUND" : OldValue(20012);
			sAddress += "." + (sSubAddress == "NOT_FOUND" || sSubAddress == "" ? "0" : sSubAddress);
			return bWithType ? sTypeOfAddress + "." + sAddress : sAddress;
		}

		/// <summary>
		/// Lets go of the shared helper: the next Instance is a fresh one.
		/// </summary>
		public void FreeResources()
		{
			if (m_oInstance == this)
			{
				m_oInstance = null;
			}
		}
	}
}
