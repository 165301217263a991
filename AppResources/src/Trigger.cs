/*
 * Builds a fixed-size dialog whose whole layout lives in InitializeComponent. It creates the
 * controls, nests them in group boxes and then loads each control's text, position, size and other
 * properties from the form's resources. Layout is suspended on every container while controls are
 * added and resumed at the end, so the form arranges itself once. No event handlers are wired
 * here, and the controls are private, so filling or reading their values must happen inside this
 * class.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources;

public class Trigger : Form
{
    /// <summary>
    /// InitializeComponent must run before any control field is used, because every field stays
    /// null until it assigns them.
    /// </summary>
    public Trigger()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on an explicit Dispose, not from the finalizer, and
        // only when the container was set.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        // Runs in every case, and the base form disposes its child controls.
        base.Dispose(disposing);
    }

    /// <summary>
    /// ApplyResources looks up properties under keys prefixed with each control's name, and "$this"
    /// for the form itself. Renaming a field or its Name without renaming the resource keys leaves
    /// that control with default properties. Only the groups whose children need it get
    /// PerformLayout after ResumeLayout(false).
    /// </summary>
    private void InitializeComponent()
    {
        this.m_ogrp_SubjectDefinition = new System.Windows.Forms.GroupBox();
        this.m_ochk_SpecialOperator = new System.Windows.Forms.CheckBox();
        this.m_ocmb_SpecialOperator = new System.Windows.Forms.ComboBox();
        this.m_ochk_SystemCounters = new System.Windows.Forms.CheckBox();
        this.m_olbl_Disp = new System.Windows.Forms.Label();
        this.m_otxti_SiType = new System.Windows.Forms.TextBox();
        this.m_otxti_NetNode = new System.Windows.Forms.TextBox();
        this.m_otxti_Group = new System.Windows.Forms.TextBox();
        this.m_ogrp_rr64560 = new System.Windows.Forms.GroupBox();
        this.m_ocmb_OldLogical = new System.Windows.Forms.ComboBox();
        this.m_ocmb_OldAmin = new System.Windows.Forms.ComboBox();
        this.m_olbl_OldLogical = new System.Windows.Forms.Label();
        this.m_olbl_OldAmin = new System.Windows.Forms.Label();
        this.m_obtn_PickOne = new System.Windows.Forms.Button();
        this.m_obtn_Validate = new System.Windows.Forms.Button();
        this.m_otxti_rr64557 = new System.Windows.Forms.TextBox();
        this.m_otxti_rr64556 = new System.Windows.Forms.TextBox();
        this.m_otxtr_rr64555 = new System.Windows.Forms.TextBox();
        this.m_otxtr_rr64554 = new System.Windows.Forms.TextBox();
        this.m_olbl_rr64557 = new System.Windows.Forms.Label();
        this.m_olbl_rr64556 = new System.Windows.Forms.Label();
        this.m_olbl_rr64555 = new System.Windows.Forms.Label();
        this.m_olbl_rr64554 = new System.Windows.Forms.Label();
        this.m_ocmb_rr64553 = new System.Windows.Forms.ComboBox();
        this.m_olbl_rr64553 = new System.Windows.Forms.Label();
        this.m_ogrp_rr64561 = new System.Windows.Forms.GroupBox();
        this.m_ocmb_NewLogical = new System.Windows.Forms.ComboBox();
        this.m_ocmb_NewAmin = new System.Windows.Forms.ComboBox();
        this.m_olbl_NewLogical = new System.Windows.Forms.Label();
        this.m_olbl_NewAmin = new System.Windows.Forms.Label();
        this.m_olbl_rr64567 = new System.Windows.Forms.Label();
        this.m_ocmb_rr64567 = new System.Windows.Forms.ComboBox();
        this.m_ogrp_Command = new System.Windows.Forms.GroupBox();
        this.m_ocmb_ActionDeafaultuserList = new System.Windows.Forms.ComboBox();
        this.m_ochk_UseDefaultuser = new System.Windows.Forms.CheckBox();
        this.m_ocmb_rr64563 = new System.Windows.Forms.ComboBox();
        this.m_otxti_rr64564 = new System.Windows.Forms.TextBox();
        this.m_olbl_rr64564 = new System.Windows.Forms.Label();
        this.m_ocmb_rr64562 = new System.Windows.Forms.ComboBox();
        this.m_ogrp_TriggerFor = new System.Windows.Forms.GroupBox();
        this.m_ocmb_triggerFor = new System.Windows.Forms.ComboBox();
        this.m_ogrp_Activation = new System.Windows.Forms.GroupBox();
        this.m_ogrp_color = new System.Windows.Forms.GroupBox();
        this.m_oImgCmb_color = new System.Windows.Forms.ComboBox();
        this.m_obtn_Stop1 = new System.Windows.Forms.Button();
        this.m_obtn_Play1 = new System.Windows.Forms.Button();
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
        this.m_ogrp_CounterSetting = new System.Windows.Forms.GroupBox();
        this.m_ocmb_rr64559 = new System.Windows.Forms.ComboBox();
        this.m_olbl_rr64559 = new System.Windows.Forms.Label();
        this.m_otxti_rr64558 = new System.Windows.Forms.TextBox();
        this.m_olbl_rr64558 = new System.Windows.Forms.Label();
        this.m_obtn_security = new System.Windows.Forms.Button();
        this.m_obtn_cancel = new System.Windows.Forms.Button();
        this.m_obtn_ok = new System.Windows.Forms.Button();
        this.m_obtn_help = new System.Windows.Forms.Button();
        this.m_ocmb_Possibleaddress = new System.Windows.Forms.ComboBox();

        this.m_ogrp_SubjectDefinition.SuspendLayout();
        this.m_ogrp_rr64560.SuspendLayout();
        this.m_ogrp_rr64561.SuspendLayout();
        this.m_ogrp_Command.SuspendLayout();
        this.m_ogrp_TriggerFor.SuspendLayout();
        this.m_ogrp_Activation.SuspendLayout();
        this.m_ogrp_color.SuspendLayout();
        this.m_ogrp_rr20025.SuspendLayout();
        this.m_ogrp_ActivationDurationRelated.SuspendLayout();
        this.m_ogrp_CounterSetting.SuspendLayout();
        this.SuspendLayout();

        // 
        // m_ogrp_SubjectDefinition
        // 
        var resources = new ComponentResourceManager(typeof(Trigger));

        resources.ApplyResources(this.m_ogrp_SubjectDefinition, "m_ogrp_SubjectDefinition");
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ochk_SpecialOperator);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ocmb_SpecialOperator);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ochk_SystemCounters);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_Disp);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_SiType);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_NetNode);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_Group);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ogrp_rr64560);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_obtn_PickOne);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_obtn_Validate);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_rr64557);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxti_rr64556);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxtr_rr64555);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_otxtr_rr64554);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64557);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64556);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64555);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64554);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ocmb_rr64553);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64553);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ogrp_rr64561);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_olbl_rr64567);
        this.m_ogrp_SubjectDefinition.Controls.Add(this.m_ocmb_rr64567);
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
        // m_ochk_SystemCounters
        // 
        resources.ApplyResources(this.m_ochk_SystemCounters, "m_ochk_SystemCounters");
        this.m_ochk_SystemCounters.Name = "m_ochk_SystemCounters";

        // 
        // m_olbl_Disp
        // 
        resources.ApplyResources(this.m_olbl_Disp, "m_olbl_Disp");
        this.m_olbl_Disp.Name = "m_olbl_Disp";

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
        // m_ogrp_rr64560
        // 
        resources.ApplyResources(this.m_ogrp_rr64560, "m_ogrp_rr64560");
        this.m_ogrp_rr64560.Controls.Add(this.m_ocmb_OldLogical);
        this.m_ogrp_rr64560.Controls.Add(this.m_ocmb_OldAmin);
        this.m_ogrp_rr64560.Controls.Add(this.m_olbl_OldLogical);
        this.m_ogrp_rr64560.Controls.Add(this.m_olbl_OldAmin);
        this.m_ogrp_rr64560.Name = "m_ogrp_rr64560";
        this.m_ogrp_rr64560.TabStop = false;

        // 
        // m_ocmb_OldLogical
        // 
        resources.ApplyResources(this.m_ocmb_OldLogical, "m_ocmb_OldLogical");
        this.m_ocmb_OldLogical.Name = "m_ocmb_OldLogical";

        // 
        // m_ocmb_OldAmin
        // 
        resources.ApplyResources(this.m_ocmb_OldAmin, "m_ocmb_OldAmin");
        this.m_ocmb_OldAmin.Name = "m_ocmb_OldAmin";

        // 
        // m_olbl_OldLogical
        // 
        resources.ApplyResources(this.m_olbl_OldLogical, "m_olbl_OldLogical");
        this.m_olbl_OldLogical.Name = "m_olbl_OldLogical";

        // 
        // m_olbl_OldAmin
        // 
        resources.ApplyResources(this.m_olbl_OldAmin, "m_olbl_OldAmin");
        this.m_olbl_OldAmin.Name = "m_olbl_OldAmin";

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
        // m_otxti_rr64557
        // 
        resources.ApplyResources(this.m_otxti_rr64557, "m_otxti_rr64557");
        this.m_otxti_rr64557.Name = "m_otxti_rr64557";

        // 
        // m_otxti_rr64556
        // 
        resources.ApplyResources(this.m_otxti_rr64556, "m_otxti_rr64556");
        this.m_otxti_rr64556.Name = "m_otxti_rr64556";

        // 
        // m_otxtr_rr64555
        // 
        resources.ApplyResources(this.m_otxtr_rr64555, "m_otxtr_rr64555");
        this.m_otxtr_rr64555.Name = "m_otxtr_rr64555";

        // 
        // m_otxtr_rr64554
        // 
        resources.ApplyResources(this.m_otxtr_rr64554, "m_otxtr_rr64554");
        this.m_otxtr_rr64554.Name = "m_otxtr_rr64554";

        // 
        // m_olbl_rr64557
        // 
        resources.ApplyResources(this.m_olbl_rr64557, "m_olbl_rr64557");
        this.m_olbl_rr64557.Name = "m_olbl_rr64557";

        // 
        // m_olbl_rr64556
        // 
        resources.ApplyResources(this.m_olbl_rr64556, "m_olbl_rr64556");
        this.m_olbl_rr64556.Name = "m_olbl_rr64556";

        // 
        // m_olbl_rr64555
        // 
        resources.ApplyResources(this.m_olbl_rr64555, "m_olbl_rr64555");
        this.m_olbl_rr64555.Name = "m_olbl_rr64555";

        // 
        // m_olbl_rr64554
        // 
        resources.ApplyResources(this.m_olbl_rr64554, "m_olbl_rr64554");
        this.m_olbl_rr64554.Name = "m_olbl_rr64554";

        // 
        // m_ocmb_rr64553
        // 
        resources.ApplyResources(this.m_ocmb_rr64553, "m_ocmb_rr64553");
        this.m_ocmb_rr64553.Name = "m_ocmb_rr64553";

        // 
        // m_olbl_rr64553
        // 
        resources.ApplyResources(this.m_olbl_rr64553, "m_olbl_rr64553");
        this.m_olbl_rr64553.Name = "m_olbl_rr64553";

        // 
        // m_ogrp_rr64561
        // 
        resources.ApplyResources(this.m_ogrp_rr64561, "m_ogrp_rr64561");
        this.m_ogrp_rr64561.Controls.Add(this.m_ocmb_NewLogical);
        this.m_ogrp_rr64561.Controls.Add(this.m_ocmb_NewAmin);
        this.m_ogrp_rr64561.Controls.Add(this.m_olbl_NewLogical);
        this.m_ogrp_rr64561.Controls.Add(this.m_olbl_NewAmin);
        this.m_ogrp_rr64561.Name = "m_ogrp_rr64561";
        this.m_ogrp_rr64561.TabStop = false;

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
        // m_olbl_NewLogical
        // 
        resources.ApplyResources(this.m_olbl_NewLogical, "m_olbl_NewLogical");
        this.m_olbl_NewLogical.Name = "m_olbl_NewLogical";

        // 
        // m_olbl_NewAmin
        // 
        resources.ApplyResources(this.m_olbl_NewAmin, "m_olbl_NewAmin");
        this.m_olbl_NewAmin.Name = "m_olbl_NewAmin";

        // 
        // m_olbl_rr64567
        // 
        resources.ApplyResources(this.m_olbl_rr64567, "m_olbl_rr64567");
        this.m_olbl_rr64567.Name = "m_olbl_rr64567";

        // 
        // m_ocmb_rr64567
        // 
        resources.ApplyResources(this.m_ocmb_rr64567, "m_ocmb_rr64567");
        this.m_ocmb_rr64567.Name = "m_ocmb_rr64567";

        // 
        // m_ogrp_Command
        // 
        resources.ApplyResources(this.m_ogrp_Command, "m_ogrp_Command");
        this.m_ogrp_Command.Controls.Add(this.m_ocmb_ActionDeafaultuserList);
        this.m_ogrp_Command.Controls.Add(this.m_ochk_UseDefaultuser);
        this.m_ogrp_Command.Controls.Add(this.m_ocmb_rr64563);
        this.m_ogrp_Command.Controls.Add(this.m_otxti_rr64564);
        this.m_ogrp_Command.Controls.Add(this.m_olbl_rr64564);
        this.m_ogrp_Command.Controls.Add(this.m_ocmb_rr64562);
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
        // m_ocmb_rr64563
        // 
        resources.ApplyResources(this.m_ocmb_rr64563, "m_ocmb_rr64563");
        this.m_ocmb_rr64563.Name = "m_ocmb_rr64563";

        // 
        // m_otxti_rr64564
        // 
        resources.ApplyResources(this.m_otxti_rr64564, "m_otxti_rr64564");
        this.m_otxti_rr64564.Name = "m_otxti_rr64564";

        // 
        // m_olbl_rr64564
        // 
        resources.ApplyResources(this.m_olbl_rr64564, "m_olbl_rr64564");
        this.m_olbl_rr64564.Name = "m_olbl_rr64564";

        // 
        // m_ocmb_rr64562
        // 
        resources.ApplyResources(this.m_ocmb_rr64562, "m_ocmb_rr64562");
        this.m_ocmb_rr64562.Name = "m_ocmb_rr64562";

        // 
        // m_ogrp_TriggerFor
        // 
        resources.ApplyResources(this.m_ogrp_TriggerFor, "m_ogrp_TriggerFor");
        this.m_ogrp_TriggerFor.Controls.Add(this.m_ocmb_triggerFor);
        this.m_ogrp_TriggerFor.Name = "m_ogrp_TriggerFor";
        this.m_ogrp_TriggerFor.TabStop = false;

        // 
        // m_ocmb_triggerFor
        // 
        resources.ApplyResources(this.m_ocmb_triggerFor, "m_ocmb_triggerFor");
        this.m_ocmb_triggerFor.Name = "m_ocmb_triggerFor";

        // 
        // m_ogrp_Activation
        // 
        resources.ApplyResources(this.m_ogrp_Activation, "m_ogrp_Activation");
        this.m_ogrp_Activation.Controls.Add(this.m_ogrp_color);
        this.m_ogrp_Activation.Controls.Add(this.m_obtn_Stop1);
        this.m_ogrp_Activation.Controls.Add(this.m_obtn_Play1);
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
        // m_ogrp_CounterSetting
        // 
        resources.ApplyResources(this.m_ogrp_CounterSetting, "m_ogrp_CounterSetting");
        this.m_ogrp_CounterSetting.Controls.Add(this.m_ocmb_rr64559);
        this.m_ogrp_CounterSetting.Controls.Add(this.m_olbl_rr64559);
        this.m_ogrp_CounterSetting.Controls.Add(this.m_otxti_rr64558);
        this.m_ogrp_CounterSetting.Controls.Add(this.m_olbl_rr64558);
        this.m_ogrp_CounterSetting.Name = "m_ogrp_CounterSetting";
        this.m_ogrp_CounterSetting.TabStop = false;

        // 
        // m_ocmb_rr64559
        // 
        resources.ApplyResources(this.m_ocmb_rr64559, "m_ocmb_rr64559");
        this.m_ocmb_rr64559.Name = "m_ocmb_rr64559";

        // 
        // m_olbl_rr64559
        // 
        resources.ApplyResources(this.m_olbl_rr64559, "m_olbl_rr64559");
        this.m_olbl_rr64559.Name = "m_olbl_rr64559";

        // 
        // m_otxti_rr64558
        // 
        resources.ApplyResources(this.m_otxti_rr64558, "m_otxti_rr64558");
        this.m_otxti_rr64558.Name = "m_otxti_rr64558";

        // 
        // m_olbl_rr64558
        // 
        resources.ApplyResources(this.m_olbl_rr64558, "m_olbl_rr64558");
        this.m_olbl_rr64558.Name = "m_olbl_rr64558";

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
        // m_ocmb_Possibleaddress
        // 
        resources.ApplyResources(this.m_ocmb_Possibleaddress, "m_ocmb_Possibleaddress");
        this.m_ocmb_Possibleaddress.Name = "m_ocmb_Possibleaddress";
        this.m_ocmb_Possibleaddress.Sorted = true;

        // 
        // Trigger
        // 
        resources.ApplyResources(this, "$this");
        this.Controls.Add(this.m_ocmb_Possibleaddress);
        this.Controls.Add(this.m_obtn_security);
        this.Controls.Add(this.m_obtn_cancel);
        this.Controls.Add(this.m_obtn_ok);
        this.Controls.Add(this.m_obtn_help);
        this.Controls.Add(this.m_ogrp_Activation);
        this.Controls.Add(this.m_ogrp_TriggerFor);
        this.Controls.Add(this.m_ogrp_SubjectDefinition);
        this.Controls.Add(this.m_ogrp_CounterSetting);
        this.Controls.Add(this.m_ogrp_Command);

        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Trigger";
        this.ShowInTaskbar = false;

        this.m_ogrp_SubjectDefinition.ResumeLayout(false);
        this.m_ogrp_SubjectDefinition.PerformLayout();
        this.m_ogrp_rr64560.ResumeLayout(false);
        this.m_ogrp_rr64561.ResumeLayout(false);
        this.m_ogrp_Command.ResumeLayout(false);
        this.m_ogrp_Command.PerformLayout();
        this.m_ogrp_TriggerFor.ResumeLayout(false);
        this.m_ogrp_Activation.ResumeLayout(false);
        this.m_ogrp_color.ResumeLayout(false);
        this.m_ogrp_rr20025.ResumeLayout(false);
        this.m_ogrp_ActivationDurationRelated.ResumeLayout(false);
        this.m_ogrp_ActivationDurationRelated.PerformLayout();
        this.m_ogrp_CounterSetting.ResumeLayout(false);
        this.m_ogrp_CounterSetting.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// This group also contains the two nested groups m_ogrp_rr64560 and m_ogrp_rr64561.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_SubjectDefinition;

    private System.Windows.Forms.Button m_obtn_PickOne;

    private System.Windows.Forms.Button m_obtn_Validate;

    private System.Windows.Forms.TextBox m_otxti_rr64557;

    private System.Windows.Forms.TextBox m_otxti_rr64556;

    private System.Windows.Forms.TextBox m_otxtr_rr64555;

    private System.Windows.Forms.TextBox m_otxtr_rr64554;

    private System.Windows.Forms.Label m_olbl_rr64557;

    private System.Windows.Forms.Label m_olbl_rr64556;

    private System.Windows.Forms.Label m_olbl_rr64555;

    private System.Windows.Forms.Label m_olbl_rr64554;

    private System.Windows.Forms.ComboBox m_ocmb_rr64553;

    private System.Windows.Forms.Label m_olbl_rr64553;

    private System.Windows.Forms.GroupBox m_ogrp_rr64561;

    private System.Windows.Forms.ComboBox m_ocmb_NewLogical;

    private System.Windows.Forms.ComboBox m_ocmb_NewAmin;

    private System.Windows.Forms.Label m_olbl_NewLogical;

    private System.Windows.Forms.Label m_olbl_NewAmin;

    private System.Windows.Forms.GroupBox m_ogrp_rr64560;

    private System.Windows.Forms.ComboBox m_ocmb_OldLogical;

    private System.Windows.Forms.ComboBox m_ocmb_OldAmin;

    private System.Windows.Forms.Label m_olbl_OldLogical;

    private System.Windows.Forms.Label m_olbl_OldAmin;

    private System.Windows.Forms.GroupBox m_ogrp_TriggerFor;

    private System.Windows.Forms.ComboBox m_ocmb_triggerFor;

    private System.Windows.Forms.Label m_olbl_rr64667;

    private System.Windows.Forms.GroupBox m_ogrp_CounterSetting;

    private System.Windows.Forms.ComboBox m_ocmb_rr64559;

    private System.Windows.Forms.Label m_olbl_rr64559;

    private System.Windows.Forms.Label m_olbl_rr64558;

    /// <summary>
    /// This group contains three nested groups: m_ogrp_color, m_ogrp_rr20025 and
    /// m_ogrp_ActivationDurationRelated.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_Activation;

    private System.Windows.Forms.Button m_obtn_Advanced;

    private System.Windows.Forms.GroupBox m_ogrp_Command;

    private System.Windows.Forms.Button m_obtn_security;

    private System.Windows.Forms.Button m_obtn_cancel;

    private System.Windows.Forms.Button m_obtn_ok;

    private System.Windows.Forms.Button m_obtn_help;

    private System.Windows.Forms.ComboBox m_ocmb_rr64562;

    private System.Windows.Forms.ComboBox m_ocmb_rr64563;

    private System.Windows.Forms.CheckBox m_ochk_Activation;

    private System.Windows.Forms.CheckBox m_ochk_Administration;

    private System.Windows.Forms.ComboBox m_ocmb_Action;

    private System.Windows.Forms.ComboBox m_ocmb_Direction;

    private System.Windows.Forms.TextBox m_otxti_Duration;

    private System.Windows.Forms.Label m_olbl_rr64564;

    private System.Windows.Forms.TextBox m_otxti_rr64564;

    private System.Windows.Forms.CheckBox m_ochk_Steady;

    private System.Windows.Forms.Label m_olbl_Range;

    private System.Windows.Forms.Label m_olbl_Seconds;

    private System.Windows.Forms.TextBox m_otxti_rr64558;

    private System.Windows.Forms.Label m_olbl_rr64567;

    private System.Windows.Forms.ComboBox m_ocmb_rr64567;

    private System.Windows.Forms.GroupBox m_ogrp_ActivationDurationRelated;

    /// <summary>
    /// This box and the next two are ReadOnly, so only code can change their text.
    /// </summary>
    private System.Windows.Forms.TextBox m_otxti_Group;

    private System.Windows.Forms.TextBox m_otxti_NetNode;

    private System.Windows.Forms.TextBox m_otxti_SiType;

    private System.Windows.Forms.Label m_olbl_Disp;

    private System.Windows.Forms.CheckBox m_ochk_UseDefaultuser;

    private System.Windows.Forms.ComboBox m_ocmb_ActionDeafaultuserList;

    private System.Windows.Forms.CheckBox m_ochk_SystemCounters;

    /// <summary>
    /// Sorted is on, so items appear in alphabetical order and an item's index need not match the
    /// order it was added.
    /// </summary>
    private System.Windows.Forms.ComboBox m_ocmb_Possibleaddress;

    private System.Windows.Forms.ComboBox m_ocmb_SpecialOperator;

    private System.Windows.Forms.CheckBox m_ochk_SpecialOperator;

    private System.Windows.Forms.GroupBox m_ogrp_rr20025;

    private System.Windows.Forms.ComboBox m_ocmb_rr20025;

    private System.Windows.Forms.Button m_obtn_Stop1;

    private System.Windows.Forms.Button m_obtn_Play1;

    private System.Windows.Forms.GroupBox m_ogrp_color;

    private System.Windows.Forms.ComboBox m_oImgCmb_color;

    private System.ComponentModel.Container components;
}
