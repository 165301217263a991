/*
 * Builds a fixed-border dialog with four buttons and a group box holding three labels, three text
 * boxes and a check box. The properties of each control are loaded from this class's embedded
 * resources under its field name, and the form's own under "$this", so the code sets only names
 * and nesting.
 */
namespace AppResources
{
	using System.Windows.Forms;

	public class CoventionalModuleDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_groupBox1;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.Label m_olbl_rr20003;
		private System.Windows.Forms.Label m_olbl_rr20009;
		private System.Windows.Forms.Label m_olbl_rr20008;
		private System.Windows.Forms.TextBox m_otxti_rr20008;
		private System.Windows.Forms.TextBox m_otxti_rr20009;
		private System.Windows.Forms.CheckBox m_ochk_rr90920;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The constructor only builds the control tree; no event handlers are attached here.
		/// </summary>
		public CoventionalModuleDlg()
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
			// The designer container is released only on an explicit Dispose call, not from a
			// finalizer.
			if(disposing)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoventionalModuleDlg));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr90920 = new System.Windows.Forms.CheckBox();
			this.m_olbl_rr20008 = new System.Windows.Forms.Label();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20003 = new System.Windows.Forms.Label();
			this.m_otxti_rr20009 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr20008 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20009 = new System.Windows.Forms.Label();
			this.m_ogrp_groupBox1.SuspendLayout();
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
			// m_ogrp_groupBox1
			// 
			resources.ApplyResources(this.m_ogrp_groupBox1, "m_ogrp_groupBox1");
			this.m_ogrp_groupBox1.Controls.Add(this.m_ochk_rr90920);
			this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_rr20008);
			this.m_ogrp_groupBox1.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_rr20003);
			this.m_ogrp_groupBox1.Controls.Add(this.m_otxti_rr20009);
			this.m_ogrp_groupBox1.Controls.Add(this.m_otxti_rr20008);
			this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_rr20009);
			this.m_ogrp_groupBox1.Name = "m_ogrp_groupBox1";
			this.m_ogrp_groupBox1.TabStop = false;
			// 
			// m_ochk_rr90920
			// 
			resources.ApplyResources(this.m_ochk_rr90920, "m_ochk_rr90920");
			this.m_ochk_rr90920.Name = "m_ochk_rr90920";
			// 
			// m_olbl_rr20008
			// 
			resources.ApplyResources(this.m_olbl_rr20008, "m_olbl_rr20008");
			this.m_olbl_rr20008.Name = "m_olbl_rr20008";
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_olbl_rr20003
			// 
			resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
			this.m_olbl_rr20003.Name = "m_olbl_rr20003";
			this.m_olbl_rr20003.Tag = "";
			// 
			// m_otxti_rr20009
			// 
			resources.ApplyResources(this.m_otxti_rr20009, "m_otxti_rr20009");
			this.m_otxti_rr20009.Name = "m_otxti_rr20009";
			// 
			// m_otxti_rr20008
			// 
			resources.ApplyResources(this.m_otxti_rr20008, "m_otxti_rr20008");
			this.m_otxti_rr20008.Name = "m_otxti_rr20008";
			// 
			// m_olbl_rr20009
			// 
			resources.ApplyResources(this.m_olbl_rr20009, "m_olbl_rr20009");
			this.m_olbl_rr20009.Name = "m_olbl_rr20009";
			// 
			// CoventionalModuleDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_groupBox1);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "CoventionalModuleDlg";
			this.m_ogrp_groupBox1.ResumeLayout(false);
			this.m_ogrp_groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
