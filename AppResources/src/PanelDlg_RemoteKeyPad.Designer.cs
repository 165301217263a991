namespace AppResources
{
    public class PanelDlg_RemoteKeyPad : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox m_ogrp_PanelMessages;
        private System.Windows.Forms.TextBox m_otxt_rr60510;
        private System.Windows.Forms.Label m_olbl_rr60510;
        private System.Windows.Forms.TextBox m_otxt_rr60509;
        private System.Windows.Forms.Label m_olbl_rr60509;
        private System.Windows.Forms.TextBox m_otxt_rr60507;
        private System.Windows.Forms.Label m_olbl_rr60507;
        private System.Windows.Forms.TextBox m_otxt_Quiet;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_rr60515;
        private System.Windows.Forms.TextBox m_otxt_Note5;
        private System.Windows.Forms.TextBox m_otxt_Note4;
        private System.Windows.Forms.TextBox m_otxt_Note3;
        private System.Windows.Forms.TextBox m_otxt_Note2;
        private System.Windows.Forms.TextBox m_otxt_Note1;
        private System.Windows.Forms.GroupBox m_ogrp_rr60500;
        private System.Windows.Forms.Button m_obtn_AdvConfigInfo;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_rr20005;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_rr20009;
        private System.Windows.Forms.TextBox m_otxt_rr20009;
        private System.Windows.Forms.GroupBox m_ogrp_NoOfSensors;
        private System.Windows.Forms.CheckBox m_ochk_rr60504;
        private System.Windows.Forms.ComboBox m_ocmb_rr60506;
        private System.Windows.Forms.Label m_olbl_rr60506;
        private System.Windows.Forms.Label m_olbl_rr20004;
        private System.Windows.Forms.ComboBox m_ocmb_rr20004;
        private System.Windows.Forms.ComboBox m_ocmb_rr60502;
        private System.Windows.Forms.Label m_olbl_rr60502;
        private System.Windows.Forms.GroupBox m_ogrp_NetworkNodeDetails;
        private System.Windows.Forms.TextBox m_otxtr_NetworkNodeDetails;
        private System.Windows.Forms.GroupBox m_ogrp_AddressView;
        private System.Windows.Forms.Label m_olbl_rr60516;
        private System.Windows.Forms.ComboBox m_ocmb_rr60516;
        private System.Windows.Forms.RadioButton m_orad_Logical;
        private System.Windows.Forms.RadioButton m_orad_Physical;
        private System.ComponentModel.IContainer components = null;

        public PanelDlg_RemoteKeyPad()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelDlg_RemoteKeyPad));
            this.m_ogrp_PanelMessages = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr60510 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr60510 = new System.Windows.Forms.Label();
            this.m_otxt_rr60509 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr60509 = new System.Windows.Forms.Label();
            this.m_otxt_rr60507 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr60507 = new System.Windows.Forms.Label();
            this.m_otxt_Quiet = new System.Windows.Forms.TextBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr60515 = new System.Windows.Forms.GroupBox();
            this.m_otxt_Note5 = new System.Windows.Forms.TextBox();
            this.m_otxt_Note4 = new System.Windows.Forms.TextBox();
            this.m_otxt_Note3 = new System.Windows.Forms.TextBox();
            this.m_otxt_Note2 = new System.Windows.Forms.TextBox();
            this.m_otxt_Note1 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr60500 = new System.Windows.Forms.GroupBox();
            this.m_ogrp_NetworkNodeDetails = new System.Windows.Forms.GroupBox();
            this.m_otxtr_NetworkNodeDetails = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_NoOfSensors = new System.Windows.Forms.GroupBox();
            this.m_ogrp_AddressView = new System.Windows.Forms.GroupBox();
            this.m_orad_Physical = new System.Windows.Forms.RadioButton();
            this.m_orad_Logical = new System.Windows.Forms.RadioButton();
            this.m_olbl_rr60516 = new System.Windows.Forms.Label();
            this.m_ocmb_rr60516 = new System.Windows.Forms.ComboBox();
            this.m_ochk_rr60504 = new System.Windows.Forms.CheckBox();
            this.m_ocmb_rr60506 = new System.Windows.Forms.ComboBox();
            this.m_olbl_rr60506 = new System.Windows.Forms.Label();
            this.m_olbl_rr20004 = new System.Windows.Forms.Label();
            this.m_ocmb_rr20004 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_rr60502 = new System.Windows.Forms.ComboBox();
            this.m_olbl_rr60502 = new System.Windows.Forms.Label();
            this.m_obtn_AdvConfigInfo = new System.Windows.Forms.Button();
            this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20009 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20009 = new System.Windows.Forms.TextBox();
            this.m_ogrp_PanelMessages.SuspendLayout();
            this.m_ogrp_rr60515.SuspendLayout();
            this.m_ogrp_rr60500.SuspendLayout();
            this.m_ogrp_NetworkNodeDetails.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_NoOfSensors.SuspendLayout();
            this.m_ogrp_AddressView.SuspendLayout();
            this.m_ogrp_rr20005.SuspendLayout();
            this.m_ogrp_rr20009.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_PanelMessages
            // 
            resources.ApplyResources(this.m_ogrp_PanelMessages, "m_ogrp_PanelMessages");
            this.m_ogrp_PanelMessages.Controls.Add(this.m_otxt_rr60510);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_olbl_rr60510);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_otxt_rr60509);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_olbl_rr60509);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_otxt_rr60507);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_olbl_rr60507);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_otxt_Quiet);
            this.m_ogrp_PanelMessages.Name = "m_ogrp_PanelMessages";
            this.m_ogrp_PanelMessages.TabStop = false;
            // 
            // m_otxt_rr60510
            // 
            this.m_otxt_rr60510.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_otxt_rr60510, "m_otxt_rr60510");
            this.m_otxt_rr60510.Name = "m_otxt_rr60510";
            this.m_otxt_rr60510.TabStop = false;
            // 
            // m_olbl_rr60510
            // 
            resources.ApplyResources(this.m_olbl_rr60510, "m_olbl_rr60510");
            this.m_olbl_rr60510.Name = "m_olbl_rr60510";
            // 
            // m_otxt_rr60509
            // 
            this.m_otxt_rr60509.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_otxt_rr60509, "m_otxt_rr60509");
            this.m_otxt_rr60509.Name = "m_otxt_rr60509";
            this.m_otxt_rr60509.TabStop = false;
            // 
            // m_olbl_rr60509
            // 
            resources.ApplyResources(this.m_olbl_rr60509, "m_olbl_rr60509");
            this.m_olbl_rr60509.Name = "m_olbl_rr60509";
            // 
            // m_otxt_rr60507
            // 
            this.m_otxt_rr60507.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_otxt_rr60507, "m_otxt_rr60507");
            this.m_otxt_rr60507.Name = "m_otxt_rr60507";
            this.m_otxt_rr60507.TabStop = false;
            // 
            // m_olbl_rr60507
            // 
            resources.ApplyResources(this.m_olbl_rr60507, "m_olbl_rr60507");
            this.m_olbl_rr60507.Name = "m_olbl_rr60507";
            // 
            // m_otxt_Quiet
            // 
            resources.ApplyResources(this.m_otxt_Quiet, "m_otxt_Quiet");
            this.m_otxt_Quiet.Name = "m_otxt_Quiet";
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
            // m_ogrp_rr60515
            // 
            resources.ApplyResources(this.m_ogrp_rr60515, "m_ogrp_rr60515");
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note5);
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note4);
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note3);
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note2);
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note1);
            this.m_ogrp_rr60515.Name = "m_ogrp_rr60515";
            this.m_ogrp_rr60515.TabStop = false;
            // 
            // m_otxt_Note5
            // 
            this.m_otxt_Note5.AcceptsReturn = true;
            this.m_otxt_Note5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_otxt_Note5, "m_otxt_Note5");
            this.m_otxt_Note5.Name = "m_otxt_Note5";
            this.m_otxt_Note5.TabStop = false;
            // 
            // m_otxt_Note4
            // 
            this.m_otxt_Note4.AcceptsReturn = true;
            this.m_otxt_Note4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_otxt_Note4, "m_otxt_Note4");
            this.m_otxt_Note4.Name = "m_otxt_Note4";
            this.m_otxt_Note4.TabStop = false;
            // 
            // m_otxt_Note3
            // 
            this.m_otxt_Note3.AcceptsReturn = true;
            this.m_otxt_Note3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_otxt_Note3, "m_otxt_Note3");
            this.m_otxt_Note3.Name = "m_otxt_Note3";
            this.m_otxt_Note3.TabStop = false;
            // 
            // m_otxt_Note2
            // 
            this.m_otxt_Note2.AcceptsReturn = true;
            this.m_otxt_Note2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_otxt_Note2, "m_otxt_Note2");
            this.m_otxt_Note2.Name = "m_otxt_Note2";
            this.m_otxt_Note2.TabStop = false;
            // 
            // m_otxt_Note1
            // 
            this.m_otxt_Note1.AcceptsReturn = true;
            this.m_otxt_Note1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_otxt_Note1, "m_otxt_Note1");
            this.m_otxt_Note1.Name = "m_otxt_Note1";
            this.m_otxt_Note1.TabStop = false;
            // 
            // m_ogrp_rr60500
            // 
            this.m_ogrp_rr60500.Controls.Add(this.m_ogrp_NetworkNodeDetails);
            this.m_ogrp_rr60500.Controls.Add(this.m_ogrp_rr20003);
            this.m_ogrp_rr60500.Controls.Add(this.m_ogrp_NoOfSensors);
            resources.ApplyResources(this.m_ogrp_rr60500, "m_ogrp_rr60500");
            this.m_ogrp_rr60500.Name = "m_ogrp_rr60500";
            this.m_ogrp_rr60500.TabStop = false;
            // 
            // m_ogrp_NetworkNodeDetails
            // 
            this.m_ogrp_NetworkNodeDetails.Controls.Add(this.m_otxtr_NetworkNodeDetails);
            resources.ApplyResources(this.m_ogrp_NetworkNodeDetails, "m_ogrp_NetworkNodeDetails");
            this.m_ogrp_NetworkNodeDetails.Name = "m_ogrp_NetworkNodeDetails";
            this.m_ogrp_NetworkNodeDetails.TabStop = false;
            // 
            // m_otxtr_NetworkNodeDetails
            // 
            resources.ApplyResources(this.m_otxtr_NetworkNodeDetails, "m_otxtr_NetworkNodeDetails");
            this.m_otxtr_NetworkNodeDetails.Name = "m_otxtr_NetworkNodeDetails";
            this.m_otxtr_NetworkNodeDetails.ReadOnly = true;
            // 
            // m_ogrp_rr20003
            // 
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
            resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            this.m_ogrp_rr20003.TabStop = false;
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_ogrp_NoOfSensors
            // 
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ogrp_AddressView);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ochk_rr60504);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ocmb_rr60506);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_olbl_rr60506);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_olbl_rr20004);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ocmb_rr20004);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ocmb_rr60502);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_olbl_rr60502);
            resources.ApplyResources(this.m_ogrp_NoOfSensors, "m_ogrp_NoOfSensors");
            this.m_ogrp_NoOfSensors.Name = "m_ogrp_NoOfSensors";
            this.m_ogrp_NoOfSensors.TabStop = false;
            // 
            // m_ogrp_AddressView
            // 
            this.m_ogrp_AddressView.Controls.Add(this.m_orad_Physical);
            this.m_ogrp_AddressView.Controls.Add(this.m_orad_Logical);
            this.m_ogrp_AddressView.Controls.Add(this.m_olbl_rr60516);
            this.m_ogrp_AddressView.Controls.Add(this.m_ocmb_rr60516);
            resources.ApplyResources(this.m_ogrp_AddressView, "m_ogrp_AddressView");
            this.m_ogrp_AddressView.Name = "m_ogrp_AddressView";
            this.m_ogrp_AddressView.TabStop = false;
            // 
            // m_orad_Physical
            // 
            resources.ApplyResources(this.m_orad_Physical, "m_orad_Physical");
            this.m_orad_Physical.Name = "m_orad_Physical";
            this.m_orad_Physical.TabStop = true;
            this.m_orad_Physical.UseVisualStyleBackColor = true;
            // 
            // m_orad_Logical
            // 
            resources.ApplyResources(this.m_orad_Logical, "m_orad_Logical");
            this.m_orad_Logical.Checked = true;
            this.m_orad_Logical.Name = "m_orad_Logical";
            this.m_orad_Logical.TabStop = true;
            this.m_orad_Logical.UseVisualStyleBackColor = true;
            // 
            // m_olbl_rr60516
            // 
            resources.ApplyResources(this.m_olbl_rr60516, "m_olbl_rr60516");
            this.m_olbl_rr60516.Name = "m_olbl_rr60516";
            // 
            // m_ocmb_rr60516
            // 
            resources.ApplyResources(this.m_ocmb_rr60516, "m_ocmb_rr60516");
            this.m_ocmb_rr60516.Name = "m_ocmb_rr60516";
            // 
            // m_ochk_rr60504
            // 
            resources.ApplyResources(this.m_ochk_rr60504, "m_ochk_rr60504");
            this.m_ochk_rr60504.Name = "m_ochk_rr60504";
            // 
            // m_ocmb_rr60506
            // 
            resources.ApplyResources(this.m_ocmb_rr60506, "m_ocmb_rr60506");
            this.m_ocmb_rr60506.Name = "m_ocmb_rr60506";
            // 
            // m_olbl_rr60506
            // 
            resources.ApplyResources(this.m_olbl_rr60506, "m_olbl_rr60506");
            this.m_olbl_rr60506.Name = "m_olbl_rr60506";
            // 
            // m_olbl_rr20004
            // 
            resources.ApplyResources(this.m_olbl_rr20004, "m_olbl_rr20004");
            this.m_olbl_rr20004.Name = "m_olbl_rr20004";
            // 
            // m_ocmb_rr20004
            // 
            resources.ApplyResources(this.m_ocmb_rr20004, "m_ocmb_rr20004");
            this.m_ocmb_rr20004.Name = "m_ocmb_rr20004";
            // 
            // m_ocmb_rr60502
            // 
            resources.ApplyResources(this.m_ocmb_rr60502, "m_ocmb_rr60502");
            this.m_ocmb_rr60502.Name = "m_ocmb_rr60502";
            // 
            // m_olbl_rr60502
            // 
            resources.ApplyResources(this.m_olbl_rr60502, "m_olbl_rr60502");
            this.m_olbl_rr60502.Name = "m_olbl_rr60502";
            // 
            // m_obtn_AdvConfigInfo
            // 
            resources.ApplyResources(this.m_obtn_AdvConfigInfo, "m_obtn_AdvConfigInfo");
            this.m_obtn_AdvConfigInfo.Name = "m_obtn_AdvConfigInfo";
            // 
            // m_ogrp_rr20005
            // 
            this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
            resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
            this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
            this.m_ogrp_rr20005.TabStop = false;
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_ogrp_rr20009
            // 
            this.m_ogrp_rr20009.Controls.Add(this.m_otxt_rr20009);
            resources.ApplyResources(this.m_ogrp_rr20009, "m_ogrp_rr20009");
            this.m_ogrp_rr20009.Name = "m_ogrp_rr20009";
            this.m_ogrp_rr20009.TabStop = false;
            // 
            // m_otxt_rr20009
            // 
            resources.ApplyResources(this.m_otxt_rr20009, "m_otxt_rr20009");
            this.m_otxt_rr20009.Name = "m_otxt_rr20009";
            // 
            // PanelDlg_RemoteKeyPad
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_rr20009);
            this.Controls.Add(this.m_ogrp_PanelMessages);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr60515);
            this.Controls.Add(this.m_ogrp_rr60500);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.Controls.Add(this.m_obtn_AdvConfigInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PanelDlg_RemoteKeyPad";
            this.ShowInTaskbar = false;
            this.m_ogrp_PanelMessages.ResumeLayout(false);
            this.m_ogrp_PanelMessages.PerformLayout();
            this.m_ogrp_rr60515.ResumeLayout(false);
            this.m_ogrp_rr60515.PerformLayout();
            this.m_ogrp_rr60500.ResumeLayout(false);
            this.m_ogrp_NetworkNodeDetails.ResumeLayout(false);
            this.m_ogrp_NetworkNodeDetails.PerformLayout();
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_NoOfSensors.ResumeLayout(false);
            this.m_ogrp_AddressView.ResumeLayout(false);
            this.m_ogrp_AddressView.PerformLayout();
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.m_ogrp_rr20009.ResumeLayout(false);
            this.m_ogrp_rr20009.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
