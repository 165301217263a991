using System;
namespace AppResources
{
	/// <summary>
	/// Summary description for MainPowerDlg.
	/// </summary>
	public class MainPowerDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.Label m_olbl_rrUnit;
		private System.Windows.Forms.GroupBox m_ogrp_rr67301;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr67301;
		private System.Windows.Forms.GroupBox m_ogrp_rr67300;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Constructor
		/// </summary>
		public MainPowerDlg()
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
			if (disposing && (components != null))
			{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPowerDlg));
			this.m_ogrp_rr67300 = new System.Windows.Forms.GroupBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr67301 = new System.Windows.Forms.GroupBox();
			this.m_olbl_rrUnit = new System.Windows.Forms.Label();
			this.m_otxti_rr67301 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr67300.SuspendLayout();
			this.m_ogrp_rr67301.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rr67300
			// 
			this.m_ogrp_rr67300.Controls.Add(this.m_olbl_rr20005);
			this.m_ogrp_rr67300.Controls.Add(this.m_otxti_rr20005);
			resources.ApplyResources(this.m_ogrp_rr67300, "m_ogrp_rr67300");
			this.m_ogrp_rr67300.Name = "m_ogrp_rr67300";
			this.m_ogrp_rr67300.TabStop = false;
			// 
			// m_olbl_rr20005
			// 
			resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
			this.m_olbl_rr20005.Name = "m_olbl_rr20005";
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_ogrp_rr67301
			// 
			resources.ApplyResources(this.m_ogrp_rr67301, "m_ogrp_rr67301");
			this.m_ogrp_rr67301.Controls.Add(this.m_olbl_rrUnit);
			this.m_ogrp_rr67301.Controls.Add(this.m_otxti_rr67301);
			this.m_ogrp_rr67301.Name = "m_ogrp_rr67301";
			this.m_ogrp_rr67301.TabStop = false;
			// 
			// m_olbl_rrUnit
			// 
			resources.ApplyResources(this.m_olbl_rrUnit, "m_olbl_rrUnit");
			this.m_olbl_rrUnit.Name = "m_olbl_rrUnit";
			// 
			// m_otxti_rr67301
			// 
			resources.ApplyResources(this.m_otxti_rr67301, "m_otxti_rr67301");
			this.m_otxti_rr67301.Name = "m_otxti_rr67301";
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
			this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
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
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_rr67301);
			this.Controls.Add(this.m_ogrp_rr67300);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MainPowerDlg";
			this.Load += new System.EventHandler(this.MainPowerDlg_Load);
			this.m_ogrp_rr67300.ResumeLayout(false);
			this.m_ogrp_rr67300.PerformLayout();
			this.m_ogrp_rr67301.ResumeLayout(false);
			this.m_ogrp_rr67301.PerformLayout();
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void MainPowerDlg_Load(object sender, System.EventArgs e)
		{
		}

		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{

		}
	}
}
