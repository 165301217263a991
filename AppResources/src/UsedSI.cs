/*
 * Builds a dialog that is kept out of the taskbar and has no minimize or maximize box, with four
 * buttons beside a details group box. That box holds two labeled text boxes and a nested group box
 * containing a combo box. Text and layout come from the form's resources, keyed by control name,
 * and no event handlers are attached.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    public class UsedSI : System.Windows.Forms.Form
    {
        #region Fields (12)

        private System.Windows.Forms.GroupBox m_ogrp_Details;
        private System.Windows.Forms.TextBox m_otxtr_rr70026;
        private System.Windows.Forms.Label m_olbl_70026;
        private System.Windows.Forms.TextBox m_otxtr_rr70027;
        private System.Windows.Forms.GroupBox m_ogrp_ImpoFrom;
        private System.Windows.Forms.Label m_olbl_70027;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.ComboBox m_ocmb_ImportedSI;
        private System.ComponentModel.Container components;

        #endregion Fields

        #region Constructors (1)

        public UsedSI()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (2)

        /// <summary>
        /// Disposes components only when called with disposing true; InitializeComponent never
        /// assigns it, so the null check keeps this from throwing.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsedSI));
            this.m_ogrp_Details = new System.Windows.Forms.GroupBox();
            this.m_otxtr_rr70026 = new System.Windows.Forms.TextBox();
            this.m_olbl_70026 = new System.Windows.Forms.Label();
            this.m_otxtr_rr70027 = new System.Windows.Forms.TextBox();
            this.m_ogrp_ImpoFrom = new System.Windows.Forms.GroupBox();
            this.m_ocmb_ImportedSI = new System.Windows.Forms.ComboBox();
            this.m_olbl_70027 = new System.Windows.Forms.Label();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_ogrp_Details.SuspendLayout();
            this.m_ogrp_ImpoFrom.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_Details
            // 
            resources.ApplyResources(this.m_ogrp_Details, "m_ogrp_Details");
            this.m_ogrp_Details.Controls.Add(this.m_otxtr_rr70026);
            this.m_ogrp_Details.Controls.Add(this.m_olbl_70026);
            this.m_ogrp_Details.Controls.Add(this.m_otxtr_rr70027);
            this.m_ogrp_Details.Controls.Add(this.m_ogrp_ImpoFrom);
            this.m_ogrp_Details.Controls.Add(this.m_olbl_70027);
            this.m_ogrp_Details.Name = "m_ogrp_Details";
            this.m_ogrp_Details.TabStop = false;
            // 
            // m_otxtr_rr70026
            // 
            resources.ApplyResources(this.m_otxtr_rr70026, "m_otxtr_rr70026");
            this.m_otxtr_rr70026.Name = "m_otxtr_rr70026";
            // 
            // m_olbl_70026
            // 
            resources.ApplyResources(this.m_olbl_70026, "m_olbl_70026");
            this.m_olbl_70026.Name = "m_olbl_70026";
            // 
            // m_otxtr_rr70027
            // 
            resources.ApplyResources(this.m_otxtr_rr70027, "m_otxtr_rr70027");
            this.m_otxtr_rr70027.Name = "m_otxtr_rr70027";
            // 
            // m_ogrp_ImpoFrom
            // 
            this.m_ogrp_ImpoFrom.Controls.Add(this.m_ocmb_ImportedSI);
            resources.ApplyResources(this.m_ogrp_ImpoFrom, "m_ogrp_ImpoFrom");
            this.m_ogrp_ImpoFrom.Name = "m_ogrp_ImpoFrom";
            this.m_ogrp_ImpoFrom.TabStop = false;
            // 
            // m_ocmb_ImportedSI
            // 
            resources.ApplyResources(this.m_ocmb_ImportedSI, "m_ocmb_ImportedSI");
            this.m_ocmb_ImportedSI.Name = "m_ocmb_ImportedSI";
            // 
            // m_olbl_70027
            // 
            resources.ApplyResources(this.m_olbl_70027, "m_olbl_70027");
            this.m_olbl_70027.Name = "m_olbl_70027";
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // UsedSI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_ogrp_Details);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsedSI";
            this.ShowInTaskbar = false;
            this.m_ogrp_Details.ResumeLayout(false);
            this.m_ogrp_Details.PerformLayout();
            this.m_ogrp_ImpoFrom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
