/*
 * Builds a fixed-border dialog with no maximize or minimize box. It holds three group boxes (one
 * with two labelled text boxes, one with a combo box, one with a text box) and four buttons. The
 * constructor calls InitializeComponent, which creates the controls, nests them, applies their
 * stored properties from the form's resources and then resumes layout.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for OnboardPAS.
	/// </summary>
	public class OnboardPAS : System.Windows.Forms.Form
	{

		/// <summary>
		/// Each control's text, size and position come from the form's resources under an entry
		/// matching the field name, so renaming a field also means renaming its resource keys.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.ComboBox m_ocmb_rr20059;
		private System.Windows.Forms.GroupBox m_ogrp_rrAddress;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.GroupBox m_ogrp_rr20059;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.ComponentModel.Container components = null;

		public OnboardPAS()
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
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnboardPAS));
			this.m_ogrp_rrAddress = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rrAddress.SuspendLayout();
			this.m_ogrp_rr20059.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rrAddress
			// 
			this.m_ogrp_rrAddress.Controls.Add(this.m_otxti_rr20012);
			this.m_ogrp_rrAddress.Controls.Add(this.m_olbl_rr20012);
			this.m_ogrp_rrAddress.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_rrAddress.Controls.Add(this.m_olbl_rr20005);
			resources.ApplyResources(this.m_ogrp_rrAddress, "m_ogrp_rrAddress");
			this.m_ogrp_rrAddress.Name = "m_ogrp_rrAddress";
			this.m_ogrp_rrAddress.TabStop = false;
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
			resources.ApplyResources(this.m_ogrp_rr20059, "m_ogrp_rr20059");
			this.m_ogrp_rr20059.Controls.Add(this.m_ocmb_rr20059);
			this.m_ogrp_rr20059.Name = "m_ogrp_rr20059";
			this.m_ogrp_rr20059.TabStop = false;
			// 
			// m_ocmb_rr20059
			// 
			resources.ApplyResources(this.m_ocmb_rr20059, "m_ocmb_rr20059");
			this.m_ocmb_rr20059.Name = "m_ocmb_rr20059";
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
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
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
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// OnboardPAS
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_rr20059);
			this.Controls.Add(this.m_ogrp_rrAddress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OnboardPAS";
			this.m_ogrp_rrAddress.ResumeLayout(false);
			this.m_ogrp_rrAddress.PerformLayout();
			this.m_ogrp_rr20059.ResumeLayout(false);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
