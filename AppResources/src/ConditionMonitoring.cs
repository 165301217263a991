/*
 * Defines a fixed-size dialog with no minimize or maximize box, arranged as two group boxes above
 * OK, Cancel and Help buttons. The first group holds an IP address box, a text box and two labels,
 * and the second holds a single text box. InitializeComponent builds every control, then takes its
 * text, size and position from the form's resources.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.UTIL;

namespace AppResources
{
	/// <summary>
	/// Summary description for ConditionMonitoring.
	/// </summary>
	public class ConditionMonitoring : System.Windows.Forms.Form
	{
        private System.Windows.Forms.GroupBox m_ogrp_rr94585;
		/// <summary>
		/// Holds the IP address box, the text box and both labels.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr94584;
		private System.Windows.Forms.Label m_olbl_rr94583;
        private System.Windows.Forms.Label m_olbl_rr94582;
        private System.Windows.Forms.TextBox m_otxti_rr91295;
        private System.Windows.Forms.TextBox m_otxt_rr91436;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private CIPAddressTextBox m_oIPtxt_rr70065;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Unlike Condition, this dialog stays out of the taskbar.
		/// </summary>
		public ConditionMonitoring()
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
			// Managed parts are released only on an explicit dispose.
			if( disposing )
			{
				// InitializeComponent never creates components, so it stays null and base.Dispose
				// does the work.
				if(components != null)
					components.Dispose();
			}
			// The base call disposes the form and its child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionMonitoring));
            this.m_ogrp_rr94584 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr91295 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr94582 = new System.Windows.Forms.Label();
			this.m_olbl_rr94583 = new System.Windows.Forms.Label();
			this.m_ogrp_rr94585 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr91436 = new System.Windows.Forms.TextBox();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_oIPtxt_rr70065 = new CIPAddressTextBox();
			this.m_ogrp_rr94584.SuspendLayout();
			this.m_ogrp_rr94585.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rr94584
			// 
			resources.ApplyResources(this.m_ogrp_rr94584, "m_ogrp_rr94584");
			this.m_ogrp_rr94584.Controls.Add(this.m_oIPtxt_rr70065);
            this.m_ogrp_rr94584.Controls.Add(this.m_otxti_rr91295);
			this.m_ogrp_rr94584.Controls.Add(this.m_olbl_rr94582);
			this.m_ogrp_rr94584.Controls.Add(this.m_olbl_rr94583);
			this.m_ogrp_rr94584.Name = "m_ogrp_rr94584";
			this.m_ogrp_rr94584.TabStop = false;
			// 
			// m_otxti_rr91295
			// 
			resources.ApplyResources(this.m_otxti_rr91295, "m_otxti_rr91295");
			this.m_otxti_rr91295.Name = "m_otxti_rr91295";
			// 
			// m_olbl_rr94582
			// 
			resources.ApplyResources(this.m_olbl_rr94582, "m_olbl_rr94582");
			this.m_olbl_rr94582.Name = "m_olbl_rr94582";
			// 
			// m_olbl_rr94583
			// 
			resources.ApplyResources(this.m_olbl_rr94583, "m_olbl_rr94583");
			this.m_olbl_rr94583.Name = "m_olbl_rr94583";
			// 
			// m_ogrp_rr94585
			// 
			resources.ApplyResources(this.m_ogrp_rr94585, "m_ogrp_rr94585");
			this.m_ogrp_rr94585.Controls.Add(this.m_otxt_rr91436);
			this.m_ogrp_rr94585.Name = "m_ogrp_rr94585";
			this.m_ogrp_rr94585.TabStop = false;
			// 
			// m_otxt_rr91436
			// 
			resources.ApplyResources(this.m_otxt_rr91436, "m_otxt_rr91436");
			this.m_otxt_rr91436.Name = "m_otxt_rr91436";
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
			// m_oIPtxt_rr70065
			// 
			this.m_oIPtxt_rr70065.BackColor = System.Drawing.Color.White;
			this.m_oIPtxt_rr70065.IPAddressTextChanged = null;
			resources.ApplyResources(this.m_oIPtxt_rr70065, "m_oIPtxt_rr70065");
			this.m_oIPtxt_rr70065.m_sIPAddress = "0.0.0.0";
			this.m_oIPtxt_rr70065.Name = "m_oIPtxt_rr70065";
			// 
			// ConditionMonitoring
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr94585);
			this.Controls.Add(this.m_ogrp_rr94584);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConditionMonitoring";
			this.ShowInTaskbar = false;
			this.m_ogrp_rr94584.ResumeLayout(false);
			this.m_ogrp_rr94584.PerformLayout();
			this.m_ogrp_rr94585.ResumeLayout(false);
			this.m_ogrp_rr94585.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
