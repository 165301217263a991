/*
 * Builds a fixed-size dialog with two text boxes and a check box, each in its own group box, plus
 * security, OK, cancel and help buttons. InitializeComponent creates the controls and applies
 * captions, positions and sizes from the resources by control name. It nests each control in its
 * group, then adds the groups and buttons to the form. No event handlers are wired. The form shows
 * no minimize or maximize box and stays out of the taskbar.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for AuxPower.
	/// </summary>
	public class AuxPower : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// This is the only control inside m_ogrp_properties.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_rr66752;
		private System.Windows.Forms.GroupBox m_ogrp_properties;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region Constructor and Destructor Routine

		/// <summary>
		/// Control fields are null until InitializeComponent runs.
		/// </summary>
		public AuxPower()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// No control registers with components, so it stays null here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Constructor and Destructor Routine

		#region Windows Form Designer generated code
		/// <summary>
		/// Captions, positions and sizes are read from the resources by control name. A renamed
		/// control keeps none of them until its resource keys are renamed as well.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuxPower));
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_properties = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr66752 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_properties.SuspendLayout();
			this.m_ogrp_rr20005.SuspendLayout();
			this.SuspendLayout();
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
			// m_ogrp_properties
			// 
			resources.ApplyResources(this.m_ogrp_properties, "m_ogrp_properties");
			this.m_ogrp_properties.Controls.Add(this.m_ochk_rr66752);
			this.m_ogrp_properties.Name = "m_ogrp_properties";
			this.m_ogrp_properties.TabStop = false;
			// 
			// m_ochk_rr66752
			// 
			resources.ApplyResources(this.m_ochk_rr66752, "m_ochk_rr66752");
			this.m_ochk_rr66752.Name = "m_ochk_rr66752";
			// 
			// m_ogrp_rr20005
			// 
			this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
			resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
			this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
			this.m_ogrp_rr20005.TabStop = false;
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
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
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_ogrp_properties);
			this.Controls.Add(this.m_ogrp_rr20005);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AuxPower";
			this.ShowInTaskbar = false;
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_properties.ResumeLayout(false);
			this.m_ogrp_rr20005.ResumeLayout(false);
			this.m_ogrp_rr20005.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
