/*
 * Builds a fixed-size dialog with no maximize or minimize box, holding one checkbox inside a group
 * box and four buttons. All text and layout come from the form's resources through
 * ComponentResourceManager, and this class wires no events to any control.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace AppResources
{
	public class FATMgmt : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_MainGroupBox;
		private System.Windows.Forms.CheckBox m_ochk_rr20069;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FATMgmt()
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
				// Nothing in this class assigns components, so the check keeps Dispose from
				// throwing on a null reference.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppResources.FATMgmt));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr20069 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_MainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtn_security
			// 
			this.m_obtn_security.AccessibleDescription = null;
			this.m_obtn_security.AccessibleName = null;
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.BackgroundImage = null;
			this.m_obtn_security.Font = null;
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// m_obtn_cancel
			// 
			this.m_obtn_cancel.AccessibleDescription = null;
			this.m_obtn_cancel.AccessibleName = null;
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.BackgroundImage = null;
			this.m_obtn_cancel.Font = null;
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_obtn_ok
			// 
			this.m_obtn_ok.AccessibleDescription = null;
			this.m_obtn_ok.AccessibleName = null;
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.BackgroundImage = null;
			this.m_obtn_ok.Font = null;
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_obtn_help
			// 
			this.m_obtn_help.AccessibleDescription = null;
			this.m_obtn_help.AccessibleName = null;
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.BackgroundImage = null;
			this.m_obtn_help.Font = null;
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// m_ogrp_MainGroupBox
			// 
			this.m_ogrp_MainGroupBox.AccessibleDescription = null;
			this.m_ogrp_MainGroupBox.AccessibleName = null;
			resources.ApplyResources(this.m_ogrp_MainGroupBox, "m_ogrp_MainGroupBox");
			this.m_ogrp_MainGroupBox.BackgroundImage = null;
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_ochk_rr20069);
			this.m_ogrp_MainGroupBox.Font = null;
			this.m_ogrp_MainGroupBox.Name = "m_ogrp_MainGroupBox";
			this.m_ogrp_MainGroupBox.TabStop = false;
			// 
			// m_ochk_rr20069
			// 
			this.m_ochk_rr20069.AccessibleDescription = null;
			this.m_ochk_rr20069.AccessibleName = null;
			resources.ApplyResources(this.m_ochk_rr20069, "m_ochk_rr20069");
			this.m_ochk_rr20069.BackgroundImage = null;
			this.m_ochk_rr20069.Font = null;
			this.m_ochk_rr20069.Name = "m_ochk_rr20069";
			// 
			// FATMgmt
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.m_ogrp_MainGroupBox);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FATMgmt";
			this.m_ogrp_MainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
