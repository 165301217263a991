/*
 * Builds a fixed-border dialog with Security, OK, Cancel and Help buttons, two labels, and four
 * group boxes that each hold one text box. InitializeComponent creates the controls, places each
 * text box in its group, applies the resource entries keyed by name string, and then adds
 * everything to the form. The text box inside the rr20011 group has TabStop turned off, so
 * pressing Tab skips over it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// Summary description for LsniElements.
    /// </summary>
    public class LsniElements : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_rr20011;
        private System.Windows.Forms.TextBox m_otxti_rr20011;
        private System.Windows.Forms.GroupBox m_ogrp_rr20009;
        private System.Windows.Forms.TextBox m_otxti_rr20009;
        private System.Windows.Forms.GroupBox m_ogrp_rr20005;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        /// <summary>
        /// These two labels sit in no group box and are added straight to the form.
        /// </summary>
        private System.Windows.Forms.Label m_olbl_Serial;
        private System.Windows.Forms.Label m_olbl_SerialNumber;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LsniElements()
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
            // both cases and also releases the child controls held in Controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LsniElements));
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20009 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20009 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_Serial = new System.Windows.Forms.Label();
            this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20011.SuspendLayout();
            this.m_ogrp_rr20009.SuspendLayout();
            this.m_ogrp_rr20005.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            this.m_ogrp_rr20003.TabStop = false;
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
            this.m_ogrp_rr20011.Controls.Add(this.m_otxti_rr20011);
            this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
            this.m_ogrp_rr20011.TabStop = false;
            resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
            this.m_otxti_rr20011.Name = "m_otxti_rr20011";
            this.m_otxti_rr20011.TabStop = false;
            resources.ApplyResources(this.m_ogrp_rr20009, "m_ogrp_rr20009");
            this.m_ogrp_rr20009.Controls.Add(this.m_otxti_rr20009);
            this.m_ogrp_rr20009.Name = "m_ogrp_rr20009";
            this.m_ogrp_rr20009.TabStop = false;
            resources.ApplyResources(this.m_otxti_rr20009, "m_otxti_rr20009");
            this.m_otxti_rr20009.Name = "m_otxti_rr20009";
            this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
            resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
            this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
            this.m_ogrp_rr20005.TabStop = false;
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            resources.ApplyResources(this.m_olbl_Serial, "m_olbl_Serial");
            this.m_olbl_Serial.Name = "m_olbl_Serial";
            resources.ApplyResources(this.m_olbl_SerialNumber, "m_olbl_SerialNumber");
            this.m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_olbl_SerialNumber);
            this.Controls.Add(this.m_olbl_Serial);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr20011);
            this.Controls.Add(this.m_ogrp_rr20009);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LsniElements";
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20011.ResumeLayout(false);
            this.m_ogrp_rr20011.PerformLayout();
            this.m_ogrp_rr20009.ResumeLayout(false);
            this.m_ogrp_rr20009.PerformLayout();
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
