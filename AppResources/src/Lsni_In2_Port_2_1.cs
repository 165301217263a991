/*
 * A Windows Forms dialog that only builds its layout. The constructor creates group boxes holding
 * text boxes, combo boxes, check boxes and buttons, and takes each control's caption, size and
 * position from the form's resources. The Measurement group holds three more group boxes and a
 * check box, while the other groups sit directly on the form. Only the help button's Click is
 * subscribed, and its handler is empty; no values are loaded or read here.
 */
using System;
using System.Windows.Forms;

namespace AppResources
{
    public class Lsni_In2_Port_2_1 : System.Windows.Forms.Form
    {
        public Lsni_In2_Port_2_1()
        {
            // Every control field stays null until this call returns, so any code that touches the
            // controls must run after it.
            InitializeComponent();
        }

        /// <summary>
        /// components is disposed only when disposing is true, because on the finalizer path other
        /// managed objects may already be collected.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The null check stops Dispose from throwing when the container was never created.
                if( components != null )
                {
                    components.Dispose();
                }
            }
            // This runs whether or not disposing is true, so the base Form always releases its own
            // resources. When disposing is true, Form also disposes the child controls added in
            // InitializeComponent.
            base.Dispose( disposing );
        }    

		/// <summary>
		/// ApplyResources sets each control's text, size and position from the resource entries
		/// keyed by its field name, so renaming a field without renaming those entries leaves that
		/// control at its defaults. Layout stays suspended until every child is added, so controls
		/// are not repositioned one at a time.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lsni_In2_Port_2_1));
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_ActivatedIf = new System.Windows.Forms.GroupBox();
			this.m_ocmb_ActivatedIf = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Measurement = new System.Windows.Forms.GroupBox();
			this.m_ogrp_VoltageRange = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr30168 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr30169 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr30168 = new System.Windows.Forms.Label();
			this.m_olbl_rr30169 = new System.Windows.Forms.Label();
			this.m_ogrp_rr30166 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_OperatingMode = new System.Windows.Forms.ComboBox();
			this.m_ochk_rr30170 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_dependencies = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr62459 = new System.Windows.Forms.TextBox();
			this.m_ochk_AndZoning = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62458 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20094 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_resetaction = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr62471 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr62471 = new System.Windows.Forms.Label();
			this.m_obtn_PickOne = new System.Windows.Forms.Button();
			this.m_olbl_rr62466 = new System.Windows.Forms.Label();
			this.m_otxtr_rr62466 = new System.Windows.Forms.TextBox();
			this.m_obtn_Clear = new System.Windows.Forms.Button();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_rr20059.SuspendLayout();
			this.m_ogrp_allowed_administration.SuspendLayout();
			this.m_ogrp_Address.SuspendLayout();
			this.m_ogrp_ActivatedIf.SuspendLayout();
			this.m_ogrp_Measurement.SuspendLayout();
			this.m_ogrp_VoltageRange.SuspendLayout();
			this.m_ogrp_rr30166.SuspendLayout();
			this.m_ogrp_dependencies.SuspendLayout();
			this.m_ogrp_resetaction.SuspendLayout();
			this.SuspendLayout();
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
			this.m_obtn_help.Click += new System.EventHandler(this.m_obtn_help_Click);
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
			// m_ogrp_ActivatedIf
			// 
			this.m_ogrp_ActivatedIf.Controls.Add(this.m_ocmb_ActivatedIf);
			resources.ApplyResources(this.m_ogrp_ActivatedIf, "m_ogrp_ActivatedIf");
			this.m_ogrp_ActivatedIf.Name = "m_ogrp_ActivatedIf";
			this.m_ogrp_ActivatedIf.TabStop = false;
			// 
			// m_ocmb_ActivatedIf
			// 
			resources.ApplyResources(this.m_ocmb_ActivatedIf, "m_ocmb_ActivatedIf");
			this.m_ocmb_ActivatedIf.Name = "m_ocmb_ActivatedIf";
			// 
			// m_ogrp_Measurement
			// 
			resources.ApplyResources(this.m_ogrp_Measurement, "m_ogrp_Measurement");
			this.m_ogrp_Measurement.Controls.Add(this.m_ogrp_VoltageRange);
			this.m_ogrp_Measurement.Controls.Add(this.m_ogrp_rr30166);
			this.m_ogrp_Measurement.Controls.Add(this.m_ogrp_ActivatedIf);
			this.m_ogrp_Measurement.Controls.Add(this.m_ochk_rr30170);
			this.m_ogrp_Measurement.Name = "m_ogrp_Measurement";
			this.m_ogrp_Measurement.TabStop = false;
			// 
			// m_ogrp_VoltageRange
			// 
			resources.ApplyResources(this.m_ogrp_VoltageRange, "m_ogrp_VoltageRange");
			this.m_ogrp_VoltageRange.Controls.Add(this.m_ocmb_rr30168);
			this.m_ogrp_VoltageRange.Controls.Add(this.m_ocmb_rr30169);
			this.m_ogrp_VoltageRange.Controls.Add(this.m_olbl_rr30168);
			this.m_ogrp_VoltageRange.Controls.Add(this.m_olbl_rr30169);
			this.m_ogrp_VoltageRange.Name = "m_ogrp_VoltageRange";
			this.m_ogrp_VoltageRange.TabStop = false;
			// 
			// m_ocmb_rr30168
			// 
			resources.ApplyResources(this.m_ocmb_rr30168, "m_ocmb_rr30168");
			this.m_ocmb_rr30168.Name = "m_ocmb_rr30168";
			// 
			// m_ocmb_rr30169
			// 
			resources.ApplyResources(this.m_ocmb_rr30169, "m_ocmb_rr30169");
			this.m_ocmb_rr30169.Name = "m_ocmb_rr30169";
			// 
			// m_olbl_rr30168
			// 
			resources.ApplyResources(this.m_olbl_rr30168, "m_olbl_rr30168");
			this.m_olbl_rr30168.Name = "m_olbl_rr30168";
			// 
			// m_olbl_rr30169
			// 
			resources.ApplyResources(this.m_olbl_rr30169, "m_olbl_rr30169");
			this.m_olbl_rr30169.Name = "m_olbl_rr30169";
			// 
			// m_ogrp_rr30166
			// 
			this.m_ogrp_rr30166.Controls.Add(this.m_ocmb_OperatingMode);
			resources.ApplyResources(this.m_ogrp_rr30166, "m_ogrp_rr30166");
			this.m_ogrp_rr30166.Name = "m_ogrp_rr30166";
			this.m_ogrp_rr30166.TabStop = false;
			// 
			// m_ocmb_OperatingMode
			// 
			resources.ApplyResources(this.m_ocmb_OperatingMode, "m_ocmb_OperatingMode");
			this.m_ocmb_OperatingMode.Name = "m_ocmb_OperatingMode";
			// 
			// m_ochk_rr30170
			// 
			resources.ApplyResources(this.m_ochk_rr30170, "m_ochk_rr30170");
			this.m_ochk_rr30170.Name = "m_ochk_rr30170";
			// 
			// m_ogrp_dependencies
			// 
			resources.ApplyResources(this.m_ogrp_dependencies, "m_ogrp_dependencies");
			this.m_ogrp_dependencies.Controls.Add(this.m_otxti_rr62459);
			this.m_ogrp_dependencies.Controls.Add(this.m_ochk_AndZoning);
			this.m_ogrp_dependencies.Controls.Add(this.m_ochk_rr62458);
			this.m_ogrp_dependencies.Controls.Add(this.m_ochk_rr20094);
			this.m_ogrp_dependencies.Name = "m_ogrp_dependencies";
			this.m_ogrp_dependencies.TabStop = false;
			// 
			// m_otxti_rr62459
			// 
			resources.ApplyResources(this.m_otxti_rr62459, "m_otxti_rr62459");
			this.m_otxti_rr62459.Name = "m_otxti_rr62459";
			// 
			// m_ochk_AndZoning
			// 
			resources.ApplyResources(this.m_ochk_AndZoning, "m_ochk_AndZoning");
			this.m_ochk_AndZoning.Name = "m_ochk_AndZoning";
			// 
			// m_ochk_rr62458
			// 
			resources.ApplyResources(this.m_ochk_rr62458, "m_ochk_rr62458");
			this.m_ochk_rr62458.Name = "m_ochk_rr62458";
			// 
			// m_ochk_rr20094
			// 
			resources.ApplyResources(this.m_ochk_rr20094, "m_ochk_rr20094");
			this.m_ochk_rr20094.Name = "m_ochk_rr20094";
			// 
			// m_ogrp_resetaction
			// 
			resources.ApplyResources(this.m_ogrp_resetaction, "m_ogrp_resetaction");
			this.m_ogrp_resetaction.Controls.Add(this.m_otxti_rr62471);
			this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62471);
			this.m_ogrp_resetaction.Controls.Add(this.m_obtn_PickOne);
			this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62466);
			this.m_ogrp_resetaction.Controls.Add(this.m_otxtr_rr62466);
			this.m_ogrp_resetaction.Controls.Add(this.m_obtn_Clear);
			this.m_ogrp_resetaction.Name = "m_ogrp_resetaction";
			this.m_ogrp_resetaction.TabStop = false;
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
			// 
			// m_obtn_PickOne
			// 
			resources.ApplyResources(this.m_obtn_PickOne, "m_obtn_PickOne");
			this.m_obtn_PickOne.Name = "m_obtn_PickOne";
			// 
			// m_olbl_rr62466
			// 
			resources.ApplyResources(this.m_olbl_rr62466, "m_olbl_rr62466");
			this.m_olbl_rr62466.Name = "m_olbl_rr62466";
			// 
			// m_otxtr_rr62466
			// 
			resources.ApplyResources(this.m_otxtr_rr62466, "m_otxtr_rr62466");
			this.m_otxtr_rr62466.Name = "m_otxtr_rr62466";
			this.m_otxtr_rr62466.TabStop = false;
			// 
			// m_obtn_Clear
			// 
			resources.ApplyResources(this.m_obtn_Clear, "m_obtn_Clear");
			this.m_obtn_Clear.Name = "m_obtn_Clear";
			// 
			// Lsni_In2_Port_2_1
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_resetaction);
			this.Controls.Add(this.m_ogrp_dependencies);
			this.Controls.Add(this.m_ogrp_Measurement);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_rr20059);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_Address);
			this.Controls.Add(this.m_ogrp_allowed_administration);
			this.Name = "Lsni_In2_Port_2_1";
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_rr20059.ResumeLayout(false);
			this.m_ogrp_allowed_administration.ResumeLayout(false);
			this.m_ogrp_Address.ResumeLayout(false);
			this.m_ogrp_Address.PerformLayout();
			this.m_ogrp_ActivatedIf.ResumeLayout(false);
			this.m_ogrp_Measurement.ResumeLayout(false);
			this.m_ogrp_VoltageRange.ResumeLayout(false);
			this.m_ogrp_rr30166.ResumeLayout(false);
			this.m_ogrp_dependencies.ResumeLayout(false);
			this.m_ogrp_dependencies.PerformLayout();
			this.m_ogrp_resetaction.ResumeLayout(false);
			this.m_ogrp_resetaction.PerformLayout();
			this.ResumeLayout(false);

		}		

        /// <summary>
        /// InitializeComponent subscribes this handler, so it has to stay as long as that
        /// subscription does.
        /// </summary>
        private void m_obtn_help_Click(object sender, System.EventArgs e)
        {
        }

		/// <summary>
		/// InitializeComponent creates and parents each control field, and each field's name is
		/// also the resource key for its layout.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20059;
		private System.Windows.Forms.ComboBox m_ocmb_rr20059;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_allowed_administration;
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.GroupBox m_ogrp_ActivatedIf;
		private System.Windows.Forms.ComboBox m_ocmb_ActivatedIf;
		private System.Windows.Forms.GroupBox m_ogrp_Measurement;
		private System.Windows.Forms.CheckBox m_ochk_rr30170;
		private System.Windows.Forms.GroupBox m_ogrp_VoltageRange;
		private System.Windows.Forms.ComboBox m_ocmb_rr30168;
		private System.Windows.Forms.ComboBox m_ocmb_rr30169;
		private System.Windows.Forms.Label m_olbl_rr30168;
		private System.Windows.Forms.Label m_olbl_rr30169;
		private System.Windows.Forms.GroupBox m_ogrp_rr30166;
		private System.Windows.Forms.ComboBox m_ocmb_OperatingMode;
		private System.Windows.Forms.CheckBox m_ochk_rr62458;
		private System.Windows.Forms.CheckBox m_ochk_rr20094;
		private System.Windows.Forms.CheckBox m_ochk_AndZoning;
		private System.Windows.Forms.Button m_obtn_PickOne;
		private System.Windows.Forms.Label m_olbl_rr62471;
		private System.Windows.Forms.TextBox m_otxti_rr62471;
		private System.Windows.Forms.Label m_olbl_rr62466;
		/// <summary>
		/// InitializeComponent sets TabStop to false on this box, so pressing Tab skips it.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxtr_rr62466;
		private System.Windows.Forms.Button m_obtn_Clear;
        private System.Windows.Forms.GroupBox m_ogrp_dependencies;
        private System.Windows.Forms.TextBox m_otxti_rr62459;
        private System.Windows.Forms.GroupBox m_ogrp_resetaction;
        private System.Windows.Forms.CheckBox m_ochk_rr20079;
        private System.Windows.Forms.CheckBox m_ochk_rr20077;
        private System.ComponentModel.Container components;
    }
}
