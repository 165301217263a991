namespace AppResources
{
    partial class PanelModulesDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelModulesDlg));
            this.m_ogrp_groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20008 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20008 = new System.Windows.Forms.Label();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20003 = new System.Windows.Forms.Label();
            this.m_otxti_rr20009 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20009 = new System.Windows.Forms.Label();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_ogrp_groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_groupBox1
            // 
            resources.ApplyResources(this.m_ogrp_groupBox1, "m_ogrp_groupBox1");
            this.m_ogrp_groupBox1.Controls.Add(this.m_otxti_rr20008);
            this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_rr20008);
            this.m_ogrp_groupBox1.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_rr20003);
            this.m_ogrp_groupBox1.Controls.Add(this.m_otxti_rr20009);
            this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_rr20009);
            this.m_ogrp_groupBox1.Name = "m_ogrp_groupBox1";
            this.m_ogrp_groupBox1.TabStop = false;
            // 
            // m_otxti_rr20008
            // 
            resources.ApplyResources(this.m_otxti_rr20008, "m_otxti_rr20008");
            this.m_otxti_rr20008.Name = "m_otxti_rr20008";
            // 
            // m_olbl_rr20008
            // 
            resources.ApplyResources(this.m_olbl_rr20008, "m_olbl_rr20008");
            this.m_olbl_rr20008.Name = "m_olbl_rr20008";
            this.m_olbl_rr20008.Tag = "";
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_olbl_rr20003
            // 
            resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
            this.m_olbl_rr20003.Name = "m_olbl_rr20003";
            this.m_olbl_rr20003.Tag = "";
            // 
            // m_otxti_rr20009
            // 
            resources.ApplyResources(this.m_otxti_rr20009, "m_otxti_rr20009");
            this.m_otxti_rr20009.Name = "m_otxti_rr20009";
            // 
            // m_olbl_rr20009
            // 
            resources.ApplyResources(this.m_olbl_rr20009, "m_olbl_rr20009");
            this.m_olbl_rr20009.Name = "m_olbl_rr20009";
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
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // PanelModulesDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_ogrp_groupBox1);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PanelModulesDlg";
            this.ShowInTaskbar = false;
            this.m_ogrp_groupBox1.ResumeLayout(false);
            this.m_ogrp_groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.Label m_olbl_rr20003;
        private System.Windows.Forms.Label m_olbl_rr20009;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox1;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.TextBox m_otxti_rr20008;
        private System.Windows.Forms.Label m_olbl_rr20008;
        private System.Windows.Forms.TextBox m_otxti_rr20009;
    }
}
