namespace AppResources
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Class which defines the dialog of the EOL4W Measurement used in LSNI.
    /// </summary>
    public class LSNI_EOL4W : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox m_ogrp_rr20011;
        private System.Windows.Forms.TextBox m_otxti_rr20011;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_rr20005;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_rr91256;
        private System.Windows.Forms.TextBox m_otxtr_rr91256;
        private System.Windows.Forms.Label m_olbl_R;
        private System.Windows.Forms.GroupBox m_ogrp_rr91257;
        private System.Windows.Forms.Label m_olbl_V;
        private System.Windows.Forms.GroupBox m_ogrp_rr91258;
        private System.Windows.Forms.TextBox m_otxtr_rr91258;
        private System.Windows.Forms.Label m_olbl_P;
        private System.Windows.Forms.Button m_obtn_LineSupervision;
        private System.Windows.Forms.TextBox m_otxtr_rr91257;
        private System.Windows.Forms.Label m_olbl_Serial;
        private System.Windows.Forms.Label m_olbl_SerialNumber;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LSNI_EOL4W()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LSNI_EOL4W));
            this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr91256 = new System.Windows.Forms.GroupBox();
            this.m_olbl_R = new System.Windows.Forms.Label();
            this.m_otxtr_rr91256 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr91257 = new System.Windows.Forms.GroupBox();
            this.m_olbl_V = new System.Windows.Forms.Label();
            this.m_otxtr_rr91257 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr91258 = new System.Windows.Forms.GroupBox();
            this.m_olbl_P = new System.Windows.Forms.Label();
            this.m_otxtr_rr91258 = new System.Windows.Forms.TextBox();
            this.m_obtn_LineSupervision = new System.Windows.Forms.Button();
            this.m_olbl_Serial = new System.Windows.Forms.Label();
            this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
            this.m_ogrp_rr20011.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20005.SuspendLayout();
            this.m_ogrp_rr91256.SuspendLayout();
            this.m_ogrp_rr91257.SuspendLayout();
            this.m_ogrp_rr91258.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr20011
            // 
            resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
            this.m_ogrp_rr20011.Controls.Add(this.m_otxti_rr20011);
            this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
            this.m_ogrp_rr20011.TabStop = false;
            // 
            // m_otxti_rr20011
            // 
            resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
            this.m_otxti_rr20011.Name = "m_otxti_rr20011";
            this.m_otxti_rr20011.ReadOnly = true;
            this.m_otxti_rr20011.TabStop = false;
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
            this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_ogrp_rr20003
            // 
            resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            this.m_ogrp_rr20003.TabStop = false;
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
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
            // m_ogrp_rr91256
            // 
            this.m_ogrp_rr91256.Controls.Add(this.m_olbl_R);
            this.m_ogrp_rr91256.Controls.Add(this.m_otxtr_rr91256);
            resources.ApplyResources(this.m_ogrp_rr91256, "m_ogrp_rr91256");
            this.m_ogrp_rr91256.Name = "m_ogrp_rr91256";
            this.m_ogrp_rr91256.TabStop = false;
            // 
            // m_olbl_R
            // 
            resources.ApplyResources(this.m_olbl_R, "m_olbl_R");
            this.m_olbl_R.Name = "m_olbl_R";
            // 
            // m_otxtr_rr91256
            // 
            resources.ApplyResources(this.m_otxtr_rr91256, "m_otxtr_rr91256");
            this.m_otxtr_rr91256.Name = "m_otxtr_rr91256";
            // 
            // m_ogrp_rr91257
            // 
            this.m_ogrp_rr91257.Controls.Add(this.m_olbl_V);
            this.m_ogrp_rr91257.Controls.Add(this.m_otxtr_rr91257);
            resources.ApplyResources(this.m_ogrp_rr91257, "m_ogrp_rr91257");
            this.m_ogrp_rr91257.Name = "m_ogrp_rr91257";
            this.m_ogrp_rr91257.TabStop = false;
            // 
            // m_olbl_V
            // 
            resources.ApplyResources(this.m_olbl_V, "m_olbl_V");
            this.m_olbl_V.Name = "m_olbl_V";
            // 
            // m_otxtr_rr91257
            // 
            resources.ApplyResources(this.m_otxtr_rr91257, "m_otxtr_rr91257");
            this.m_otxtr_rr91257.Name = "m_otxtr_rr91257";
            // 
            // m_ogrp_rr91258
            // 
            this.m_ogrp_rr91258.Controls.Add(this.m_olbl_P);
            this.m_ogrp_rr91258.Controls.Add(this.m_otxtr_rr91258);
            resources.ApplyResources(this.m_ogrp_rr91258, "m_ogrp_rr91258");
            this.m_ogrp_rr91258.Name = "m_ogrp_rr91258";
            this.m_ogrp_rr91258.TabStop = false;
            // 
            // m_olbl_P
            // 
            resources.ApplyResources(this.m_olbl_P, "m_olbl_P");
            this.m_olbl_P.Name = "m_olbl_P";
            // 
            // m_otxtr_rr91258
            // 
            resources.ApplyResources(this.m_otxtr_rr91258, "m_otxtr_rr91258");
            this.m_otxtr_rr91258.Name = "m_otxtr_rr91258";
            // 
            // m_obtn_LineSupervision
            // 
            resources.ApplyResources(this.m_obtn_LineSupervision, "m_obtn_LineSupervision");
            this.m_obtn_LineSupervision.Name = "m_obtn_LineSupervision";
            // 
            // m_olbl_Serial
            // 
            resources.ApplyResources(this.m_olbl_Serial, "m_olbl_Serial");
            this.m_olbl_Serial.Name = "m_olbl_Serial";
            // 
            // m_olbl_SerialNumber
            // 
            resources.ApplyResources(this.m_olbl_SerialNumber, "m_olbl_SerialNumber");
            this.m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
            // 
            // LSNI_EOL4W
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_olbl_SerialNumber);
            this.Controls.Add(this.m_olbl_Serial);
            this.Controls.Add(this.m_obtn_LineSupervision);
            this.Controls.Add(this.m_ogrp_rr91258);
            this.Controls.Add(this.m_ogrp_rr91257);
            this.Controls.Add(this.m_ogrp_rr91256);
            this.Controls.Add(this.m_ogrp_rr20011);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.Name = "LSNI_EOL4W";
            this.m_ogrp_rr20011.ResumeLayout(false);
            this.m_ogrp_rr20011.PerformLayout();
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.m_ogrp_rr91256.ResumeLayout(false);
            this.m_ogrp_rr91256.PerformLayout();
            this.m_ogrp_rr91257.ResumeLayout(false);
            this.m_ogrp_rr91257.PerformLayout();
            this.m_ogrp_rr91258.ResumeLayout(false);
            this.m_ogrp_rr91258.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void m_obtn_ok_Click(object sender, System.EventArgs e)
        {
        }
    }
}
