/*
 * Defines a Windows Forms dialog whose controls are all built in InitializeComponent, which the
 * constructor calls. That method creates every control and nests most of them inside group boxes.
 * It then loads each control's text, position and size from the form's resources, using the
 * control's field name as the key. Layout is suspended on the form and on each group box while
 * controls are added, then resumed, so it is computed once. The class itself reads or writes no
 * values in these controls, and the only event it wires is the empty label Click handler.
 */
using System;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for Microsens_DB.
	/// </summary>
	public class Microsens_DB : System.Windows.Forms.Form
	{
        /// <summary>
        /// Each control's text, position and size are loaded from resources keyed by its field
        /// name. Renaming a field therefore needs its resource keys renamed too, or the control
        /// keeps its defaults.
        /// </summary>
        private GroupBox m_ogrp_rr20031;
        private ComboBox m_ocmb_rr20031;
        /// <summary>
        /// These four buttons are added straight to the form rather than to a group box, and
        /// InitializeComponent attaches no Click handler to any of them.
        /// </summary>
        private Button m_obtn_security;
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private Button m_obtn_help;
        private GroupBox m_ogrp_rr30101;
        private ComboBox m_ocmb_rr30101;
        private GroupBox m_ogrp_rr20099;
        private ComboBox m_ocmb_rr20099;
        /// <summary>
        /// This group holds m_ocmb_rr20076, not a control numbered 20023.
        /// </summary>
        private GroupBox m_ogrp_rr20023;
        private ComboBox m_ocmb_rr20076;
        private GroupBox m_ogrp_allowed_administration;
        private CheckBox m_ochk_rr62555;
        private CheckBox m_ochk_rr62554;
        private GroupBox m_ogrp_rr20003;
        private TextBox m_otxt_rr20003;
        private GroupBox m_ogrp_rr20009;
        private TextBox m_otxti_rr20009;
        /// <summary>
        /// This group holds the next four controls: three check boxes and a text box.
        /// </summary>
        private GroupBox m_ogrp_and;
        private CheckBox m_ochk_rr20094;
        private CheckBox m_ochk_ANDZONING;
        private CheckBox m_ochk_rr62458;
        private TextBox m_otxti_rr62459;
        private GroupBox m_ogrp_rr20059;
        private ComboBox m_ocmb_rr20059;
        private GroupBox m_ogrp_resetaction;
        /// <summary>
        /// This label and the next six controls all sit inside m_ogrp_resetaction.
        /// </summary>
        private Label m_olbl_Unit;
        private Button m_obtn_clear;
        private Button m_obtn_pickone;
        private TextBox m_otxti_rr62471;
        private Label m_olbl_rr62471;
        private TextBox m_otxtr_rr62466;
        private Label m_olbl_rr62466;
        private GroupBox m_ogrp_rr20011;
        /// <summary>
        /// This text box sits inside m_ogrp_rr20011, not in a group named after it.
        /// </summary>
        private TextBox m_otxti_ComAdr;
        private GroupBox m_ogrp_Address;
        private TextBox m_otxti_rr20012;
        private Label m_olbl_rr20012;
        private TextBox m_otxti_rr20005;
        private Label m_olbl_rr20005;
        private GroupBox m_ogrp_rr30105;
        private ComboBox m_ocmb_rr30105;
        /// <summary>
        /// This group holds the next four controls: two labels, a text box and a check box.
        /// </summary>
        private GroupBox m_ogrp_Alarm_verification;
        private Label m_olbl_seconds;
        private TextBox m_otxti_rr62461;
        private Label m_olbl_rr62461;
        private CheckBox m_ochk_rr62460;
        /// <summary>
        /// The two serial labels sit directly on the form, outside any group.
        /// </summary>
        private Label m_olbl_Serial;
        private Label m_olbl_SerialNumber;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

		/// <summary>
		/// Control fields stay null until InitializeComponent runs, so code using them must follow
		/// this call.
		/// </summary>
		public Microsens_DB()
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
            // disposing is true when called through Dispose() and false from the finalizer, where
            // other managed objects must not be touched.
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null and this check
                // keeps Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class disposes the controls added to Controls.
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Microsens_DB));
            this.m_ogrp_rr30105 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr30105 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20031 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20031 = new System.Windows.Forms.ComboBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr30101 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr30101 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20099 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20099 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20023 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20076 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr62555 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62554 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20009 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20009 = new System.Windows.Forms.TextBox();
            this.m_ogrp_and = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr20094 = new System.Windows.Forms.CheckBox();
            this.m_ochk_ANDZONING = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62458 = new System.Windows.Forms.CheckBox();
            this.m_otxti_rr62459 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_resetaction = new System.Windows.Forms.GroupBox();
            this.m_olbl_Unit = new System.Windows.Forms.Label();
            this.m_obtn_clear = new System.Windows.Forms.Button();
            this.m_obtn_pickone = new System.Windows.Forms.Button();
            this.m_otxti_rr62471 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr62471 = new System.Windows.Forms.Label();
            this.m_otxtr_rr62466 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr62466 = new System.Windows.Forms.Label();
            this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
            this.m_otxti_ComAdr = new System.Windows.Forms.TextBox();
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_Alarm_verification = new System.Windows.Forms.GroupBox();
            this.m_olbl_seconds = new System.Windows.Forms.Label();
            this.m_otxti_rr62461 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr62461 = new System.Windows.Forms.Label();
            this.m_ochk_rr62460 = new System.Windows.Forms.CheckBox();
            this.m_olbl_Serial = new System.Windows.Forms.Label();
            this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
            this.m_ogrp_rr30105.SuspendLayout();
            this.m_ogrp_rr20031.SuspendLayout();
            this.m_ogrp_rr30101.SuspendLayout();
            this.m_ogrp_rr20099.SuspendLayout();
            this.m_ogrp_rr20023.SuspendLayout();
            this.m_ogrp_allowed_administration.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20009.SuspendLayout();
            this.m_ogrp_and.SuspendLayout();
            this.m_ogrp_rr20059.SuspendLayout();
            this.m_ogrp_resetaction.SuspendLayout();
            this.m_ogrp_rr20011.SuspendLayout();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_Alarm_verification.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr30105
            // 
            this.m_ogrp_rr30105.Controls.Add(this.m_ocmb_rr30105);
            resources.ApplyResources(this.m_ogrp_rr30105, "m_ogrp_rr30105");
            this.m_ogrp_rr30105.Name = "m_ogrp_rr30105";
            this.m_ogrp_rr30105.TabStop = false;
            // 
            // m_ocmb_rr30105
            // 
            resources.ApplyResources(this.m_ocmb_rr30105, "m_ocmb_rr30105");
            this.m_ocmb_rr30105.Name = "m_ocmb_rr30105";
            // 
            // m_ogrp_rr20031
            // 
            resources.ApplyResources(this.m_ogrp_rr20031, "m_ogrp_rr20031");
            this.m_ogrp_rr20031.Controls.Add(this.m_ocmb_rr20031);
            this.m_ogrp_rr20031.Name = "m_ogrp_rr20031";
            this.m_ogrp_rr20031.TabStop = false;
            // 
            // m_ocmb_rr20031
            // 
            resources.ApplyResources(this.m_ocmb_rr20031, "m_ocmb_rr20031");
            this.m_ocmb_rr20031.Name = "m_ocmb_rr20031";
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
            // m_ogrp_rr30101
            // 
            resources.ApplyResources(this.m_ogrp_rr30101, "m_ogrp_rr30101");
            this.m_ogrp_rr30101.Controls.Add(this.m_ocmb_rr30101);
            this.m_ogrp_rr30101.Name = "m_ogrp_rr30101";
            this.m_ogrp_rr30101.TabStop = false;
            // 
            // m_ocmb_rr30101
            // 
            resources.ApplyResources(this.m_ocmb_rr30101, "m_ocmb_rr30101");
            this.m_ocmb_rr30101.Name = "m_ocmb_rr30101";
            // 
            // m_ogrp_rr20099
            // 
            this.m_ogrp_rr20099.Controls.Add(this.m_ocmb_rr20099);
            resources.ApplyResources(this.m_ogrp_rr20099, "m_ogrp_rr20099");
            this.m_ogrp_rr20099.Name = "m_ogrp_rr20099";
            this.m_ogrp_rr20099.TabStop = false;
            // 
            // m_ocmb_rr20099
            // 
            resources.ApplyResources(this.m_ocmb_rr20099, "m_ocmb_rr20099");
            this.m_ocmb_rr20099.Name = "m_ocmb_rr20099";
            // 
            // m_ogrp_rr20023
            // 
            this.m_ogrp_rr20023.Controls.Add(this.m_ocmb_rr20076);
            resources.ApplyResources(this.m_ogrp_rr20023, "m_ogrp_rr20023");
            this.m_ogrp_rr20023.Name = "m_ogrp_rr20023";
            this.m_ogrp_rr20023.TabStop = false;
            // 
            // m_ocmb_rr20076
            // 
            resources.ApplyResources(this.m_ocmb_rr20076, "m_ocmb_rr20076");
            this.m_ocmb_rr20076.Name = "m_ocmb_rr20076";
            // 
            // m_ogrp_allowed_administration
            // 
            resources.ApplyResources(this.m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
            this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr62555);
            this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr62554);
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
            this.m_olbl_rr62471.Click += new System.EventHandler(this.m_olbl_rr62471_Click);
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
            // m_ogrp_rr20011
            // 
            resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
            this.m_ogrp_rr20011.Controls.Add(this.m_otxti_ComAdr);
            this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
            this.m_ogrp_rr20011.TabStop = false;
            this.m_ogrp_rr20011.Tag = "";
            // 
            // m_otxti_ComAdr
            // 
            resources.ApplyResources(this.m_otxti_ComAdr, "m_otxti_ComAdr");
            this.m_otxti_ComAdr.Name = "m_otxti_ComAdr";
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
            // m_ogrp_Alarm_verification
            // 
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_seconds);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_otxti_rr62461);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_rr62461);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_ochk_rr62460);
            resources.ApplyResources(this.m_ogrp_Alarm_verification, "m_ogrp_Alarm_verification");
            this.m_ogrp_Alarm_verification.Name = "m_ogrp_Alarm_verification";
            this.m_ogrp_Alarm_verification.TabStop = false;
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
            // Microsens_DB
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_olbl_SerialNumber);
            this.Controls.Add(this.m_olbl_Serial);
            this.Controls.Add(this.m_ogrp_Alarm_verification);
            this.Controls.Add(this.m_ogrp_rr30105);
            this.Controls.Add(this.m_ogrp_rr20031);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr30101);
            this.Controls.Add(this.m_ogrp_rr20099);
            this.Controls.Add(this.m_ogrp_rr20023);
            this.Controls.Add(this.m_ogrp_allowed_administration);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr20009);
            this.Controls.Add(this.m_ogrp_and);
            this.Controls.Add(this.m_ogrp_rr20059);
            this.Controls.Add(this.m_ogrp_resetaction);
            this.Controls.Add(this.m_ogrp_rr20011);
            this.Controls.Add(this.m_ogrp_Address);
            this.Name = "Microsens_DB";
            this.m_ogrp_rr30105.ResumeLayout(false);
            this.m_ogrp_rr20031.ResumeLayout(false);
            this.m_ogrp_rr30101.ResumeLayout(false);
            this.m_ogrp_rr20099.ResumeLayout(false);
            this.m_ogrp_rr20023.ResumeLayout(false);
            this.m_ogrp_allowed_administration.ResumeLayout(false);
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20009.ResumeLayout(false);
            this.m_ogrp_rr20009.PerformLayout();
            this.m_ogrp_and.ResumeLayout(false);
            this.m_ogrp_and.PerformLayout();
            this.m_ogrp_rr20059.ResumeLayout(false);
            this.m_ogrp_resetaction.ResumeLayout(false);
            this.m_ogrp_resetaction.PerformLayout();
            this.m_ogrp_rr20011.ResumeLayout(false);
            this.m_ogrp_rr20011.PerformLayout();
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_Alarm_verification.ResumeLayout(false);
            this.m_ogrp_Alarm_verification.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

        /// <summary>
        /// InitializeComponent subscribes this to the label's Click event, so removing or renaming
        /// it breaks that line.
        /// </summary>
        private void m_olbl_rr62471_Click(object sender, EventArgs e)
        {

        }        
    }
}
