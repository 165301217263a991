/*
 * Builds a fixed-size dialog whose controls are all created in InitializeComponent and then take
 * their text, size and position from the form's resources. The controls sit in group boxes: one
 * text box, four check boxes, an address group with two labelled text boxes, another text box and
 * a combo box, plus four buttons on the form itself. Main can launch the dialog as its own
 * program.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for Mss400Dlg.
	/// </summary>
	public class Mss400Dlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each field is null until InitializeComponent runs, and each one's layout comes from the
		/// resource entry whose key matches the string passed to ApplyResources.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20011;
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.CheckBox m_ochk_rr61151;
		private System.Windows.Forms.CheckBox m_ochk_rr61152;
		private System.Windows.Forms.CheckBox m_ochk_rr61153;
		private System.Windows.Forms.CheckBox m_ochk_rr20077;
		private System.Windows.Forms.GroupBox m_ogrp_Administrations;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20011;
		private System.Windows.Forms.GroupBox m_ogrp_rr20025;
		private System.Windows.Forms.ComboBox m_ocmb_rr20025;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, since every control field stays null until it does.
		/// </summary>
		public Mss400Dlg()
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
			// Owned components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base Dispose runs in both cases, so the form's own resources are always
			// released.
			base.Dispose( disposing );
		}


		/// <summary>
		/// The main entry point for the application.
		/// </summary>

		[STAThread]
		static void Main() 
		{
			// Application.Run blocks in this thread's message loop until the dialog closes, and
			// Windows Forms needs the STAThread apartment.
			Application.Run(new Mss400Dlg());
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mss400Dlg));
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Administrations = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr61153 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61152 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61151 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20025 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20025 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_Administrations.SuspendLayout();
			this.m_ogrp_Address.SuspendLayout();
			this.m_ogrp_rr20011.SuspendLayout();
			this.m_ogrp_rr20025.SuspendLayout();
			this.SuspendLayout();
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
			this.m_obtn_help.Click += new System.EventHandler(this.m_obtn_help_Click);
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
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
			// m_ogrp_Administrations
			// 
			resources.ApplyResources(this.m_ogrp_Administrations, "m_ogrp_Administrations");
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61153);
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61152);
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61151);
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr20077);
			this.m_ogrp_Administrations.Name = "m_ogrp_Administrations";
			this.m_ogrp_Administrations.TabStop = false;
			// 
			// m_ochk_rr61153
			// 
			resources.ApplyResources(this.m_ochk_rr61153, "m_ochk_rr61153");
			this.m_ochk_rr61153.Name = "m_ochk_rr61153";
			// 
			// m_ochk_rr61152
			// 
			resources.ApplyResources(this.m_ochk_rr61152, "m_ochk_rr61152");
			this.m_ochk_rr61152.Name = "m_ochk_rr61152";
			this.m_ochk_rr61152.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// m_ochk_rr61151
			// 
			resources.ApplyResources(this.m_ochk_rr61151, "m_ochk_rr61151");
			this.m_ochk_rr61151.Name = "m_ochk_rr61151";
			// 
			// m_ochk_rr20077
			// 
			resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
			this.m_ochk_rr20077.Name = "m_ochk_rr20077";
			// 
			// m_ogrp_Address
			// 
			this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
			this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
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
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_olbl_rr20012
			// 
			resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
			this.m_olbl_rr20012.Name = "m_olbl_rr20012";
			// 
			// m_olbl_rr20005
			// 
			resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
			this.m_olbl_rr20005.Name = "m_olbl_rr20005";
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
			this.m_otxti_rr20011.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// m_ogrp_rr20025
			// 
			resources.ApplyResources(this.m_ogrp_rr20025, "m_ogrp_rr20025");
			this.m_ogrp_rr20025.Controls.Add(this.m_ocmb_rr20025);
			this.m_ogrp_rr20025.Name = "m_ogrp_rr20025";
			this.m_ogrp_rr20025.TabStop = false;
			// 
			// m_ocmb_rr20025
			// 
			resources.ApplyResources(this.m_ocmb_rr20025, "m_ocmb_rr20025");
			this.m_ocmb_rr20025.Name = "m_ocmb_rr20025";
			// 
			// Mss400Dlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_rr20025);
			this.Controls.Add(this.m_ogrp_rr20011);
			this.Controls.Add(this.m_ogrp_Address);
			this.Controls.Add(this.m_ogrp_Administrations);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Mss400Dlg";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Mss400Dlg_Load);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_Administrations.ResumeLayout(false);
			this.m_ogrp_Address.ResumeLayout(false);
			this.m_ogrp_Address.PerformLayout();
			this.m_ogrp_rr20011.ResumeLayout(false);
			this.m_ogrp_rr20011.PerformLayout();
			this.m_ogrp_rr20025.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Attached to TextChanged on m_otxti_rr20011, so it fires on typed and programmatic
		/// changes.
		/// </summary>
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Attached to CheckedChanged on m_ochk_rr61152.
		/// </summary>
		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs once before the dialog is first shown, after all controls exist.
		/// </summary>
		private void Mss400Dlg_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Attached to the Click event of the help button.
		/// </summary>
		private void m_obtn_help_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Attached to the Click event of the OK button.
		/// </summary>
		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{
			
		}
	}
}
