/*
 * Builds a Windows Forms dialog entirely in InitializeComponent: several group boxes, each holding
 * a text box, labels or a combo box, plus OK, Cancel, Help and line supervision buttons and two
 * serial labels. The code sets only control names, nesting, read-only and tab-stop flags.
 * Position, size, text and other localizable properties come from the form's resource file through
 * ComponentResourceManager.ApplyResources, keyed by each control's name, so renaming a control
 * also requires renaming its resource entries.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    public class LSNI_EOL4W_4_7 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox m_ogrp_rr20011;
        /// <summary>
        /// Read-only and excluded from Tab order, so the user cannot edit it; it only shows what
        /// code puts into it.
        /// </summary>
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
        private System.Windows.Forms.GroupBox m_ogrp_rr62465;
        private System.Windows.Forms.ComboBox m_ocmb_rr62465;
        private System.Windows.Forms.GroupBox m_ogrp_rr62464;
        private System.Windows.Forms.TextBox m_otxti_rr62464;
        private System.Windows.Forms.Label m_olbl_Multiply;
        /// <summary>
        /// Nothing in this class assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region  Construcor Functions 

        /// <summary>
        /// Every control field is null until InitializeComponent returns, so code added here must
        /// come after that call.
        /// </summary>
        public LSNI_EOL4W_4_7()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Dispose Function 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // False on the finalizer path, where managed objects must not be touched.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            // Always runs; the base Form disposes the child controls and frees the window handle.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LSNI_EOL4W_4_7));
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
            this.m_ogrp_rr62465 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr62465 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr62464 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr62464 = new System.Windows.Forms.TextBox();
            this.m_olbl_Multiply = new System.Windows.Forms.Label();
            this.m_ogrp_rr20011.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20005.SuspendLayout();
            this.m_ogrp_rr91256.SuspendLayout();
            this.m_ogrp_rr91257.SuspendLayout();
            this.m_ogrp_rr91258.SuspendLayout();
            this.m_ogrp_rr62465.SuspendLayout();
            this.m_ogrp_rr62464.SuspendLayout();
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
            // m_ogrp_rr62465
            // 
            this.m_ogrp_rr62465.Controls.Add(this.m_ocmb_rr62465);
            resources.ApplyResources(this.m_ogrp_rr62465, "m_ogrp_rr62465");
            this.m_ogrp_rr62465.Name = "m_ogrp_rr62465";
            this.m_ogrp_rr62465.TabStop = false;
            // 
            // m_ocmb_rr62465
            // 
            resources.ApplyResources(this.m_ocmb_rr62465, "m_ocmb_rr62465");
            this.m_ocmb_rr62465.Name = "m_ocmb_rr62465";
            // 
            // m_ogrp_rr62464
            // 
            resources.ApplyResources(this.m_ogrp_rr62464, "m_ogrp_rr62464");
            this.m_ogrp_rr62464.Controls.Add(this.m_otxti_rr62464);
            this.m_ogrp_rr62464.Controls.Add(this.m_olbl_Multiply);
            this.m_ogrp_rr62464.Name = "m_ogrp_rr62464";
            this.m_ogrp_rr62464.TabStop = false;
            // 
            // m_otxti_rr62464
            // 
            resources.ApplyResources(this.m_otxti_rr62464, "m_otxti_rr62464");
            this.m_otxti_rr62464.Name = "m_otxti_rr62464";
            // 
            // m_olbl_Multiply
            // 
            resources.ApplyResources(this.m_olbl_Multiply, "m_olbl_Multiply");
            this.m_olbl_Multiply.Name = "m_olbl_Multiply";
            // 
            // LSNI_EOL4W_4_7
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_rr62464);
            this.Controls.Add(this.m_ogrp_rr62465);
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
            this.Name = "LSNI_EOL4W_4_7";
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
            this.m_ogrp_rr62465.ResumeLayout(false);
            this.m_ogrp_rr62464.ResumeLayout(false);
            this.m_ogrp_rr62464.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion//Windows Form Designer generated code

    }
}
