/*
 * Builds a fixed-border dialog, hidden from the taskbar, with OK and Cancel buttons and one group
 * box holding a check box, a text box and two labels. InitializeComponent creates each control and
 * applies its text and layout from the class's resources, keyed by the control's name.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	public class IntermediateAlarmStorage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.GroupBox m_ogrp_Alarm_verification;
        private Label m_olbl_seconds;
        private TextBox m_otxti_rr62461;
        private Label m_olbl_rr62461;
        private CheckBox m_ochk_rr62460;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;

		public IntermediateAlarmStorage()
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
			// Only a call from Dispose, not the finalizer, releases the component container. It
			// stays null here because InitializeComponent never sets it.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntermediateAlarmStorage));
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_Alarm_verification = new System.Windows.Forms.GroupBox();
            this.m_olbl_seconds = new System.Windows.Forms.Label();
            this.m_otxti_rr62461 = new System.Windows.Forms.TextBox();
            this.m_ochk_rr62460 = new System.Windows.Forms.CheckBox();
            this.m_olbl_rr62461 = new System.Windows.Forms.Label();
            this.m_ogrp_Alarm_verification.SuspendLayout();
            this.SuspendLayout();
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
            // m_ogrp_Alarm_verification
            // 
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_seconds);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_otxti_rr62461);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_ochk_rr62460);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_rr62461);
            resources.ApplyResources(this.m_ogrp_Alarm_verification, "m_ogrp_Alarm_verification");
            this.m_ogrp_Alarm_verification.Name = "m_ogrp_Alarm_verification";
            this.m_ogrp_Alarm_verification.TabStop = false;
            // 
            // m_olbl_seconds
            // 
            resources.ApplyResources(this.m_olbl_seconds, "m_olbl_seconds");
            this.m_olbl_seconds.Name = "m_olbl_seconds";
            // 
            // m_otxti_rr62461
            // 
            resources.ApplyResources(this.m_otxti_rr62461, "m_otxti_rr62461");
            this.m_otxti_rr62461.Name = "m_otxti_rr62461";
            // 
            // m_ochk_rr62460
            // 
            resources.ApplyResources(this.m_ochk_rr62460, "m_ochk_rr62460");
            this.m_ochk_rr62460.Name = "m_ochk_rr62460";
            // 
            // m_olbl_rr62461
            // 
            resources.ApplyResources(this.m_olbl_rr62461, "m_olbl_rr62461");
            this.m_olbl_rr62461.Name = "m_olbl_rr62461";
            this.m_olbl_rr62461.Tag = "";
            // 
            // IntermediateAlarmStorage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_ogrp_Alarm_verification);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntermediateAlarmStorage";
            this.ShowInTaskbar = false;
            this.m_ogrp_Alarm_verification.ResumeLayout(false);
            this.m_ogrp_Alarm_verification.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
