/*
 * Builds a dialog whose controls take their captions, positions and sizes from the resources by
 * control name. InitializeComponent puts a check box, a text box and an empty group inside
 * m_ogrp_PowerOutProperties. It puts two text boxes and four labels inside m_ogrp_MaxCurrent and
 * one text box inside m_ogrp_rr20003. It then adds these groups and four buttons to the form.
 * Three handlers are wired: Enter on two groups and TextChanged on m_otxt_rr20003. FormBorderStyle
 * and ShowInTaskbar are not set in code, so they keep whatever the resources or the Form defaults
 * give.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace AppResources
{
	/// <summary>
	/// Summary description for AuxPower_BCMB.
	/// </summary>
	public class AuxPower_BCMB : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox m_ogrp_PowerOutProperties;
		/// <summary>
		/// The box starts ticked every time the dialog is created. Checked and CheckState are both
		/// set, so they agree.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_rr63484;
		private System.Windows.Forms.Label m_olbl_Amps1;
		private System.Windows.Forms.Label m_olbl_rr63482;
		private System.Windows.Forms.Label m_olbl_Amps2;
		private System.Windows.Forms.Label m_olbl_rr63480;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		/// <summary>
		/// This text box is a direct child of m_ogrp_PowerOutProperties. It sits beside
		/// m_ogrp_rr20005, which holds no controls. Code that searches the group's Controls must
		/// look in the outer group.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.GroupBox m_ogrp_MaxCurrent;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr90917;
		private System.Windows.Forms.TextBox m_otxti_rr90918;
		private System.Windows.Forms.Button m_obtn_LineSupervision;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region Constructor and Destructor Routine

		/// <summary>
		/// Every control field is null until InitializeComponent returns.
		/// </summary>
		public AuxPower_BCMB()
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
				// components is never filled, so it stays null.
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
		/// Captions, positions and sizes come from the resources, keyed by each control's name
		/// string. A rename needs matching resource keys. Child groups are resumed before the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuxPower_BCMB));
			this.m_ogrp_PowerOutProperties = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr63484 = new System.Windows.Forms.CheckBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
			this.m_ogrp_MaxCurrent = new System.Windows.Forms.GroupBox();
			this.m_olbl_Amps1 = new System.Windows.Forms.Label();
			this.m_otxti_rr90917 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr63482 = new System.Windows.Forms.Label();
			this.m_olbl_Amps2 = new System.Windows.Forms.Label();
			this.m_olbl_rr63480 = new System.Windows.Forms.Label();
			this.m_otxti_rr90918 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_LineSupervision = new System.Windows.Forms.Button();
			this.m_ogrp_PowerOutProperties.SuspendLayout();
			this.m_ogrp_MaxCurrent.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_PowerOutProperties
			// 
			resources.ApplyResources(this.m_ogrp_PowerOutProperties, "m_ogrp_PowerOutProperties");
			this.m_ogrp_PowerOutProperties.Controls.Add(this.m_ochk_rr63484);
			this.m_ogrp_PowerOutProperties.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_PowerOutProperties.Controls.Add(this.m_ogrp_rr20005);
			this.m_ogrp_PowerOutProperties.Name = "m_ogrp_PowerOutProperties";
			this.m_ogrp_PowerOutProperties.TabStop = false;
			// 
			// m_ochk_rr63484
			// 
			this.m_ochk_rr63484.Checked = true;
			this.m_ochk_rr63484.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.m_ochk_rr63484, "m_ochk_rr63484");
			this.m_ochk_rr63484.Name = "m_ochk_rr63484";
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_ogrp_rr20005
			// 
			resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
			this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
			this.m_ogrp_rr20005.TabStop = false;
			// 
			// m_ogrp_MaxCurrent
			// 
			resources.ApplyResources(this.m_ogrp_MaxCurrent, "m_ogrp_MaxCurrent");
			this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_Amps1);
			this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_rr90917);
			this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_rr63482);
			this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_Amps2);
			this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_rr63480);
			this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_rr90918);
			this.m_ogrp_MaxCurrent.Name = "m_ogrp_MaxCurrent";
			this.m_ogrp_MaxCurrent.TabStop = false;
			this.m_ogrp_MaxCurrent.Enter += new System.EventHandler(this.m_ogrp_MaxCurrent_Enter);
			// 
			// m_olbl_Amps1
			// 
			resources.ApplyResources(this.m_olbl_Amps1, "m_olbl_Amps1");
			this.m_olbl_Amps1.Name = "m_olbl_Amps1";
			// 
			// m_otxti_rr90917
			// 
			resources.ApplyResources(this.m_otxti_rr90917, "m_otxti_rr90917");
			this.m_otxti_rr90917.Name = "m_otxti_rr90917";
			// 
			// m_olbl_rr63482
			// 
			resources.ApplyResources(this.m_olbl_rr63482, "m_olbl_rr63482");
			this.m_olbl_rr63482.Name = "m_olbl_rr63482";
			// 
			// m_olbl_Amps2
			// 
			resources.ApplyResources(this.m_olbl_Amps2, "m_olbl_Amps2");
			this.m_olbl_Amps2.Name = "m_olbl_Amps2";
			// 
			// m_olbl_rr63480
			// 
			resources.ApplyResources(this.m_olbl_rr63480, "m_olbl_rr63480");
			this.m_olbl_rr63480.Name = "m_olbl_rr63480";
			// 
			// m_otxti_rr90918
			// 
			resources.ApplyResources(this.m_otxti_rr90918, "m_otxti_rr90918");
			this.m_otxti_rr90918.Name = "m_otxti_rr90918";
			// 
			// m_ogrp_rr20003
			// 
			resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
			this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			this.m_ogrp_rr20003.TabStop = false;
			this.m_ogrp_rr20003.Enter += new System.EventHandler(this.m_ogrp_rr20003_Enter);
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			this.m_otxt_rr20003.TextChanged += new System.EventHandler(this.m_otxt_rr20003_TextChanged);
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
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_obtn_LineSupervision
			// 
			resources.ApplyResources(this.m_obtn_LineSupervision, "m_obtn_LineSupervision");
			this.m_obtn_LineSupervision.Name = "m_obtn_LineSupervision";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_LineSupervision);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_MaxCurrent);
			this.Controls.Add(this.m_ogrp_PowerOutProperties);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_ok);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AuxPower_BCMB";
			this.m_ogrp_PowerOutProperties.ResumeLayout(false);
			this.m_ogrp_PowerOutProperties.PerformLayout();
			this.m_ogrp_MaxCurrent.ResumeLayout(false);
			this.m_ogrp_MaxCurrent.PerformLayout();
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// This handler is wired only after the resources are applied, so text loaded from them
		/// does not raise it; later edits and assignments do.
		/// </summary>
		private void m_otxt_rr20003_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Fires when focus moves into m_ogrp_rr20003; the group itself is not a tab stop, so this
		/// means focus entering its text box.
		/// </summary>
		private void m_ogrp_rr20003_Enter(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Fires when focus moves into any control inside m_ogrp_MaxCurrent, such as either of its
		/// two text boxes.
		/// </summary>
		private void m_ogrp_MaxCurrent_Enter(object sender, System.EventArgs e)
		{
		
		}
	}
}
