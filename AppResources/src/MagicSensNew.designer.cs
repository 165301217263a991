using System;
namespace AppResources
{
	/// <summary>
	/// Summary description for MagicSensNew.
	/// </summary>
	public class MagicSensNew : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_rr20059;
		private System.Windows.Forms.ComboBox m_ocmb_rr20059;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_Alarm_verification;
		private System.Windows.Forms.TextBox m_otxti_rr62461;
		private System.Windows.Forms.Label m_olbl_rr62461;
		private System.Windows.Forms.CheckBox m_ochk_rr62460;
		private System.Windows.Forms.GroupBox m_ogrp_allowed_administration;
		private System.Windows.Forms.CheckBox m_ochk_rr62555;
		private System.Windows.Forms.CheckBox m_ochk_rr62554;
		private System.Windows.Forms.GroupBox m_ogrp_rr20075;
		private System.Windows.Forms.ComboBox m_ocmb_rr20075;
		private System.Windows.Forms.GroupBox m_ogrp_resetaction;
		private System.Windows.Forms.Button m_obtn_pickone;
		private System.Windows.Forms.TextBox m_otxti_rr62471;
		private System.Windows.Forms.Label m_olbl_rr62471;
		private System.Windows.Forms.TextBox m_otxtr_rr62466;
		private System.Windows.Forms.Label m_olbl_rr62466;
		private System.Windows.Forms.GroupBox m_ogrp_rr20009;
		private System.Windows.Forms.TextBox m_otxti_rr20009;
		private System.Windows.Forms.GroupBox m_ogrp_rr20011;
		private System.Windows.Forms.TextBox m_otxti_rr20011;
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.GroupBox m_ogrp_Sensitivity1;
		private System.Windows.Forms.GroupBox m_ogrp_rr69131;
		private System.Windows.Forms.GroupBox m_ogrp_rr69132;
		private System.Windows.Forms.GroupBox m_ogrp_Sensitivity2;
		private System.Windows.Forms.ComboBox m_ocmb_rr69131;
		private System.Windows.Forms.ComboBox m_ocmb_rr69132;
		private System.Windows.Forms.GroupBox m_ogrp_rr69134;
		private System.Windows.Forms.ComboBox m_ocmb_rr69134;
		private System.Windows.Forms.GroupBox m_ogrp_rr69133;
		private System.Windows.Forms.ComboBox m_ocmb_rr69133;
		private System.Windows.Forms.Button m_obtn_clear;
		private System.Windows.Forms.CheckBox m_ochk_rr20090;
		private System.Windows.Forms.Label m_olbl_seconds;
		private System.Windows.Forms.Label m_olbl_Unit;
		private System.Windows.Forms.GroupBox m_ogrp_and;
		private System.Windows.Forms.CheckBox m_ochk_ANDZONING;
		private System.Windows.Forms.CheckBox m_ochk_rr62458;
		private System.Windows.Forms.TextBox m_otxti_rr62459;
		private System.Windows.Forms.CheckBox m_ochk_rr20094;
		private System.Windows.Forms.Label m_olbl_Serial;
		private System.Windows.Forms.Label m_olbl_SerialNumber;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public MagicSensNew()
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MagicSensNew));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Alarm_verification = new System.Windows.Forms.GroupBox();
			this.m_olbl_seconds = new System.Windows.Forms.Label();
			this.m_otxti_rr62461 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr62461 = new System.Windows.Forms.Label();
			this.m_ochk_rr62460 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr62555 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62554 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20075 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20075 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_resetaction = new System.Windows.Forms.GroupBox();
			this.m_olbl_Unit = new System.Windows.Forms.Label();
			this.m_obtn_clear = new System.Windows.Forms.Button();
			this.m_obtn_pickone = new System.Windows.Forms.Button();
			this.m_otxti_rr62471 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr62471 = new System.Windows.Forms.Label();
			this.m_otxtr_rr62466 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr62466 = new System.Windows.Forms.Label();
			this.m_ogrp_rr20009 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20009 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_Sensitivity1 = new System.Windows.Forms.GroupBox();
			this.m_ogrp_rr69132 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr69132 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr69131 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr69131 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Sensitivity2 = new System.Windows.Forms.GroupBox();
			this.m_ogrp_rr69134 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr69134 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr69133 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr69133 = new System.Windows.Forms.ComboBox();
			this.m_ochk_rr20090 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_and = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr20094 = new System.Windows.Forms.CheckBox();
			this.m_ochk_ANDZONING = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62458 = new System.Windows.Forms.CheckBox();
			this.m_otxti_rr62459 = new System.Windows.Forms.TextBox();
			this.m_olbl_Serial = new System.Windows.Forms.Label();
			this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
			this.m_ogrp_rr20059.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_Alarm_verification.SuspendLayout();
			this.m_ogrp_allowed_administration.SuspendLayout();
			this.m_ogrp_rr20075.SuspendLayout();
			this.m_ogrp_resetaction.SuspendLayout();
			this.m_ogrp_rr20009.SuspendLayout();
			this.m_ogrp_rr20011.SuspendLayout();
			this.m_ogrp_Address.SuspendLayout();
			this.m_ogrp_Sensitivity1.SuspendLayout();
			this.m_ogrp_rr69132.SuspendLayout();
			this.m_ogrp_rr69131.SuspendLayout();
			this.m_ogrp_Sensitivity2.SuspendLayout();
			this.m_ogrp_rr69134.SuspendLayout();
			this.m_ogrp_rr69133.SuspendLayout();
			this.m_ogrp_and.SuspendLayout();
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
			// m_ogrp_Alarm_verification
			// 
			this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_seconds);
			this.m_ogrp_Alarm_verification.Controls.Add(this.m_otxti_rr62461);
			this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_rr62461);
			this.m_ogrp_Alarm_verification.Controls.Add(this.m_ochk_rr62460);
			resources.ApplyResources(this.m_ogrp_Alarm_verification, "m_ogrp_Alarm_verification");
			this.m_ogrp_Alarm_verification.Name = "m_ogrp_Alarm_verification";
			this.m_ogrp_Alarm_verification.TabStop = false;
			this.m_ogrp_Alarm_verification.Enter += new System.EventHandler(this.m_ogrp_Alarm_verification_Enter);
			// 
			// m_olbl_seconds
			// 
			resources.ApplyResources(this.m_olbl_seconds, "m_olbl_seconds");
			this.m_olbl_seconds.Name = "m_olbl_seconds";
			// 
			// m_otxti_rr62461
			// 
			resources.ApplyResources(this.m_otxti_rr62461, "m_otxti_rr62461");
			this.m_otxti_rr62461.Name = "m_otxti_rr62461";
			// 
			// m_olbl_rr62461
			// 
			resources.ApplyResources(this.m_olbl_rr62461, "m_olbl_rr62461");
			this.m_olbl_rr62461.Name = "m_olbl_rr62461";
			this.m_olbl_rr62461.Tag = "";
			// 
			// m_ochk_rr62460
			// 
			resources.ApplyResources(this.m_ochk_rr62460, "m_ochk_rr62460");
			this.m_ochk_rr62460.Name = "m_ochk_rr62460";
			// 
			// m_ogrp_allowed_administration
			// 
			this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr62555);
			this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr62554);
			resources.ApplyResources(this.m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
			this.m_ogrp_allowed_administration.Name = "m_ogrp_allowed_administration";
			this.m_ogrp_allowed_administration.TabStop = false;
			// 
			// m_ochk_rr62555
			// 
			resources.ApplyResources(this.m_ochk_rr62555, "m_ochk_rr62555");
			this.m_ochk_rr62555.Name = "m_ochk_rr62555";
			// 
			// m_ochk_rr62554
			// 
			resources.ApplyResources(this.m_ochk_rr62554, "m_ochk_rr62554");
			this.m_ochk_rr62554.Name = "m_ochk_rr62554";
			// 
			// m_ogrp_rr20075
			// 
			resources.ApplyResources(this.m_ogrp_rr20075, "m_ogrp_rr20075");
			this.m_ogrp_rr20075.Controls.Add(this.m_ocmb_rr20075);
			this.m_ogrp_rr20075.Name = "m_ogrp_rr20075";
			this.m_ogrp_rr20075.TabStop = false;
			// 
			// m_ocmb_rr20075
			// 
			resources.ApplyResources(this.m_ocmb_rr20075, "m_ocmb_rr20075");
			this.m_ocmb_rr20075.Name = "m_ocmb_rr20075";
			// 
			// m_ogrp_resetaction
			// 
			resources.ApplyResources(this.m_ogrp_resetaction, "m_ogrp_resetaction");
			this.m_ogrp_resetaction.Controls.Add(this.m_olbl_Unit);
			this.m_ogrp_resetaction.Controls.Add(this.m_obtn_clear);
			this.m_ogrp_resetaction.Controls.Add(this.m_obtn_pickone);
			this.m_ogrp_resetaction.Controls.Add(this.m_otxti_rr62471);
			this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62471);
			this.m_ogrp_resetaction.Controls.Add(this.m_otxtr_rr62466);
			this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62466);
			this.m_ogrp_resetaction.Name = "m_ogrp_resetaction";
			this.m_ogrp_resetaction.TabStop = false;
			// 
			// m_olbl_Unit
			// 
			resources.ApplyResources(this.m_olbl_Unit, "m_olbl_Unit");
			this.m_olbl_Unit.Name = "m_olbl_Unit";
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
			// m_otxti_rr62471
			// 
			resources.ApplyResources(this.m_otxti_rr62471, "m_otxti_rr62471");
			this.m_otxti_rr62471.Name = "m_otxti_rr62471";
			// 
			// m_olbl_rr62471
			// 
			resources.ApplyResources(this.m_olbl_rr62471, "m_olbl_rr62471");
			this.m_olbl_rr62471.Name = "m_olbl_rr62471";
			this.m_olbl_rr62471.Tag = "";
			// 
			// m_otxtr_rr62466
			// 
			resources.ApplyResources(this.m_otxtr_rr62466, "m_otxtr_rr62466");
			this.m_otxtr_rr62466.Name = "m_otxtr_rr62466";
			// 
			// m_olbl_rr62466
			// 
			resources.ApplyResources(this.m_olbl_rr62466, "m_olbl_rr62466");
			this.m_olbl_rr62466.Name = "m_olbl_rr62466";
			// 
			// m_ogrp_rr20009
			// 
			resources.ApplyResources(this.m_ogrp_rr20009, "m_ogrp_rr20009");
			this.m_ogrp_rr20009.Controls.Add(this.m_otxti_rr20009);
			this.m_ogrp_rr20009.Name = "m_ogrp_rr20009";
			this.m_ogrp_rr20009.TabStop = false;
			// 
			// m_otxti_rr20009
			// 
			resources.ApplyResources(this.m_otxti_rr20009, "m_otxti_rr20009");
			this.m_otxti_rr20009.Name = "m_otxti_rr20009";
			// 
			// m_ogrp_rr20011
			// 
			resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
			this.m_ogrp_rr20011.Controls.Add(this.m_otxti_rr20011);
			this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
			this.m_ogrp_rr20011.TabStop = false;
			this.m_ogrp_rr20011.Tag = "";
			// 
			// m_otxti_rr20011
			// 
			resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
			this.m_otxti_rr20011.Name = "m_otxti_rr20011";
			// 
			// m_ogrp_Address
			// 
			this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
			this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
			this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20005);
			resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
			this.m_ogrp_Address.Name = "m_ogrp_Address";
			this.m_ogrp_Address.TabStop = false;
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
			// m_ogrp_Sensitivity1
			// 
			resources.ApplyResources(this.m_ogrp_Sensitivity1, "m_ogrp_Sensitivity1");
			this.m_ogrp_Sensitivity1.Controls.Add(this.m_ogrp_rr69132);
			this.m_ogrp_Sensitivity1.Controls.Add(this.m_ogrp_rr69131);
			this.m_ogrp_Sensitivity1.Name = "m_ogrp_Sensitivity1";
			this.m_ogrp_Sensitivity1.TabStop = false;
			// 
			// m_ogrp_rr69132
			// 
			resources.ApplyResources(this.m_ogrp_rr69132, "m_ogrp_rr69132");
			this.m_ogrp_rr69132.Controls.Add(this.m_ocmb_rr69132);
			this.m_ogrp_rr69132.Name = "m_ogrp_rr69132";
			this.m_ogrp_rr69132.TabStop = false;
			// 
			// m_ocmb_rr69132
			// 
			resources.ApplyResources(this.m_ocmb_rr69132, "m_ocmb_rr69132");
			this.m_ocmb_rr69132.Name = "m_ocmb_rr69132";
			// 
			// m_ogrp_rr69131
			// 
			this.m_ogrp_rr69131.Controls.Add(this.m_ocmb_rr69131);
			resources.ApplyResources(this.m_ogrp_rr69131, "m_ogrp_rr69131");
			this.m_ogrp_rr69131.Name = "m_ogrp_rr69131";
			this.m_ogrp_rr69131.TabStop = false;
			// 
			// m_ocmb_rr69131
			// 
			resources.ApplyResources(this.m_ocmb_rr69131, "m_ocmb_rr69131");
			this.m_ocmb_rr69131.Name = "m_ocmb_rr69131";
			// 
			// m_ogrp_Sensitivity2
			// 
			resources.ApplyResources(this.m_ogrp_Sensitivity2, "m_ogrp_Sensitivity2");
			this.m_ogrp_Sensitivity2.Controls.Add(this.m_ogrp_rr69134);
			this.m_ogrp_Sensitivity2.Controls.Add(this.m_ogrp_rr69133);
			this.m_ogrp_Sensitivity2.Name = "m_ogrp_Sensitivity2";
			this.m_ogrp_Sensitivity2.TabStop = false;
			// 
			// m_ogrp_rr69134
			// 
			this.m_ogrp_rr69134.Controls.Add(this.m_ocmb_rr69134);
			resources.ApplyResources(this.m_ogrp_rr69134, "m_ogrp_rr69134");
			this.m_ogrp_rr69134.Name = "m_ogrp_rr69134";
			this.m_ogrp_rr69134.TabStop = false;
			// 
			// m_ocmb_rr69134
			// 
			resources.ApplyResources(this.m_ocmb_rr69134, "m_ocmb_rr69134");
			this.m_ocmb_rr69134.Name = "m_ocmb_rr69134";
			// 
			// m_ogrp_rr69133
			// 
			this.m_ogrp_rr69133.Controls.Add(this.m_ocmb_rr69133);
			resources.ApplyResources(this.m_ogrp_rr69133, "m_ogrp_rr69133");
			this.m_ogrp_rr69133.Name = "m_ogrp_rr69133";
			this.m_ogrp_rr69133.TabStop = false;
			// 
			// m_ocmb_rr69133
			// 
			resources.ApplyResources(this.m_ocmb_rr69133, "m_ocmb_rr69133");
			this.m_ocmb_rr69133.Name = "m_ocmb_rr69133";
			// 
			// m_ochk_rr20090
			// 
			resources.ApplyResources(this.m_ochk_rr20090, "m_ochk_rr20090");
			this.m_ochk_rr20090.Name = "m_ochk_rr20090";
			// 
			// m_ogrp_and
			// 
			this.m_ogrp_and.Controls.Add(this.m_ochk_rr20094);
			this.m_ogrp_and.Controls.Add(this.m_ochk_ANDZONING);
			this.m_ogrp_and.Controls.Add(this.m_ochk_rr62458);
			this.m_ogrp_and.Controls.Add(this.m_otxti_rr62459);
			resources.ApplyResources(this.m_ogrp_and, "m_ogrp_and");
			this.m_ogrp_and.Name = "m_ogrp_and";
			this.m_ogrp_and.TabStop = false;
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
			this.m_ochk_ANDZONING.ThreeState = true;
			// 
			// m_ochk_rr62458
			// 
			resources.ApplyResources(this.m_ochk_rr62458, "m_ochk_rr62458");
			this.m_ochk_rr62458.Name = "m_ochk_rr62458";
			// 
			// m_otxti_rr62459
			// 
			resources.ApplyResources(this.m_otxti_rr62459, "m_otxti_rr62459");
			this.m_otxti_rr62459.Name = "m_otxti_rr62459";
			// 
			// m_olbl_Serial
			// 
			resources.ApplyResources(this.m_olbl_Serial, "m_olbl_Serial");
			this.m_olbl_Serial.Name = "m_olbl_Serial";
			// 
			// m_olbl_SerialNumber
			// 
			resources.ApplyResources(this.m_olbl_SerialNumber, "m_olbl_SerialNumber");
			this.m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_olbl_SerialNumber);
			this.Controls.Add(this.m_olbl_Serial);
			this.Controls.Add(this.m_ogrp_and);
			this.Controls.Add(this.m_ochk_rr20090);
			this.Controls.Add(this.m_ogrp_Sensitivity2);
			this.Controls.Add(this.m_ogrp_Sensitivity1);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr20059);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_Alarm_verification);
			this.Controls.Add(this.m_ogrp_allowed_administration);
			this.Controls.Add(this.m_ogrp_rr20075);
			this.Controls.Add(this.m_ogrp_resetaction);
			this.Controls.Add(this.m_ogrp_rr20009);
			this.Controls.Add(this.m_ogrp_rr20011);
			this.Controls.Add(this.m_ogrp_Address);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MagicSensNew";
			this.m_ogrp_rr20059.ResumeLayout(false);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_Alarm_verification.ResumeLayout(false);
			this.m_ogrp_Alarm_verification.PerformLayout();
			this.m_ogrp_allowed_administration.ResumeLayout(false);
			this.m_ogrp_rr20075.ResumeLayout(false);
			this.m_ogrp_resetaction.ResumeLayout(false);
			this.m_ogrp_resetaction.PerformLayout();
			this.m_ogrp_rr20009.ResumeLayout(false);
			this.m_ogrp_rr20009.PerformLayout();
			this.m_ogrp_rr20011.ResumeLayout(false);
			this.m_ogrp_rr20011.PerformLayout();
			this.m_ogrp_Address.ResumeLayout(false);
			this.m_ogrp_Address.PerformLayout();
			this.m_ogrp_Sensitivity1.ResumeLayout(false);
			this.m_ogrp_rr69132.ResumeLayout(false);
			this.m_ogrp_rr69131.ResumeLayout(false);
			this.m_ogrp_Sensitivity2.ResumeLayout(false);
			this.m_ogrp_rr69134.ResumeLayout(false);
			this.m_ogrp_rr69133.ResumeLayout(false);
			this.m_ogrp_and.ResumeLayout(false);
			this.m_ogrp_and.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void m_ogrp_Alarm_verification_Enter(object sender, System.EventArgs e)
		{
		
		}
	}
}
