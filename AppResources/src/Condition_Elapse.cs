/*
 * Builds a fixed-border dialog with maximize and minimize turned off, holding a tree of group
 * boxes and input controls; it has no behaviour beyond building and disposing them. The
 * constructor calls InitializeComponent, which creates every control, then suspends layout on the
 * form and each group while children are attached. Some groups nest other groups, so each
 * control's parent is set by whichever Controls.Add call takes it. Layout resumes with
 * ResumeLayout(false), which turns layout back on without running it at once.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Dialog for an elapsed-time trigger. Text, size and position of every control come from this
	/// form's resource file, keyed by the name passed to ApplyResources, so a control renamed
	/// outside the designer loses its layout.
	/// </summary>
	public class Condition_Elapse : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the threshold text box and the counter comparator combo, each with its label.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_CounterSetting;
		/// <summary>
		/// Widest group on the form, holding the address, number, panel and subject-type fields
		/// together with the PickOne and Validate buttons.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_SubjectDefinition;
		private System.Windows.Forms.CheckBox m_ochk_SystemCounters;
		private System.Windows.Forms.Label m_olbl_rrGlobalId;
		/// <summary>
		/// SiType, NetNode and Group are read-only, so only code can fill them.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_SiType;
		private System.Windows.Forms.TextBox m_otxti_NetNode;
		private System.Windows.Forms.TextBox m_otxti_Group;
		private System.Windows.Forms.Button m_obtn_PickOne;
		private System.Windows.Forms.Button m_obtn_Validate;
		/// <summary>
		/// Holds no plain controls itself, only the Condition and CompoundState groups, so moving
		/// it moves both.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_IsinState;
		/// <summary>
		/// Its only child is m_ocmb_Comperator.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Condition;
		/// <summary>
		/// These two combos and their labels sit inside m_ogrp_CompoundState.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_NewLogical;
		private System.Windows.Forms.ComboBox m_ocmb_NewAmin;			   
		private System.Windows.Forms.Label m_olbl_Logical;
		private System.Windows.Forms.Label m_olbl_Admin;
		/// <summary>
		/// Security, cancel, ok and help are added straight to the form rather than to a group.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// Nests three groups (color, rr20025 and SteadyGroup) beside its own checkboxes, combos
		/// and buttons.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Activation;
		private System.Windows.Forms.CheckBox m_ochk_Administration;
		private System.Windows.Forms.CheckBox m_ochk_Activation;
		private System.Windows.Forms.ComboBox m_ocmb_Direction;
		private System.Windows.Forms.ComboBox m_ocmb_Action;
		private System.Windows.Forms.Button m_obtn_Advanced;
		/// <summary>
		/// Its only child is m_ocmb_NodeType.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_TriggerFor;
		private System.Windows.Forms.ComboBox m_ocmb_NodeType;
		private System.Windows.Forms.GroupBox m_ogrp_SteadyGroup;
		private System.Windows.Forms.TextBox m_otxti_ActivateFor;
		private System.Windows.Forms.TextBox m_otxti_Steady_Delayed;
		/// <summary>
		/// These three radio buttons share m_ogrp_SteadyGroup, so checking one clears the others.
		/// Steady starts checked.
		/// </summary>
		private System.Windows.Forms.RadioButton m_orad_ActivateFor;
		private System.Windows.Forms.RadioButton m_orad_Steady_Delay;
		private System.Windows.Forms.RadioButton m_orad_Steady;
		/// <summary>
		/// Address and SubAddress are read-only as well.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_Address;
		private System.Windows.Forms.TextBox m_otxti_SubAddress;
		/// <summary>
		/// Holds the command combo, the user ID text box and label, and the default-user checkbox
		/// and list.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Command;
		private System.Windows.Forms.ComboBox m_ocmb_ActionDeafaultuserList;
		private System.Windows.Forms.CheckBox m_ochk_UseDefaultuser;
		private System.Windows.Forms.ComboBox m_ocmb_SubjectType;
		private System.Windows.Forms.ComboBox m_ocmb_Comperator;
		private System.Windows.Forms.Label m_olbl_ActivateFor;
		private System.Windows.Forms.Label m_olbl_SteadyDelay;
		private System.Windows.Forms.ComboBox m_ocmb_Command;
		private System.Windows.Forms.Label m_olbl_TriggerConditionNet;
		private System.Windows.Forms.Label m_olbl_SubjectType;
		private System.Windows.Forms.TextBox m_otxti_SubNumber;
		private System.Windows.Forms.TextBox m_otxti_Number;
		private System.Windows.Forms.GroupBox m_ogrp_CompoundState;
		private System.Windows.Forms.TextBox m_otxti_UserID;
		private System.Windows.Forms.Label m_olbl_UserID;
		private System.Windows.Forms.TextBox m_otxti_ThreshOld;
		/// <summary>
		/// Unlike the txti text boxes listed as read-only, the two txtr boxes are left editable
		/// here.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxtr_TriggerConditionNet;
		private System.Windows.Forms.Label m_olbl_Panel;
		private System.Windows.Forms.Label m_olbl_SubNumber;
		private System.Windows.Forms.Label m_olbl_Number;
		private System.Windows.Forms.Label m_olbl_ThreshOld;
		private System.Windows.Forms.TextBox m_otxtr_Panel;
		private System.Windows.Forms.Label m_olbl_CounterComperator;
		private System.Windows.Forms.ComboBox m_ocmb_TriggerCounterComperator;
		private System.Windows.Forms.CheckBox m_ochk_Restart;
		/// <summary>
		/// Possibleaddress and SpecialOperator are sorted, so an item's index need not match the
		/// order it was added in.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_Possibleaddress;
		private System.Windows.Forms.ComboBox m_ocmb_SpecialOperator;
		private System.Windows.Forms.CheckBox m_ochk_SpecialOperator;
		private System.Windows.Forms.GroupBox m_ogrp_rr20025;
		private System.Windows.Forms.ComboBox m_ocmb_rr20025;
		/// <summary>
		/// Stop1 and Play1 are the only controls that set UseVisualStyleBackColor.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_Stop1;
		private System.Windows.Forms.Button m_obtn_Play1;
		private System.Windows.Forms.GroupBox m_ogrp_color;
		/// <summary>
		/// Sole child of m_ogrp_color.
		/// </summary>
		private System.Windows.Forms.ComboBox m_oImgCmb_color;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		
		/// <summary>
		/// Every control field stays null until InitializeComponent has run, so set nothing up
		/// before it.
		/// </summary>
		public Condition_Elapse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();



		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this check is
				// what keeps Dispose from throwing a null reference.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the base form still frees its window handle and child
			// controls.
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Condition_Elapse));
			this.m_ogrp_CounterSetting = new System.Windows.Forms.GroupBox();
			this.m_ocmb_TriggerCounterComperator = new System.Windows.Forms.ComboBox();
			this.m_olbl_CounterComperator = new System.Windows.Forms.Label();
			this.m_otxti_ThreshOld = new System.Windows.Forms.TextBox();
			this.m_olbl_ThreshOld = new System.Windows.Forms.Label();
			this.m_ogrp_SubjectDefinition = new System.Windows.Forms.GroupBox();
			this.m_ochk_SpecialOperator = new System.Windows.Forms.CheckBox();
			this.m_ocmb_SpecialOperator = new System.Windows.Forms.ComboBox();
			this.m_ocmb_Possibleaddress = new System.Windows.Forms.ComboBox();
			this.m_otxti_SubAddress = new System.Windows.Forms.TextBox();
			this.m_otxti_Address = new System.Windows.Forms.TextBox();
			this.m_ochk_SystemCounters = new System.Windows.Forms.CheckBox();
			this.m_olbl_rrGlobalId = new System.Windows.Forms.Label();
			this.m_otxti_SiType = new System.Windows.Forms.TextBox();
			this.m_otxti_NetNode = new System.Windows.Forms.TextBox();
			this.m_otxti_Group = new System.Windows.Forms.TextBox();
			this.m_olbl_TriggerConditionNet = new System.Windows.Forms.Label();
			this.m_otxtr_TriggerConditionNet = new System.Windows.Forms.TextBox();
			this.m_olbl_Panel = new System.Windows.Forms.Label();
			this.m_otxtr_Panel = new System.Windows.Forms.TextBox();
			this.m_ocmb_SubjectType = new System.Windows.Forms.ComboBox();
			this.m_olbl_SubjectType = new System.Windows.Forms.Label();
			this.m_olbl_SubNumber = new System.Windows.Forms.Label();
			this.m_olbl_Number = new System.Windows.Forms.Label();
			this.m_otxti_SubNumber = new System.Windows.Forms.TextBox();
			this.m_otxti_Number = new System.Windows.Forms.TextBox();
			this.m_obtn_PickOne = new System.Windows.Forms.Button();
			this.m_obtn_Validate = new System.Windows.Forms.Button();
			this.m_ogrp_IsinState = new System.Windows.Forms.GroupBox();
			this.m_ogrp_Condition = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Comperator = new System.Windows.Forms.ComboBox();
			this.m_ogrp_CompoundState = new System.Windows.Forms.GroupBox();
			this.m_ocmb_NewLogical = new System.Windows.Forms.ComboBox();
			this.m_ocmb_NewAmin = new System.Windows.Forms.ComboBox();
			this.m_olbl_Logical = new System.Windows.Forms.Label();
			this.m_olbl_Admin = new System.Windows.Forms.Label();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_Activation = new System.Windows.Forms.GroupBox();
			this.m_ogrp_color = new System.Windows.Forms.GroupBox();
			this.m_oImgCmb_color = new System.Windows.Forms.ComboBox();
			this.m_obtn_Stop1 = new System.Windows.Forms.Button();
			this.m_obtn_Play1 = new System.Windows.Forms.Button();
			this.m_ogrp_rr20025 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20025 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_SteadyGroup = new System.Windows.Forms.GroupBox();
			this.m_ochk_Restart = new System.Windows.Forms.CheckBox();
			this.m_olbl_ActivateFor = new System.Windows.Forms.Label();
			this.m_olbl_SteadyDelay = new System.Windows.Forms.Label();
			this.m_otxti_ActivateFor = new System.Windows.Forms.TextBox();
			this.m_otxti_Steady_Delayed = new System.Windows.Forms.TextBox();
			this.m_orad_ActivateFor = new System.Windows.Forms.RadioButton();
			this.m_orad_Steady_Delay = new System.Windows.Forms.RadioButton();
			this.m_orad_Steady = new System.Windows.Forms.RadioButton();
			this.m_ochk_Administration = new System.Windows.Forms.CheckBox();
			this.m_ochk_Activation = new System.Windows.Forms.CheckBox();
			this.m_ocmb_Direction = new System.Windows.Forms.ComboBox();
			this.m_ocmb_Action = new System.Windows.Forms.ComboBox();
			this.m_obtn_Advanced = new System.Windows.Forms.Button();
			this.m_ogrp_TriggerFor = new System.Windows.Forms.GroupBox();
			this.m_ocmb_NodeType = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Command = new System.Windows.Forms.GroupBox();
			this.m_ocmb_ActionDeafaultuserList = new System.Windows.Forms.ComboBox();
			this.m_ochk_UseDefaultuser = new System.Windows.Forms.CheckBox();
			this.m_ocmb_Command = new System.Windows.Forms.ComboBox();
			this.m_otxti_UserID = new System.Windows.Forms.TextBox();
			this.m_olbl_UserID = new System.Windows.Forms.Label();
			this.m_ogrp_CounterSetting.SuspendLayout();
			this.m_ogrp_SubjectDefinition.SuspendLayout();
			this.m_ogrp_IsinState.SuspendLayout();
			this.m_ogrp_Condition.SuspendLayout();
			this.m_ogrp_CompoundState.SuspendLayout();
			this.m_ogrp_Activation.SuspendLayout();
			this.m_ogrp_color.SuspendLayout();
			this.m_ogrp_rr20025.SuspendLayout();
			this.m_ogrp_SteadyGroup.SuspendLayout();
			this.m_ogrp_TriggerFor.SuspendLayout();
			this.m_ogrp_Command.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_CounterSetting
			// 
			resources.ApplyResources(this.m_ogrp_CounterSetting, "m_ogrp_CounterSetting");
			this.m_ogrp_CounterSetting.Controls.Add(this.m_ocmb_TriggerCounterComperator);
			this.m_ogrp_CounterSetting.Controls.Add(this.m_olbl_CounterComperator);
			this.m_ogrp_CounterSetting.Controls.Add(this.m_otxti_ThreshOld);
			this.m_ogrp_CounterSetting.Controls.Add(this.m_olbl_ThreshOld);
			this.m_ogrp_CounterSetting.Name = "m_ogrp_CounterSetting";
			this.m_ogrp_CounterSetting.TabStop = false;
			// 
			// m_ocmb_TriggerCounterComperator
			// 
			resources.ApplyResources(this.m_ocmb_TriggerCounterComperator, "m_ocmb_TriggerCounterComperator");
			this.m_ocmb_TriggerCounterComperator.Name = "m_ocmb_TriggerCounterComperator";
			// 
			// m_olbl_CounterComperator
			// 
			resources.ApplyResources(this.m_olbl_CounterComperator, "m_olbl_CounterComperator");
			this.m_olbl_CounterComperator.Name = "m_olbl_CounterComperator";
			// 
			// m_otxti_ThreshOld
			// 
			resources.ApplyResources(this.m_otxti_ThreshOld, "m_otxti_ThreshOld");
			this.m_otxti_ThreshOld.Name = "m_otxti_ThreshOld";
			// 
			// m_olbl_ThreshOld
			// 
			resources.ApplyResources(this.m_olbl_ThreshOld, "m_olbl_ThreshOld");
			this.m_olbl_ThreshOld.Name = "m_olbl_ThreshOld";
			// 
			// m_ogrp_SubjectDefinition
			// 
			resources.ApplyResources(this.m_ogrp_SubjectDefinition, "m_ogrp_SubjectDefinition");
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ochk_SpecialOperator);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ocmb_SpecialOperator);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ocmb_Possibleaddress);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_SubAddress);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_Address);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ochk_SystemCounters);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rrGlobalId);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_SiType);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_NetNode);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_Group);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_TriggerConditionNet);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxtr_TriggerConditionNet);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_Panel);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxtr_Panel);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ocmb_SubjectType);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_SubjectType);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_SubNumber);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_Number);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_SubNumber);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_Number);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_obtn_PickOne);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_obtn_Validate);
			this.m_ogrp_SubjectDefinition.Name = "m_ogrp_SubjectDefinition";
			this.m_ogrp_SubjectDefinition.TabStop = false;
			// 
			// m_ochk_SpecialOperator
			// 
			resources.ApplyResources(this.m_ochk_SpecialOperator, "m_ochk_SpecialOperator");
			this.m_ochk_SpecialOperator.Name = "m_ochk_SpecialOperator";
			// 
			// m_ocmb_SpecialOperator
			// 
			resources.ApplyResources(this.m_ocmb_SpecialOperator, "m_ocmb_SpecialOperator");
			this.m_ocmb_SpecialOperator.Name = "m_ocmb_SpecialOperator";
			this.m_ocmb_SpecialOperator.Sorted = true;
			// 
			// m_ocmb_Possibleaddress
			// 
			resources.ApplyResources(this.m_ocmb_Possibleaddress, "m_ocmb_Possibleaddress");
			this.m_ocmb_Possibleaddress.Name = "m_ocmb_Possibleaddress";
			this.m_ocmb_Possibleaddress.Sorted = true;
			// 
			// m_otxti_SubAddress
			// 
			resources.ApplyResources(this.m_otxti_SubAddress, "m_otxti_SubAddress");
			this.m_otxti_SubAddress.Name = "m_otxti_SubAddress";
			this.m_otxti_SubAddress.ReadOnly = true;
			// 
			// m_otxti_Address
			// 
			resources.ApplyResources(this.m_otxti_Address, "m_otxti_Address");
			this.m_otxti_Address.Name = "m_otxti_Address";
			this.m_otxti_Address.ReadOnly = true;
			// 
			// m_ochk_SystemCounters
			// 
			resources.ApplyResources(this.m_ochk_SystemCounters, "m_ochk_SystemCounters");
			this.m_ochk_SystemCounters.Name = "m_ochk_SystemCounters";
			// 
			// m_olbl_rrGlobalId
			// 
			resources.ApplyResources(this.m_olbl_rrGlobalId, "m_olbl_rrGlobalId");
			this.m_olbl_rrGlobalId.Name = "m_olbl_rrGlobalId";
			// 
			// m_otxti_SiType
			// 
			resources.ApplyResources(this.m_otxti_SiType, "m_otxti_SiType");
			this.m_otxti_SiType.Name = "m_otxti_SiType";
			this.m_otxti_SiType.ReadOnly = true;
			// 
			// m_otxti_NetNode
			// 
			resources.ApplyResources(this.m_otxti_NetNode, "m_otxti_NetNode");
			this.m_otxti_NetNode.Name = "m_otxti_NetNode";
			this.m_otxti_NetNode.ReadOnly = true;
			// 
			// m_otxti_Group
			// 
			resources.ApplyResources(this.m_otxti_Group, "m_otxti_Group");
			this.m_otxti_Group.Name = "m_otxti_Group";
			this.m_otxti_Group.ReadOnly = true;
			// 
			// m_olbl_TriggerConditionNet
			// 
			resources.ApplyResources(this.m_olbl_TriggerConditionNet, "m_olbl_TriggerConditionNet");
			this.m_olbl_TriggerConditionNet.Name = "m_olbl_TriggerConditionNet";
			// 
			// m_otxtr_TriggerConditionNet
			// 
			resources.ApplyResources(this.m_otxtr_TriggerConditionNet, "m_otxtr_TriggerConditionNet");
			this.m_otxtr_TriggerConditionNet.Name = "m_otxtr_TriggerConditionNet";
			// 
			// m_olbl_Panel
			// 
			resources.ApplyResources(this.m_olbl_Panel, "m_olbl_Panel");
			this.m_olbl_Panel.Name = "m_olbl_Panel";
			// 
			// m_otxtr_Panel
			// 
			resources.ApplyResources(this.m_otxtr_Panel, "m_otxtr_Panel");
			this.m_otxtr_Panel.Name = "m_otxtr_Panel";
			// 
			// m_ocmb_SubjectType
			// 
			resources.ApplyResources(this.m_ocmb_SubjectType, "m_ocmb_SubjectType");
			this.m_ocmb_SubjectType.Name = "m_ocmb_SubjectType";
			// 
			// m_olbl_SubjectType
			// 
			resources.ApplyResources(this.m_olbl_SubjectType, "m_olbl_SubjectType");
			this.m_olbl_SubjectType.Name = "m_olbl_SubjectType";
			// 
			// m_olbl_SubNumber
			// 
			resources.ApplyResources(this.m_olbl_SubNumber, "m_olbl_SubNumber");
			this.m_olbl_SubNumber.Name = "m_olbl_SubNumber";
			// 
			// m_olbl_Number
			// 
			resources.ApplyResources(this.m_olbl_Number, "m_olbl_Number");
			this.m_olbl_Number.Name = "m_olbl_Number";
			// 
			// m_otxti_SubNumber
			// 
			resources.ApplyResources(this.m_otxti_SubNumber, "m_otxti_SubNumber");
			this.m_otxti_SubNumber.Name = "m_otxti_SubNumber";
			// 
			// m_otxti_Number
			// 
			resources.ApplyResources(this.m_otxti_Number, "m_otxti_Number");
			this.m_otxti_Number.Name = "m_otxti_Number";
			// 
			// m_obtn_PickOne
			// 
			resources.ApplyResources(this.m_obtn_PickOne, "m_obtn_PickOne");
			this.m_obtn_PickOne.Name = "m_obtn_PickOne";
			// 
			// m_obtn_Validate
			// 
			resources.ApplyResources(this.m_obtn_Validate, "m_obtn_Validate");
			this.m_obtn_Validate.Name = "m_obtn_Validate";
			// 
			// m_ogrp_IsinState
			// 
			resources.ApplyResources(this.m_ogrp_IsinState, "m_ogrp_IsinState");
			this.m_ogrp_IsinState.Controls.Add(this.m_ogrp_Condition);
			this.m_ogrp_IsinState.Controls.Add(this.m_ogrp_CompoundState);
			this.m_ogrp_IsinState.Name = "m_ogrp_IsinState";
			this.m_ogrp_IsinState.TabStop = false;
			// 
			// m_ogrp_Condition
			// 
			resources.ApplyResources(this.m_ogrp_Condition, "m_ogrp_Condition");
			this.m_ogrp_Condition.Controls.Add(this.m_ocmb_Comperator);
			this.m_ogrp_Condition.Name = "m_ogrp_Condition";
			this.m_ogrp_Condition.TabStop = false;
			// 
			// m_ocmb_Comperator
			// 
			resources.ApplyResources(this.m_ocmb_Comperator, "m_ocmb_Comperator");
			this.m_ocmb_Comperator.Name = "m_ocmb_Comperator";
			// 
			// m_ogrp_CompoundState
			// 
			resources.ApplyResources(this.m_ogrp_CompoundState, "m_ogrp_CompoundState");
			this.m_ogrp_CompoundState.Controls.Add(this.m_ocmb_NewLogical);
			this.m_ogrp_CompoundState.Controls.Add(this.m_ocmb_NewAmin);
			this.m_ogrp_CompoundState.Controls.Add(this.m_olbl_Logical);
			this.m_ogrp_CompoundState.Controls.Add(this.m_olbl_Admin);
			this.m_ogrp_CompoundState.Name = "m_ogrp_CompoundState";
			this.m_ogrp_CompoundState.TabStop = false;
			// 
			// m_ocmb_NewLogical
			// 
			resources.ApplyResources(this.m_ocmb_NewLogical, "m_ocmb_NewLogical");
			this.m_ocmb_NewLogical.Name = "m_ocmb_NewLogical";
			// 
			// m_ocmb_NewAmin
			// 
			resources.ApplyResources(this.m_ocmb_NewAmin, "m_ocmb_NewAmin");
			this.m_ocmb_NewAmin.Name = "m_ocmb_NewAmin";
			// 
			// m_olbl_Logical
			// 
			resources.ApplyResources(this.m_olbl_Logical, "m_olbl_Logical");
			this.m_olbl_Logical.Name = "m_olbl_Logical";
			// 
			// m_olbl_Admin
			// 
			resources.ApplyResources(this.m_olbl_Admin, "m_olbl_Admin");
			this.m_olbl_Admin.Name = "m_olbl_Admin";
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// m_ogrp_Activation
			// 
			resources.ApplyResources(this.m_ogrp_Activation, "m_ogrp_Activation");
			this.m_ogrp_Activation.Controls.Add(this.m_ogrp_color);
			this.m_ogrp_Activation.Controls.Add(this.m_obtn_Stop1);
			this.m_ogrp_Activation.Controls.Add(this.m_obtn_Play1);
			this.m_ogrp_Activation.Controls.Add(this.m_ogrp_rr20025);
			this.m_ogrp_Activation.Controls.Add(this.m_ogrp_SteadyGroup);
			this.m_ogrp_Activation.Controls.Add(this.m_ochk_Administration);
			this.m_ogrp_Activation.Controls.Add(this.m_ochk_Activation);
			this.m_ogrp_Activation.Controls.Add(this.m_ocmb_Direction);
			this.m_ogrp_Activation.Controls.Add(this.m_ocmb_Action);
			this.m_ogrp_Activation.Controls.Add(this.m_obtn_Advanced);
			this.m_ogrp_Activation.Name = "m_ogrp_Activation";
			this.m_ogrp_Activation.TabStop = false;
			// 
			// m_ogrp_color
			// 
			this.m_ogrp_color.Controls.Add(this.m_oImgCmb_color);
			resources.ApplyResources(this.m_ogrp_color, "m_ogrp_color");
			this.m_ogrp_color.Name = "m_ogrp_color";
			this.m_ogrp_color.TabStop = false;
			// 
			// m_oImgCmb_color
			// 
			resources.ApplyResources(this.m_oImgCmb_color, "m_oImgCmb_color");
			this.m_oImgCmb_color.Name = "m_oImgCmb_color";
			// 
			// m_obtn_Stop1
			// 
			resources.ApplyResources(this.m_obtn_Stop1, "m_obtn_Stop1");
			this.m_obtn_Stop1.Name = "m_obtn_Stop1";
			this.m_obtn_Stop1.UseVisualStyleBackColor = true;
			// 
			// m_obtn_Play1
			// 
			resources.ApplyResources(this.m_obtn_Play1, "m_obtn_Play1");
			this.m_obtn_Play1.Name = "m_obtn_Play1";
			this.m_obtn_Play1.UseVisualStyleBackColor = true;
			// 
			// m_ogrp_rr20025
			// 
			resources.ApplyResources(this.m_ogrp_rr20025, "m_ogrp_rr20025");
			this.m_ogrp_rr20025.Controls.Add(this.m_ocmb_rr20025);
			this.m_ogrp_rr20025.Name = "m_ogrp_rr20025";
			this.m_ogrp_rr20025.TabStop = false;
			// 
			// m_ocmb_rr20025
			// 
			resources.ApplyResources(this.m_ocmb_rr20025, "m_ocmb_rr20025");
			this.m_ocmb_rr20025.Name = "m_ocmb_rr20025";
			// 
			// m_ogrp_SteadyGroup
			// 
			this.m_ogrp_SteadyGroup.Controls.Add(this.m_ochk_Restart);
			this.m_ogrp_SteadyGroup.Controls.Add(this.m_olbl_ActivateFor);
			this.m_ogrp_SteadyGroup.Controls.Add(this.m_olbl_SteadyDelay);
			this.m_ogrp_SteadyGroup.Controls.Add(this.m_otxti_ActivateFor);
			this.m_ogrp_SteadyGroup.Controls.Add(this.m_otxti_Steady_Delayed);
			this.m_ogrp_SteadyGroup.Controls.Add(this.m_orad_ActivateFor);
			this.m_ogrp_SteadyGroup.Controls.Add(this.m_orad_Steady_Delay);
			this.m_ogrp_SteadyGroup.Controls.Add(this.m_orad_Steady);
			resources.ApplyResources(this.m_ogrp_SteadyGroup, "m_ogrp_SteadyGroup");
			this.m_ogrp_SteadyGroup.Name = "m_ogrp_SteadyGroup";
			this.m_ogrp_SteadyGroup.TabStop = false;
			// 
			// m_ochk_Restart
			// 
			resources.ApplyResources(this.m_ochk_Restart, "m_ochk_Restart");
			this.m_ochk_Restart.Name = "m_ochk_Restart";
			// 
			// m_olbl_ActivateFor
			// 
			resources.ApplyResources(this.m_olbl_ActivateFor, "m_olbl_ActivateFor");
			this.m_olbl_ActivateFor.Name = "m_olbl_ActivateFor";
			// 
			// m_olbl_SteadyDelay
			// 
			resources.ApplyResources(this.m_olbl_SteadyDelay, "m_olbl_SteadyDelay");
			this.m_olbl_SteadyDelay.Name = "m_olbl_SteadyDelay";
			// 
			// m_otxti_ActivateFor
			// 
			resources.ApplyResources(this.m_otxti_ActivateFor, "m_otxti_ActivateFor");
			this.m_otxti_ActivateFor.Name = "m_otxti_ActivateFor";
			// 
			// m_otxti_Steady_Delayed
			// 
			resources.ApplyResources(this.m_otxti_Steady_Delayed, "m_otxti_Steady_Delayed");
			this.m_otxti_Steady_Delayed.Name = "m_otxti_Steady_Delayed";
			// 
			// m_orad_ActivateFor
			// 
			resources.ApplyResources(this.m_orad_ActivateFor, "m_orad_ActivateFor");
			this.m_orad_ActivateFor.Name = "m_orad_ActivateFor";
			// 
			// m_orad_Steady_Delay
			// 
			resources.ApplyResources(this.m_orad_Steady_Delay, "m_orad_Steady_Delay");
			this.m_orad_Steady_Delay.Name = "m_orad_Steady_Delay";
			// 
			// m_orad_Steady
			// 
			this.m_orad_Steady.Checked = true;
			resources.ApplyResources(this.m_orad_Steady, "m_orad_Steady");
			this.m_orad_Steady.Name = "m_orad_Steady";
			this.m_orad_Steady.TabStop = true;
			// 
			// m_ochk_Administration
			// 
			resources.ApplyResources(this.m_ochk_Administration, "m_ochk_Administration");
			this.m_ochk_Administration.Name = "m_ochk_Administration";
			// 
			// m_ochk_Activation
			// 
			resources.ApplyResources(this.m_ochk_Activation, "m_ochk_Activation");
			this.m_ochk_Activation.Name = "m_ochk_Activation";
			// 
			// m_ocmb_Direction
			// 
			resources.ApplyResources(this.m_ocmb_Direction, "m_ocmb_Direction");
			this.m_ocmb_Direction.Name = "m_ocmb_Direction";
			// 
			// m_ocmb_Action
			// 
			resources.ApplyResources(this.m_ocmb_Action, "m_ocmb_Action");
			this.m_ocmb_Action.Name = "m_ocmb_Action";
			// 
			// m_obtn_Advanced
			// 
			resources.ApplyResources(this.m_obtn_Advanced, "m_obtn_Advanced");
			this.m_obtn_Advanced.Name = "m_obtn_Advanced";
			// 
			// m_ogrp_TriggerFor
			// 
			resources.ApplyResources(this.m_ogrp_TriggerFor, "m_ogrp_TriggerFor");
			this.m_ogrp_TriggerFor.Controls.Add(this.m_ocmb_NodeType);
			this.m_ogrp_TriggerFor.Name = "m_ogrp_TriggerFor";
			this.m_ogrp_TriggerFor.TabStop = false;
			// 
			// m_ocmb_NodeType
			// 
			resources.ApplyResources(this.m_ocmb_NodeType, "m_ocmb_NodeType");
			this.m_ocmb_NodeType.Name = "m_ocmb_NodeType";
			// 
			// m_ogrp_Command
			// 
			resources.ApplyResources(this.m_ogrp_Command, "m_ogrp_Command");
			this.m_ogrp_Command.Controls.Add(this.m_ocmb_ActionDeafaultuserList);
			this.m_ogrp_Command.Controls.Add(this.m_ochk_UseDefaultuser);
			this.m_ogrp_Command.Controls.Add(this.m_ocmb_Command);
			this.m_ogrp_Command.Controls.Add(this.m_otxti_UserID);
			this.m_ogrp_Command.Controls.Add(this.m_olbl_UserID);
			this.m_ogrp_Command.Name = "m_ogrp_Command";
			this.m_ogrp_Command.TabStop = false;
			// 
			// m_ocmb_ActionDeafaultuserList
			// 
			resources.ApplyResources(this.m_ocmb_ActionDeafaultuserList, "m_ocmb_ActionDeafaultuserList");
			this.m_ocmb_ActionDeafaultuserList.Name = "m_ocmb_ActionDeafaultuserList";
			// 
			// m_ochk_UseDefaultuser
			// 
			resources.ApplyResources(this.m_ochk_UseDefaultuser, "m_ochk_UseDefaultuser");
			this.m_ochk_UseDefaultuser.Name = "m_ochk_UseDefaultuser";
			// 
			// m_ocmb_Command
			// 
			resources.ApplyResources(this.m_ocmb_Command, "m_ocmb_Command");
			this.m_ocmb_Command.Name = "m_ocmb_Command";
			// 
			// m_otxti_UserID
			// 
			resources.ApplyResources(this.m_otxti_UserID, "m_otxti_UserID");
			this.m_otxti_UserID.Name = "m_otxti_UserID";
			// 
			// m_olbl_UserID
			// 
			resources.ApplyResources(this.m_olbl_UserID, "m_olbl_UserID");
			this.m_olbl_UserID.Name = "m_olbl_UserID";
			// 
			// Condition_Elapse
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_Command);
			this.Controls.Add(this.m_ogrp_CounterSetting);
			this.Controls.Add(this.m_ogrp_SubjectDefinition);
			this.Controls.Add(this.m_ogrp_IsinState);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_Activation);
			this.Controls.Add(this.m_ogrp_TriggerFor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Condition_Elapse";
			this.m_ogrp_CounterSetting.ResumeLayout(false);
			this.m_ogrp_CounterSetting.PerformLayout();
			this.m_ogrp_SubjectDefinition.ResumeLayout(false);
			this.m_ogrp_SubjectDefinition.PerformLayout();
			this.m_ogrp_IsinState.ResumeLayout(false);
			this.m_ogrp_Condition.ResumeLayout(false);
			this.m_ogrp_CompoundState.ResumeLayout(false);
			this.m_ogrp_Activation.ResumeLayout(false);
			this.m_ogrp_color.ResumeLayout(false);
			this.m_ogrp_rr20025.ResumeLayout(false);
			this.m_ogrp_SteadyGroup.ResumeLayout(false);
			this.m_ogrp_SteadyGroup.PerformLayout();
			this.m_ogrp_TriggerFor.ResumeLayout(false);
			this.m_ogrp_Command.ResumeLayout(false);
			this.m_ogrp_Command.PerformLayout();
			this.ResumeLayout(false);

		}




		#endregion
	}
}
