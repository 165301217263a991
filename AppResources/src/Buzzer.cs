/*
 * A fixed-border dialog without minimize or maximize boxes holds four buttons and two group boxes,
 * each wrapping one text box. ComponentResourceManager applies each control's localizable
 * properties from the class's resources, keyed by the control's name, with "$this" for the form
 * itself.
 */
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Printing;
namespace AppResources
{
	/// <summary>
	/// Summary description for Buzzer.
	/// </summary>
	public class Buzzer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// Group box that contains m_otxt_rr20003; TabStop is turned off for it.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Buzzer()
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
			// Runs whether or not disposing is true, so the base Form still releases its own
			// resources.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Buzzer));
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_rr20005.SuspendLayout();
			this.SuspendLayout();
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
			// m_ogrp_rr20005
			// 
			resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
			this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
			this.m_ogrp_rr20005.TabStop = false;
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// Buzzer
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_rr20005);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Buzzer";
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_rr20005.ResumeLayout(false);
			this.m_ogrp_rr20005.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
