/*
 * Builds a fixed-border dialog with no maximize or minimize box. Every control is created in
 * InitializeComponent, which reads each control's text, position and size from the class's
 * resources under that control's name. Two group boxes hold one control each, and the address
 * group holds two label and text box pairs. The constructor runs InitializeComponent first, so
 * every control field is null until that call returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	public class IOModuleOutput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20015;
		private System.Windows.Forms.ComboBox m_ocmb_rr20015;
		private System.Windows.Forms.Button m_obtn_AutoNumbering;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public IOModuleOutput()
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
			// Managed parts are released only when this is called from Dispose, not from the
			// finalizer.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this check
				// skips the call.
				if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOModuleOutput));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20015 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20015 = new System.Windows.Forms.ComboBox();
            this.m_obtn_AutoNumbering = new System.Windows.Forms.Button();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20015.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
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
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            this.m_obtn_cancel.Click += new System.EventHandler(this.m_obtn_cancel_Click);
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
            // m_ogrp_rr20015
            // 
            resources.ApplyResources(this.m_ogrp_rr20015, "m_ogrp_rr20015");
            this.m_ogrp_rr20015.Controls.Add(this.m_ocmb_rr20015);
            this.m_ogrp_rr20015.Name = "m_ogrp_rr20015";
            this.m_ogrp_rr20015.TabStop = false;
            // 
            // m_ocmb_rr20015
            // 
            resources.ApplyResources(this.m_ocmb_rr20015, "m_ocmb_rr20015");
            this.m_ocmb_rr20015.Name = "m_ocmb_rr20015";
            // 
            // m_obtn_AutoNumbering
            // 
            resources.ApplyResources(this.m_obtn_AutoNumbering, "m_obtn_AutoNumbering");
            this.m_obtn_AutoNumbering.Name = "m_obtn_AutoNumbering";
            // 
            // IOModuleOutput
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_AutoNumbering);
            this.Controls.Add(this.m_ogrp_rr20015);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_Address);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IOModuleOutput";
            this.Load += new System.EventHandler(this.IOModuleOutput_Load);
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20015.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void m_obtn_cancel_Click(object sender, System.EventArgs e)
		{
		}

		private void IOModuleOutput_Load(object sender, System.EventArgs e)
		{
		}
	}
}
