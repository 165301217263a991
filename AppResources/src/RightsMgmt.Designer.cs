namespace AppResources 
{
	using System.Windows.Forms; 

	public class RightsMgmt : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.GroupBox m_ogrp_MainGroupBox;
		private System.Windows.Forms.CheckBox m_ochk_rr69453;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public RightsMgmt()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightsMgmt));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr69453 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_MainGroupBox.SuspendLayout();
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
			// 
			// m_ogrp_MainGroupBox
			// 
			resources.ApplyResources(this.m_ogrp_MainGroupBox, "m_ogrp_MainGroupBox");
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_ochk_rr69453);
			this.m_ogrp_MainGroupBox.Name = "m_ogrp_MainGroupBox";
			this.m_ogrp_MainGroupBox.TabStop = false;
			// 
			// m_ochk_rr69453
			// 
			resources.ApplyResources(this.m_ochk_rr69453, "m_ochk_rr69453");
			this.m_ochk_rr69453.Name = "m_ochk_rr69453";
			// 
			// RightsMgmt
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_MainGroupBox);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RightsMgmt";
			this.m_ogrp_MainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
