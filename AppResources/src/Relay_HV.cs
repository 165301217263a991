/*
 * Builds a fixed dialog like the relay port one, with the layout of every control taken from
 * resources by control name. It adds a Feedback group that holds two check boxes and three nested
 * groups, each pairing a text box with a label. Each group's layout is suspended while its
 * children are added and resumed at the end. One text box has a TextChanged handler attached, and
 * one combo box carries a Tag string that this class never reads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace AppResources
{
    // ==============================================================================
    public class Relay_HV : Form
    {
        private Button            m_obtn_ok;
        private Button            m_obtn_security;
        private Button            m_obtn_cancel;
        private Button            m_obtn_help;

        // Dialog's elements
        private GroupBox          m_ogrp_Feedback;
        private Label             m_olbl_rr20005;
        private ComboBox          m_ocmb_rr20015;
        private TextBox           m_otxt_rr20003;
        private GroupBox          m_ogrp_rr20003;
        private GroupBox          m_ogrp_rr20015;
        private GroupBox          m_ogrp_rr20010;
        private ComboBox          m_ocmb_rr20010;
        private TextBox           m_otxti_rr20005;
        private GroupBox          m_ogrp_Address;
        private Label             m_olbl_ohm2;
        private Label             m_olbl_Ohm1;
        private GroupBox          m_ogrp_rr20066;
        private TextBox           m_otxti_rr20066;
        private GroupBox          m_ogrp_rr20068;
        private TextBox           m_otxti_rr20068;
        private GroupBox          m_ogrp_rr20067;
        private TextBox           m_otxti_rr20067;
        private Label             m_olbl_Seconds;
        private GroupBox          m_ogrp_AllowedAdmin;
        private CheckBox          m_ochk_rr20086;
        private CheckBox          m_ochk_rr20087;
        private CheckBox          m_ochk_rr20079;
        private CheckBox          m_ochk_rr20077;
        private GroupBox          m_ogrp_rr62551;
        private ComboBox          m_ocmb_rr62551;
        private CheckBox          m_ochk_rr69501;
        private CheckBox          m_ochk_rr20006;
        private TextBox           m_otxti_rr20012;
        private Label             m_olbl_rr20012;
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, which Dispose checks before
        /// releasing it.
        /// </summary>
        private Container components = null;



        // ==============================================================================
        public Relay_HV()
        {
            InitializeComponent();
        }


        // ==============================================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // ==============================================================================
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Relay_HV));
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_rr20015 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20015 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Feedback = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr69501 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr20066 = new System.Windows.Forms.GroupBox();
            this.m_olbl_Seconds = new System.Windows.Forms.Label();
            this.m_otxti_rr20066 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20068 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20068 = new System.Windows.Forms.TextBox();
            this.m_olbl_ohm2 = new System.Windows.Forms.Label();
            this.m_ogrp_rr20067 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20067 = new System.Windows.Forms.TextBox();
            this.m_olbl_Ohm1 = new System.Windows.Forms.Label();
            this.m_ochk_rr20006 = new System.Windows.Forms.CheckBox();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20010 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr20086 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20087 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr62551 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_rr20015.SuspendLayout();
            this.m_ogrp_Feedback.SuspendLayout();
            this.m_ogrp_rr20066.SuspendLayout();
            this.m_ogrp_rr20068.SuspendLayout();
            this.m_ogrp_rr20067.SuspendLayout();
            this.m_ogrp_rr20010.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_AllowedAdmin.SuspendLayout();
            this.m_ogrp_rr62551.SuspendLayout();
            this.SuspendLayout();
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
            // m_ogrp_rr20015
            // 
            resources.ApplyResources(this.m_ogrp_rr20015, "m_ogrp_rr20015");
            this.m_ogrp_rr20015.Controls.Add(this.m_ocmb_rr20015);
            this.m_ogrp_rr20015.Name = "m_ogrp_rr20015";
            this.m_ogrp_rr20015.TabStop = false;
            // 
            // m_ocmb_rr20015
            // 
            resources.ApplyResources(this.m_ocmb_rr20015, "m_ocmb_rr20015");
            this.m_ocmb_rr20015.Name = "m_ocmb_rr20015";
            this.m_ocmb_rr20015.Tag = "AlwaysSaveThisProperty";
            // 
            // m_ogrp_Feedback
            // 
            resources.ApplyResources(this.m_ogrp_Feedback, "m_ogrp_Feedback");
            this.m_ogrp_Feedback.Controls.Add(this.m_ochk_rr69501);
            this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr20066);
            this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr20068);
            this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr20067);
            this.m_ogrp_Feedback.Controls.Add(this.m_ochk_rr20006);
            this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
            this.m_ogrp_Feedback.TabStop = false;
            // 
            // m_ochk_rr69501
            // 
            resources.ApplyResources(this.m_ochk_rr69501, "m_ochk_rr69501");
            this.m_ochk_rr69501.Name = "m_ochk_rr69501";
            // 
            // m_ogrp_rr20066
            // 
            resources.ApplyResources(this.m_ogrp_rr20066, "m_ogrp_rr20066");
            this.m_ogrp_rr20066.Controls.Add(this.m_olbl_Seconds);
            this.m_ogrp_rr20066.Controls.Add(this.m_otxti_rr20066);
            this.m_ogrp_rr20066.Name = "m_ogrp_rr20066";
            this.m_ogrp_rr20066.TabStop = false;
            // 
            // m_olbl_Seconds
            // 
            resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
            this.m_olbl_Seconds.Name = "m_olbl_Seconds";
            // 
            // m_otxti_rr20066
            // 
            resources.ApplyResources(this.m_otxti_rr20066, "m_otxti_rr20066");
            this.m_otxti_rr20066.Name = "m_otxti_rr20066";
            this.m_otxti_rr20066.TextChanged += new System.EventHandler(this.m_otxti_rr20066_TextChanged);
            // 
            // m_ogrp_rr20068
            // 
            this.m_ogrp_rr20068.Controls.Add(this.m_otxti_rr20068);
            this.m_ogrp_rr20068.Controls.Add(this.m_olbl_ohm2);
            resources.ApplyResources(this.m_ogrp_rr20068, "m_ogrp_rr20068");
            this.m_ogrp_rr20068.Name = "m_ogrp_rr20068";
            this.m_ogrp_rr20068.TabStop = false;
            // 
            // m_otxti_rr20068
            // 
            resources.ApplyResources(this.m_otxti_rr20068, "m_otxti_rr20068");
            this.m_otxti_rr20068.Name = "m_otxti_rr20068";
            // 
            // m_olbl_ohm2
            // 
            resources.ApplyResources(this.m_olbl_ohm2, "m_olbl_ohm2");
            this.m_olbl_ohm2.Name = "m_olbl_ohm2";
            // 
            // m_ogrp_rr20067
            // 
            this.m_ogrp_rr20067.Controls.Add(this.m_otxti_rr20067);
            this.m_ogrp_rr20067.Controls.Add(this.m_olbl_Ohm1);
            resources.ApplyResources(this.m_ogrp_rr20067, "m_ogrp_rr20067");
            this.m_ogrp_rr20067.Name = "m_ogrp_rr20067";
            this.m_ogrp_rr20067.TabStop = false;
            // 
            // m_otxti_rr20067
            // 
            resources.ApplyResources(this.m_otxti_rr20067, "m_otxti_rr20067");
            this.m_otxti_rr20067.Name = "m_otxti_rr20067";
            // 
            // m_olbl_Ohm1
            // 
            resources.ApplyResources(this.m_olbl_Ohm1, "m_olbl_Ohm1");
            this.m_olbl_Ohm1.Name = "m_olbl_Ohm1";
            // 
            // m_ochk_rr20006
            // 
            resources.ApplyResources(this.m_ochk_rr20006, "m_ochk_rr20006");
            this.m_ochk_rr20006.Name = "m_ochk_rr20006";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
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
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_ogrp_rr20010
            // 
            this.m_ogrp_rr20010.Controls.Add(this.m_ocmb_rr20010);
            resources.ApplyResources(this.m_ogrp_rr20010, "m_ogrp_rr20010");
            this.m_ogrp_rr20010.Name = "m_ogrp_rr20010";
            this.m_ogrp_rr20010.TabStop = false;
            // 
            // m_ocmb_rr20010
            // 
            resources.ApplyResources(this.m_ocmb_rr20010, "m_ocmb_rr20010");
            this.m_ocmb_rr20010.Name = "m_ocmb_rr20010";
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
            // m_ogrp_AllowedAdmin
            // 
            resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20086);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20087);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20079);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20077);
            this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
            this.m_ogrp_AllowedAdmin.TabStop = false;
            // 
            // m_ochk_rr20086
            // 
            resources.ApplyResources(this.m_ochk_rr20086, "m_ochk_rr20086");
            this.m_ochk_rr20086.Name = "m_ochk_rr20086";
            // 
            // m_ochk_rr20087
            // 
            resources.ApplyResources(this.m_ochk_rr20087, "m_ochk_rr20087");
            this.m_ochk_rr20087.Name = "m_ochk_rr20087";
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
            // m_ogrp_rr62551
            // 
            resources.ApplyResources(this.m_ogrp_rr62551, "m_ogrp_rr62551");
            this.m_ogrp_rr62551.Controls.Add(this.m_ocmb_rr62551);
            this.m_ogrp_rr62551.Name = "m_ogrp_rr62551";
            this.m_ogrp_rr62551.TabStop = false;
            // 
            // m_ocmb_rr62551
            // 
            resources.ApplyResources(this.m_ocmb_rr62551, "m_ocmb_rr62551");
            this.m_ocmb_rr62551.Name = "m_ocmb_rr62551";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_AllowedAdmin);
            this.Controls.Add(this.m_ogrp_rr62551);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr20010);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_Feedback);
            this.Controls.Add(this.m_ogrp_rr20015);
            this.Controls.Add(this.m_ogrp_Address);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Relay_HV";
            this.ShowInTaskbar = false;
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_rr20015.ResumeLayout(false);
            this.m_ogrp_Feedback.ResumeLayout(false);
            this.m_ogrp_rr20066.ResumeLayout(false);
            this.m_ogrp_rr20066.PerformLayout();
            this.m_ogrp_rr20068.ResumeLayout(false);
            this.m_ogrp_rr20068.PerformLayout();
            this.m_ogrp_rr20067.ResumeLayout(false);
            this.m_ogrp_rr20067.PerformLayout();
            this.m_ogrp_rr20010.ResumeLayout(false);
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_AllowedAdmin.ResumeLayout(false);
            this.m_ogrp_rr62551.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent subscribes this to the rr20066 text box's TextChanged event. The
        /// body is empty, so edits in that box trigger nothing here. Deleting this method means
        /// deleting that subscription too, or the class no longer compiles.
        /// </summary>
        private void m_otxti_rr20066_TextChanged(object sender, System.EventArgs e)
        {
            // hier nichts
        }
    }
}
