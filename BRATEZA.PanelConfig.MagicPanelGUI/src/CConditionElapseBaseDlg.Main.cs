/*
 * Prepares the condition dialog when its form loads. After the base load it stores every named
 * control of the layout in the control list, binds the fields the other pieces use by their layout
 * names, and creates the helpers for states, address checks, special operators and operator texts.
 * It then takes the block's activation node and picks the work node through SetWorkNode. Unless
 * the condition is a remote compound state, it looks up the subject's tree node. Finally it
 * selects the node type, loads the node's properties and sets the radio buttons from the elapse
 * node's time and comparison.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// The condition dialog of the rules (condition state, counter, user, remote and elapse conditions),
	/// laid out from the Condition_Elapse layout. The main piece of the partial class: the fields, the
	/// layout's controls the other pieces use, and the load that picks the work node, shows the controls
	/// of its type and reads its values. The limits are SI number 65535, sub number 255 and elapse time
	/// 65535 s; the point's bypass/blocked/day properties are texts 20077, 20079 and "day"; the
	/// activation part is not edited here.
	/// </summary>
	public partial class CConditionElapseBaseDlg : CDefaultDialog
	{
		private const int SI_NUMBER_MAX = 65535;
		private const int SUB_NUMBER_MAX = 255;
		private int m_iELAPSE_TIME_MAX = 65535;

		/// <summary>
		/// Hides the base class's field of the same name, so code in this class uses the
		/// MagicPanel-specific singleton.
		/// </summary>
		private new CMagicPanelSpecificHelperClass m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
		private CSiTypes m_oEnumList;
		/// <summary>
		/// Resolved from the service locator as the dialog is constructed, because field
		/// initializers run before the constructor body.
		/// </summary>
		private readonly IDomainContextProvider _domainContextProvider = ServiceLocator.GetService<IDomainContextProvider>();
		private CReplicationOfMiscSis m_oReplicationOfMISCSIs;
		private CCommonlyUsedResources m_oCommonlyUsedResources;
		private CGUIManager m_oGUIManager;

		private IConfigurationNode m_oWorkNode, m_oSelectedTreeNode, m_oSelectedTreeNode_Before, m_oPrevSelectedTreeNode, m_oActivationNode;
		private string m_sSelectedNode, m_sSelectedNode_Previous, m_sSiType = string.Empty, m_sSiTypeEnumList, m_sExportableSiTypes, m_sStateEnumList;
		private string m_sYes, m_sBypass, m_sBlocked, m_sDay, m_sPropTriggersubject, m_sPropCondition, m_sPropComperator;
		private string m_sNewErrorString, m_sPrevCompoundStateValue, m_sTempSiNumber, m_sTempSubNumber;
		private bool m_bIsRemoteCompoundState, m_bIsRemoteCompoundState_Before, m_bCreateConditionElapse, m_bIsBelowRemoteKeyPad;
		private bool m_bMoreThanOneConditionNodeUnderSDR, m_bActivationEnabled, m_bSetSelectedItems, m_bOnLoad;
		/// <summary>
		/// Maps DefaultProperties.All to MP_ET_NORMAL; no other entry is added here.
		/// </summary>
		private readonly SortedList m_oDefaultValueForNewState = new SortedList { { DefaultProperties.All, "MP_ET_NORMAL" } };
		private readonly ArrayList m_oPossibleActivation = new ArrayList();
		private CSubjectCompoundStateRelation m_oSubjectCompundStateRelation;
		private CSiTypeAddressValidator m_oSiTypeAddressValidator;
		private CPossibleAddressComboHandler m_oPossibleAddressComboHandler;
		private CCounterOperatorData m_oCounterOperatorData;
		private CActivationAdministrationCommonDailog m_oActAdmDialog;

		private ComboBox m_ocmb_SubjectType, m_ocmb_NewAmin, m_ocmb_Comperator, m_ocmb_NodeType, m_ocmb_TriggerCounterComperator, m_ocmb_Comp;
		private ComboBox m_ocmb_Action, m_ocmb_color, m_ocmbPossibleAddressCombo, m_ocmbSpecialOperator;
		private ComboBoxExtended m_ocmb_NewLogical;
		private TextBox m_otxt_Number, m_otxt_SubNumber, m_otxti_ThreshOld, m_oUserId;
		private Label m_oLblSiNumber, m_oLblSubNumber;
		private CheckBox m_ochk_SystemCounters, m_ochk_UseDefaultuser, m_ochk_Activation, m_ochk_Administration, m_ochkSpecialOperator;
		private RadioButton m_orad_Steady, m_orad_Steady_Delay, m_orad_ActivateFor;
		private Button m_obtn_Validate, m_obtn_PickOne, m_obtn_Advanced;
		private GroupBox m_ogrp_Volume;

		public CConditionElapseBaseDlg(IEnvironment oEnv) : base(oEnv)
		{
		}

		/// <summary>
		/// Created on first use through ??= and then reused.
		/// </summary>
		private CReplicationOfMiscSis ReplicationOfMISCSIs => m_oReplicationOfMISCSIs ??= new CReplicationOfMiscSis(m_oEnv);

		private CCommonlyUsedResources CommonlyUsedResources => m_oCommonlyUsedResources ??= CCommonlyUsedResources.GetInstance(m_oEnv);

		/// <summary>
		/// Read from the environment on each access and cast; if the object is of another type the
		/// cast throws InvalidCastException.
		/// </summary>
		private CDeletion DeletionObject => (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);

		private CAddition AdditionObject => (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

		private TreeView MainTreeView => (TreeView)((CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey)).PanelTreeView;

		/// <summary>
		/// The controls the pieces use are those of the Condition_Elapse layout, whatever layout the node names.
		/// </summary>
		protected override Form GetLayoutForm(string sLayoutName)
		{
			return base.GetLayoutForm("Condition_Elapse");
		}

		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			base.CNodeDialog_Load(sender, e);
			// If the layout gave no OK button or no node-type combo, the load stops after the base
			// load, so the fields bound below stay null and m_bOnLoad stays false.
			if (btnOK == null || this.FirstControl<Control>("m_ocmb_NodeType") == null)
			{
				return;
			}
			m_bOnLoad = true;
			m_oGUIManager = (CGUIManager)m_oEnv.GetObject(CEnvironmentClassKeys.GUIManagerKey);
			// Falls back to a new CSiTypes when the environment holds none or holds an object of
			// another type.
			m_oEnumList = m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes) as CSiTypes ?? new CSiTypes(m_oEnv);
			m_oSubjectCompundStateRelation = new CSubjectCompoundStateRelation(m_oEnv);
			m_oSiTypeAddressValidator = new CSiTypeAddressValidator(m_oEnv);
			m_oCounterOperatorData = new CCounterOperatorData(m_oEnv);
			m_sYes = m_oEnumList.GetDisplayValue("ST_YES");
			m_sBypass = m_oEnv.GetResource(20077);
			m_sBlocked = m_oEnv.GetResource(20079);
			m_sDay = "day";
			m_sPropTriggersubject = m_oEnv.GetResource(64553);
			m_sPropCondition = m_oEnv.GetResource(64559);
			m_sPropComperator = m_oEnv.GetResource(64611);
			// The resource id depends on the panel version: 91227 for 2.5 and above, 91177
			// otherwise.
			m_sExportableSiTypes = m_oEnv.GetResource(m_oEnv.IsPanel_2_5_And_Above ? 91227 : 91177);
			// The result is null when the CONDITION_STATE default node is missing or has no
			// compound-state modifier.
			m_sStateEnumList = m_oEnv.m_oDefaultNodesTable.TryGetValue("CONDITION_STATE", out var oConditionState)
				? oConditionState.GetDefaultPropertyModifier(DevicePropertyName.CompoundState)?.Enum : null;
			m_sNewErrorString = m_oEnv.GetResource(90072);
			// Unnamed controls are skipped, and a later control with the same name overwrites an
			// earlier one. Find reads this list, so every lookup below depends on this loop
			// running first.
			foreach (Control oControl in this.ControlsOf<Control>().Where(oControl => !string.IsNullOrEmpty(oControl.Name)))
			{
				m_oControlList[oControl.Name] = oControl;
			}
			m_ocmb_SubjectType = Find<ComboBox>("m_ocmb_SubjectType");
			m_ocmb_NewAmin = Find<ComboBox>("m_ocmb_NewAmin");
			m_ocmb_NewLogical = Find<ComboBoxExtended>("m_ocmb_NewLogical");
			// The logical combo travels in the state combo's Tag, so code that holds the state
			// combo can reach it.
			m_ocmb_NewAmin.Tag = m_ocmb_NewLogical;
			m_ocmb_Comperator = Find<ComboBox>("m_ocmb_Comperator");
			m_ocmb_NodeType = Find<ComboBox>("m_ocmb_NodeType");
			// Both fields refer to the same combo.
			m_ocmb_Comp = m_ocmb_TriggerCounterComperator = Find<ComboBox>("m_ocmb_TriggerCounterComperator");
			m_ocmb_Action = Find<ComboBox>("m_ocmb_Action");
			m_ocmb_color = Find<ComboBox>("m_oImgCmb_color");
			m_ocmbPossibleAddressCombo = Find<ComboBox>("m_ocmb_Possibleaddress");
			m_ocmbSpecialOperator = Find<ComboBox>("m_ocmb_SpecialOperator");
			m_ochkSpecialOperator = Find<CheckBox>("m_ochk_SpecialOperator");
			m_otxt_Number = Find<TextBox>("m_otxti_Number");
			m_otxt_SubNumber = Find<TextBox>("m_otxti_SubNumber");
			m_otxti_ThreshOld = Find<TextBox>("m_otxti_ThreshOld");
			m_oUserId = Find<TextBox>("m_otxti_UserID");
			m_oLblSiNumber = Find<Label>("m_olbl_Number");
			m_oLblSubNumber = Find<Label>("m_olbl_SubNumber");
			m_ochk_SystemCounters = Find<CheckBox>("m_ochk_SystemCounters");
			m_ochk_UseDefaultuser = Find<CheckBox>("m_ochk_UseDefaultuser");
			m_ochk_Activation = Find<CheckBox>("m_ochk_Activation");
			m_ochk_Administration = Find<CheckBox>("m_ochk_Administration");
			m_orad_Steady = Find<RadioButton>("m_orad_Steady");
			m_orad_Steady_Delay = Find<RadioButton>("m_orad_Steady_Delay");
			m_orad_ActivateFor = Find<RadioButton>("m_orad_ActivateFor");
			m_obtn_Validate = Find<Button>("m_obtn_Validate");
			m_obtn_PickOne = Find<Button>("m_obtn_PickOne");
			m_obtn_Advanced = Find<Button>("m_obtn_Advanced");
			m_ogrp_Volume = Find<GroupBox>("m_ogrp_rr20025");
			// Any of the three controls may be null; the handler checks each one before use.
			m_oPossibleAddressComboHandler = new CPossibleAddressComboHandler(m_ocmbPossibleAddressCombo, m_ocmbSpecialOperator, m_ochkSpecialOperator);

			// The rule's activation is the one its block already holds; it is kept as it is.
			m_oActivationNode = GetActivationNode(m_oTreeNode.m_oParent);
			string sSelectedNode = SetWorkNode(true);
			// Copied right after SetWorkNode, so the _Before value is the flag as it stands once
			// the work node is picked.
			m_bIsRemoteCompoundState_Before = m_bIsRemoteCompoundState;
			// For a remote compound state no tree node is looked up. Otherwise the node is found
			// from the work node's values for the properties named by resources 64607 and 64608.
			m_oSelectedTreeNode = m_oSelectedTreeNode_Before = m_bIsRemoteCompoundState ? null
				: m_oHelperClass.GetSelectedTreeNode(m_oWorkNode, m_oWorkNode.GetPropertyValue(m_oEnv.GetResource(64607)), m_oWorkNode.GetPropertyValue(m_oEnv.GetResource(64608)), null, null, m_oEnv);
			m_oPrevSelectedTreeNode = m_oSelectedTreeNode;
			m_bMoreThanOneConditionNodeUnderSDR = m_oTreeNode.m_oParent.m_iNoOfSubNodes > 1;
			// True when this node or one of its ancestors is named REMOTE_KEYPAD.
			m_bIsBelowRemoteKeyPad = m_oTreeNode.SelfOrFirstParent(oNode => oNode.GetNodeName() == "REMOTE_KEYPAD") != null;

			m_oEnumTranslator.PopulateComboBox(m_ocmb_NodeType, m_oEnv.GetResource(91179), true);
			m_ocmb_NodeType.SelectedIndexChanged += m_ocmb_NodeType_SelectedIndexChanged;
			// The stored node name is translated to its display text through the same enum list
			// used to fill the combo. The handler is attached first, so a matching item raises it.
			m_ocmb_NodeType.SelectedItem = m_oEnumTranslator.TranslateEnums(sSelectedNode, m_oEnv.GetResource(91179), true);
			// When no item matches, the index stays -1, and the node name and dialog are set
			// directly instead.
			if (m_ocmb_NodeType.SelectedIndex < 0)
			{
				m_sSelectedNode = sSelectedNode;
				SetDialog(m_sSelectedNode);
			}
			m_ocmb_SubjectType.SelectedIndexChanged += m_ocmb_SubjectType_SelectedIndexChanged;
			// The subject-type handler is attached before this call, so it runs for changes made
			// while loading. The handlers attached after this call are not raised by it.
			LoadDialogProperties(m_sSelectedNode, false);
			m_ocmb_NewAmin.SelectedIndexChanged += m_ocmb_NewAmin_SelectedIndexChanged;
			m_ochk_SystemCounters.CheckedChanged += m_ochk_SystemCounters_CheckedChanged;
			m_ocmb_TriggerCounterComperator.SelectedIndexChanged += m_ocmb_TriggerCounterComperator_SelectedIndexChanged;
			m_otxti_ThreshOld.TextChanged += m_otxti_ThreshOld_TextChanged;
			m_otxt_Number.Leave += m_otxt_Number_Leave;
			m_otxt_Number.TextChanged += m_otxt_Number_TextChanged;
			m_ochk_Activation.CheckedChanged += m_ochk_Activation_CheckedChanged;
			m_orad_Steady.CheckedChanged += m_orad_Steady_CheckedChanged;
			m_orad_Steady_Delay.CheckedChanged += m_orad_Steady_Delay_CheckedChanged;
			// Both delayed and active-for radio buttons share one handler.
			m_orad_ActivateFor.CheckedChanged += m_orad_Steady_Delay_CheckedChanged;

			// The elapse node's time and comparison tell the radio button: GT is delayed, LT_EQ active for.
			string sTime = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(64614));
			string sCompare = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(64615));
			// When the node is not a created elapse, Steady is chosen. Otherwise a comparison of
			// LT_EQ picks ActivateFor, and any other value, including an empty one, picks
			// Steady_Delay.
			RadioButton oRadio = !m_bCreateConditionElapse ? m_orad_Steady : sCompare == DefaultPropertyCompareConditions.LT_EQ ? m_orad_ActivateFor : m_orad_Steady_Delay;
			oRadio.Checked = true;
			(oRadio == m_orad_Steady ? (EventHandler)m_orad_Steady_CheckedChanged : m_orad_Steady_Delay_CheckedChanged)(oRadio, EventArgs.Empty);
			if (m_bCreateConditionElapse)
			{
				// The elapse time goes into the text box belonging to the chosen radio button.
				Find<TextBox>(oRadio == m_orad_ActivateFor ? "m_otxti_ActivateFor" : "m_otxti_Steady_Delayed").Text = sTime;
				// Restart is checked only when the property equals the display text of ST_YES.
				Find<CheckBox>("m_ochk_Restart").Checked = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(64616)) == m_sYes;
			}
			// The trimmed numbers are kept as they stood at the end of loading.
			m_sTempSiNumber = m_otxt_Number.Text.Trim();
			m_sTempSubNumber = m_otxt_SubNumber.Text.Trim();
			EnableOrDisableDelayCheckBoxes();
			// Cleared last, so m_bOnLoad is true from the first control lookup until every value
			// has been set.
			m_bOnLoad = false;
		}

		private T Find<T>(string sName) where T : Control
		{
			// Returns null both when the name is absent and when the control is not of type T.
			return m_oControlList.TryGetValue(sName, out var oControl) ? oControl as T : null;
		}

		/// <summary>
		/// The user of a user condition is the default user (networked mode) or the one typed in.
		/// </summary>
		private void SetDialogAccordingToDefaultUserCheckBox()
		{
			bool bDefaultUser = m_ochk_UseDefaultuser.Checked;
			// The two controls' visibility is set from one flag, so exactly one of them is shown.
			m_oControlList["m_otxti_UserID"].Visible = !bDefaultUser;
			m_oControlList["m_ocmb_ActionDeafaultuserList"].Visible = bDefaultUser;
		}

		/// <summary>
		/// A user id is digits, or the wild card '*'.
		/// </summary>
		private void WildCardTest(object sender, KeyPressEventArgs e)
		{
			// Setting Handled drops the key. Control keys such as Backspace pass, '7' and '*'
			// pass, and 'a' is dropped. Text that is pasted in does not raise KeyPress and so is
			// not filtered here.
			e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '*';
		}

		/// <summary>
		/// Shows the activation of the rule's block: its action, or the first action the default offers.
		/// </summary>
		private void LoadActivationProperties(IConfigurationNode oActivationNode, IDefaultConfigurationNode oDefaultNode)
		{
			// Reset to false on every call.
			m_bActivationEnabled = false;
			// The Advanced button is shown and enabled only when there is an activation node.
			m_obtn_Advanced.Enabled = m_obtn_Advanced.Visible = oActivationNode != null;
			if (m_ocmb_Action != null && oActivationNode != null)
			{
				// The property to read is named by GetPropertyNameAction for this activation node.
				m_ocmb_Action.Text = oActivationNode.GetPropertyValue(GetPropertyNameAction(oActivationNode));
			}
		}
	}

	/// <summary>
	/// An item of the colour combo box of a status action (its colour value and text).
	/// </summary>
	public class ImageComboBoxItem
	{
		public object Value { get; set; }

		public string Text { get; set; }

		/// <summary>
		/// Falls back to Value when Text is null; Convert.ToString returns an empty string for a
		/// null Value.
		/// </summary>
		public override string ToString() => Text ?? Convert.ToString(Value);
	}
}
