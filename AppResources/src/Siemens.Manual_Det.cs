/*
 * Builds a dialog whose constructor creates every control in one call to InitializeComponent. That
 * method nests text boxes, labels, a combo box and two check boxes inside five group boxes, and
 * adds the buttons and serial labels directly to the form. Layout is suspended while resources are
 * applied and resumed afterwards, so the layout is computed once.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace AppResources
{
	/// <summary>
	/// Fixed-size dialog. Its text, sizes and positions come from resources keyed by the strings in
	/// InitializeComponent, so renaming a control needs matching resource entries.
	/// </summary>
	public class Manual_Det : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr20011;
		private System.Windows.Forms.TextBox m_otxti_rr20011;
		/// <summary>
		/// Holds two text box and label pairs, unlike the other groups, which each hold a single
		/// input.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.GroupBox m_ogrp_rr20059;
		private System.Windows.Forms.ComboBox m_ocmb_rr20059;
		private System.Windows.Forms.GroupBox m_ogrp_allowed_administration;
		private System.Windows.Forms.CheckBox m_ochk_rr62555;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.CheckBox m_ochk_rr62554;
		private System.Windows.Forms.Label m_olbl_Serial;
		private System.Windows.Forms.Label m_olbl_SerialNumber;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null unless other code sets it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every control field is null until InitializeComponent returns.
		/// </summary>
		public Manual_Det()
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
			// Release managed components only on an explicit Dispose; on the finalizer path they
			// may already be finalized.
			if( disposing )
			{
				// Without this check, Dispose would throw while components is still null.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the form and its child controls are always released.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Manual_Det));
			m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
			m_otxti_rr20011 = new System.Windows.Forms.TextBox();
			m_ogrp_Address = new System.Windows.Forms.GroupBox();
			m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			m_olbl_rr20012 = new System.Windows.Forms.Label();
			m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			m_olbl_rr20005 = new System.Windows.Forms.Label();
			m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
			m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
			m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
			m_ochk_rr62555 = new System.Windows.Forms.CheckBox();
			m_ochk_rr62554 = new System.Windows.Forms.CheckBox();
			m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			m_obtn_security = new System.Windows.Forms.Button();
			m_obtn_cancel = new System.Windows.Forms.Button();
			m_obtn_ok = new System.Windows.Forms.Button();
			m_obtn_help = new System.Windows.Forms.Button();
			m_olbl_Serial = new System.Windows.Forms.Label();
			m_olbl_SerialNumber = new System.Windows.Forms.Label();
			m_ogrp_rr20011.SuspendLayout();
			m_ogrp_Address.SuspendLayout();
			m_ogrp_rr20059.SuspendLayout();
			m_ogrp_allowed_administration.SuspendLayout();
			m_ogrp_rr20003.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rr20011
			// 
			resources.ApplyResources(m_ogrp_rr20011, "m_ogrp_rr20011");
			m_ogrp_rr20011.Controls.Add(m_otxti_rr20011);
			m_ogrp_rr20011.Name = "m_ogrp_rr20011";
			m_ogrp_rr20011.TabStop = false;
			// 
			// m_otxti_rr20011
			// 
			resources.ApplyResources(m_otxti_rr20011, "m_otxti_rr20011");
			m_otxti_rr20011.Name = "m_otxti_rr20011";
			// 
			// m_ogrp_Address
			// 
			m_ogrp_Address.Controls.Add(m_otxti_rr20012);
			m_ogrp_Address.Controls.Add(m_olbl_rr20012);
			m_ogrp_Address.Controls.Add(m_otxti_rr20005);
			m_ogrp_Address.Controls.Add(m_olbl_rr20005);
			resources.ApplyResources(m_ogrp_Address, "m_ogrp_Address");
			m_ogrp_Address.Name = "m_ogrp_Address";
			m_ogrp_Address.TabStop = false;
			// 
			// m_otxti_rr20012
			// 
			resources.ApplyResources(m_otxti_rr20012, "m_otxti_rr20012");
			m_otxti_rr20012.Name = "m_otxti_rr20012";
			// 
			// m_olbl_rr20012
			// 
			resources.ApplyResources(m_olbl_rr20012, "m_olbl_rr20012");
			m_olbl_rr20012.Name = "m_olbl_rr20012";
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(m_otxti_rr20005, "m_otxti_rr20005");
			m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_olbl_rr20005
			// 
			resources.ApplyResources(m_olbl_rr20005, "m_olbl_rr20005");
			m_olbl_rr20005.Name = "m_olbl_rr20005";
			// 
			// m_ogrp_rr20059
			// 
			m_ogrp_rr20059.Controls.Add(m_ocmb_rr20059);
			resources.ApplyResources(m_ogrp_rr20059, "m_ogrp_rr20059");
			m_ogrp_rr20059.Name = "m_ogrp_rr20059";
			m_ogrp_rr20059.TabStop = false;
			// 
			// m_ocmb_rr20059
			// 
			resources.ApplyResources(m_ocmb_rr20059, "m_ocmb_rr20059");
			m_ocmb_rr20059.Name = "m_ocmb_rr20059";
			// 
			// m_ogrp_allowed_administration
			// 
			resources.ApplyResources(m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
			m_ogrp_allowed_administration.Controls.Add(m_ochk_rr62555);
			m_ogrp_allowed_administration.Controls.Add(m_ochk_rr62554);
			m_ogrp_allowed_administration.Name = "m_ogrp_allowed_administration";
			m_ogrp_allowed_administration.TabStop = false;
			// 
			// m_ochk_rr62555
			// 
			resources.ApplyResources(m_ochk_rr62555, "m_ochk_rr62555");
			m_ochk_rr62555.Name = "m_ochk_rr62555";
			// 
			// m_ochk_rr62554
			// 
			resources.ApplyResources(m_ochk_rr62554, "m_ochk_rr62554");
			m_ochk_rr62554.Name = "m_ochk_rr62554";
			// 
			// m_ogrp_rr20003
			// 
			resources.ApplyResources(m_ogrp_rr20003, "m_ogrp_rr20003");
			m_ogrp_rr20003.Controls.Add(m_otxt_rr20003);
			m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			m_ogrp_rr20003.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(m_otxt_rr20003, "m_otxt_rr20003");
			m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(m_obtn_security, "m_obtn_security");
			m_obtn_security.Name = "m_obtn_security";
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources(m_obtn_cancel, "m_obtn_cancel");
			m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(m_obtn_ok, "m_obtn_ok");
			m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(m_obtn_help, "m_obtn_help");
			m_obtn_help.Name = "m_obtn_help";
			// 
			// m_olbl_Serial
			// 
			resources.ApplyResources(m_olbl_Serial, "m_olbl_Serial");
			m_olbl_Serial.Name = "m_olbl_Serial";
			// 
			// m_olbl_SerialNumber
			// 
			resources.ApplyResources(m_olbl_SerialNumber, "m_olbl_SerialNumber");
			m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
			// 
			// Manual_Det
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(m_olbl_SerialNumber);
			this.Controls.Add(m_olbl_Serial);
			this.Controls.Add(m_obtn_security);
			this.Controls.Add(m_obtn_cancel);
			this.Controls.Add(m_obtn_ok);
			this.Controls.Add(m_obtn_help);
			this.Controls.Add(m_ogrp_rr20003);
			this.Controls.Add(m_ogrp_allowed_administration);
			this.Controls.Add(m_ogrp_rr20059);
			this.Controls.Add(m_ogrp_rr20011);
			this.Controls.Add(m_ogrp_Address);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Manual_Det";
			m_ogrp_rr20011.ResumeLayout(false);
			m_ogrp_rr20011.PerformLayout();
			m_ogrp_Address.ResumeLayout(false);
			m_ogrp_Address.PerformLayout();
			m_ogrp_rr20059.ResumeLayout(false);
			m_ogrp_allowed_administration.ResumeLayout(false);
			m_ogrp_rr20003.ResumeLayout(false);
			m_ogrp_rr20003.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
