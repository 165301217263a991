/*
 * Builds a fixed-size dialog whose group boxes hold text boxes, check boxes, labels and buttons,
 * with the text, positions and sizes of each control loaded from the form's resources by name in
 * InitializeComponent.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace AppResources
{
	/// <summary>
	/// Dialog to retrieve parameters relevant to Remote Connection.
	/// </summary>
	public partial class Transfer_RemoteConnection : Form
	{
		public Transfer_RemoteConnection()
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
			// The components container is only ever null here, so this guard skips disposal.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base Form disposes the child controls added in InitializeComponent.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Transfer_RemoteConnection));
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20012 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_ogrp_Teleservice = new System.Windows.Forms.GroupBox();
            this.m_ogrp_CallbackNumbers = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr67069 = new System.Windows.Forms.TextBox();
            this.m_otxt_rr67068 = new System.Windows.Forms.TextBox();
            this.m_otxt_rr67067 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr67069 = new System.Windows.Forms.Label();
            this.m_olbl_rr67068 = new System.Windows.Forms.Label();
            this.m_olbl_rr67067 = new System.Windows.Forms.Label();
            this.m_ochk_rr67054 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr67052 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr67053 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr67055 = new System.Windows.Forms.CheckBox();
            this.m_obtn_Modem = new System.Windows.Forms.Button();
            this.m_obtn_Advanced = new System.Windows.Forms.Button();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20012.SuspendLayout();
            this.m_ogrp_Teleservice.SuspendLayout();
            this.m_ogrp_CallbackNumbers.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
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
            // m_ogrp_rr20012
            // 
            this.m_ogrp_rr20012.Controls.Add(this.m_otxti_rr20012);
            resources.ApplyResources(this.m_ogrp_rr20012, "m_ogrp_rr20012");
            this.m_ogrp_rr20012.Name = "m_ogrp_rr20012";
            this.m_ogrp_rr20012.TabStop = false;
            // 
            // m_otxti_rr20012
            // 
            resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
            this.m_otxti_rr20012.Name = "m_otxti_rr20012";
            // 
            // m_ogrp_Teleservice
            // 
            resources.ApplyResources(this.m_ogrp_Teleservice, "m_ogrp_Teleservice");
            this.m_ogrp_Teleservice.Controls.Add(this.m_ogrp_CallbackNumbers);
            this.m_ogrp_Teleservice.Controls.Add(this.m_ochk_rr67054);
            this.m_ogrp_Teleservice.Controls.Add(this.m_ochk_rr67052);
            this.m_ogrp_Teleservice.Controls.Add(this.m_ochk_rr67053);
            this.m_ogrp_Teleservice.Controls.Add(this.m_ochk_rr67055);
            this.m_ogrp_Teleservice.Controls.Add(this.m_obtn_Modem);
            this.m_ogrp_Teleservice.Controls.Add(this.m_obtn_Advanced);
            this.m_ogrp_Teleservice.Name = "m_ogrp_Teleservice";
            this.m_ogrp_Teleservice.TabStop = false;
            // 
            // m_ogrp_CallbackNumbers
            // 
            resources.ApplyResources(this.m_ogrp_CallbackNumbers, "m_ogrp_CallbackNumbers");
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_otxt_rr67069);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_otxt_rr67068);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_otxt_rr67067);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_olbl_rr67069);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_olbl_rr67068);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_olbl_rr67067);
            this.m_ogrp_CallbackNumbers.Name = "m_ogrp_CallbackNumbers";
            this.m_ogrp_CallbackNumbers.TabStop = false;
            // 
            // m_otxt_rr67069
            // 
            resources.ApplyResources(this.m_otxt_rr67069, "m_otxt_rr67069");
            this.m_otxt_rr67069.Name = "m_otxt_rr67069";
            // 
            // m_otxt_rr67068
            // 
            resources.ApplyResources(this.m_otxt_rr67068, "m_otxt_rr67068");
            this.m_otxt_rr67068.Name = "m_otxt_rr67068";
            // 
            // m_otxt_rr67067
            // 
            resources.ApplyResources(this.m_otxt_rr67067, "m_otxt_rr67067");
            this.m_otxt_rr67067.Name = "m_otxt_rr67067";
            // 
            // m_olbl_rr67069
            // 
            resources.ApplyResources(this.m_olbl_rr67069, "m_olbl_rr67069");
            this.m_olbl_rr67069.Name = "m_olbl_rr67069";
            // 
            // m_olbl_rr67068
            // 
            resources.ApplyResources(this.m_olbl_rr67068, "m_olbl_rr67068");
            this.m_olbl_rr67068.Name = "m_olbl_rr67068";
            // 
            // m_olbl_rr67067
            // 
            resources.ApplyResources(this.m_olbl_rr67067, "m_olbl_rr67067");
            this.m_olbl_rr67067.Name = "m_olbl_rr67067";
            // 
            // m_ochk_rr67054
            // 
            resources.ApplyResources(this.m_ochk_rr67054, "m_ochk_rr67054");
            this.m_ochk_rr67054.Name = "m_ochk_rr67054";
            // 
            // m_ochk_rr67052
            // 
            resources.ApplyResources(this.m_ochk_rr67052, "m_ochk_rr67052");
            this.m_ochk_rr67052.Name = "m_ochk_rr67052";
            // 
            // m_ochk_rr67053
            // 
            resources.ApplyResources(this.m_ochk_rr67053, "m_ochk_rr67053");
            this.m_ochk_rr67053.Name = "m_ochk_rr67053";
            // 
            // m_ochk_rr67055
            // 
            resources.ApplyResources(this.m_ochk_rr67055, "m_ochk_rr67055");
            this.m_ochk_rr67055.Name = "m_ochk_rr67055";
            // 
            // m_obtn_Modem
            // 
            resources.ApplyResources(this.m_obtn_Modem, "m_obtn_Modem");
            this.m_obtn_Modem.Name = "m_obtn_Modem";
            // 
            // m_obtn_Advanced
            // 
            resources.ApplyResources(this.m_obtn_Advanced, "m_obtn_Advanced");
            this.m_obtn_Advanced.Name = "m_obtn_Advanced";
            // 
            // Transfer_RemoteConnection
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_Teleservice);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr20012);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_security);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Transfer_RemoteConnection";
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20012.ResumeLayout(false);
            this.m_ogrp_rr20012.PerformLayout();
            this.m_ogrp_Teleservice.ResumeLayout(false);
            this.m_ogrp_CallbackNumbers.ResumeLayout(false);
            this.m_ogrp_CallbackNumbers.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
