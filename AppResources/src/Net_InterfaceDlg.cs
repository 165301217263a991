/*
 * A fixed-border dialog builds its control tree in InitializeComponent and takes each control's
 * captions, positions and sizes from the form's resources. An outer group box holds the OK, Cancel
 * and Help buttons and four inner group boxes, each wrapping a single text box or drop-down.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace AppResources
{
	/// <summary>
	/// Captions, positions and sizes are applied from resources under keys matching each control's
	/// name, so renaming a field means renaming its resource entries too.
	/// </summary>
	public class Net_InterfaceDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each numbered group box holds the one input control that shares its number.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr70056;
		private System.Windows.Forms.GroupBox m_ogrp_rr70057;
		private System.Windows.Forms.GroupBox m_ogrp_rr70058;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.TextBox m_otxtr_rr70057;
		private System.Windows.Forms.ComboBox m_ocmbr_rr70056;
		private System.Windows.Forms.TextBox m_otxti_rr70058;		
		/// <summary>
		/// Outer container: every other control is added here rather than directly to the form.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rrGroup;
		private System.Windows.Forms.GroupBox m_ogrp_rr70071;
		private System.Windows.Forms.ComboBox m_ocmb_rr70071;
		//Required designer variable.
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// All control fields are null until InitializeComponent runs.
		/// </summary>
		public Net_InterfaceDlg()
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
			// Managed components are released only on explicit disposal, never from the finalizer
			// path.
			if( disposing )
			{
				// InitializeComponent never assigns components, so this guard keeps disposal from
				// throwing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls and releases the window handle.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Net_InterfaceDlg));
            this.m_ogrp_rr70057 = new System.Windows.Forms.GroupBox();
            this.m_otxtr_rr70057 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr70058 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr70058 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr70056 = new System.Windows.Forms.GroupBox();
            this.m_ocmbr_rr70056 = new System.Windows.Forms.ComboBox();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rrGroup = new System.Windows.Forms.GroupBox();
            this.m_ogrp_rr70071 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr70071 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr70057.SuspendLayout();
            this.m_ogrp_rr70058.SuspendLayout();
            this.m_ogrp_rr70056.SuspendLayout();
            this.m_ogrp_rrGroup.SuspendLayout();
            this.m_ogrp_rr70071.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr70057
            // 
            this.m_ogrp_rr70057.Controls.Add(this.m_otxtr_rr70057);
            resources.ApplyResources(this.m_ogrp_rr70057, "m_ogrp_rr70057");
            this.m_ogrp_rr70057.Name = "m_ogrp_rr70057";
            this.m_ogrp_rr70057.TabStop = false;
            // 
            // m_otxtr_rr70057
            // 
            resources.ApplyResources(this.m_otxtr_rr70057, "m_otxtr_rr70057");
            this.m_otxtr_rr70057.Name = "m_otxtr_rr70057";
            // 
            // m_ogrp_rr70058
            // 
            resources.ApplyResources(this.m_ogrp_rr70058, "m_ogrp_rr70058");
            this.m_ogrp_rr70058.Controls.Add(this.m_otxti_rr70058);
            this.m_ogrp_rr70058.Name = "m_ogrp_rr70058";
            this.m_ogrp_rr70058.TabStop = false;
            // 
            // m_otxti_rr70058
            // 
            resources.ApplyResources(this.m_otxti_rr70058, "m_otxti_rr70058");
            this.m_otxti_rr70058.Name = "m_otxti_rr70058";
            // 
            // m_ogrp_rr70056
            // 
            this.m_ogrp_rr70056.Controls.Add(this.m_ocmbr_rr70056);
            resources.ApplyResources(this.m_ogrp_rr70056, "m_ogrp_rr70056");
            this.m_ogrp_rr70056.Name = "m_ogrp_rr70056";
            this.m_ogrp_rr70056.TabStop = false;
            // 
            // m_ocmbr_rr70056
            // 
            resources.ApplyResources(this.m_ocmbr_rr70056, "m_ocmbr_rr70056");
            this.m_ocmbr_rr70056.Name = "m_ocmbr_rr70056";
            this.m_ocmbr_rr70056.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_rr70056_SelectedIndexChanged);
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
            // m_ogrp_rrGroup
            // 
            resources.ApplyResources(this.m_ogrp_rrGroup, "m_ogrp_rrGroup");
            this.m_ogrp_rrGroup.Controls.Add(this.m_ogrp_rr70071);
            this.m_ogrp_rrGroup.Controls.Add(this.m_ogrp_rr70058);
            this.m_ogrp_rrGroup.Controls.Add(this.m_ogrp_rr70056);
            this.m_ogrp_rrGroup.Controls.Add(this.m_obtn_ok);
            this.m_ogrp_rrGroup.Controls.Add(this.m_obtn_cancel);
            this.m_ogrp_rrGroup.Controls.Add(this.m_obtn_help);
            this.m_ogrp_rrGroup.Controls.Add(this.m_ogrp_rr70057);
            this.m_ogrp_rrGroup.Name = "m_ogrp_rrGroup";
            this.m_ogrp_rrGroup.TabStop = false;
            // 
            // m_ogrp_rr70071
            // 
            resources.ApplyResources(this.m_ogrp_rr70071, "m_ogrp_rr70071");
            this.m_ogrp_rr70071.Controls.Add(this.m_ocmb_rr70071);
            this.m_ogrp_rr70071.Name = "m_ogrp_rr70071";
            this.m_ogrp_rr70071.TabStop = false;
            // 
            // m_ocmb_rr70071
            // 
            resources.ApplyResources(this.m_ocmb_rr70071, "m_ocmb_rr70071");
            this.m_ocmb_rr70071.Name = "m_ocmb_rr70071";
            // 
            // Net_InterfaceDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_rrGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Net_InterfaceDlg";
            this.m_ogrp_rr70057.ResumeLayout(false);
            this.m_ogrp_rr70057.PerformLayout();
            this.m_ogrp_rr70058.ResumeLayout(false);
            this.m_ogrp_rr70058.PerformLayout();
            this.m_ogrp_rr70056.ResumeLayout(false);
            this.m_ogrp_rrGroup.ResumeLayout(false);
            this.m_ogrp_rr70071.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Subscribed to the drop-down's SelectedIndexChanged in InitializeComponent, so renaming
		/// this method needs that subscription updated.
		/// </summary>
		private void m_ocmb_rr70056_SelectedIndexChanged(object sender, System.EventArgs e)
		{		
		}
	}
}
