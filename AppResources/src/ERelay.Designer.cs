using System;
using System.Windows.Forms;

namespace AppResources
{
    public class ERelay : Form
    {
        private Button m_obtn_ok;
        private Button m_obtn_cancel;
        private CheckBox m_ochk_rr20071;
        private ComboBox m_ocmb_rr20015;
        private Button m_obtn_help;
        private TextBox m_otxti_rr20012;
        private Label m_olbl_rr20012;
        private TextBox m_otxti_rr20005;
        private Label m_olbl_rr20005;
        private Button m_obtn_security;
        private GroupBox m_ogrp_faultRelay;
        private GroupBox m_ogrp_rr20015;
        private GroupBox m_ogrp_Address;
        private GroupBox m_ogrp_AllowedAdmin;
        private CheckBox m_ochk_rr20086;
        private CheckBox m_ochk_rr20087;
        private CheckBox m_ochk_rr20079;
        private CheckBox m_ochk_rr20077;
        private GroupBox m_ogrp_rr62551;
        private ComboBox m_ocmb_rr62551;
        private GroupBox m_ogrp_rr20003;
        private TextBox m_otxt_rr20003;
        private GroupBox m_ogrp_rr20010;
        private ComboBox m_ocmb_rr20010;
        private System.ComponentModel.Container components = null;

        public ERelay()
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ERelay));
            m_obtn_ok = new Button();
            m_obtn_cancel = new Button();
            m_ochk_rr20071 = new CheckBox();
            m_ocmb_rr20015 = new ComboBox();
            m_obtn_help = new Button();
            m_otxti_rr20012 = new TextBox();
            m_olbl_rr20012 = new Label();
            m_otxti_rr20005 = new TextBox();
            m_olbl_rr20005 = new Label();
            m_obtn_security = new Button();
            m_ogrp_faultRelay = new GroupBox();
            m_ogrp_rr20015 = new GroupBox();
            m_ogrp_Address = new GroupBox();
            m_ogrp_AllowedAdmin = new GroupBox();
            m_ochk_rr20086 = new CheckBox();
            m_ochk_rr20087 = new CheckBox();
            m_ochk_rr20079 = new CheckBox();
            m_ochk_rr20077 = new CheckBox();
            m_ogrp_rr62551 = new GroupBox();
            m_ocmb_rr62551 = new ComboBox();
            m_ogrp_rr20003 = new GroupBox();
            m_otxt_rr20003 = new TextBox();
            m_ogrp_rr20010 = new GroupBox();
            m_ocmb_rr20010 = new ComboBox();
            m_ogrp_faultRelay.SuspendLayout();
            m_ogrp_rr20015.SuspendLayout();
            m_ogrp_Address.SuspendLayout();
            m_ogrp_AllowedAdmin.SuspendLayout();
            m_ogrp_rr62551.SuspendLayout();
            m_ogrp_rr20003.SuspendLayout();
            m_ogrp_rr20010.SuspendLayout();
            SuspendLayout();
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(m_obtn_ok, "m_obtn_ok");
            m_obtn_ok.Name = "m_obtn_ok";
            m_obtn_ok.Click += m_obtn_ok_Click;
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(m_obtn_cancel, "m_obtn_cancel");
            m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_ochk_rr20071
            // 
            resources.ApplyResources(m_ochk_rr20071, "m_ochk_rr20071");
            m_ochk_rr20071.Name = "m_ochk_rr20071";
            // 
            // m_ocmb_rr20015
            // 
            resources.ApplyResources(m_ocmb_rr20015, "m_ocmb_rr20015");
            m_ocmb_rr20015.Name = "m_ocmb_rr20015";
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(m_obtn_help, "m_obtn_help");
            m_obtn_help.Name = "m_obtn_help";
            // 
            // m_otxti_rr20012
            // 
            resources.ApplyResources(m_otxti_rr20012, "m_otxti_rr20012");
            m_otxti_rr20012.Name = "m_otxti_rr20012";
            // 
            // m_olbl_rr20012
            // 
            resources.ApplyResources(m_olbl_rr20012, "m_olbl_rr20012");
            m_olbl_rr20012.Name = "m_olbl_rr20012";
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(m_otxti_rr20005, "m_otxti_rr20005");
            m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_olbl_rr20005
            // 
            resources.ApplyResources(m_olbl_rr20005, "m_olbl_rr20005");
            m_olbl_rr20005.Name = "m_olbl_rr20005";
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(m_obtn_security, "m_obtn_security");
            m_obtn_security.Name = "m_obtn_security";
            // 
            // m_ogrp_faultRelay
            // 
            resources.ApplyResources(m_ogrp_faultRelay, "m_ogrp_faultRelay");
            m_ogrp_faultRelay.Controls.Add(m_ochk_rr20071);
            m_ogrp_faultRelay.Name = "m_ogrp_faultRelay";
            m_ogrp_faultRelay.TabStop = false;
            // 
            // m_ogrp_rr20015
            // 
            resources.ApplyResources(m_ogrp_rr20015, "m_ogrp_rr20015");
            m_ogrp_rr20015.Controls.Add(m_ocmb_rr20015);
            m_ogrp_rr20015.Name = "m_ogrp_rr20015";
            m_ogrp_rr20015.TabStop = false;
            // 
            // m_ogrp_Address
            // 
            m_ogrp_Address.Controls.Add(m_otxti_rr20005);
            m_ogrp_Address.Controls.Add(m_olbl_rr20005);
            m_ogrp_Address.Controls.Add(m_otxti_rr20012);
            m_ogrp_Address.Controls.Add(m_olbl_rr20012);
            resources.ApplyResources(m_ogrp_Address, "m_ogrp_Address");
            m_ogrp_Address.Name = "m_ogrp_Address";
            m_ogrp_Address.TabStop = false;
            // 
            // m_ogrp_AllowedAdmin
            // 
            resources.ApplyResources(m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
            m_ogrp_AllowedAdmin.Controls.Add(m_ochk_rr20086);
            m_ogrp_AllowedAdmin.Controls.Add(m_ochk_rr20087);
            m_ogrp_AllowedAdmin.Controls.Add(m_ochk_rr20079);
            m_ogrp_AllowedAdmin.Controls.Add(m_ochk_rr20077);
            m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
            m_ogrp_AllowedAdmin.TabStop = false;
            // 
            // m_ochk_rr20086
            // 
            resources.ApplyResources(m_ochk_rr20086, "m_ochk_rr20086");
            m_ochk_rr20086.Name = "m_ochk_rr20086";
            // 
            // m_ochk_rr20087
            // 
            resources.ApplyResources(m_ochk_rr20087, "m_ochk_rr20087");
            m_ochk_rr20087.Name = "m_ochk_rr20087";
            // 
            // m_ochk_rr20079
            // 
            resources.ApplyResources(m_ochk_rr20079, "m_ochk_rr20079");
            m_ochk_rr20079.Name = "m_ochk_rr20079";
            // 
            // m_ochk_rr20077
            // 
            resources.ApplyResources(m_ochk_rr20077, "m_ochk_rr20077");
            m_ochk_rr20077.Name = "m_ochk_rr20077";
            // 
            // m_ogrp_rr62551
            // 
            resources.ApplyResources(m_ogrp_rr62551, "m_ogrp_rr62551");
            m_ogrp_rr62551.Controls.Add(m_ocmb_rr62551);
            m_ogrp_rr62551.Name = "m_ogrp_rr62551";
            m_ogrp_rr62551.TabStop = false;
            // 
            // m_ocmb_rr62551
            // 
            resources.ApplyResources(m_ocmb_rr62551, "m_ocmb_rr62551");
            m_ocmb_rr62551.Name = "m_ocmb_rr62551";
            // 
            // m_ogrp_rr20003
            // 
            resources.ApplyResources(m_ogrp_rr20003, "m_ogrp_rr20003");
            m_ogrp_rr20003.Controls.Add(m_otxt_rr20003);
            m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            m_ogrp_rr20003.TabStop = false;
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(m_otxt_rr20003, "m_otxt_rr20003");
            m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_ogrp_rr20010
            // 
            m_ogrp_rr20010.Controls.Add(m_ocmb_rr20010);
            resources.ApplyResources(m_ogrp_rr20010, "m_ogrp_rr20010");
            m_ogrp_rr20010.Name = "m_ogrp_rr20010";
            m_ogrp_rr20010.TabStop = false;
            // 
            // m_ocmb_rr20010
            // 
            resources.ApplyResources(m_ocmb_rr20010, "m_ocmb_rr20010");
            m_ocmb_rr20010.Name = "m_ocmb_rr20010";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(m_ogrp_rr20010);
            Controls.Add(m_ogrp_AllowedAdmin);
            Controls.Add(m_ogrp_rr62551);
            Controls.Add(m_ogrp_rr20003);
            Controls.Add(m_ogrp_faultRelay);
            Controls.Add(m_ogrp_rr20015);
            Controls.Add(m_ogrp_Address);
            Controls.Add(m_obtn_security);
            Controls.Add(m_obtn_ok);
            Controls.Add(m_obtn_cancel);
            Controls.Add(m_obtn_help);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ERelay";
            ShowInTaskbar = false;
            m_ogrp_faultRelay.ResumeLayout(false);
            m_ogrp_rr20015.ResumeLayout(false);
            m_ogrp_Address.ResumeLayout(false);
            m_ogrp_Address.PerformLayout();
            m_ogrp_AllowedAdmin.ResumeLayout(false);
            m_ogrp_rr62551.ResumeLayout(false);
            m_ogrp_rr20003.ResumeLayout(false);
            m_ogrp_rr20003.PerformLayout();
            m_ogrp_rr20010.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private void m_obtn_ok_Click(object sender, EventArgs e)
        {
        }
    }
}
