
namespace AppResources
{
	public class Delay : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Delay()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Delay));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_olbl_Seconds = new System.Windows.Forms.Label();
			this.m_olbl_Range = new System.Windows.Forms.Label();
			this.m_otxti_rr64667 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr64667 = new System.Windows.Forms.Label();
			this.m_ogrp_MainGroupBox.SuspendLayout();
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
			// m_ogrp_MainGroupBox
			// 
			resources.ApplyResources(this.m_ogrp_MainGroupBox, "m_ogrp_MainGroupBox");
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_Seconds);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_Range);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_otxti_rr64667);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_rr64667);
			this.m_ogrp_MainGroupBox.Name = "m_ogrp_MainGroupBox";
			this.m_ogrp_MainGroupBox.TabStop = false;
			// 
			// m_olbl_Seconds
			// 
			resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
			this.m_olbl_Seconds.Name = "m_olbl_Seconds";
			// 
			// m_olbl_Range
			// 
			resources.ApplyResources(this.m_olbl_Range, "m_olbl_Range");
			this.m_olbl_Range.Name = "m_olbl_Range";
			// 
			// m_otxti_rr64667
			// 
			resources.ApplyResources(this.m_otxti_rr64667, "m_otxti_rr64667");
			this.m_otxti_rr64667.Name = "m_otxti_rr64667";
			// 
			// m_olbl_rr64667
			// 
			resources.ApplyResources(this.m_olbl_rr64667, "m_olbl_rr64667");
			this.m_olbl_rr64667.Name = "m_olbl_rr64667";
			// 
			// Delay
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_MainGroupBox);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Delay";
			this.m_ogrp_MainGroupBox.ResumeLayout(false);
			this.m_ogrp_MainGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_MainGroupBox;
		private System.Windows.Forms.TextBox m_otxti_rr64667;
		private System.Windows.Forms.Label m_olbl_rr64667;
		private System.Windows.Forms.Label m_olbl_Range;
		private System.Windows.Forms.Label m_olbl_Seconds;
	}
}
