using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using DeviceType = BRATEZA.PanelConfig.Common.Domain.Data.DeviceType;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The node searches and address helpers the rules share.
	/// </summary>
	public partial class CMagicPanelSpecificHelperClass
	{
		/// <summary>
		/// Adds the nodes connected to the node (the logical elements a device is assigned to, the
		/// devices of a logical element, ...) to oConnectedNodes, as the node's rule tells them.
		/// Nodes whose rule keeps no connections add nothing.
		/// </summary>
		public static void GetConnectedNodes(IConfigurationNode oNode, List<IConfigurationNode> oConnectedNodes, IEnvironment oEnv)
		{
			if (oNode != null && oEnv?.DependencyManager?.GetDependencyObject(oNode) is IConnectedNodesDependency oRule)
			{
				oConnectedNodes.AddRange(oRule.GetConnectedNodes(oNode));
			}
		}

		/// <summary>
		/// Whether the node is a logical element: it lies in its panel's logical grouping.
		/// </summary>
		public static bool IsLogicalNode(IConfigurationNode oNode)
		{
			return oNode != null && CExtendedHelperClass.SetSelectedTreeNode(oNode, "Logical_Grouping", true) != null;
		}

		/// <summary>
		/// The first node connected to the node (the logical element of a device, the device of a
		/// logical element), null when there is none.
		/// </summary>
		public static IConfigurationNode GetConnectedLogicalOrPhysicalNode(IConfigurationNode oNode, IEnvironment oEnv)
		{
			var oConnectedNodes = new List<IConfigurationNode>();
			GetConnectedNodes(oNode, oConnectedNodes, oEnv);
			return oConnectedNodes.Count > 0 ? oConnectedNodes[0] : null;
		}

		/// <summary>
		/// Splits a connection ("MP_SI_POINT.12.0": SI type, SI number, sub-number) at the separator.
		/// Parts that are missing come back empty; anything past the third part stays with it.
		/// </summary>
		public static void BreakUpConnectedWith(string sConnectedWith, ref string sType, ref string sNumber, ref string sSubNumber, char cSeparator = '.')
		{
			var sParts = (sConnectedWith ?? string.Empty).Split(new[] { cSeparator }, 3);
			sType = sParts[0];
			sNumber = sParts.Length > 1 ? sParts[1] : string.Empty;
			sSubNumber = sParts.Length > 2 ? sParts[2] : string.Empty;
		}

		/// <summary>
		/// The first node in the branch of oRoot whose property has the value, null when there is none.
		/// </summary>
		public IConfigurationNode GetSensor(IConfigurationNode oRoot, string sPropertyName, string sValue)
		{
			return SearchForNode(true, true, false, null, null, oRoot, new[] { sPropertyName }, new[] { sValue });
		}

		/// <summary>
		/// The default activation of an activation node follows the device it activates: the
		/// device's pattern when it has one; else sPattern stays as the caller set it.
		/// </summary>
		public void GetDefaultActivation(IConfigurationNode oActivationNode, IConfigurationNode oTargetNode, IEnvironment oEnv, ref string sPattern)
		{
			if (oTargetNode != null && oTargetNode.HasProperty(DevicePropertyName.Pattern))
			{
				var sDevicePattern = oTargetNode.GetPropertyValue(DevicePropertyName.Pattern);
				if (!string.IsNullOrEmpty(sDevicePattern))
				{
					sPattern = sDevicePattern;
				}
			}
		}

		/// <summary>
		/// The physical address of the node as it is written in the configuration ("slot.loop.device.port").
		/// </summary>
		public static string GetPhysicalAddress(IConfigurationNode oNode, IEnvironment oEnv)
		{
			return oNode.GetPhysicalAddress().ToString();
		}
		/// <summary>
		/// The resource id of the property in which a line supervision names the physical address of
		/// the device it supervises.
		/// </summary>
		private const int SupervisedAddressResource = 91251;

		/// <summary>
		/// The parts of a node's name: its display name, its address on the loop, the display name of
		/// its module and of its panel, and its physical address ("slot.loop.device.port").
		/// </summary>
		public void GetDisplayName(IConfigurationNode oNode, ref string sName, ref string sNumber, ref string sModuleName, ref string sPanelName, ref string sPhysicalAddress)
		{
			var oAddress = oNode.GetPhysicalAddress();
			sName = oNode.m_sDisplayName;
			sNumber = oAddress.Device.ToString();
			sModuleName = oNode.FirstParent(oParent => oParent.IsType(DeviceType.PanelModules))?.m_sDisplayName ?? string.Empty;
			sPanelName = CExtendedHelperClass.SetSelectedTreeNode(oNode, "PANEL", true)?.m_sDisplayName ?? string.Empty;
			sPhysicalAddress = oAddress.ToString();
		}

		/// <summary>
		/// After the node's address changed from sOldAddress: the line supervisions of its panel that
		/// supervised it under the old address take its new one.
		/// </summary>
		public void UpdateLineSupervision(IConfigurationNode oNode, string sOldAddress)
		{
			var sNewAddress = oNode.GetPhysicalAddress().ToString();
			var oPanel = CExtendedHelperClass.SetSelectedTreeNode(oNode, "PANEL", true);
			if (oPanel == null || string.IsNullOrEmpty(sOldAddress) || sOldAddress == sNewAddress)
			{
				return;
			}
			var sProperty = oNode.m_oDefaultNode.m_oEnv.GetResource(SupervisedAddressResource);
			var oSupervisions = new List<IConfigurationNode>();
			GetAllOfSpecificProperty(oSupervisions, oPanel, "LINE_SUPERVISION", sProperty, sOldAddress, true, true);
			foreach (var oSupervision in oSupervisions)
			{
				oSupervision.SetPropertyValue(sProperty, sNewAddress);
			}
		}

		/// <summary>
		/// As UpdateLineSupervision for the node and every node below it: the module part (the slot)
		/// of each one's old address is taken from sOldAddress.
		/// </summary>
		public void UpdateRecursiveLineSupervision(IConfigurationNode oNode, string sOldAddress)
		{
			UpdateLineSupervision(oNode, sOldAddress);
			var sOldSlot = (sOldAddress ?? string.Empty).Split('.')[0];
			foreach (var oSubNode in oNode.m_oSubNodes)
			{
				var sParts = oSubNode.GetPhysicalAddress().ToString().Split('.');
				sParts[0] = sOldSlot;
				UpdateRecursiveLineSupervision(oSubNode, string.Join(".", sParts));
			}
		}

		/// <summary>
		/// Points the line supervision at the node's current address and lets the supervision's rule
		/// follow the change (its connected line).
		/// </summary>
		public void UpdateConnectedLine(IConfigurationNode oNode, IConfigurationNode oLineSupervision)
		{
			var oEnv = oLineSupervision.m_oDefaultNode.m_oEnv;
			var sProperty = oEnv.GetResource(SupervisedAddressResource);
			var oOldProperties = oLineSupervision.GetProperties();
			oLineSupervision.SetPropertyValue(sProperty, oNode.GetPhysicalAddress().ToString());
			oEnv.DependencyManager?.OnUpdateOfProperties(oLineSupervision, oLineSupervision.LinkedTreeNode, oOldProperties);
		}
	}

	/// <summary>
	/// The helpers the rules call on the node itself.
	/// </summary>
	public static class ConfigurationNodeDependencyExtension
	{
		/// <summary>
		/// Adds the node's property values to oValues (in the order of its properties).
		/// </summary>
		public static void CopyAllProperties(this IConfigurationNode oNode, System.Collections.ArrayList oValues)
		{
			oNode.CopyAllProperties(oValues, null);
		}

		/// <summary>
		/// The node with the node name: with bSearchUpwards the node itself or its nearest parent,
		/// else the node itself or the first one in its branch.
		/// </summary>
		public static IConfigurationNode SetSelectedTreeNode(this IConfigurationNode oNode, string sNodeName, bool bSearchUpwards)
		{
			return CExtendedHelperClass.SetSelectedTreeNode(oNode, sNodeName, bSearchUpwards);
		}
	}
}
