namespace AppResources
{
    partial class PortDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortDlg));
            this.m_ogrp_rr91295 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr91295 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr70058 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr70058 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr91296 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr91296 = new System.Windows.Forms.ComboBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr91295.SuspendLayout();
            this.m_ogrp_rr70058.SuspendLayout();
            this.m_ogrp_rr91296.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr91295
            // 
            this.m_ogrp_rr91295.Controls.Add(this.m_otxti_rr91295);
            resources.ApplyResources(this.m_ogrp_rr91295, "m_ogrp_rr91295");
            this.m_ogrp_rr91295.Name = "m_ogrp_rr91295";
            this.m_ogrp_rr91295.TabStop = false;
            // 
            // m_otxti_rr91295
            // 
            resources.ApplyResources(this.m_otxti_rr91295, "m_otxti_rr91295");
            this.m_otxti_rr91295.Name = "m_otxti_rr91295";
            // 
            // m_ogrp_rr70058
            // 
            this.m_ogrp_rr70058.Controls.Add(this.m_otxti_rr70058);
            resources.ApplyResources(this.m_ogrp_rr70058, "m_ogrp_rr70058");
            this.m_ogrp_rr70058.Name = "m_ogrp_rr70058";
            this.m_ogrp_rr70058.TabStop = false;
            // 
            // m_otxti_rr70058
            // 
            resources.ApplyResources(this.m_otxti_rr70058, "m_otxti_rr70058");
            this.m_otxti_rr70058.Name = "m_otxti_rr70058";
            // 
            // m_ogrp_rr91296
            // 
            this.m_ogrp_rr91296.Controls.Add(this.m_ocmb_rr91296);
            resources.ApplyResources(this.m_ogrp_rr91296, "m_ogrp_rr91296");
            this.m_ogrp_rr91296.Name = "m_ogrp_rr91296";
            this.m_ogrp_rr91296.TabStop = false;
            // 
            // m_ocmb_rr91296
            // 
            this.m_ocmb_rr91296.FormattingEnabled = true;
            resources.ApplyResources(this.m_ocmb_rr91296, "m_ocmb_rr91296");
            this.m_ocmb_rr91296.Name = "m_ocmb_rr91296";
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
            // PortDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr91296);
            this.Controls.Add(this.m_ogrp_rr70058);
            this.Controls.Add(this.m_ogrp_rr91295);
            this.Name = "PortDlg";
            this.m_ogrp_rr91295.ResumeLayout(false);
            this.m_ogrp_rr91295.PerformLayout();
            this.m_ogrp_rr70058.ResumeLayout(false);
            this.m_ogrp_rr70058.PerformLayout();
            this.m_ogrp_rr91296.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_ogrp_rr91295;
        private System.Windows.Forms.GroupBox m_ogrp_rr70058;
        private System.Windows.Forms.GroupBox m_ogrp_rr91296;
        private System.Windows.Forms.TextBox m_otxti_rr91295;
        private System.Windows.Forms.TextBox m_otxti_rr70058;
        private System.Windows.Forms.ComboBox m_ocmb_rr91296;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
    }
}
