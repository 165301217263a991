/*
 * Builds a fixed-size dialog with one group of two text box and label pairs and four buttons,
 * every control's text, size and position read from the class's resource file by field name.
 */
namespace AppResources {
	using System.Resources;

	/// <summary>	
	///	Summary description for RailPowerDlg.
	/// </summary>
	public class RailPowerDlg : System.Windows.Forms.Form {
		/// <summary>
		/// Only group on the form; the buttons sit outside it, on the form directly.
		/// </summary>
		private System.Windows.Forms.GroupBox   m_ogrp_rr60700;
		private System.Windows.Forms.TextBox    m_otxt_rr20003;
		private System.Windows.Forms.Label      m_olbl_rr20003;
		private System.Windows.Forms.TextBox    m_otxti_rr20005;
		private System.Windows.Forms.Label      m_olbl_rr20005;
		private System.Windows.Forms.Button     m_obtn_ok;
		private System.Windows.Forms.Button     m_obtn_security;
		private System.Windows.Forms.Button     m_obtn_cancel;
		private System.Windows.Forms.Button     m_obtn_help;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Constructor
		/// </summary>
		public RailPowerDlg() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Releases the container when disposing; base.Dispose then disposes the form and its
			// child controls.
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager  resources = new System.ComponentModel.ComponentResourceManager (typeof (RailPowerDlg));

			this.m_ogrp_rr60700 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20003 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr60700.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rr60700
			// 
			resources.ApplyResources (this.m_ogrp_rr60700, "m_ogrp_rr60700");
			this.m_ogrp_rr60700.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_rr60700.Controls.Add(this.m_olbl_rr20003);
			this.m_ogrp_rr60700.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_rr60700.Controls.Add(this.m_olbl_rr20005);
			this.m_ogrp_rr60700.Name = "m_ogrp_rr60700";
			this.m_ogrp_rr60700.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources (this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_olbl_rr20003
			// 
			resources.ApplyResources (this.m_olbl_rr20003, "m_olbl_rr20003");
			this.m_olbl_rr20003.Name = "m_olbl_rr20003";
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources (this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_olbl_rr20005
			// 
			resources.ApplyResources (this.m_olbl_rr20005, "m_olbl_rr20005");
			this.m_olbl_rr20005.Name = "m_olbl_rr20005";
			// 
			// m_obtn_security
			// 
			resources.ApplyResources (this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources (this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources (this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_obtn_help
			// 
			resources.ApplyResources (this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// RailPowerDlg
			// 
			resources.ApplyResources (this, "$this");
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_ogrp_rr60700);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_security);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RailPowerDlg";
			this.m_ogrp_rr60700.ResumeLayout(false);
			this.m_ogrp_rr60700.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
