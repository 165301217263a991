using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The helpers the trigger, action and assignment rules share.
	/// </summary>
	public partial class CMagicPanelSpecificHelperClass
	{
		/// <summary>
		/// The specific action a general administration node of a rule stands for: the first sub node
		/// ending in "_ACTION" that its rule state offers (as the state block rule picks it); null if none.
		/// </summary>
		public static IDefaultConfigurationNode GetActivationNode(IConfigurationNode oNode)
		{
			var oSubNodes = new System.Collections.Generic.List<IDefaultConfigurationNode>();
			oNode?.m_oParent?.m_oDefaultNode.GetConditionalSubNodes(oNode.m_oParent, oSubNodes);
			return oSubNodes.FirstOrDefault(oSubNode => oSubNode.m_sNodeName.EndsWith("_ACTION"));
		}

		/// <summary>
		/// A user triggers on logging in and off where other elements trigger on on and off: with
		/// bSet the on/off state of a user trigger is put as login/logoff, without it back.
		/// </summary>
		public static string ReplaceOnOffByLoggedInLoggedOff(string sState, bool bSet, IConfigurationNode oTriggerNode)
		{
			string[,] sPairs = { { "MP_ET_ON", "MP_CMD_LOGIN" }, { "MP_ET_OFF", "MP_CMD_LOGOFF" } };
			for (var i = 0; i < sPairs.GetLength(0); i++)
			{
				if (sState == sPairs[i, bSet ? 0 : 1])
				{
					return sPairs[i, bSet ? 1 : 0];
				}
			}
			return sState;
		}

		/// <summary>
		/// The device of the branch of oRoot with the SI type, SI number and sub-number a connection
		/// names (see BreakUpConnectedWith); sCompareProperty names the property holding the number
		/// when it is not the SI number. Null when there is none.
		/// </summary>
		public IConfigurationNode GetTargetNodeWithAddress(IConfigurationNode oRoot, string sSiType, string sNumber, string sSubNumber, string sCompareProperty, IEnvironment oEnv)
		{
			var sSiTypeProperty = oEnv.GetResource(20010);
			var sNumberProperty = string.IsNullOrEmpty(sCompareProperty) ? oEnv.GetResource(20005) : sCompareProperty;
			var sSubNumberProperty = oEnv.GetResource(20012);
			var oFound = new ArrayList();
			GetAllNoddeOfSpecificPropValue(oFound, oRoot, sNumberProperty, sNumber, true);
			return oFound.OfType<IConfigurationNode>().FirstOrDefault(oNode =>
				GetSaveValue(sSiTypeProperty, oNode) == sSiType
				&& (string.IsNullOrEmpty(sSubNumber) || oNode.GetPropertyPosition(sSubNumberProperty) < 0 || oNode.GetPropertyValue(sSubNumberProperty) == sSubNumber));
		}

		/// <summary>
		/// The node of the panel whose logical address (GetLogAddrFromNode with the SI type) is sAddress,
		/// null when there is none.
		/// </summary>
		public IConfigurationNode GetNodeFromAddr(string sAddress, IEnvironment oEnv, bool bLogical, IConfigurationNode oPanelNode)
		{
			var oNodes = new ArrayList();
			CollectAll(oNodes, oPanelNode);
			return oNodes.OfType<IConfigurationNode>().FirstOrDefault(oNode => oNode.m_oDefaultNode != null && GetLogAddrFromNode(oNode, oEnv, bLogical, true) == sAddress);
		}

		/// <summary>
		/// The stored values an activation offers: those of its activation property (20091), else of
		/// its administration property (20092).
		/// </summary>
		public ArrayList ActivationAndAdministrationEnum(IConfigurationNode oActivation, IEnvironment oEnv)
		{
			var oValues = new ArrayList();
			foreach (var iResource in new[] { 20091, 20092 })
			{
				var oModifier = oActivation?.m_oDefaultNode?.GetDefaultPropertyModifier(oEnv.GetResource(iResource));
				if (oModifier != null && oModifier.EnumSpecified)
				{
					oValues.AddRange(CEnumsTranslater.EnumerateEnumDefinition(oModifier.Enum).Select(oEntry => oEntry.Item1).ToArray());
					break;
				}
			}
			return oValues;
		}

		/// <summary>
		/// The number of stubs of an LSN bus in T-tap wiring: each element on the bus hangs on a stub
		/// of its own.
		/// </summary>
		public int NumberOfStubs(IConfigurationNode oLsnBus, IEnvironment oEnv)
		{
			return oLsnBus?.m_oSubNodes.Count ?? 0;
		}

		/// <summary>
		/// Whether the logical node is connected with the connection (its "connected with", 20065).
		/// </summary>
		public static bool CheckConnectedWith(string sConnectedWith, IConfigurationNode oLogicalNode, IEnvironment oEnv)
		{
			var sNodeConnection = CBasicHelperClass.SafeTrim(oLogicalNode.GetPropertyValue(oEnv.GetResource(20065)));
			return !string.IsNullOrEmpty(sConnectedWith) && sNodeConnection == CBasicHelperClass.SafeTrim(sConnectedWith);
		}

		/// <summary>
		/// Whether an action is an administration command (MP_CMD_...) rather than an activation;
		/// the action is given stored or as its display text.
		/// </summary>
		public static bool IsAdministrationActionType(string sAction, IConfigurationNode oNode)
		{
			if ((sAction ?? string.Empty).StartsWith("MP_CMD_"))
			{
				return true;
			}
			var oTranslator = oNode?.m_oDefaultNode?.m_oEnv?.GetObject(CEnvironmentClassKeys.SiTypes) as Ixdalin.BT.RPS.Domain.ISiTypeTranslator;
			return oTranslator != null && new[] { "MP_CMD_BLOCKED", "MP_CMD_BYPASS", "MP_CMD_DRILL", "MP_CMD_SILENCE", "MP_CMD_LOGIN", "MP_CMD_LOGOFF", "MP_CMD_RESET", "MP_CMD_WALKTEST", "MP_CMD_DAYMODE", "MP_CMD_ALTER_SENSITIVITY" }
				.Any(sCommand => oTranslator.GetDisplayValue(sCommand) == sAction);
		}

		/// <summary>
		/// Adds the display texts of the actions the action node offers (its pattern for a NAC
		/// action, else its action) to oActions; oDependencyObject receives the action node's rule.
		/// </summary>
		public void FillUpActionComboBoxDetails(IConfigurationNode oActionNode, ArrayList oActions, IEnvironment oEnv, ref object oDependencyObject, bool bSorted)
		{
			var sProperty = oActionNode.GetNodeName() == "NAC_ACTION" ? DevicePropertyNameOf(oEnv, "Pattern") : DevicePropertyNameOf(oEnv, "Action");
			var oModifier = oActionNode.m_oDefaultNode?.GetDefaultPropertyModifier(sProperty);
			var oTexts = CEnumsTranslater.EnumerateEnumDefinition(oModifier?.Enum).Select(oEntry => oEntry.Item2);
			oActions.AddRange((bSorted ? oTexts.OrderBy(sText => sText) : oTexts).ToArray());
			oDependencyObject = oEnv.DependencyManager?.GetDependencyObject(oActionNode) ?? oDependencyObject;
		}

		/// <summary>
		/// The salt every operator password of the configuration is hashed with (the configuration
		/// holds no salt of its own).
		/// </summary>
		private static readonly byte[] PredefinedRPSSalt = System.Text.Encoding.ASCII.GetBytes("RPS-Operator-Password");

		/// <summary>
		/// The password as the configuration stores it: the SHA-256 hash of the predefined salt and
		/// the password, as hex digits.
		/// </summary>
		public static string CreateHashedPasswordWithPredefinedRPSSalt(string sPassword)
		{
			using (var oSha = System.Security.Cryptography.SHA256.Create())
			{
				var oBytes = PredefinedRPSSalt.Concat(System.Text.Encoding.UTF8.GetBytes(sPassword ?? string.Empty)).ToArray();
				return string.Concat(oSha.ComputeHash(oBytes).Select(b => b.ToString("X2")));
			}
		}

		private static string DevicePropertyNameOf(IEnvironment oEnv, string sName)
		{
			var oResources = CCommonlyUsedResources.GetInstance(oEnv);
			return sName == "Pattern" ? oResources.Pattern : oResources.Action;
		}

		private static void CollectAll(IList oNodes, IConfigurationNode oParent)
		{
			if (oParent == null)
			{
				return;
			}
			foreach (var oChild in oParent.m_oSubNodes.ToList())
			{
				oNodes.Add(oChild);
				CollectAll(oNodes, oChild);
			}
		}
	}
}
