using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	// What the condition dialog (024's CConditionElapseBaseDlg) asks of the helper.
	public partial class CMagicPanelSpecificHelperClass
	{
		/// <summary>
		/// The element of the configuration a subject address names: the first node of the work
		/// node's configuration with that SI number and sub number (null when none).
		/// </summary>
		public IConfigurationNode GetSelectedTreeNode(IConfigurationNode oWorkNode, string sNumber, string sSubNumber, ComboBox oSubjectType, string sSiTypeEnumList, IEnvironment oEnv)
		{
			if (oWorkNode == null || string.IsNullOrEmpty(sNumber?.Trim()))
			{
				return null;
			}
			var oRoot = oWorkNode;
			while (oRoot.m_oParent != null)
			{
				oRoot = oRoot.m_oParent;
			}
			var oFound = new ArrayList();
			SearchForNode(true, true, false, null, oFound, oRoot,
				new string[] { DevicePropertyName.SiNumber, DevicePropertyName.SubNumber }, new[] { sNumber.Trim(), (sSubNumber ?? "0").Trim() });
			return oFound.OfType<IConfigurationNode>().FirstOrDefault(oNode => oNode != oWorkNode);
		}

		/// <summary>
		/// Shows the address boxes a subject type takes: a sub number only where the type has one.
		/// </summary>
		public static void SetupCntrls4LogicalAddr(string sSiType, TextBox oNumber, TextBox oSubNumber, Label oNumberLabel, Label oSubNumberLabel, IEnvironment oEnv, bool bClearUp)
		{
			bool bHasSubNumber = sSiType == "MP_SI_POINT" || sSiType == "MP_SI_NAC" || sSiType == "MP_SI_PANEL" || sSiType == "MP_SI_TRANSFER";
			oSubNumber.Enabled = bHasSubNumber;
			if (oSubNumberLabel != null)
			{
				oSubNumberLabel.Enabled = bHasSubNumber;
			}
			if (bClearUp || !bHasSubNumber)
			{
				oSubNumber.Text = "0";
			}
			if (bClearUp)
			{
				oNumber.Text = "0";
			}
		}

		/// <summary>
		/// A NAC group whose rule block is triggered by a voice alarm system (a VAS_TRIGGER in the group's block).
		/// </summary>
		public static bool IsNodeNacGroupRelatedWithVasTrigger(IConfigurationNode oNode)
		{
			var oBlock = oNode?.m_oParent;
			return oBlock != null && oBlock.m_oParent != null && oBlock.m_oParent.GetNodeName() == "NAC_GROUP"
				&& oBlock.Descendants(oChild => oChild.GetNodeName() == "VAS_TRIGGER").Any();
		}

		/// <summary>
		/// Takes the states out that the point can't be in: a point that is no element of the
		/// configuration keeps only its plain states.
		/// </summary>
		public static void FilterListToUseForPoints(ArrayList oList, int iNumber, int iSubNumber, IConfigurationNode oPoint, IEnvironment oEnv)
		{
			if (oPoint != null)
			{
				return;
			}
			foreach (var sState in oList.OfType<string>().Where(sState => sState.Split('_').Length > 3).ToList())
			{
				oList.Remove(sState);
			}
		}
	}
}
