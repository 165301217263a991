/*
 * Builds a fixed-border dialog with no maximize or minimize box and no taskbar entry, holding four
 * buttons and four group boxes that each wrap one text box. The constructor builds it through
 * InitializeComponent. Each control's text, position and size come from the class's resource file
 * through ComponentResourceManager, keyed by the name string passed to ApplyResources, and the
 * form itself uses the "$this" key. Layout stays suspended while the controls are created and
 * nested, then is resumed once at the end.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// Summary description for LsnBusDlg.
    /// </summary>
    public class LsnBusDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// No Click handlers are attached to these buttons in this class.
        /// </summary>
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.GroupBox m_ogrp_rr20005;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_rr20016;
        private System.Windows.Forms.TextBox m_otxtr_NrElements;
        private System.Windows.Forms.GroupBox m_ogrp_nrElements;
        private System.Windows.Forms.TextBox m_otxtr_rr20016;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LsnBusDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit Dispose call; base.Dispose runs in
            // both cases and also disposes the child controls held in Controls.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LsnBusDlg));
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20016 = new System.Windows.Forms.GroupBox();
            this.m_otxtr_rr20016 = new System.Windows.Forms.TextBox();
            this.m_ogrp_nrElements = new System.Windows.Forms.GroupBox();
            this.m_otxtr_NrElements = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20005.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20016.SuspendLayout();
            this.m_ogrp_nrElements.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
            resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
            this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
            this.m_ogrp_rr20005.TabStop = false;
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            this.m_ogrp_rr20003.TabStop = false;
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            this.m_ogrp_rr20016.Controls.Add(this.m_otxtr_rr20016);
            resources.ApplyResources(this.m_ogrp_rr20016, "m_ogrp_rr20016");
            this.m_ogrp_rr20016.Name = "m_ogrp_rr20016";
            this.m_ogrp_rr20016.TabStop = false;
            resources.ApplyResources(this.m_otxtr_rr20016, "m_otxtr_rr20016");
            this.m_otxtr_rr20016.Name = "m_otxtr_rr20016";
            resources.ApplyResources(this.m_ogrp_nrElements, "m_ogrp_nrElements");
            this.m_ogrp_nrElements.Controls.Add(this.m_otxtr_NrElements);
            this.m_ogrp_nrElements.Name = "m_ogrp_nrElements";
            this.m_ogrp_nrElements.TabStop = false;
            resources.ApplyResources(this.m_otxtr_NrElements, "m_otxtr_NrElements");
            this.m_otxtr_NrElements.Name = "m_otxtr_NrElements";
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_nrElements);
            this.Controls.Add(this.m_ogrp_rr20016);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LsnBusDlg";
            this.ShowInTaskbar = false;
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20016.ResumeLayout(false);
            this.m_ogrp_rr20016.PerformLayout();
            this.m_ogrp_nrElements.ResumeLayout(false);
            this.m_ogrp_nrElements.PerformLayout();

            this.ResumeLayout(false);

        }
        #endregion

    }
}
