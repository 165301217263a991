using System.Windows.Forms;

namespace AppResources
{
    public class EthernetRedundancySettings : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox m_ogrp_EthernetRedundancySettings;
        private System.Windows.Forms.ComboBox m_ocmb_rr91405;
        private System.Windows.Forms.Label m_olbl_rr91409;
        private System.Windows.Forms.Label m_olbl_rr91408;
        private System.Windows.Forms.Label m_olbl_rr91407;
        private System.Windows.Forms.Label m_olbl_rr91405;
        private System.Windows.Forms.Label m_olbl_rr91406;
        private System.Windows.Forms.NumericUpDown m_onupdown_rr91409;
        private System.Windows.Forms.NumericUpDown m_onupdown_rr91408;
        private System.Windows.Forms.NumericUpDown m_onupdown_rr91407;
        private System.Windows.Forms.NumericUpDown m_onupdown_rr91406;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_help;

        public EthernetRedundancySettings()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetRedundancySettings));
            m_ogrp_EthernetRedundancySettings = new System.Windows.Forms.GroupBox();
            m_onupdown_rr91409 = new System.Windows.Forms.NumericUpDown();
            m_onupdown_rr91408 = new System.Windows.Forms.NumericUpDown();
            m_onupdown_rr91407 = new System.Windows.Forms.NumericUpDown();
            m_onupdown_rr91406 = new System.Windows.Forms.NumericUpDown();
            m_ocmb_rr91405 = new System.Windows.Forms.ComboBox();
            m_olbl_rr91409 = new System.Windows.Forms.Label();
            m_olbl_rr91408 = new System.Windows.Forms.Label();
            m_olbl_rr91407 = new System.Windows.Forms.Label();
            m_olbl_rr91405 = new System.Windows.Forms.Label();
            m_olbl_rr91406 = new System.Windows.Forms.Label();
            m_obtn_ok = new System.Windows.Forms.Button();
            m_obtn_cancel = new System.Windows.Forms.Button();
            m_obtn_help = new System.Windows.Forms.Button();
            m_ogrp_EthernetRedundancySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91409).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91408).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91407).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91406).BeginInit();
            SuspendLayout();
            // 
            // m_ogrp_EthernetRedundancySettings
            // 
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_onupdown_rr91409);
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_onupdown_rr91408);
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_onupdown_rr91407);
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_onupdown_rr91406);
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_ocmb_rr91405);
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_olbl_rr91409);
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_olbl_rr91408);
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_olbl_rr91407);
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_olbl_rr91405);
            m_ogrp_EthernetRedundancySettings.Controls.Add(m_olbl_rr91406);
            resources.ApplyResources(m_ogrp_EthernetRedundancySettings, "m_ogrp_EthernetRedundancySettings");
            m_ogrp_EthernetRedundancySettings.Name = "m_ogrp_EthernetRedundancySettings";
            m_ogrp_EthernetRedundancySettings.TabStop = false;
            // 
            // m_onupdown_rr91409
            // 
            resources.ApplyResources(m_onupdown_rr91409, "m_onupdown_rr91409");
            m_onupdown_rr91409.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            m_onupdown_rr91409.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            m_onupdown_rr91409.Name = "m_onupdown_rr91409";
            m_onupdown_rr91409.ReadOnly = true;
            m_onupdown_rr91409.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // m_onupdown_rr91408
            // 
            resources.ApplyResources(m_onupdown_rr91408, "m_onupdown_rr91408");
            m_onupdown_rr91408.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            m_onupdown_rr91408.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            m_onupdown_rr91408.Name = "m_onupdown_rr91408";
            m_onupdown_rr91408.ReadOnly = true;
            m_onupdown_rr91408.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // m_onupdown_rr91407
            // 
            resources.ApplyResources(m_onupdown_rr91407, "m_onupdown_rr91407");
            m_onupdown_rr91407.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            m_onupdown_rr91407.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            m_onupdown_rr91407.Name = "m_onupdown_rr91407";
            m_onupdown_rr91407.ReadOnly = true;
            m_onupdown_rr91407.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // m_onupdown_rr91406
            // 
            m_onupdown_rr91406.Increment = new decimal(new int[] { 4096, 0, 0, 0 });
            resources.ApplyResources(m_onupdown_rr91406, "m_onupdown_rr91406");
            m_onupdown_rr91406.Maximum = new decimal(new int[] { 61440, 0, 0, 0 });
            m_onupdown_rr91406.Name = "m_onupdown_rr91406";
            m_onupdown_rr91406.ReadOnly = true;
            // 
            // m_ocmb_rr91405
            // 
            resources.ApplyResources(m_ocmb_rr91405, "m_ocmb_rr91405");
            m_ocmb_rr91405.Name = "m_ocmb_rr91405";
            // 
            // m_olbl_rr91409
            // 
            resources.ApplyResources(m_olbl_rr91409, "m_olbl_rr91409");
            m_olbl_rr91409.Name = "m_olbl_rr91409";
            // 
            // m_olbl_rr91408
            // 
            resources.ApplyResources(m_olbl_rr91408, "m_olbl_rr91408");
            m_olbl_rr91408.Name = "m_olbl_rr91408";
            // 
            // m_olbl_rr91407
            // 
            resources.ApplyResources(m_olbl_rr91407, "m_olbl_rr91407");
            m_olbl_rr91407.Name = "m_olbl_rr91407";
            // 
            // m_olbl_rr91405
            // 
            resources.ApplyResources(m_olbl_rr91405, "m_olbl_rr91405");
            m_olbl_rr91405.Name = "m_olbl_rr91405";
            // 
            // m_olbl_rr91406
            // 
            resources.ApplyResources(m_olbl_rr91406, "m_olbl_rr91406");
            m_olbl_rr91406.Name = "m_olbl_rr91406";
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
            Controls.Add(m_ogrp_EthernetRedundancySettings);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "EthernetRedundancySettings";
            m_ogrp_EthernetRedundancySettings.ResumeLayout(false);
            m_ogrp_EthernetRedundancySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91409).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91408).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91407).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_onupdown_rr91406).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
