using System.Windows.Forms;

namespace AppResources
{
    public class EthernetPortSettings : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox m_ogrp_Interface_Settings;
        private System.Windows.Forms.GroupBox m_ogrp_RedundancySettings;
        private System.Windows.Forms.ComboBox m_ocmb_rr91297;
        private System.Windows.Forms.Label m_olbl_rr91297;
        private System.Windows.Forms.NumericUpDown m_onupdown_rr91412;
        private System.Windows.Forms.ComboBox m_ocmb_rr91413;
        private System.Windows.Forms.Label m_olbl_rr91413;
        private System.Windows.Forms.Label m_olbl_rr91412;
        private System.Windows.Forms.Label m_olbl_rr91411;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.TextBox m_otxti_rr91411;

        public EthernetPortSettings()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetPortSettings));
            m_ogrp_Interface_Settings = new System.Windows.Forms.GroupBox();
            m_ocmb_rr91297 = new System.Windows.Forms.ComboBox();
            m_olbl_rr91297 = new System.Windows.Forms.Label();
            m_ogrp_RedundancySettings = new System.Windows.Forms.GroupBox();
            m_otxti_rr91411 = new System.Windows.Forms.TextBox();
            m_onupdown_rr91412 = new System.Windows.Forms.NumericUpDown();
            m_ocmb_rr91413 = new System.Windows.Forms.ComboBox();
            m_olbl_rr91413 = new System.Windows.Forms.Label();
            m_olbl_rr91412 = new System.Windows.Forms.Label();
            m_olbl_rr91411 = new System.Windows.Forms.Label();
            m_obtn_ok = new System.Windows.Forms.Button();
            m_obtn_cancel = new System.Windows.Forms.Button();
            m_obtn_help = new System.Windows.Forms.Button();
            m_ogrp_Interface_Settings.SuspendLayout();
            m_ogrp_RedundancySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91412).BeginInit();
            SuspendLayout();
            // 
            // m_ogrp_Interface_Settings
            // 
            m_ogrp_Interface_Settings.Controls.Add(m_ocmb_rr91297);
            m_ogrp_Interface_Settings.Controls.Add(m_olbl_rr91297);
            resources.ApplyResources(m_ogrp_Interface_Settings, "m_ogrp_Interface_Settings");
            m_ogrp_Interface_Settings.Name = "m_ogrp_Interface_Settings";
            m_ogrp_Interface_Settings.TabStop = false;
            // 
            // m_ocmb_rr91297
            // 
            resources.ApplyResources(m_ocmb_rr91297, "m_ocmb_rr91297");
            m_ocmb_rr91297.Name = "m_ocmb_rr91297";
            // 
            // m_olbl_rr91297
            // 
            resources.ApplyResources(m_olbl_rr91297, "m_olbl_rr91297");
            m_olbl_rr91297.Name = "m_olbl_rr91297";
            // 
            // m_ogrp_RedundancySettings
            // 
            m_ogrp_RedundancySettings.Controls.Add(m_otxti_rr91411);
            m_ogrp_RedundancySettings.Controls.Add(m_onupdown_rr91412);
            m_ogrp_RedundancySettings.Controls.Add(m_ocmb_rr91413);
            m_ogrp_RedundancySettings.Controls.Add(m_olbl_rr91413);
            m_ogrp_RedundancySettings.Controls.Add(m_olbl_rr91412);
            m_ogrp_RedundancySettings.Controls.Add(m_olbl_rr91411);
            resources.ApplyResources(m_ogrp_RedundancySettings, "m_ogrp_RedundancySettings");
            m_ogrp_RedundancySettings.Name = "m_ogrp_RedundancySettings";
            m_ogrp_RedundancySettings.TabStop = false;
            // 
            // m_otxti_rr91411
            // 
            resources.ApplyResources(m_otxti_rr91411, "m_otxti_rr91411");
            m_otxti_rr91411.Name = "m_otxti_rr91411";
            // 
            // m_onupdown_rr91412
            // 
            m_onupdown_rr91412.Increment = new decimal(new int[] { 16, 0, 0, 0 });
            resources.ApplyResources(m_onupdown_rr91412, "m_onupdown_rr91412");
            m_onupdown_rr91412.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            m_onupdown_rr91412.Name = "m_onupdown_rr91412";
            // 
            // m_ocmb_rr91413
            // 
            m_ocmb_rr91413.FormattingEnabled = true;
            resources.ApplyResources(m_ocmb_rr91413, "m_ocmb_rr91413");
            m_ocmb_rr91413.Name = "m_ocmb_rr91413";
            // 
            // m_olbl_rr91413
            // 
            resources.ApplyResources(m_olbl_rr91413, "m_olbl_rr91413");
            m_olbl_rr91413.Name = "m_olbl_rr91413";
            // 
            // m_olbl_rr91412
            // 
            resources.ApplyResources(m_olbl_rr91412, "m_olbl_rr91412");
            m_olbl_rr91412.Name = "m_olbl_rr91412";
            // 
            // m_olbl_rr91411
            // 
            resources.ApplyResources(m_olbl_rr91411, "m_olbl_rr91411");
            m_olbl_rr91411.Name = "m_olbl_rr91411";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(m_obtn_ok, "m_obtn_ok");
            m_obtn_ok.Name = "m_obtn_ok";
            m_obtn_ok.UseVisualStyleBackColor = true;
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(m_obtn_cancel, "m_obtn_cancel");
            m_obtn_cancel.Name = "m_obtn_cancel";
            m_obtn_cancel.UseVisualStyleBackColor = true;
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(m_obtn_help, "m_obtn_help");
            m_obtn_help.Name = "m_obtn_help";
            m_obtn_help.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(m_obtn_ok);
            Controls.Add(m_obtn_cancel);
            Controls.Add(m_obtn_help);
            Controls.Add(m_ogrp_RedundancySettings);
            Controls.Add(m_ogrp_Interface_Settings);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "EthernetPortSettings";
            m_ogrp_Interface_Settings.ResumeLayout(false);
            m_ogrp_Interface_Settings.PerformLayout();
            m_ogrp_RedundancySettings.ResumeLayout(false);
            m_ogrp_RedundancySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91412).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
