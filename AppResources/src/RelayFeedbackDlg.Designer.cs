namespace AppResources
{
    partial class RelayFeedbackDlg
    {        
        private System.Windows.Forms.GroupBox m_ogrp_AllowedAdmin;
        private System.Windows.Forms.CheckBox m_ochk_rr20086;
        private System.Windows.Forms.CheckBox m_ochk_rr20087;
        private System.Windows.Forms.CheckBox m_ochk_rr20079;
        private System.Windows.Forms.CheckBox m_ochk_rr20077;
        private System.Windows.Forms.GroupBox m_ogrp_rr62551;
        private System.Windows.Forms.ComboBox m_ocmb_rr62551;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_rr20010;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_Feedback;
        private System.Windows.Forms.Label m_olbl_Seconds;
        private System.Windows.Forms.Label m_olbl_ohm2;
        private System.Windows.Forms.Label m_olbl_Ohm1;
        private System.Windows.Forms.GroupBox m_ogrp_rr20015;
        private System.Windows.Forms.ComboBox m_ocmb_rr20015;
        private System.Windows.Forms.GroupBox m_ogrp_Address;
        private System.Windows.Forms.TextBox m_otxti_rr20012;
        private System.Windows.Forms.Label m_olbl_rr20012;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.RadioButton m_orad_Input;
        private System.Windows.Forms.CheckBox m_ochk_rr20006;
        private System.Windows.Forms.GroupBox m_ogrp_Feedback2;
        private System.Windows.Forms.CheckBox m_ochk_Supervised2;
        private System.Windows.Forms.RadioButton m_orad_Input2;
        private System.Windows.Forms.Label m_olbl_Ohm4;
        private System.Windows.Forms.Label m_olbl_Ohm3;
        private System.Windows.Forms.Label m_olbl_second2;
        private System.Windows.Forms.GroupBox m_ogrp_rr20066;
        private System.Windows.Forms.TextBox m_otxti_rr20066;
        private System.Windows.Forms.GroupBox m_ogrp_rr20068;
        private System.Windows.Forms.TextBox m_otxti_rr20068;
        private System.Windows.Forms.GroupBox m_ogrp_rr20067;
        private System.Windows.Forms.TextBox m_otxti_rr20067;
        private System.Windows.Forms.GroupBox m_ogrp_Delay2;
        private System.Windows.Forms.TextBox m_otxti_Delay2;
        private System.Windows.Forms.GroupBox m_ogrp_Activated2;
        private System.Windows.Forms.TextBox m_otxti_Activated2;
        private System.Windows.Forms.GroupBox m_ogrp_Normal2;
        private System.Windows.Forms.TextBox m_otxti_Normal2;
        private System.Windows.Forms.RadioButton m_orad_rr69501;
        private System.Windows.Forms.RadioButton m_orad_Feedback2;
        private System.Windows.Forms.ComboBox m_ocmb_Type;        

        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelayFeedbackDlg));
            this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr20086 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20087 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr62551 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_Type = new System.Windows.Forms.ComboBox();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_Feedback = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr20006 = new System.Windows.Forms.CheckBox();
            this.m_orad_Input = new System.Windows.Forms.RadioButton();
            this.m_orad_rr69501 = new System.Windows.Forms.RadioButton();
            this.m_ogrp_rr20066 = new System.Windows.Forms.GroupBox();
            this.m_olbl_Seconds = new System.Windows.Forms.Label();
            this.m_otxti_rr20066 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20068 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20068 = new System.Windows.Forms.TextBox();
            this.m_olbl_ohm2 = new System.Windows.Forms.Label();
            this.m_ogrp_rr20067 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20067 = new System.Windows.Forms.TextBox();
            this.m_olbl_Ohm1 = new System.Windows.Forms.Label();
            this.m_ogrp_rr20015 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20015 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_Feedback2 = new System.Windows.Forms.GroupBox();
            this.m_ochk_Supervised2 = new System.Windows.Forms.CheckBox();
            this.m_orad_Input2 = new System.Windows.Forms.RadioButton();
            this.m_orad_Feedback2 = new System.Windows.Forms.RadioButton();
            this.m_ogrp_Delay2 = new System.Windows.Forms.GroupBox();
            this.m_olbl_second2 = new System.Windows.Forms.Label();
            this.m_otxti_Delay2 = new System.Windows.Forms.TextBox();
            this.m_ogrp_Activated2 = new System.Windows.Forms.GroupBox();
            this.m_otxti_Activated2 = new System.Windows.Forms.TextBox();
            this.m_olbl_Ohm4 = new System.Windows.Forms.Label();
            this.m_ogrp_Normal2 = new System.Windows.Forms.GroupBox();
            this.m_otxti_Normal2 = new System.Windows.Forms.TextBox();
            this.m_olbl_Ohm3 = new System.Windows.Forms.Label();
            this.m_ogrp_AllowedAdmin.SuspendLayout();
            this.m_ogrp_rr62551.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20010.SuspendLayout();
            this.m_ogrp_Feedback.SuspendLayout();
            this.m_ogrp_rr20066.SuspendLayout();
            this.m_ogrp_rr20068.SuspendLayout();
            this.m_ogrp_rr20067.SuspendLayout();
            this.m_ogrp_rr20015.SuspendLayout();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_Feedback2.SuspendLayout();
            this.m_ogrp_Delay2.SuspendLayout();
            this.m_ogrp_Activated2.SuspendLayout();
            this.m_ogrp_Normal2.SuspendLayout();
            this.SuspendLayout();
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
            // m_ogrp_rr20010
            // 
            this.m_ogrp_rr20010.Controls.Add(this.m_ocmb_Type);
            resources.ApplyResources(this.m_ogrp_rr20010, "m_ogrp_rr20010");
            this.m_ogrp_rr20010.Name = "m_ogrp_rr20010";
            this.m_ogrp_rr20010.TabStop = false;
            // 
            // m_ocmb_Type
            // 
            resources.ApplyResources(this.m_ocmb_Type, "m_ocmb_Type");
            this.m_ocmb_Type.Name = "m_ocmb_Type";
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
            // m_ogrp_Feedback
            // 
            this.m_ogrp_Feedback.Controls.Add(this.m_ochk_rr20006);
            this.m_ogrp_Feedback.Controls.Add(this.m_orad_Input);
            this.m_ogrp_Feedback.Controls.Add(this.m_orad_rr69501);
            this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr20066);
            this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr20068);
            this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr20067);
            resources.ApplyResources(this.m_ogrp_Feedback, "m_ogrp_Feedback");
            this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
            this.m_ogrp_Feedback.TabStop = false;
            // 
            // m_ochk_rr20006
            // 
            resources.ApplyResources(this.m_ochk_rr20006, "m_ochk_rr20006");
            this.m_ochk_rr20006.Name = "m_ochk_rr20006";
            // 
            // m_orad_Input
            // 
            resources.ApplyResources(this.m_orad_Input, "m_orad_Input");
            this.m_orad_Input.Name = "m_orad_Input";
            // 
            // m_orad_rr69501
            // 
            resources.ApplyResources(this.m_orad_rr69501, "m_orad_rr69501");
            this.m_orad_rr69501.Name = "m_orad_rr69501";
            // 
            // m_ogrp_rr20066
            // 
            this.m_ogrp_rr20066.Controls.Add(this.m_olbl_Seconds);
            this.m_ogrp_rr20066.Controls.Add(this.m_otxti_rr20066);
            resources.ApplyResources(this.m_ogrp_rr20066, "m_ogrp_rr20066");
            this.m_ogrp_rr20066.Name = "m_ogrp_rr20066";
            this.m_ogrp_rr20066.TabStop = false;
            this.m_ogrp_rr20066.Enter += new System.EventHandler(this.m_ogrp_rr20066_Enter);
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
            // m_ogrp_Feedback2
            // 
            resources.ApplyResources(this.m_ogrp_Feedback2, "m_ogrp_Feedback2");
            this.m_ogrp_Feedback2.Controls.Add(this.m_ochk_Supervised2);
            this.m_ogrp_Feedback2.Controls.Add(this.m_orad_Input2);
            this.m_ogrp_Feedback2.Controls.Add(this.m_orad_Feedback2);
            this.m_ogrp_Feedback2.Controls.Add(this.m_ogrp_Delay2);
            this.m_ogrp_Feedback2.Controls.Add(this.m_ogrp_Activated2);
            this.m_ogrp_Feedback2.Controls.Add(this.m_ogrp_Normal2);
            this.m_ogrp_Feedback2.Name = "m_ogrp_Feedback2";
            this.m_ogrp_Feedback2.TabStop = false;
            this.m_ogrp_Feedback2.Enter += new System.EventHandler(this.m_ogrp_Feedback2_Enter);
            // 
            // m_ochk_Supervised2
            // 
            resources.ApplyResources(this.m_ochk_Supervised2, "m_ochk_Supervised2");
            this.m_ochk_Supervised2.Name = "m_ochk_Supervised2";
            // 
            // m_orad_Input2
            // 
            resources.ApplyResources(this.m_orad_Input2, "m_orad_Input2");
            this.m_orad_Input2.Name = "m_orad_Input2";
            // 
            // m_orad_Feedback2
            // 
            resources.ApplyResources(this.m_orad_Feedback2, "m_orad_Feedback2");
            this.m_orad_Feedback2.Name = "m_orad_Feedback2";
            // 
            // m_ogrp_Delay2
            // 
            resources.ApplyResources(this.m_ogrp_Delay2, "m_ogrp_Delay2");
            this.m_ogrp_Delay2.Controls.Add(this.m_olbl_second2);
            this.m_ogrp_Delay2.Controls.Add(this.m_otxti_Delay2);
            this.m_ogrp_Delay2.Name = "m_ogrp_Delay2";
            this.m_ogrp_Delay2.TabStop = false;
            this.m_ogrp_Delay2.Enter += new System.EventHandler(this.m_ogrp_Delay2_Enter);
            // 
            // m_olbl_second2
            // 
            resources.ApplyResources(this.m_olbl_second2, "m_olbl_second2");
            this.m_olbl_second2.Name = "m_olbl_second2";
            // 
            // m_otxti_Delay2
            // 
            resources.ApplyResources(this.m_otxti_Delay2, "m_otxti_Delay2");
            this.m_otxti_Delay2.Name = "m_otxti_Delay2";
            // 
            // m_ogrp_Activated2
            // 
            resources.ApplyResources(this.m_ogrp_Activated2, "m_ogrp_Activated2");
            this.m_ogrp_Activated2.Controls.Add(this.m_otxti_Activated2);
            this.m_ogrp_Activated2.Controls.Add(this.m_olbl_Ohm4);
            this.m_ogrp_Activated2.Name = "m_ogrp_Activated2";
            this.m_ogrp_Activated2.TabStop = false;
            this.m_ogrp_Activated2.Enter += new System.EventHandler(this.m_ogrp_Activated2_Enter);
            // 
            // m_otxti_Activated2
            // 
            resources.ApplyResources(this.m_otxti_Activated2, "m_otxti_Activated2");
            this.m_otxti_Activated2.Name = "m_otxti_Activated2";
            // 
            // m_olbl_Ohm4
            // 
            resources.ApplyResources(this.m_olbl_Ohm4, "m_olbl_Ohm4");
            this.m_olbl_Ohm4.Name = "m_olbl_Ohm4";
            // 
            // m_ogrp_Normal2
            // 
            this.m_ogrp_Normal2.Controls.Add(this.m_otxti_Normal2);
            this.m_ogrp_Normal2.Controls.Add(this.m_olbl_Ohm3);
            resources.ApplyResources(this.m_ogrp_Normal2, "m_ogrp_Normal2");
            this.m_ogrp_Normal2.Name = "m_ogrp_Normal2";
            this.m_ogrp_Normal2.TabStop = false;
            // 
            // m_otxti_Normal2
            // 
            resources.ApplyResources(this.m_otxti_Normal2, "m_otxti_Normal2");
            this.m_otxti_Normal2.Name = "m_otxti_Normal2";
            // 
            // m_olbl_Ohm3
            // 
            resources.ApplyResources(this.m_olbl_Ohm3, "m_olbl_Ohm3");
            this.m_olbl_Ohm3.Name = "m_olbl_Ohm3";
            // 
            // RelayFeedbackDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_Feedback2);
            this.Controls.Add(this.m_ogrp_AllowedAdmin);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr20010);
            this.Controls.Add(this.m_ogrp_Address);
            this.Controls.Add(this.m_ogrp_Feedback);
            this.Controls.Add(this.m_ogrp_rr20015);
            this.Controls.Add(this.m_ogrp_rr62551);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RelayFeedbackDlg";
            this.m_ogrp_AllowedAdmin.ResumeLayout(false);
            this.m_ogrp_rr62551.ResumeLayout(false);
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20010.ResumeLayout(false);
            this.m_ogrp_Feedback.ResumeLayout(false);
            this.m_ogrp_rr20066.ResumeLayout(false);
            this.m_ogrp_rr20066.PerformLayout();
            this.m_ogrp_rr20068.ResumeLayout(false);
            this.m_ogrp_rr20068.PerformLayout();
            this.m_ogrp_rr20067.ResumeLayout(false);
            this.m_ogrp_rr20067.PerformLayout();
            this.m_ogrp_rr20015.ResumeLayout(false);
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_Feedback2.ResumeLayout(false);
            this.m_ogrp_Delay2.ResumeLayout(false);
            this.m_ogrp_Delay2.PerformLayout();
            this.m_ogrp_Activated2.ResumeLayout(false);
            this.m_ogrp_Activated2.PerformLayout();
            this.m_ogrp_Normal2.ResumeLayout(false);
            this.m_ogrp_Normal2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
