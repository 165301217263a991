namespace AppResources
{
    using System.Windows.Forms;

    partial class VoiceAlarmSystem
    {
        private ComboBox m_ocmb_ConnectedWith;
        private TextBox m_otxt_rr20003;
        private CheckBox m_ochk_rr20006;
        private Button m_obtn_security;
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private Button m_obtn_help;
        private GroupBox m_ogrp_rr20065;
        private GroupBox m_ogrp_rr20003;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)

        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Windows Form Designer generated code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceAlarmSystem));
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ochk_rr20006 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr20065 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_ConnectedWith = new System.Windows.Forms.ComboBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20065.SuspendLayout();
            this.SuspendLayout();

            // m_ogrp_rr20003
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
            // m_ochk_rr20006
            // 
            resources.ApplyResources(this.m_ochk_rr20006, "m_ochk_rr20006");
            this.m_ochk_rr20006.Name = "m_ochk_rr20006";
            // 
            // m_ogrp_rr20065
            // 
            this.m_ogrp_rr20065.Controls.Add(this.m_ocmb_ConnectedWith);
            resources.ApplyResources(this.m_ogrp_rr20065, "m_ogrp_rr20065");
            this.m_ogrp_rr20065.Name = "m_ogrp_rr20065";
            this.m_ogrp_rr20065.TabStop = false;
            // 
            // m_ocmb_ConnectedWith
            // 
            resources.ApplyResources(this.m_ocmb_ConnectedWith, "m_ocmb_ConnectedWith");
            this.m_ocmb_ConnectedWith.Name = "m_ocmb_ConnectedWith";
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // m_obtn_cancel
            // 
            this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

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
            // VoiceAlarmSystem
            // 

            this.AcceptButton = this.m_obtn_ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_obtn_cancel;
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_ogrp_rr20065);
            this.Controls.Add(this.m_ochk_rr20006);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VoiceAlarmSystem";
            this.ShowInTaskbar = false;
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20065.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
