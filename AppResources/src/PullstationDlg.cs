/*
 * Builds a dialog of five group boxes, four buttons, a check box and two labels, all sized and
 * placed from the class's resource file by name. Unlike the other two dialogs, border style and
 * the maximize and minimize boxes are not set in code.
 */
namespace AppResources {
	using System.Resources;

	/// <summary>	
	///	Summary description for PullstationDlg.
	/// </summary>
	public class PullstationDlg : System.Windows.Forms.Form {
		private System.Windows.Forms.Button     m_obtn_security;
		private System.Windows.Forms.Button     m_obtn_cancel;
		private System.Windows.Forms.Button     m_obtn_ok;
		private System.Windows.Forms.Button     m_obtn_help;
		private System.Windows.Forms.GroupBox   m_ogrp_rr20003;
		private System.Windows.Forms.TextBox    m_otxt_rr20003;
		/// <summary>
		/// Holds the two check boxes 62555 and 62554.
		/// </summary>
		private System.Windows.Forms.GroupBox   m_ogrp_allowed_administration;
		private System.Windows.Forms.CheckBox   m_ochk_rr62555;
		private System.Windows.Forms.CheckBox   m_ochk_rr62554;
		private System.Windows.Forms.GroupBox   m_ogrp_rr20011;
		private System.Windows.Forms.TextBox    m_otxti_rr20011;
		/// <summary>
		/// Holds two text box and label pairs, numbered 20012 and 20005.
		/// </summary>
		private System.Windows.Forms.GroupBox   m_ogrp_Address;
		private System.Windows.Forms.TextBox    m_otxti_rr20012;
		private System.Windows.Forms.Label      m_olbl_rr20012;
		private System.Windows.Forms.TextBox    m_otxti_rr20005;
		private System.Windows.Forms.Label      m_olbl_rr20005;
		private System.Windows.Forms.GroupBox   m_ogrp_rr20059;
		private System.Windows.Forms.ComboBox   m_ocmb_rr20059;
        /// <summary>
        /// This check box and the two Serial labels are added straight to the form, outside any
        /// group.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ochk_rr20090;
        private System.Windows.Forms.Label m_olbl_Serial;
        private System.Windows.Forms.Label m_olbl_SerialNumber;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Constructor
		/// </summary>
		public PullstationDlg() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components is never assigned in InitializeComponent, so the null check keeps this
			// from failing; child controls are released by base.Dispose.
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager  resources = new System.ComponentModel.ComponentResourceManager (typeof (PullstationDlg));

			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr62555 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62554 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
            this.m_ochk_rr20090 = new System.Windows.Forms.CheckBox();
            this.m_olbl_Serial = new System.Windows.Forms.Label();
            this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_allowed_administration.SuspendLayout();
            this.m_ogrp_rr20011.SuspendLayout();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_rr20059.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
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
            // m_ogrp_allowed_administration
            // 
            this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr62555);
            this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr62554);
            resources.ApplyResources(this.m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
            this.m_ogrp_allowed_administration.Name = "m_ogrp_allowed_administration";
            this.m_ogrp_allowed_administration.TabStop = false;
            // 
            // m_ochk_rr62555
            // 
            resources.ApplyResources(this.m_ochk_rr62555, "m_ochk_rr62555");
            this.m_ochk_rr62555.Name = "m_ochk_rr62555";
            // 
            // m_ochk_rr62554
            // 
            resources.ApplyResources(this.m_ochk_rr62554, "m_ochk_rr62554");
            this.m_ochk_rr62554.Name = "m_ochk_rr62554";
            // 
            // m_ogrp_rr20011
            // 
            this.m_ogrp_rr20011.Controls.Add(this.m_otxti_rr20011);
            resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
            this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
            this.m_ogrp_rr20011.TabStop = false;
            // 
            // m_otxti_rr20011
            // 
            resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
            this.m_otxti_rr20011.Name = "m_otxti_rr20011";
            // 
            // m_ogrp_Address
            // 
            this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
            this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
            this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
            this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20005);
            resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
            this.m_ogrp_Address.Name = "m_ogrp_Address";
            this.m_ogrp_Address.TabStop = false;
            // 
            // m_otxti_rr20012
            // 
            resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
            this.m_otxti_rr20012.Name = "m_otxti_rr20012";
            // 
            // m_olbl_rr20012
            // 
            resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
            this.m_olbl_rr20012.Name = "m_olbl_rr20012";
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_olbl_rr20005
            // 
            resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
            this.m_olbl_rr20005.Name = "m_olbl_rr20005";
            // 
            // m_ogrp_rr20059
            // 
            this.m_ogrp_rr20059.Controls.Add(this.m_ocmb_rr20059);
            resources.ApplyResources(this.m_ogrp_rr20059, "m_ogrp_rr20059");
            this.m_ogrp_rr20059.Name = "m_ogrp_rr20059";
            this.m_ogrp_rr20059.TabStop = false;
            // 
            // m_ocmb_rr20059
            // 
            resources.ApplyResources(this.m_ocmb_rr20059, "m_ocmb_rr20059");
            this.m_ocmb_rr20059.Name = "m_ocmb_rr20059";
            // 
            // m_ochk_rr20090
            // 
            resources.ApplyResources(this.m_ochk_rr20090, "m_ochk_rr20090");
            this.m_ochk_rr20090.Name = "m_ochk_rr20090";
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
            // PullstationDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_olbl_SerialNumber);
            this.Controls.Add(this.m_olbl_Serial);
            this.Controls.Add(this.m_ochk_rr20090);
            this.Controls.Add(this.m_ogrp_rr20059);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_allowed_administration);
            this.Controls.Add(this.m_ogrp_rr20011);
            this.Controls.Add(this.m_ogrp_Address);
            this.Name = "PullstationDlg";
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_allowed_administration.ResumeLayout(false);
            this.m_ogrp_rr20011.ResumeLayout(false);
            this.m_ogrp_rr20011.PerformLayout();
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_rr20059.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
