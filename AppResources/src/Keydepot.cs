/*
 * Builds a fixed-size dialog with buttons, grouped text boxes, a label and a check box, all
 * created in InitializeComponent, which the constructor calls. Each control then takes its text,
 * placement and size from the form's resources via ApplyResources under its own name. Dispose
 * releases the components container before the base form cleans up.
 */
namespace AppResources
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;


    public class Keydepot : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.GroupBox m_ogrp_label;
        private System.Windows.Forms.Label m_olbl_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_walllight;
        private System.Windows.Forms.CheckBox m_ochk_rr20070;
        private System.Windows.Forms.GroupBox m_ogrp_rr20005;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Keydepot" /> class.
        /// </summary>
        public Keydepot()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is only non-null if something assigned it, so the check avoids
                // disposing a null container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keydepot));
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_ogrp_label = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20003 = new System.Windows.Forms.Label();
            this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_ogrp_walllight = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr20070 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_label.SuspendLayout();
            this.m_ogrp_rr20005.SuspendLayout();
            this.m_ogrp_walllight.SuspendLayout();
            this.SuspendLayout();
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
            // m_ogrp_label
            // 
            resources.ApplyResources(this.m_ogrp_label, "m_ogrp_label");
            this.m_ogrp_label.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_label.Controls.Add(this.m_olbl_rr20003);
            this.m_ogrp_label.Name = "m_ogrp_label";
            this.m_ogrp_label.TabStop = false;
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
            // m_ogrp_walllight
            // 
            resources.ApplyResources(this.m_ogrp_walllight, "m_ogrp_walllight");
            this.m_ogrp_walllight.Controls.Add(this.m_ochk_rr20070);
            this.m_ogrp_walllight.Name = "m_ogrp_walllight";
            this.m_ogrp_walllight.TabStop = false;
            // 
            // m_ochk_rr20070
            // 
            resources.ApplyResources(this.m_ochk_rr20070, "m_ochk_rr20070");
            this.m_ochk_rr20070.Name = "m_ochk_rr20070";
            this.m_ochk_rr20070.Tag = "";
            this.m_ochk_rr20070.CheckedChanged += new System.EventHandler(this.m_ochk_rr20070_CheckedChanged);
            // 
            // Keydepot
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_label);
            this.Controls.Add(this.m_ogrp_walllight);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Keydepot";
            this.ShowInTaskbar = false;
            this.m_ogrp_label.ResumeLayout(false);
            this.m_ogrp_label.PerformLayout();
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.m_ogrp_walllight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hooked to the check box in InitializeComponent; with an empty body, toggling it changes
        /// nothing else on the form.
        /// </summary>
        private void m_ochk_rr20070_CheckedChanged(object sender, System.EventArgs e)
        {
		}
	}
}
