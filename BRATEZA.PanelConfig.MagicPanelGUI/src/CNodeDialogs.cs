/*
 * Declares the dialog types the GUI manager can create for configuration nodes. Every constructor
 * takes the environment and passes it up, so nearly all of these types get CDefaultDialog's layout
 * lookup in the application resources, its OK handling and its permission checks. Only
 * CActivationAdministrationCommonDailog adds members: it exposes the edited activation and its
 * parent block, saves through ApplyDialog, and copies a changed action and direction to sibling
 * activations. That copy reads the activation's current values, so it belongs after the dialog's
 * values are stored, with the values from before passed in as the previous ones. The remaining
 * classes add nothing, so they differ only by type name and base class.
 */
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	// The node dialogs the GUI manager creates: each is the node dialog of the family (CDefaultDialog), laid out from the layout
	// file the node's definition names; a "_Panel_2_1"/"_IPTI"/CFP variant derives from the dialog it varies.

	public class CActivationAdministrationCommonDailog : CDefaultDialog
	{
		public CActivationAdministrationCommonDailog(IEnvironment oEnv) : base(oEnv)
		{
		}

		/// <summary>
		/// The activation the dialog edits, and the block it is in.
		/// </summary>
		public IConfigurationNode WorkNode => m_oTreeNode;

		/// <summary>
		/// Null when m_oTreeNode is null or the node has no parent; the null-conditional keeps the
		/// getter from throwing in either case.
		/// </summary>
		public IConfigurationNode ParentNode => m_oTreeNode?.m_oParent;

		/// <summary>
		/// Stores the dialog's values on the activation (the node's rules check them; false when they refuse).
		/// </summary>
		public bool SaveToWorkNode(bool bCheck, System.Collections.ArrayList oErrors)
		{
			// Unlike the OK handler of CDefaultDialog, this sets no DialogResult, so the dialog
			// stays open after a save; the result is ApplyDialog's own.
			return ApplyDialog();
		}

		/// <summary>
		/// The other activations of the block that had the activation's previous action (and
		/// direction) take its current ones, so they keep acting alike.
		/// </summary>
		public void UpdateActivationsInCurrentBlock(string sPreviousAction, string sPreviousDirection, IConfigurationNode oActivationNode, bool bForce)
		{
			// An activation without a parent has no block of siblings to update, and a null
			// activation has nothing to copy, so both cases return without changing any node.
			if (oActivationNode?.m_oParent == null)
			{
				return;
			}
			// The action property name is looked up in the environment's resources, one resource
			// for NAC_ACTION nodes and another for every other node name; the same name is used
			// both to compare siblings and to write them, so siblings are matched on the very
			// property being copied.
			string sAction = m_oEnv.GetResource(oActivationNode.GetNodeName() == "NAC_ACTION" ? 68601 : 20091);
			string sDirection = Common.Domain.Data.DevicePropertyName.Direction;
			// One helper serves every sibling; its GetSaveValue gives the value each sibling is
			// compared on, while the copied value is read with GetPropertyValue.
			var oHelper = new CExtendedHelperClass();
			// Only the direct sub nodes of the parent are visited; activations nested deeper
			// inside the block are left alone.
			foreach (IConfigurationNode oOther in oActivationNode.m_oParent.m_oSubNodes)
			{
				// A sibling is skipped when it is the activation itself or a node of another name.
				// Without bForce it is also skipped when its action differs from sPreviousAction
				// or, when a previous direction is given, its direction differs. Example: A
				// changes from action X to Y, B has X and C has Z; unforced, only B takes Y, and
				// forced, both B and C do.
				if (oOther == oActivationNode || oOther.GetNodeName() != oActivationNode.GetNodeName()
					|| (!bForce && (oHelper.GetSaveValue(sAction, oOther) != sPreviousAction
						|| (sPreviousDirection != string.Empty && oHelper.GetSaveValue(sDirection, oOther) != sPreviousDirection))))
				{
					continue;
				}
				// The value comes from the activation's current action, so the activation must
				// already hold its new values; run before storing them, the siblings would only
				// get the old action back.
				oOther.SetPropertyValue(sAction, oActivationNode.GetPropertyValue(sAction));
				// An empty previous direction means direction is neither compared nor copied: in
				// the example above, with sPreviousDirection empty, B takes Y but keeps its own
				// direction.
				if (sPreviousDirection != string.Empty)
				{
					oOther.SetPropertyValue(sDirection, oActivationNode.GetPropertyValue(sDirection));
				}
			}
		}
	}

	/// <summary>
	/// Like every class below, its constructor only hands the environment to the base;
	/// CDefaultDialog builds the enum translator from it.
	/// </summary>
	public class CActivityTextsDialog : CDefaultDialog
	{
		public CActivityTextsDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CAdministrationChannelDlg : CDefaultDialog
	{
		public CAdministrationChannelDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CAdministrationDlg : CDefaultDialog
	{
		public CAdministrationDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CAreaDialog : CDefaultDialog
	{
		public CAreaDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CATModemDlg : CDefaultDialog
	{
		public CATModemDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CAuxPower : CDefaultDialog
	{
		public CAuxPower(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CBatteryControllerModDlg_BCMB : CDefaultDialog
	{
		public CBatteryControllerModDlg_BCMB(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// Adds nothing of its own, so any change made in CBatteryControllerModuleDlg reaches this
	/// variant as well.
	/// </summary>
	public class CBatteryControllerModuleDlg_Panel_2_1 : CBatteryControllerModuleDlg
	{
		public CBatteryControllerModuleDlg_Panel_2_1(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// CNodeInfoDialog adds nothing to CDefaultDialog either, so this dialog behaves exactly as the
	/// family's default dialog; only the type name tells them apart.
	/// </summary>
	public class CCFM_NodeInfodialog : CNodeInfoDialog
	{
		public CCFM_NodeInfodialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// CNetworkPanelDialog adds nothing to CDefaultDialog, so this CFP dialog behaves like the
	/// plain network panel dialog; a change meant only for CFP belongs here, not in the base.
	/// </summary>
	public class CCFP_NetworkPanelDialog : CNetworkPanelDialog
	{
		public CCFP_NetworkPanelDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CChannelDlg : CDefaultDialog
	{
		public CChannelDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CCityTie : CDefaultDialog
	{
		public CCityTie(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CCityTieAct : CDefaultDialog
	{
		public CCityTieAct(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CCmServer : CDefaultDialog
	{
		public CCmServer(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CCommunicationElement : CDefaultDialog
	{
		public CCommunicationElement(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// Inherits CCommunicationElement unchanged, so both dialogs act alike until one of them gains
	/// members.
	/// </summary>
	public class CCommunicationElement_IPTI : CCommunicationElement
	{
		public CCommunicationElement_IPTI(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CConditionBaseDialog : CDefaultDialog
	{
		public CConditionBaseDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CConfigured_Mappings : CDefaultDialog
	{
		public CConfigured_Mappings(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CConnectablePanelsDlg : CDefaultDialog
	{
		public CConnectablePanelsDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CConventionalModule : CDefaultDialog
	{
		public CConventionalModule(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CCounter : CDefaultDialog
	{
		public CCounter(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CCountersBaseDialog : CDefaultDialog
	{
		public CCountersBaseDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CCustomerInformationDialog : CDefaultDialog
	{
		public CCustomerInformationDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CDerivedCounters : CDefaultDialog
	{
		public CDerivedCounters(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CECTieDialog : CDefaultDialog
	{
		public CECTieDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CERelay : CDefaultDialog
	{
		public CERelay(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CEthernetPortSettings : CDefaultDialog
	{
		public CEthernetPortSettings(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CExportedCounterDlg : CDefaultDialog
	{
		public CExportedCounterDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CExportedSiItemDlg : CDefaultDialog
	{
		public CExportedSiItemDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CFATMgmtDialog : CDefaultDialog
	{
		public CFATMgmtDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CFBF100Dlg : CDefaultDialog
	{
		public CFBF100Dlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CFPPCombinedDialog : CDefaultDialog
	{
		public CFPPCombinedDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CFTypeMappingDlg : CDefaultDialog
	{
		public CFTypeMappingDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CGlobalOffsetDlg : CDefaultDialog
	{
		public CGlobalOffsetDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CGLTZone : CDefaultDialog
	{
		public CGLTZone(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CImportedCounterDlg : CDefaultDialog
	{
		public CImportedCounterDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CImportedSiItemDlg : CDefaultDialog
	{
		public CImportedSiItemDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// The only class here built on CUsageTypeBaseClass, so on load it also fills m_oControlList
	/// with the layout's named controls, the first control of each name winning, which the other
	/// dialogs in this file leave empty.
	/// </summary>
	public class CIntermediateAlarmStorage : CUsageTypeBaseClass
	{
		public CIntermediateAlarmStorage(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CIOModuleInput : CDefaultDialog
	{
		public CIOModuleInput(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// Unlike CEthernetConfig_DataGrid, which builds on CElementTableDialog, this derives from
	/// CDefaultDialog, so its content comes from its layout form like the other node dialogs.
	/// </summary>
	public class CLEDModule_DataGrid : CDefaultDialog
	{
		public CLEDModule_DataGrid(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLEDPortDialog : CDefaultDialog
	{
		public CLEDPortDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLineSupervisionDialog : CDefaultDialog
	{
		public CLineSupervisionDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLSNBusDialog : CDefaultDialog
	{
		public CLSNBusDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLSNI_Conv4_Zone : CDefaultDialog
	{
		public CLSNI_Conv4_Zone(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLSNI_EOL4WDialog : CDefaultDialog
	{
		public CLSNI_EOL4WDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLSNiConv4Dlg : CDefaultDialog
	{
		public CLSNiConv4Dlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLSNiIn2RelayDialog : CDefaultDialog
	{
		public CLSNiIn2RelayDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLSNModule : CDefaultDialog
	{
		public CLSNModule(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLsnNacDlg : CDefaultDialog
	{
		public CLsnNacDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLsnNacZoneDlg : CDefaultDialog
	{
		public CLsnNacZoneDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CLZ_ADIS_Dialog : CDefaultDialog
	{
		public CLZ_ADIS_Dialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CMainPowerDlg : CDefaultDialog
	{
		public CMainPowerDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CMSS40xDlg : CDefaultDialog
	{
		public CMSS40xDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CMtsConnDlg : CDefaultDialog
	{
		public CMtsConnDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// Derives from CDefaultDialog, not from CActivationAdministrationCommonDailog, so it has no
	/// sibling update or SaveToWorkNode of its own.
	/// </summary>
	public class CNACActivation : CDefaultDialog
	{
		public CNACActivation(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CNACGroupDlg : CDefaultDialog
	{
		public CNACGroupDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CNacModuleDlg : CDefaultDialog
	{
		public CNacModuleDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CNacRelayDlg : CDefaultDialog
	{
		public CNacRelayDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CNacSubNodesBaseDialog : CDefaultDialog
	{
		public CNacSubNodesBaseDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CNACZoneDlg : CDefaultDialog
	{
		public CNACZoneDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CNet_InterfaceDlg : CDefaultDialog
	{
		public CNet_InterfaceDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CNetworkPanelDialog : CDefaultDialog
	{
		public CNetworkPanelDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CNodeInfoDialog : CDefaultDialog
	{
		public CNodeInfoDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CNSB100RelayDialog : CDefaultDialog
	{
		public CNSB100RelayDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CObUartDialog : CDefaultDialog
	{
		public CObUartDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class COutputDialog : CDefaultDialog
	{
		public COutputDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CPanelClusterDialog : CDefaultDialog
	{
		public CPanelClusterDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CPriorityDialog : CDefaultDialog
	{
		public CPriorityDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CPriorityTableDialog : CDefaultDialog
	{
		public CPriorityTableDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CProgramActivityDlg : CDefaultDialog
	{
		public CProgramActivityDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CProgramDlg : CDefaultDialog
	{
		public CProgramDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CProgramOnOffDialog : CDefaultDialog
	{
		public CProgramOnOffDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CRASSensorDlg : CDefaultDialog
	{
		public CRASSensorDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// A change to CRASSensorDlg reaches this variant too; behaviour meant only for the _Panel_2_1
	/// variant belongs in this class.
	/// </summary>
	public class CRASSensorDlg_Panel_2_1 : CRASSensorDlg
	{
		public CRASSensorDlg_Panel_2_1(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CRealyHVDialog : CDefaultDialog
	{
		public CRealyHVDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// As with the sensor variant above, this inherits CRealyHVDialog unchanged.
	/// </summary>
	public class CRealyHVDialog_Panel_2_1 : CRealyHVDialog
	{
		public CRealyHVDialog_Panel_2_1(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CRelay_RLEDlg : CDefaultDialog
	{
		public CRelay_RLEDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CRemoteCountertDlg : CDefaultDialog
	{
		public CRemoteCountertDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CRemoteServiceData : CDefaultDialog
	{
		public CRemoteServiceData(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CRightsLevelDialog : CDefaultDialog
	{
		public CRightsLevelDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CRS232ConnectedBaseDialog : CDefaultDialog
	{
		public CRS232ConnectedBaseDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CRs232Dialog : CDefaultDialog
	{
		public CRs232Dialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CRulesDialog : CDefaultDialog
	{
		public CRulesDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CSpecialDayDlg : CDefaultDialog
	{
		public CSpecialDayDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CSpecialSensorType1Dialog : CDefaultDialog
	{
		public CSpecialSensorType1Dialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CStatusGroupDialog : CDefaultDialog
	{
		public CStatusGroupDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CTriggerBaseDialog : CDefaultDialog
	{
		public CTriggerBaseDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CUartDialog : CDefaultDialog
	{
		public CUartDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CUser_ManagementDialog : CDefaultDialog
	{
		public CUser_ManagementDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CUserDialog : CDefaultDialog
	{
		public CUserDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CVasTrigger : CDefaultDialog
	{
		public CVasTrigger(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CVoiceSounderSignal : CDefaultDialog
	{
		public CVoiceSounderSignal(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class CZoneDialog : CDefaultDialog
	{
		public CZoneDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class FDOOT271Dialog : CDefaultDialog
	{
		public FDOOT271Dialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class FLM430Dialog : CDefaultDialog
	{
		public FLM430Dialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class FNX425UDialog : CDefaultDialog
	{
		public FNX425UDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// The sounder dialog and the strobe dialog below share FNX425UDialog, so a change there
	/// reaches both of them.
	/// </summary>
	public class FNX425USounderDialog : FNX425UDialog
	{
		public FNX425USounderDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class FNX425UStrobeDialog : FNX425UDialog
	{
		public FNX425UStrobeDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class FunctionKeyDialog : CDefaultDialog
	{
		public FunctionKeyDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class FWI270Dialog : CDefaultDialog
	{
		public FWI270Dialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class GltZoneCombinedDlg : CDefaultDialog
	{
		public GltZoneCombinedDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class I2M1Ground : CDefaultDialog
	{
		public I2M1Ground(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	public class NetworkInfoDialog : CDefaultDialog
	{
		public NetworkInfoDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

	/// <summary>
	/// Like the device dialogs above it, this is CDefaultDialog as is: OK stores the values through
	/// ApplyDialog and then sets DialogResult.OK, since no class in this file sets
	/// m_bDoNotCloseFormOnOK.
	/// </summary>
	public class UnlockAppliance : CDefaultDialog
	{
		public UnlockAppliance(IEnvironment oEnv) : base(oEnv)
		{
		}
	}

}
