/*
 * Defines a fixed-size dialog that builds and lays out its controls but holds no logic of its own.
 * The constructor calls InitializeComponent, which creates every control and groups them into
 * nested group boxes. Each control's text, position and size are read from the form's resource
 * file through ComponentResourceManager.ApplyResources. Layout is suspended while controls are
 * added and resumed at the end, so the form is arranged once. Only the Load event is wired, and
 * its handler is empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for Condition.
	/// </summary>
	public class Condition : System.Windows.Forms.Form
	{
		/// <summary>
		/// These four buttons are added straight to the form rather than to a group box. No click
		/// handler is attached to them here.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        /// <summary>
        /// Holds the activation controls and also two nested group boxes: m_ogrp_rr20025 and
        /// m_ogrp_ActivationDurationRelated.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_Activation;
        private System.Windows.Forms.CheckBox m_ochk_Administration;
        private System.Windows.Forms.CheckBox m_ochk_Activation;
        private System.Windows.Forms.ComboBox m_ocmb_Direction;
        /// <summary>
        /// Placed inside m_ogrp_ActivationDurationRelated, together with m_ochk_Steady and the two
        /// labels.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxti_Duration;
        private System.Windows.Forms.Label m_olbl_rr64667;
        private System.Windows.Forms.ComboBox m_ocmb_Action;
        private System.Windows.Forms.Button m_obtn_Advanced;
        private System.Windows.Forms.GroupBox m_ogrp_TriggerFor;
        private System.Windows.Forms.GroupBox m_ogrp_SubjectDefinition;
        private System.Windows.Forms.Button m_obtn_PickOne;
        private System.Windows.Forms.Button m_obtn_Validate;
        /// <summary>
        /// Contains m_ogrp_Condition and m_ogrp_rr64610, so both are shown, moved and hidden
        /// together with it.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_IsinState;
        private System.Windows.Forms.GroupBox m_ogrp_Condition;
        private System.Windows.Forms.ComboBox m_ocmb_rr64611;
        private System.Windows.Forms.GroupBox m_ogrp_rr64610;
        private System.Windows.Forms.ComboBox m_ocmb_NewLogical;
        private System.Windows.Forms.ComboBox m_ocmb_NewAmin;
        private System.Windows.Forms.Label m_olbl_Logical;
        private System.Windows.Forms.Label m_olbl_Admin;

		private System.Windows.Forms.Label m_olbl_rr64608;
		private System.Windows.Forms.Label m_olbl_rr64607;
		private System.Windows.Forms.TextBox m_otxti_rr64608;
        private System.Windows.Forms.TextBox m_otxti_rr64607;
        private System.Windows.Forms.ComboBox m_ocmb_rr64604;
        private System.Windows.Forms.Label m_olbl_rr64604;
        private System.Windows.Forms.Label m_olbl_rr64605;
        private System.Windows.Forms.TextBox m_otxtr_rr64605;
        private System.Windows.Forms.Label m_olbl_rr64606;
        private System.Windows.Forms.TextBox m_otxtr_rr64606;
        private System.Windows.Forms.ComboBox m_ocmb_NodeType;
        private System.Windows.Forms.GroupBox m_ogrp_CounterSetting;
        private System.Windows.Forms.Label m_olbl_rr64609;
        private System.Windows.Forms.Label m_olbl_rr64611;
        private System.Windows.Forms.ComboBox m_ocmb_Comp;
        private System.Windows.Forms.CheckBox m_ochk_Steady;
        private System.Windows.Forms.Label m_olbl_Range;
        private System.Windows.Forms.Label m_olbl_Seconds;
        private System.Windows.Forms.TextBox m_otxti_rr64609;
        private System.Windows.Forms.GroupBox m_ogrp_ActivationDurationRelated;
        /// <summary>
        /// These three text boxes are set ReadOnly, so the user cannot type in them and only code
        /// can change their text.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxti_SiType;
        private System.Windows.Forms.TextBox m_otxti_NetNode;
        private System.Windows.Forms.TextBox m_otxti_Group;
        private System.Windows.Forms.Label m_olbl_rrGlobalId;
        private System.Windows.Forms.CheckBox m_ochk_SystemCounters;
        /// <summary>
        /// Both combo boxes have Sorted set, so their items are listed in alphabetical order
        /// whatever order they were added in.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_Possibleaddress;
        private System.Windows.Forms.ComboBox m_ocmb_SpecialOperator;
        private System.Windows.Forms.CheckBox m_ochk_SpecialOperator;
        private System.Windows.Forms.GroupBox m_ogrp_rr20025;
        private System.Windows.Forms.ComboBox m_ocmb_rr20025;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Condition()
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
			// Managed resources are released only when disposing is true; on the finalizer path
			// only the base cleanup runs.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// The base call disposes the child controls held in Controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Condition));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_Activation = new System.Windows.Forms.GroupBox();
			this.m_ogrp_rr20025 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20025 = new System.Windows.Forms.ComboBox();
			this.m_ochk_Administration = new System.Windows.Forms.CheckBox();
			this.m_ochk_Activation = new System.Windows.Forms.CheckBox();
			this.m_ocmb_Direction = new System.Windows.Forms.ComboBox();
			this.m_ocmb_Action = new System.Windows.Forms.ComboBox();
			this.m_obtn_Advanced = new System.Windows.Forms.Button();
			this.m_ogrp_ActivationDurationRelated = new System.Windows.Forms.GroupBox();
			this.m_olbl_rr64667 = new System.Windows.Forms.Label();
			this.m_otxti_Duration = new System.Windows.Forms.TextBox();
			this.m_olbl_Seconds = new System.Windows.Forms.Label();
			this.m_olbl_Range = new System.Windows.Forms.Label();
			this.m_ochk_Steady = new System.Windows.Forms.CheckBox();
			this.m_ogrp_TriggerFor = new System.Windows.Forms.GroupBox();
			this.m_ocmb_NodeType = new System.Windows.Forms.ComboBox();
			this.m_ogrp_SubjectDefinition = new System.Windows.Forms.GroupBox();
			this.m_ochk_SpecialOperator = new System.Windows.Forms.CheckBox();
			this.m_ocmb_SpecialOperator = new System.Windows.Forms.ComboBox();
			this.m_ocmb_Possibleaddress = new System.Windows.Forms.ComboBox();
			this.m_ochk_SystemCounters = new System.Windows.Forms.CheckBox();
			this.m_olbl_rrGlobalId = new System.Windows.Forms.Label();
			this.m_otxti_SiType = new System.Windows.Forms.TextBox();
			this.m_otxti_NetNode = new System.Windows.Forms.TextBox();
			this.m_otxti_Group = new System.Windows.Forms.TextBox();
			this.m_olbl_rr64605 = new System.Windows.Forms.Label();
			this.m_otxtr_rr64605 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr64606 = new System.Windows.Forms.Label();
			this.m_otxtr_rr64606 = new System.Windows.Forms.TextBox();
			this.m_ocmb_rr64604 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr64604 = new System.Windows.Forms.Label();
			this.m_olbl_rr64608 = new System.Windows.Forms.Label();
			this.m_olbl_rr64607 = new System.Windows.Forms.Label();
			this.m_otxti_rr64608 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr64607 = new System.Windows.Forms.TextBox();
			this.m_obtn_PickOne = new System.Windows.Forms.Button();
			this.m_obtn_Validate = new System.Windows.Forms.Button();
			this.m_ogrp_IsinState = new System.Windows.Forms.GroupBox();
			this.m_ogrp_Condition = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr64611 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr64610 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_NewLogical = new System.Windows.Forms.ComboBox();
			this.m_ocmb_NewAmin = new System.Windows.Forms.ComboBox();
			this.m_olbl_Logical = new System.Windows.Forms.Label();
			this.m_olbl_Admin = new System.Windows.Forms.Label();
			this.m_ogrp_CounterSetting = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Comp = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr64611 = new System.Windows.Forms.Label();
			this.m_otxti_rr64609 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr64609 = new System.Windows.Forms.Label();
			this.m_ogrp_Activation.SuspendLayout();
			this.m_ogrp_rr20025.SuspendLayout();
			this.m_ogrp_ActivationDurationRelated.SuspendLayout();
			this.m_ogrp_TriggerFor.SuspendLayout();
			this.m_ogrp_SubjectDefinition.SuspendLayout();
			this.m_ogrp_IsinState.SuspendLayout();
			this.m_ogrp_Condition.SuspendLayout();
			this.m_ogrp_rr64610.SuspendLayout();
			this.m_ogrp_CounterSetting.SuspendLayout();
			this.SuspendLayout();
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
			this.m_ogrp_Activation.Controls.Add(this.m_ogrp_rr20025);
			this.m_ogrp_Activation.Controls.Add(this.m_ochk_Administration);
			this.m_ogrp_Activation.Controls.Add(this.m_ochk_Activation);
			this.m_ogrp_Activation.Controls.Add(this.m_ocmb_Direction);
			this.m_ogrp_Activation.Controls.Add(this.m_ocmb_Action);
			this.m_ogrp_Activation.Controls.Add(this.m_obtn_Advanced);
			this.m_ogrp_Activation.Controls.Add(this.m_ogrp_ActivationDurationRelated);
			this.m_ogrp_Activation.Name = "m_ogrp_Activation";
			this.m_ogrp_Activation.TabStop = false;
			// 
			// m_ogrp_rr20025
			// 
			this.m_ogrp_rr20025.Controls.Add(this.m_ocmb_rr20025);
			resources.ApplyResources(this.m_ogrp_rr20025, "m_ogrp_rr20025");
			this.m_ogrp_rr20025.Name = "m_ogrp_rr20025";
			this.m_ogrp_rr20025.TabStop = false;
			// 
			// m_ocmb_rr20025
			// 
			resources.ApplyResources(this.m_ocmb_rr20025, "m_ocmb_rr20025");
			this.m_ocmb_rr20025.Name = "m_ocmb_rr20025";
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
			// m_ogrp_ActivationDurationRelated
			// 
			this.m_ogrp_ActivationDurationRelated.Controls.Add(this.m_olbl_rr64667);
			this.m_ogrp_ActivationDurationRelated.Controls.Add(this.m_otxti_Duration);
			this.m_ogrp_ActivationDurationRelated.Controls.Add(this.m_olbl_Seconds);
			this.m_ogrp_ActivationDurationRelated.Controls.Add(this.m_olbl_Range);
			this.m_ogrp_ActivationDurationRelated.Controls.Add(this.m_ochk_Steady);
			resources.ApplyResources(this.m_ogrp_ActivationDurationRelated, "m_ogrp_ActivationDurationRelated");
			this.m_ogrp_ActivationDurationRelated.Name = "m_ogrp_ActivationDurationRelated";
			this.m_ogrp_ActivationDurationRelated.TabStop = false;
			// 
			// m_olbl_rr64667
			// 
			resources.ApplyResources(this.m_olbl_rr64667, "m_olbl_rr64667");
			this.m_olbl_rr64667.Name = "m_olbl_rr64667";
			// 
			// m_otxti_Duration
			// 
			resources.ApplyResources(this.m_otxti_Duration, "m_otxti_Duration");
			this.m_otxti_Duration.Name = "m_otxti_Duration";
			// 
			// m_olbl_Seconds
			// 
			resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
			this.m_olbl_Seconds.Name = "m_olbl_Seconds";
			// 
			// m_olbl_Range
			// 
			resources.ApplyResources(this.m_olbl_Range, "m_olbl_Range");
			this.m_olbl_Range.Name = "m_olbl_Range";
			// 
			// m_ochk_Steady
			// 
			resources.ApplyResources(this.m_ochk_Steady, "m_ochk_Steady");
			this.m_ochk_Steady.Name = "m_ochk_Steady";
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
			// m_ogrp_SubjectDefinition
			// 
			resources.ApplyResources(this.m_ogrp_SubjectDefinition, "m_ogrp_SubjectDefinition");
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ochk_SpecialOperator);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ocmb_SpecialOperator);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ocmb_Possibleaddress);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ochk_SystemCounters);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rrGlobalId);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_SiType);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_NetNode);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_Group);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64605);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxtr_rr64605);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64606);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxtr_rr64606);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ocmb_rr64604);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64604);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64608);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64607);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_rr64608);
			this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_rr64607);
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
			// m_olbl_rr64605
			// 
			resources.ApplyResources(this.m_olbl_rr64605, "m_olbl_rr64605");
			this.m_olbl_rr64605.Name = "m_olbl_rr64605";
			// 
			// m_otxtr_rr64605
			// 
			resources.ApplyResources(this.m_otxtr_rr64605, "m_otxtr_rr64605");
			this.m_otxtr_rr64605.Name = "m_otxtr_rr64605";
			// 
			// m_olbl_rr64606
			// 
			resources.ApplyResources(this.m_olbl_rr64606, "m_olbl_rr64606");
			this.m_olbl_rr64606.Name = "m_olbl_rr64606";
			// 
			// m_otxtr_rr64606
			// 
			resources.ApplyResources(this.m_otxtr_rr64606, "m_otxtr_rr64606");
			this.m_otxtr_rr64606.Name = "m_otxtr_rr64606";
			// 
			// m_ocmb_rr64604
			// 
			resources.ApplyResources(this.m_ocmb_rr64604, "m_ocmb_rr64604");
			this.m_ocmb_rr64604.Name = "m_ocmb_rr64604";
			// 
			// m_olbl_rr64604
			// 
			resources.ApplyResources(this.m_olbl_rr64604, "m_olbl_rr64604");
			this.m_olbl_rr64604.Name = "m_olbl_rr64604";
			// 
			// m_olbl_rr64608
			// 
			resources.ApplyResources(this.m_olbl_rr64608, "m_olbl_rr64608");
			this.m_olbl_rr64608.Name = "m_olbl_rr64608";
			// 
			// m_olbl_rr64607
			// 
			resources.ApplyResources(this.m_olbl_rr64607, "m_olbl_rr64607");
			this.m_olbl_rr64607.Name = "m_olbl_rr64607";
			// 
			// m_otxti_rr64608
			// 
			resources.ApplyResources(this.m_otxti_rr64608, "m_otxti_rr64608");
			this.m_otxti_rr64608.Name = "m_otxti_rr64608";
			// 
			// m_otxti_rr64607
			// 
			resources.ApplyResources(this.m_otxti_rr64607, "m_otxti_rr64607");
			this.m_otxti_rr64607.Name = "m_otxti_rr64607";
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
			this.m_ogrp_IsinState.Controls.Add(this.m_ogrp_rr64610);
			this.m_ogrp_IsinState.Name = "m_ogrp_IsinState";
			this.m_ogrp_IsinState.TabStop = false;
			// 
			// m_ogrp_Condition
			// 
			resources.ApplyResources(this.m_ogrp_Condition, "m_ogrp_Condition");
			this.m_ogrp_Condition.Controls.Add(this.m_ocmb_rr64611);
			this.m_ogrp_Condition.Name = "m_ogrp_Condition";
			this.m_ogrp_Condition.TabStop = false;
			// 
			// m_ocmb_rr64611
			// 
			resources.ApplyResources(this.m_ocmb_rr64611, "m_ocmb_rr64611");
			this.m_ocmb_rr64611.Name = "m_ocmb_rr64611";
			// 
			// m_ogrp_rr64610
			// 
			this.m_ogrp_rr64610.Controls.Add(this.m_ocmb_NewLogical);
			this.m_ogrp_rr64610.Controls.Add(this.m_ocmb_NewAmin);
			this.m_ogrp_rr64610.Controls.Add(this.m_olbl_Logical);
			this.m_ogrp_rr64610.Controls.Add(this.m_olbl_Admin);
			resources.ApplyResources(this.m_ogrp_rr64610, "m_ogrp_rr64610");
			this.m_ogrp_rr64610.Name = "m_ogrp_rr64610";
			this.m_ogrp_rr64610.TabStop = false;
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
			// m_ogrp_CounterSetting
			// 
			resources.ApplyResources(this.m_ogrp_CounterSetting, "m_ogrp_CounterSetting");
			this.m_ogrp_CounterSetting.Controls.Add(this.m_ocmb_Comp);
			this.m_ogrp_CounterSetting.Controls.Add(this.m_olbl_rr64611);
			this.m_ogrp_CounterSetting.Controls.Add(this.m_otxti_rr64609);
			this.m_ogrp_CounterSetting.Controls.Add(this.m_olbl_rr64609);
			this.m_ogrp_CounterSetting.Name = "m_ogrp_CounterSetting";
			this.m_ogrp_CounterSetting.TabStop = false;
			// 
			// m_ocmb_Comp
			// 
			resources.ApplyResources(this.m_ocmb_Comp, "m_ocmb_Comp");
			this.m_ocmb_Comp.Name = "m_ocmb_Comp";
			// 
			// m_olbl_rr64611
			// 
			resources.ApplyResources(this.m_olbl_rr64611, "m_olbl_rr64611");
			this.m_olbl_rr64611.Name = "m_olbl_rr64611";
			// 
			// m_otxti_rr64609
			// 
			resources.ApplyResources(this.m_otxti_rr64609, "m_otxti_rr64609");
			this.m_otxti_rr64609.Name = "m_otxti_rr64609";
			// 
			// m_olbl_rr64609
			// 
			resources.ApplyResources(this.m_olbl_rr64609, "m_olbl_rr64609");
			this.m_olbl_rr64609.Name = "m_olbl_rr64609";
			// 
			// Condition
			// 
			resources.ApplyResources(this, "$this");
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
			this.Name = "Condition";
			this.Load += new System.EventHandler(this.Condition_Load);
			this.m_ogrp_Activation.ResumeLayout(false);
			this.m_ogrp_rr20025.ResumeLayout(false);
			this.m_ogrp_ActivationDurationRelated.ResumeLayout(false);
			this.m_ogrp_ActivationDurationRelated.PerformLayout();
			this.m_ogrp_TriggerFor.ResumeLayout(false);
			this.m_ogrp_SubjectDefinition.ResumeLayout(false);
			this.m_ogrp_SubjectDefinition.PerformLayout();
			this.m_ogrp_IsinState.ResumeLayout(false);
			this.m_ogrp_Condition.ResumeLayout(false);
			this.m_ogrp_rr64610.ResumeLayout(false);
			this.m_ogrp_CounterSetting.ResumeLayout(false);
			this.m_ogrp_CounterSetting.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Runs once before the form is first shown.
        /// </summary>
        private void Condition_Load(object sender, System.EventArgs e)
        {

        }
    }
}
