/*
 * Builds a fixed-border dialog, with no maximize or minimize box and no taskbar entry, whose
 * controls take their text, size and position from the embedded resources under each control's
 * name. Three nested group boxes hold labels, text boxes, check boxes and a combo box, and four
 * buttons sit beside them.
 */
namespace AppResources
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class NacModuleDlg : Form
    {
        private System.Windows.Forms.Button m_obtn_cancel;
        private Button m_obtn_ok;
        private Button m_obtn_help;
        private Button m_obtn_security;
        private GroupBox m_ogrp_BasicInformation;
        private CheckBox m_ochk_rr62502;
        private GroupBox m_ogrp_SyncRelated;
        private CheckBox m_ochk_rr62506;
        private GroupBox m_ogrp_rr62503;
        private ComboBox m_ocmb_rr62503;
        private Label m_olbl_rr62504;
        private TextBox m_otxti_rr62504;
        private Label m_olbl_rr20008;
        private TextBox m_otxti_rr20008;
        private TextBox m_otxti_rr20009;
        private Label m_olbl_rr20009;
        private TextBox m_otxt_rr20003;
        private Label m_olbl_rr20003;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private Container components;

        public NacModuleDlg()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the form and its group boxes while resources are applied, then
        /// resumed once at the end, to avoid relayout after each property.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NacModuleDlg));
            this.m_obtn_cancel = new Button();
            this.m_obtn_ok = new Button();
            this.m_obtn_help = new Button();
            this.m_obtn_security = new Button();
            this.m_ogrp_BasicInformation = new GroupBox();
            this.m_olbl_rr20008 = new Label();
            this.m_otxti_rr20008 = new TextBox();
            this.m_otxti_rr20009 = new TextBox();
            this.m_olbl_rr20009 = new Label();
            this.m_otxt_rr20003 = new TextBox();
            this.m_olbl_rr20003 = new Label();
            this.m_ogrp_SyncRelated = new GroupBox();
            this.m_otxti_rr62504 = new TextBox();
            this.m_olbl_rr62504 = new Label();
            this.m_ochk_rr62506 = new CheckBox();
            this.m_ogrp_rr62503 = new GroupBox();
            this.m_ocmb_rr62503 = new ComboBox();
            this.m_ochk_rr62502 = new CheckBox();
            this.m_ogrp_BasicInformation.SuspendLayout();
            this.m_ogrp_SyncRelated.SuspendLayout();
            this.m_ogrp_rr62503.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            resources.ApplyResources(this.m_ogrp_BasicInformation, "m_ogrp_BasicInformation");
            this.m_ogrp_BasicInformation.Controls.Add(this.m_olbl_rr20008);
            this.m_ogrp_BasicInformation.Controls.Add(this.m_otxti_rr20008);
            this.m_ogrp_BasicInformation.Controls.Add(this.m_otxti_rr20009);
            this.m_ogrp_BasicInformation.Controls.Add(this.m_olbl_rr20009);
            this.m_ogrp_BasicInformation.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_BasicInformation.Controls.Add(this.m_olbl_rr20003);
            this.m_ogrp_BasicInformation.Controls.Add(this.m_ogrp_SyncRelated);
            this.m_ogrp_BasicInformation.Controls.Add(this.m_ochk_rr62502);
            this.m_ogrp_BasicInformation.Name = "m_ogrp_BasicInformation";
            this.m_ogrp_BasicInformation.TabStop = false;
            this.m_ogrp_BasicInformation.Enter += new EventHandler(this.m_ogrp_BasicInformation_Enter);
            resources.ApplyResources(this.m_olbl_rr20008, "m_olbl_rr20008");
            this.m_olbl_rr20008.Name = "m_olbl_rr20008";
            resources.ApplyResources(this.m_otxti_rr20008, "m_otxti_rr20008");
            this.m_otxti_rr20008.Name = "m_otxti_rr20008";
            resources.ApplyResources(this.m_otxti_rr20009, "m_otxti_rr20009");
            this.m_otxti_rr20009.Name = "m_otxti_rr20009";
            resources.ApplyResources(this.m_olbl_rr20009, "m_olbl_rr20009");
            this.m_olbl_rr20009.Name = "m_olbl_rr20009";
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
            this.m_olbl_rr20003.Name = "m_olbl_rr20003";
            this.m_olbl_rr20003.Tag = "";
            resources.ApplyResources(this.m_ogrp_SyncRelated, "m_ogrp_SyncRelated");
            this.m_ogrp_SyncRelated.Controls.Add(this.m_otxti_rr62504);
            this.m_ogrp_SyncRelated.Controls.Add(this.m_olbl_rr62504);
            this.m_ogrp_SyncRelated.Controls.Add(this.m_ochk_rr62506);
            this.m_ogrp_SyncRelated.Controls.Add(this.m_ogrp_rr62503);
            this.m_ogrp_SyncRelated.Name = "m_ogrp_SyncRelated";
            this.m_ogrp_SyncRelated.TabStop = false;
            resources.ApplyResources(this.m_otxti_rr62504, "m_otxti_rr62504");
            this.m_otxti_rr62504.Name = "m_otxti_rr62504";
            resources.ApplyResources(this.m_olbl_rr62504, "m_olbl_rr62504");
            this.m_olbl_rr62504.Name = "m_olbl_rr62504";
            resources.ApplyResources(this.m_ochk_rr62506, "m_ochk_rr62506");
            this.m_ochk_rr62506.Name = "m_ochk_rr62506";
            this.m_ogrp_rr62503.Controls.Add(this.m_ocmb_rr62503);
            resources.ApplyResources(this.m_ogrp_rr62503, "m_ogrp_rr62503");
            this.m_ogrp_rr62503.Name = "m_ogrp_rr62503";
            this.m_ogrp_rr62503.TabStop = false;
            resources.ApplyResources(this.m_ocmb_rr62503, "m_ocmb_rr62503");
            this.m_ocmb_rr62503.Name = "m_ocmb_rr62503";
            resources.ApplyResources(this.m_ochk_rr62502, "m_ochk_rr62502");
            this.m_ochk_rr62502.Name = "m_ochk_rr62502";
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.m_ogrp_BasicInformation);
            base.Controls.Add(this.m_obtn_security);
            base.Controls.Add(this.m_obtn_cancel);
            base.Controls.Add(this.m_obtn_ok);
            base.Controls.Add(this.m_obtn_help);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NacModuleDlg";
            base.ShowInTaskbar = false;
            this.m_ogrp_BasicInformation.ResumeLayout(false);
            this.m_ogrp_BasicInformation.PerformLayout();
            this.m_ogrp_SyncRelated.ResumeLayout(false);
            this.m_ogrp_SyncRelated.PerformLayout();
            this.m_ogrp_rr62503.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs when focus enters the basic group box; the body is empty.
        /// </summary>
        private void m_ogrp_BasicInformation_Enter(object sender, EventArgs e)
        {
        }
    }
}
