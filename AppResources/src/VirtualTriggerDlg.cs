/*
 * Builds a fixed-border dialog window with four buttons and five group boxes, which hold text
 * boxes, labels, check boxes and a combo box. Each control's layout and text come from localized
 * resources. The shown code only creates the controls and disposes them, with no event handling.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace AppResources
{
	public class VirtualTriggerDlg : System.Windows.Forms.Form
	{
		#region UIControls
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_security;

		/// <summary>
		/// Each group box below has TabStop set to false, so keyboard focus skips the box and lands
		/// on the controls inside it.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;

		/// <summary>
		/// Holds two label and text-box pairs.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;

		/// <summary>
		/// Holds the four check boxes that follow.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_AllowedAdmin;
		private System.Windows.Forms.CheckBox m_ochk_rr20086;
		private System.Windows.Forms.CheckBox m_ochk_rr20087;
		private System.Windows.Forms.CheckBox m_ochk_rr20079;
		private System.Windows.Forms.CheckBox m_ochk_rr20077;

		private System.Windows.Forms.GroupBox m_ogrp_rr20010;
		private System.Windows.Forms.ComboBox m_ocmb_rr20010;
		private System.Windows.Forms.GroupBox m_ogrp_rr90924;
		private System.Windows.Forms.TextBox m_otxti_rr90924;

		#endregion

		/// <summary>
		/// Never assigned here, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VirtualTriggerDlg()
		{
			// Control fields are null until this runs.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// Runs on every path, because the child controls added to Controls are released by the
			// base class.
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Sizes, positions and texts come from the localized resources, looked up by each
		/// control's name string. Renaming a control without renaming its resource keys leaves it
		/// at default size, position and text.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualTriggerDlg));
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr90924 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr90924 = new System.Windows.Forms.TextBox();
			this.m_ogrp_address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr20086 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20087 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20010 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_rr90924.SuspendLayout();
			this.m_ogrp_address.SuspendLayout();
			this.m_ogrp_AllowedAdmin.SuspendLayout();
			this.m_ogrp_rr20010.SuspendLayout();
			this.SuspendLayout();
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
			// m_obtn_security
			// 
			this.m_obtn_security.AccessibleDescription = null;
			this.m_obtn_security.AccessibleName = null;
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.BackgroundImage = null;
			this.m_obtn_security.Font = null;
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// m_ogrp_rr20003
			// 
			this.m_ogrp_rr20003.AccessibleDescription = null;
			this.m_ogrp_rr20003.AccessibleName = null;
			resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
			this.m_ogrp_rr20003.BackgroundImage = null;
			this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_rr20003.Font = null;
			this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			this.m_ogrp_rr20003.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			this.m_otxt_rr20003.AccessibleDescription = null;
			this.m_otxt_rr20003.AccessibleName = null;
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.BackgroundImage = null;
			this.m_otxt_rr20003.Font = null;
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_ogrp_rr90924
			// 
			this.m_ogrp_rr90924.AccessibleDescription = null;
			this.m_ogrp_rr90924.AccessibleName = null;
			resources.ApplyResources(this.m_ogrp_rr90924, "m_ogrp_rr90924");
			this.m_ogrp_rr90924.BackgroundImage = null;
			this.m_ogrp_rr90924.Controls.Add(this.m_otxti_rr90924);
			this.m_ogrp_rr90924.Font = null;
			this.m_ogrp_rr90924.Name = "m_ogrp_rr90924";
			this.m_ogrp_rr90924.TabStop = false;
			// 
			// m_otxti_rr90924
			// 
			this.m_otxti_rr90924.AccessibleDescription = null;
			this.m_otxti_rr90924.AccessibleName = null;
			resources.ApplyResources(this.m_otxti_rr90924, "m_otxti_rr90924");
			this.m_otxti_rr90924.BackgroundImage = null;
			this.m_otxti_rr90924.Font = null;
			this.m_otxti_rr90924.Name = "m_otxti_rr90924";
			// 
			// m_ogrp_address
			// 
			this.m_ogrp_address.AccessibleDescription = null;
			this.m_ogrp_address.AccessibleName = null;
			resources.ApplyResources(this.m_ogrp_address, "m_ogrp_address");
			this.m_ogrp_address.BackgroundImage = null;
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20012);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20012);
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20005);
			this.m_ogrp_address.Font = null;
			this.m_ogrp_address.Name = "m_ogrp_address";
			this.m_ogrp_address.TabStop = false;
			// 
			// m_otxti_rr20012
			// 
			this.m_otxti_rr20012.AccessibleDescription = null;
			this.m_otxti_rr20012.AccessibleName = null;
			resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
			this.m_otxti_rr20012.BackgroundImage = null;
			this.m_otxti_rr20012.Font = null;
			this.m_otxti_rr20012.Name = "m_otxti_rr20012";
			// 
			// m_olbl_rr20012
			// 
			this.m_olbl_rr20012.AccessibleDescription = null;
			this.m_olbl_rr20012.AccessibleName = null;
			resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
			this.m_olbl_rr20012.Font = null;
			this.m_olbl_rr20012.Name = "m_olbl_rr20012";
			// 
			// m_otxti_rr20005
			// 
			this.m_otxti_rr20005.AccessibleDescription = null;
			this.m_otxti_rr20005.AccessibleName = null;
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.BackgroundImage = null;
			this.m_otxti_rr20005.Font = null;
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_olbl_rr20005
			// 
			this.m_olbl_rr20005.AccessibleDescription = null;
			this.m_olbl_rr20005.AccessibleName = null;
			resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
			this.m_olbl_rr20005.Font = null;
			this.m_olbl_rr20005.Name = "m_olbl_rr20005";
			// 
			// m_ogrp_AllowedAdmin
			// 
			this.m_ogrp_AllowedAdmin.AccessibleDescription = null;
			this.m_ogrp_AllowedAdmin.AccessibleName = null;
			resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
			this.m_ogrp_AllowedAdmin.BackgroundImage = null;
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20086);
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20087);
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20079);
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20077);
			this.m_ogrp_AllowedAdmin.Font = null;
			this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
			this.m_ogrp_AllowedAdmin.TabStop = false;
			// 
			// m_ochk_rr20086
			// 
			this.m_ochk_rr20086.AccessibleDescription = null;
			this.m_ochk_rr20086.AccessibleName = null;
			resources.ApplyResources(this.m_ochk_rr20086, "m_ochk_rr20086");
			this.m_ochk_rr20086.BackgroundImage = null;
			this.m_ochk_rr20086.Font = null;
			this.m_ochk_rr20086.Name = "m_ochk_rr20086";
			// 
			// m_ochk_rr20087
			// 
			this.m_ochk_rr20087.AccessibleDescription = null;
			this.m_ochk_rr20087.AccessibleName = null;
			resources.ApplyResources(this.m_ochk_rr20087, "m_ochk_rr20087");
			this.m_ochk_rr20087.BackgroundImage = null;
			this.m_ochk_rr20087.Font = null;
			this.m_ochk_rr20087.Name = "m_ochk_rr20087";
			// 
			// m_ochk_rr20079
			// 
			this.m_ochk_rr20079.AccessibleDescription = null;
			this.m_ochk_rr20079.AccessibleName = null;
			resources.ApplyResources(this.m_ochk_rr20079, "m_ochk_rr20079");
			this.m_ochk_rr20079.BackgroundImage = null;
			this.m_ochk_rr20079.Font = null;
			this.m_ochk_rr20079.Name = "m_ochk_rr20079";
			// 
			// m_ochk_rr20077
			// 
			this.m_ochk_rr20077.AccessibleDescription = null;
			this.m_ochk_rr20077.AccessibleName = null;
			resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
			this.m_ochk_rr20077.BackgroundImage = null;
			this.m_ochk_rr20077.Font = null;
			this.m_ochk_rr20077.Name = "m_ochk_rr20077";
			// 
			// m_ogrp_rr20010
			// 
			this.m_ogrp_rr20010.AccessibleDescription = null;
			this.m_ogrp_rr20010.AccessibleName = null;
			resources.ApplyResources(this.m_ogrp_rr20010, "m_ogrp_rr20010");
			this.m_ogrp_rr20010.BackgroundImage = null;
			this.m_ogrp_rr20010.Controls.Add(this.m_ocmb_rr20010);
			this.m_ogrp_rr20010.Font = null;
			this.m_ogrp_rr20010.Name = "m_ogrp_rr20010";
			this.m_ogrp_rr20010.TabStop = false;
			// 
			// m_ocmb_rr20010
			// 
			this.m_ocmb_rr20010.AccessibleDescription = null;
			this.m_ocmb_rr20010.AccessibleName = null;
			resources.ApplyResources(this.m_ocmb_rr20010, "m_ocmb_rr20010");
			this.m_ocmb_rr20010.BackgroundImage = null;
			this.m_ocmb_rr20010.Font = null;
			this.m_ocmb_rr20010.Name = "m_ocmb_rr20010";
			// 
			// VirtualTriggerDlg
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.m_ogrp_AllowedAdmin);
			this.Controls.Add(this.m_ogrp_rr20010);
			this.Controls.Add(this.m_ogrp_rr90924);
			this.Controls.Add(this.m_ogrp_address);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VirtualTriggerDlg";
			this.ShowInTaskbar = false;
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_rr90924.ResumeLayout(false);
			this.m_ogrp_rr90924.PerformLayout();
			this.m_ogrp_address.ResumeLayout(false);
			this.m_ogrp_address.PerformLayout();
			this.m_ogrp_AllowedAdmin.ResumeLayout(false);
			this.m_ogrp_rr20010.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	  }

  }
