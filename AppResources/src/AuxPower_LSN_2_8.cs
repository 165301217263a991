/*
 * Builds a dialog whose controls take their captions, positions and sizes from the resources by
 * control name. InitializeComponent puts one text box in each of m_ogrp_rr20003 and
 * m_ogrp_rr20005, and a text box and the m_olbl_Amps label in m_ogrp_rr63482. It then adds these
 * groups and five buttons to the form. No event handlers are wired. The minimize and maximize
 * boxes are hidden, while border style and taskbar display are left to the resources or the Form
 * defaults.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for AuxPower_LSN_2_8.
	/// </summary>
	public class AuxPower_LSN_2_8 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.TextBox m_otxti_rr90917;
		private System.Windows.Forms.Label m_olbl_Amps;
		private System.Windows.Forms.Button m_obtn_LineSupervision;
		/// <summary>
		/// This group holds the m_otxti_rr90917 text box and the m_olbl_Amps label, so both move
		/// with it.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr63482;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region Constructor and Destructor Routine

		/// <summary>
		/// Control fields stay null until InitializeComponent has run.
		/// </summary>
		public AuxPower_LSN_2_8()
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
				// Nothing registers with components, so it stays null.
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
		/// Captions, positions and sizes are read from the resources by control name. Renaming a
		/// control also means renaming its resource keys.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuxPower_LSN_2_8));
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_otxti_rr90917 = new System.Windows.Forms.TextBox();
			this.m_olbl_Amps = new System.Windows.Forms.Label();
			this.m_obtn_LineSupervision = new System.Windows.Forms.Button();
			this.m_ogrp_rr63482 = new System.Windows.Forms.GroupBox();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_rr20005.SuspendLayout();
			this.m_ogrp_rr63482.SuspendLayout();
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
			// m_otxti_rr90917
			// 
			resources.ApplyResources(this.m_otxti_rr90917, "m_otxti_rr90917");
			this.m_otxti_rr90917.Name = "m_otxti_rr90917";
			// 
			// m_olbl_Amps
			// 
			resources.ApplyResources(this.m_olbl_Amps, "m_olbl_Amps");
			this.m_olbl_Amps.Name = "m_olbl_Amps";
			// 
			// m_obtn_LineSupervision
			// 
			resources.ApplyResources(this.m_obtn_LineSupervision, "m_obtn_LineSupervision");
			this.m_obtn_LineSupervision.Name = "m_obtn_LineSupervision";
			// 
			// m_ogrp_rr63482
			// 
			resources.ApplyResources(this.m_ogrp_rr63482, "m_ogrp_rr63482");
			this.m_ogrp_rr63482.Controls.Add(this.m_otxti_rr90917);
			this.m_ogrp_rr63482.Controls.Add(this.m_olbl_Amps);
			this.m_ogrp_rr63482.Name = "m_ogrp_rr63482";
			this.m_ogrp_rr63482.TabStop = false;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_LineSupervision);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_rr20005);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr63482);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AuxPower_LSN_2_8";
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_rr20005.ResumeLayout(false);
			this.m_ogrp_rr20005.PerformLayout();
			this.m_ogrp_rr63482.ResumeLayout(false);
			this.m_ogrp_rr63482.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
