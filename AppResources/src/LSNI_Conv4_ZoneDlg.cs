/*
 * Builds a Windows Forms dialog whose controls are grouped under one outer group box: fourteen
 * inner group boxes of text boxes, check boxes, combo boxes and labels, with four buttons placed
 * directly on the form. InitializeComponent creates every control, nests it in its container and
 * pulls its text, size and position from the form's resource file, keyed by the control's name.
 * The form neither fills these controls with values nor reads them back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	public class LSNI_Conv4_ZoneDlg : System.Windows.Forms.Form
	{
		#region METHODS
		/// <summary>
		/// InitializeComponent must run first, because every control field stays null until it is
		/// called.
		/// </summary>
		public LSNI_Conv4_ZoneDlg()
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The managed container is released only when disposing is true, meaning the call came
			// from Dispose() rather than from the finalizer.
			if(disposing)
			{
				// The shown code never assigns components, so this null check is what keeps the
				// call from throwing.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base Form disposes the child controls held in its Controls collection.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on every container before children are added and resumed only at the
		/// end, so the form lays out once. Each ApplyResources key must match a resource entry
		/// exactly; renaming a control without renaming its key would lose its text and placement.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LSNI_Conv4_ZoneDlg));
			this.m_ogrp_GLTPortZone = new System.Windows.Forms.GroupBox();
			this.m_ogrp_curconsum = new System.Windows.Forms.GroupBox();
			this.m_otxtr_MultiplicationFactor = new System.Windows.Forms.TextBox();
			this.m_olbl_microAmps = new System.Windows.Forms.Label();
			this.m_olbl_EqualTo = new System.Windows.Forms.Label();
			this.m_otxti_rr62468 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr62467 = new System.Windows.Forms.GroupBox();
			this.m_olbl_Ohm = new System.Windows.Forms.Label();
			this.m_otxti_rr62467 = new System.Windows.Forms.TextBox();
			this.m_ogrp_calvalue = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr30174 = new System.Windows.Forms.TextBox();
			this.m_ogrp_adv = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr61401 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr30179 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62472 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62454 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62463 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr62464 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr62464 = new System.Windows.Forms.TextBox();
			this.m_olbl_Multiply = new System.Windows.Forms.Label();
			this.m_ogrp_rr62465 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr62465 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_resetaction = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr62471 = new System.Windows.Forms.TextBox();
			this.m_obtn_clear = new System.Windows.Forms.Button();
			this.m_obtn_pickone = new System.Windows.Forms.Button();
			this.m_olbl_Unit = new System.Windows.Forms.Label();
			this.m_otxtr_rr62466 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr62471 = new System.Windows.Forms.Label();
			this.m_olbl_rr62466 = new System.Windows.Forms.Label();
			this.m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_grpBox = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr62457 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_alarmVerify = new System.Windows.Forms.GroupBox();
			this.m_olbl_Seconds = new System.Windows.Forms.Label();
			this.m_olbl_rr62461 = new System.Windows.Forms.Label();
			this.m_otxti_rr62461 = new System.Windows.Forms.TextBox();
			this.m_ochk_rr62460 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_and = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr62459 = new System.Windows.Forms.TextBox();
			this.m_ochk_rr20094 = new System.Windows.Forms.CheckBox();
			this.m_ochk_ANDZONING = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62458 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_GLTPortZone.SuspendLayout();
			this.m_ogrp_curconsum.SuspendLayout();
			this.m_ogrp_rr62467.SuspendLayout();
			this.m_ogrp_calvalue.SuspendLayout();
			this.m_ogrp_adv.SuspendLayout();
			this.m_ogrp_rr62464.SuspendLayout();
			this.m_ogrp_rr62465.SuspendLayout();
			this.m_ogrp_resetaction.SuspendLayout();
			this.m_ogrp_allowed_administration.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_grpBox.SuspendLayout();
			this.m_ogrp_alarmVerify.SuspendLayout();
			this.m_ogrp_and.SuspendLayout();
			this.m_ogrp_address.SuspendLayout();
			this.m_ogrp_rr20059.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_GLTPortZone
			// 
			resources.ApplyResources(this.m_ogrp_GLTPortZone, "m_ogrp_GLTPortZone");
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_curconsum);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_rr62467);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_calvalue);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_adv);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_rr62464);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_rr62465);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_resetaction);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_allowed_administration);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_rr20003);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_grpBox);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_alarmVerify);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_and);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_address);
			this.m_ogrp_GLTPortZone.Controls.Add(this.m_ogrp_rr20059);
			this.m_ogrp_GLTPortZone.Name = "m_ogrp_GLTPortZone";
			this.m_ogrp_GLTPortZone.TabStop = false;
			// 
			// m_ogrp_curconsum
			// 
			resources.ApplyResources(this.m_ogrp_curconsum, "m_ogrp_curconsum");
			this.m_ogrp_curconsum.Controls.Add(this.m_otxtr_MultiplicationFactor);
			this.m_ogrp_curconsum.Controls.Add(this.m_olbl_microAmps);
			this.m_ogrp_curconsum.Controls.Add(this.m_olbl_EqualTo);
			this.m_ogrp_curconsum.Controls.Add(this.m_otxti_rr62468);
			this.m_ogrp_curconsum.Name = "m_ogrp_curconsum";
			this.m_ogrp_curconsum.TabStop = false;
			// 
			// m_otxtr_MultiplicationFactor
			// 
			resources.ApplyResources(this.m_otxtr_MultiplicationFactor, "m_otxtr_MultiplicationFactor");
			this.m_otxtr_MultiplicationFactor.Name = "m_otxtr_MultiplicationFactor";
			this.m_otxtr_MultiplicationFactor.ReadOnly = true;
			// 
			// m_olbl_microAmps
			// 
			resources.ApplyResources(this.m_olbl_microAmps, "m_olbl_microAmps");
			this.m_olbl_microAmps.Name = "m_olbl_microAmps";
			// 
			// m_olbl_EqualTo
			// 
			resources.ApplyResources(this.m_olbl_EqualTo, "m_olbl_EqualTo");
			this.m_olbl_EqualTo.Name = "m_olbl_EqualTo";
			// 
			// m_otxti_rr62468
			// 
			resources.ApplyResources(this.m_otxti_rr62468, "m_otxti_rr62468");
			this.m_otxti_rr62468.Name = "m_otxti_rr62468";
			// 
			// m_ogrp_rr62467
			// 
			resources.ApplyResources(this.m_ogrp_rr62467, "m_ogrp_rr62467");
			this.m_ogrp_rr62467.Controls.Add(this.m_olbl_Ohm);
			this.m_ogrp_rr62467.Controls.Add(this.m_otxti_rr62467);
			this.m_ogrp_rr62467.Name = "m_ogrp_rr62467";
			this.m_ogrp_rr62467.TabStop = false;
			// 
			// m_olbl_Ohm
			// 
			resources.ApplyResources(this.m_olbl_Ohm, "m_olbl_Ohm");
			this.m_olbl_Ohm.Name = "m_olbl_Ohm";
			// 
			// m_otxti_rr62467
			// 
			resources.ApplyResources(this.m_otxti_rr62467, "m_otxti_rr62467");
			this.m_otxti_rr62467.Name = "m_otxti_rr62467";
			// 
			// m_ogrp_calvalue
			// 
			resources.ApplyResources(this.m_ogrp_calvalue, "m_ogrp_calvalue");
			this.m_ogrp_calvalue.Controls.Add(this.m_otxti_rr30174);
			this.m_ogrp_calvalue.Name = "m_ogrp_calvalue";
			this.m_ogrp_calvalue.TabStop = false;
			// 
			// m_otxti_rr30174
			// 
			resources.ApplyResources(this.m_otxti_rr30174, "m_otxti_rr30174");
			this.m_otxti_rr30174.Name = "m_otxti_rr30174";
			// 
			// m_ogrp_adv
			// 
			this.m_ogrp_adv.Controls.Add(this.m_ochk_rr61401);
			this.m_ogrp_adv.Controls.Add(this.m_ochk_rr30179);
			this.m_ogrp_adv.Controls.Add(this.m_ochk_rr62472);
			this.m_ogrp_adv.Controls.Add(this.m_ochk_rr62454);
			this.m_ogrp_adv.Controls.Add(this.m_ochk_rr62463);
			resources.ApplyResources(this.m_ogrp_adv, "m_ogrp_adv");
			this.m_ogrp_adv.Name = "m_ogrp_adv";
			this.m_ogrp_adv.TabStop = false;
			// 
			// m_ochk_rr61401
			// 
			resources.ApplyResources(this.m_ochk_rr61401, "m_ochk_rr61401");
			this.m_ochk_rr61401.Name = "m_ochk_rr61401";
			// 
			// m_ochk_rr30179
			// 
			resources.ApplyResources(this.m_ochk_rr30179, "m_ochk_rr30179");
			this.m_ochk_rr30179.Name = "m_ochk_rr30179";
			// 
			// m_ochk_rr62472
			// 
			resources.ApplyResources(this.m_ochk_rr62472, "m_ochk_rr62472");
			this.m_ochk_rr62472.Name = "m_ochk_rr62472";
			// 
			// m_ochk_rr62454
			// 
			resources.ApplyResources(this.m_ochk_rr62454, "m_ochk_rr62454");
			this.m_ochk_rr62454.Name = "m_ochk_rr62454";
			// 
			// m_ochk_rr62463
			// 
			resources.ApplyResources(this.m_ochk_rr62463, "m_ochk_rr62463");
			this.m_ochk_rr62463.Name = "m_ochk_rr62463";
			// 
			// m_ogrp_rr62464
			// 
			this.m_ogrp_rr62464.Controls.Add(this.m_otxti_rr62464);
			this.m_ogrp_rr62464.Controls.Add(this.m_olbl_Multiply);
			resources.ApplyResources(this.m_ogrp_rr62464, "m_ogrp_rr62464");
			this.m_ogrp_rr62464.Name = "m_ogrp_rr62464";
			this.m_ogrp_rr62464.TabStop = false;
			// 
			// m_otxti_rr62464
			// 
			resources.ApplyResources(this.m_otxti_rr62464, "m_otxti_rr62464");
			this.m_otxti_rr62464.Name = "m_otxti_rr62464";
			// 
			// m_olbl_Multiply
			// 
			resources.ApplyResources(this.m_olbl_Multiply, "m_olbl_Multiply");
			this.m_olbl_Multiply.Name = "m_olbl_Multiply";
			// 
			// m_ogrp_rr62465
			// 
			resources.ApplyResources(this.m_ogrp_rr62465, "m_ogrp_rr62465");
			this.m_ogrp_rr62465.Controls.Add(this.m_ocmb_rr62465);
			this.m_ogrp_rr62465.Name = "m_ogrp_rr62465";
			this.m_ogrp_rr62465.TabStop = false;
			// 
			// m_ocmb_rr62465
			// 
			resources.ApplyResources(this.m_ocmb_rr62465, "m_ocmb_rr62465");
			this.m_ocmb_rr62465.Name = "m_ocmb_rr62465";
			// 
			// m_ogrp_resetaction
			// 
			resources.ApplyResources(this.m_ogrp_resetaction, "m_ogrp_resetaction");
			this.m_ogrp_resetaction.Controls.Add(this.m_otxti_rr62471);
			this.m_ogrp_resetaction.Controls.Add(this.m_obtn_clear);
			this.m_ogrp_resetaction.Controls.Add(this.m_obtn_pickone);
			this.m_ogrp_resetaction.Controls.Add(this.m_olbl_Unit);
			this.m_ogrp_resetaction.Controls.Add(this.m_otxtr_rr62466);
			this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62471);
			this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62466);
			this.m_ogrp_resetaction.Name = "m_ogrp_resetaction";
			this.m_ogrp_resetaction.TabStop = false;
			// 
			// m_otxti_rr62471
			// 
			resources.ApplyResources(this.m_otxti_rr62471, "m_otxti_rr62471");
			this.m_otxti_rr62471.Name = "m_otxti_rr62471";
			// 
			// m_obtn_clear
			// 
			resources.ApplyResources(this.m_obtn_clear, "m_obtn_clear");
			this.m_obtn_clear.Name = "m_obtn_clear";
			// 
			// m_obtn_pickone
			// 
			resources.ApplyResources(this.m_obtn_pickone, "m_obtn_pickone");
			this.m_obtn_pickone.Name = "m_obtn_pickone";
			// 
			// m_olbl_Unit
			// 
			resources.ApplyResources(this.m_olbl_Unit, "m_olbl_Unit");
			this.m_olbl_Unit.Name = "m_olbl_Unit";
			this.m_olbl_Unit.Click += new System.EventHandler(this.m_olbl_Unit_Click);
			// 
			// m_otxtr_rr62466
			// 
			resources.ApplyResources(this.m_otxtr_rr62466, "m_otxtr_rr62466");
			this.m_otxtr_rr62466.Name = "m_otxtr_rr62466";
			// 
			// m_olbl_rr62471
			// 
			resources.ApplyResources(this.m_olbl_rr62471, "m_olbl_rr62471");
			this.m_olbl_rr62471.Name = "m_olbl_rr62471";
			// 
			// m_olbl_rr62466
			// 
			resources.ApplyResources(this.m_olbl_rr62466, "m_olbl_rr62466");
			this.m_olbl_rr62466.Name = "m_olbl_rr62466";
			// 
			// m_ogrp_allowed_administration
			// 
			this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr20079);
			this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr20077);
			resources.ApplyResources(this.m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
			this.m_ogrp_allowed_administration.Name = "m_ogrp_allowed_administration";
			this.m_ogrp_allowed_administration.TabStop = false;
			// 
			// m_ochk_rr20079
			// 
			resources.ApplyResources(this.m_ochk_rr20079, "m_ochk_rr20079");
			this.m_ochk_rr20079.Name = "m_ochk_rr20079";
			// 
			// m_ochk_rr20077
			// 
			resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
			this.m_ochk_rr20077.Name = "m_ochk_rr20077";
			// 
			// m_ogrp_rr20003
			// 
			resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
			this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			this.m_ogrp_rr20003.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_ogrp_grpBox
			// 
			resources.ApplyResources(this.m_ogrp_grpBox, "m_ogrp_grpBox");
			this.m_ogrp_grpBox.Controls.Add(this.m_ochk_rr62457);
			this.m_ogrp_grpBox.Name = "m_ogrp_grpBox";
			this.m_ogrp_grpBox.TabStop = false;
			this.m_ogrp_grpBox.Enter += new System.EventHandler(this.m_ogrp_grpBox_Enter);
			// 
			// m_ochk_rr62457
			// 
			resources.ApplyResources(this.m_ochk_rr62457, "m_ochk_rr62457");
			this.m_ochk_rr62457.Name = "m_ochk_rr62457";
			// 
			// m_ogrp_alarmVerify
			// 
			this.m_ogrp_alarmVerify.Controls.Add(this.m_olbl_Seconds);
			this.m_ogrp_alarmVerify.Controls.Add(this.m_olbl_rr62461);
			this.m_ogrp_alarmVerify.Controls.Add(this.m_otxti_rr62461);
			this.m_ogrp_alarmVerify.Controls.Add(this.m_ochk_rr62460);
			resources.ApplyResources(this.m_ogrp_alarmVerify, "m_ogrp_alarmVerify");
			this.m_ogrp_alarmVerify.Name = "m_ogrp_alarmVerify";
			this.m_ogrp_alarmVerify.TabStop = false;
			// 
			// m_olbl_Seconds
			// 
			resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
			this.m_olbl_Seconds.Name = "m_olbl_Seconds";
			this.m_olbl_Seconds.Tag = "";
			// 
			// m_olbl_rr62461
			// 
			resources.ApplyResources(this.m_olbl_rr62461, "m_olbl_rr62461");
			this.m_olbl_rr62461.Name = "m_olbl_rr62461";
			// 
			// m_otxti_rr62461
			// 
			resources.ApplyResources(this.m_otxti_rr62461, "m_otxti_rr62461");
			this.m_otxti_rr62461.Name = "m_otxti_rr62461";
			// 
			// m_ochk_rr62460
			// 
			resources.ApplyResources(this.m_ochk_rr62460, "m_ochk_rr62460");
			this.m_ochk_rr62460.Name = "m_ochk_rr62460";
			// 
			// m_ogrp_and
			// 
			resources.ApplyResources(this.m_ogrp_and, "m_ogrp_and");
			this.m_ogrp_and.Controls.Add(this.m_otxti_rr62459);
			this.m_ogrp_and.Controls.Add(this.m_ochk_rr20094);
			this.m_ogrp_and.Controls.Add(this.m_ochk_ANDZONING);
			this.m_ogrp_and.Controls.Add(this.m_ochk_rr62458);
			this.m_ogrp_and.Name = "m_ogrp_and";
			this.m_ogrp_and.TabStop = false;
			// 
			// m_otxti_rr62459
			// 
			resources.ApplyResources(this.m_otxti_rr62459, "m_otxti_rr62459");
			this.m_otxti_rr62459.Name = "m_otxti_rr62459";
			// 
			// m_ochk_rr20094
			// 
			resources.ApplyResources(this.m_ochk_rr20094, "m_ochk_rr20094");
			this.m_ochk_rr20094.Name = "m_ochk_rr20094";
			// 
			// m_ochk_ANDZONING
			// 
			resources.ApplyResources(this.m_ochk_ANDZONING, "m_ochk_ANDZONING");
			this.m_ochk_ANDZONING.Name = "m_ochk_ANDZONING";
			// 
			// m_ochk_rr62458
			// 
			resources.ApplyResources(this.m_ochk_rr62458, "m_ochk_rr62458");
			this.m_ochk_rr62458.Name = "m_ochk_rr62458";
			// 
			// m_ogrp_address
			// 
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20012);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20012);
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20005);
			resources.ApplyResources(this.m_ogrp_address, "m_ogrp_address");
			this.m_ogrp_address.Name = "m_ogrp_address";
			this.m_ogrp_address.TabStop = false;
			// 
			// m_otxti_rr20012
			// 
			resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
			this.m_otxti_rr20012.Name = "m_otxti_rr20012";
			// 
			// m_olbl_rr20012
			// 
			resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
			this.m_olbl_rr20012.Name = "m_olbl_rr20012";
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_olbl_rr20005
			// 
			resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
			this.m_olbl_rr20005.Name = "m_olbl_rr20005";
			// 
			// m_ogrp_rr20059
			// 
			this.m_ogrp_rr20059.Controls.Add(this.m_ocmb_rr20059);
			resources.ApplyResources(this.m_ogrp_rr20059, "m_ogrp_rr20059");
			this.m_ogrp_rr20059.Name = "m_ogrp_rr20059";
			this.m_ogrp_rr20059.TabStop = false;
			// 
			// m_ocmb_rr20059
			// 
			resources.ApplyResources(this.m_ocmb_rr20059, "m_ocmb_rr20059");
			this.m_ocmb_rr20059.Name = "m_ocmb_rr20059";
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
			// LSNI_Conv4_ZoneDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_GLTPortZone);
			this.Name = "LSNI_Conv4_ZoneDlg";
			this.m_ogrp_GLTPortZone.ResumeLayout(false);
			this.m_ogrp_curconsum.ResumeLayout(false);
			this.m_ogrp_curconsum.PerformLayout();
			this.m_ogrp_rr62467.ResumeLayout(false);
			this.m_ogrp_rr62467.PerformLayout();
			this.m_ogrp_calvalue.ResumeLayout(false);
			this.m_ogrp_calvalue.PerformLayout();
			this.m_ogrp_adv.ResumeLayout(false);
			this.m_ogrp_rr62464.ResumeLayout(false);
			this.m_ogrp_rr62464.PerformLayout();
			this.m_ogrp_rr62465.ResumeLayout(false);
			this.m_ogrp_resetaction.ResumeLayout(false);
			this.m_ogrp_resetaction.PerformLayout();
			this.m_ogrp_allowed_administration.ResumeLayout(false);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_grpBox.ResumeLayout(false);
			this.m_ogrp_alarmVerify.ResumeLayout(false);
			this.m_ogrp_alarmVerify.PerformLayout();
			this.m_ogrp_and.ResumeLayout(false);
			this.m_ogrp_and.PerformLayout();
			this.m_ogrp_address.ResumeLayout(false);
			this.m_ogrp_address.PerformLayout();
			this.m_ogrp_rr20059.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Attached to the Enter event of m_ogrp_grpBox.
		/// </summary>
		private void m_ogrp_grpBox_Enter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Attached to the Click event of m_olbl_Unit.
		/// </summary>
		private void m_olbl_Unit_Click(object sender, EventArgs e)
		{

		}

		#endregion


		#region COMMON_PUBLIC_VARIABLE
		#endregion

		#region COMMON_PRIVATE_VARIABLE
		private System.Windows.Forms.Label m_olbl_Seconds;
		private System.Windows.Forms.Label m_olbl_rr62461;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// The outer container for all fourteen inner group boxes; the four buttons are added to
		/// the form itself.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_GLTPortZone;
		private System.Windows.Forms.GroupBox m_ogrp_rr20059;
		private System.Windows.Forms.ComboBox m_ocmb_rr20059;
		private System.Windows.Forms.GroupBox m_ogrp_address;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.GroupBox m_ogrp_and;
		private System.Windows.Forms.CheckBox m_ochk_rr62458;
		private System.Windows.Forms.CheckBox m_ochk_ANDZONING;
		private System.Windows.Forms.CheckBox m_ochk_rr20094;
		private System.Windows.Forms.TextBox m_otxti_rr62459;
		private System.Windows.Forms.GroupBox m_ogrp_grpBox;
		private System.Windows.Forms.CheckBox m_ochk_rr62457;
		private System.Windows.Forms.GroupBox m_ogrp_alarmVerify;
		private System.Windows.Forms.CheckBox m_ochk_rr62460;
		private System.Windows.Forms.TextBox m_otxti_rr62461;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_allowed_administration;
		private System.Windows.Forms.CheckBox m_ochk_rr20077;
		private System.Windows.Forms.CheckBox m_ochk_rr20079;
		private System.Windows.Forms.GroupBox m_ogrp_resetaction;
		private System.Windows.Forms.Label m_olbl_rr62466;
		private System.Windows.Forms.Label m_olbl_rr62471;
		private System.Windows.Forms.TextBox m_otxtr_rr62466;
		private System.Windows.Forms.TextBox m_otxti_rr62471;
		private System.Windows.Forms.Label m_olbl_Unit;
		private System.Windows.Forms.Button m_obtn_pickone;
		private System.Windows.Forms.Button m_obtn_clear;
		private System.Windows.Forms.GroupBox m_ogrp_rr62465;
		private System.Windows.Forms.ComboBox m_ocmb_rr62465;
		private System.Windows.Forms.TextBox m_otxti_rr62464;
		private System.Windows.Forms.CheckBox m_ochk_rr62463;
		private System.Windows.Forms.CheckBox m_ochk_rr62454;
		private System.Windows.Forms.GroupBox m_ogrp_adv;
		private System.Windows.Forms.GroupBox m_ogrp_calvalue;
		private System.Windows.Forms.GroupBox m_ogrp_rr62467;
		private System.Windows.Forms.TextBox m_otxti_rr62467;
		private System.Windows.Forms.Label m_olbl_Ohm;
		private System.Windows.Forms.GroupBox m_ogrp_curconsum;
		private System.Windows.Forms.TextBox m_otxti_rr62468;
		private System.Windows.Forms.Label m_olbl_microAmps;
		private System.Windows.Forms.TextBox m_otxti_rr30174;
		private System.Windows.Forms.CheckBox m_ochk_rr62472;
		private System.Windows.Forms.Label m_olbl_Multiply;
		private System.Windows.Forms.Label m_olbl_EqualTo;
		private System.Windows.Forms.CheckBox m_ochk_rr30179;
		private System.Windows.Forms.CheckBox m_ochk_rr61401;
		private System.Windows.Forms.GroupBox m_ogrp_rr62464;
		/// <summary>
		/// InitializeComponent makes this text box read-only, so the user cannot type in it.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxtr_MultiplicationFactor;
		/// <summary>
		/// Left null here and never assigned in the shown code, so Dispose never disposes it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
