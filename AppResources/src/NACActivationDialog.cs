/*
 * Builds a fixed-border dialog with no maximize or minimize box, whose controls all take their
 * text, size and position from the form's resources. InitializeComponent creates every control and
 * suspends layout on the form and each group box. It then applies resources and nests controls
 * into their groups, adds the top-level controls to the form, and resumes layout at the end. No
 * event handlers, DialogResult or accept/cancel buttons are set here, so the buttons do nothing
 * until code elsewhere wires them.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for NACActivationDialog.
	/// </summary>
	public class NACActivationDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each control gets its text, size and position from the form's resources under the key
		/// passed to ApplyResources, which matches its name. A key changed without matching
		/// resource entries leaves that control without its localised text and layout.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr68601;
		/// <summary>
		/// The only child of m_ogrp_rr68601.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_rr68601;
		/// <summary>
		/// Sits in m_ogrp_rr20093 alongside m_ochk_Steady and m_otxti_rr20093, not directly on the
		/// form.
		/// </summary>
		private System.Windows.Forms.Label m_olbl_Seconds;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// Holds the label/combo pairs 68611 to 68613 plus the nested m_ogrp_Sequence, so moving or
		/// hiding it carries all of those with it.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Coded;
		private System.Windows.Forms.Label m_olbl_rr68610;
		private System.Windows.Forms.Label m_olbl_rr68608;
		private System.Windows.Forms.Label m_olbl_rr68606;
		private System.Windows.Forms.ComboBox m_ocmb_rr68610;
		private System.Windows.Forms.ComboBox m_ocmb_rr68609;
		private System.Windows.Forms.ComboBox m_ocmb_rr68608;
		private System.Windows.Forms.ComboBox m_ocmb_rr68607;
		private System.Windows.Forms.ComboBox m_ocmb_rr68605;
		private System.Windows.Forms.ComboBox m_ocmb_rr68606;
		private System.Windows.Forms.Label m_olbl_rr68609;
		private System.Windows.Forms.Label m_olbl_rr68607;
		private System.Windows.Forms.Label m_olbl_rr68605;
		private System.Windows.Forms.Label m_olbl_rr68611;
		private System.Windows.Forms.ComboBox m_ocmb_rr68611;
		private System.Windows.Forms.ComboBox m_ocmb_rr68612;
		private System.Windows.Forms.Label m_olbl_rr68613;
		private System.Windows.Forms.ComboBox m_ocmb_rr68613;
		/// <summary>
		/// Nested inside m_ogrp_Coded rather than the form, and holds the label/combo pairs 68605
		/// to 68610.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Sequence;
		private System.Windows.Forms.GroupBox m_ogrp_rr20093;
		private System.Windows.Forms.TextBox m_otxti_rr20093;
		private System.Windows.Forms.GroupBox m_ogrp_20092;
		private System.Windows.Forms.ComboBox m_ocmb_rr20092;
		private System.Windows.Forms.CheckBox m_ochk_Steady;
		private System.Windows.Forms.Label m_olbl_rr68612;
		private System.Windows.Forms.GroupBox m_ogrp_rr20025;
		private System.Windows.Forms.ComboBox m_ocmb_rr20025;
		private System.Windows.Forms.Button m_obtn_Stop1;
		private System.Windows.Forms.Button m_obtn_Play1;
		/// <summary>
		/// AutoEllipsis is set on this label, so text too long for its resource-given size is cut
		/// off with an ellipsis.
		/// </summary>
		private System.Windows.Forms.Label m_olbl_activation;
		private System.Windows.Forms.Label m_olbl_activationFor;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every control field is null until InitializeComponent runs, so no control may be touched
		/// before this call.
		/// </summary>
		public NACActivationDialog()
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
			// When false, managed objects such as components are left untouched and only the base
			// cleanup runs.
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check keeps Dispose from
				// throwing.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths; the base form disposes the child controls added to Controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NACActivationDialog));
			this.m_ogrp_rr68601 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr68601 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20093 = new System.Windows.Forms.GroupBox();
			this.m_ochk_Steady = new System.Windows.Forms.CheckBox();
			this.m_olbl_Seconds = new System.Windows.Forms.Label();
			this.m_otxti_rr20093 = new System.Windows.Forms.TextBox();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_Coded = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr68613 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr68613 = new System.Windows.Forms.Label();
			this.m_ocmb_rr68612 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr68612 = new System.Windows.Forms.Label();
			this.m_ocmb_rr68611 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr68611 = new System.Windows.Forms.Label();
			this.m_ogrp_Sequence = new System.Windows.Forms.GroupBox();
			this.m_olbl_rr68610 = new System.Windows.Forms.Label();
			this.m_olbl_rr68608 = new System.Windows.Forms.Label();
			this.m_olbl_rr68606 = new System.Windows.Forms.Label();
			this.m_ocmb_rr68610 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr68609 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr68608 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr68607 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr68605 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr68606 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr68609 = new System.Windows.Forms.Label();
			this.m_olbl_rr68607 = new System.Windows.Forms.Label();
			this.m_olbl_rr68605 = new System.Windows.Forms.Label();
			this.m_ogrp_20092 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20092 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20025 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20025 = new System.Windows.Forms.ComboBox();
			this.m_obtn_Stop1 = new System.Windows.Forms.Button();
			this.m_obtn_Play1 = new System.Windows.Forms.Button();
			this.m_olbl_activation = new System.Windows.Forms.Label();
			this.m_olbl_activationFor = new System.Windows.Forms.Label();
			this.m_ogrp_rr68601.SuspendLayout();
			this.m_ogrp_rr20093.SuspendLayout();
			this.m_ogrp_Coded.SuspendLayout();
			this.m_ogrp_Sequence.SuspendLayout();
			this.m_ogrp_20092.SuspendLayout();
			this.m_ogrp_rr20025.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rr68601
			// 
			resources.ApplyResources(this.m_ogrp_rr68601, "m_ogrp_rr68601");
			this.m_ogrp_rr68601.Controls.Add(this.m_ocmb_rr68601);
			this.m_ogrp_rr68601.Name = "m_ogrp_rr68601";
			this.m_ogrp_rr68601.TabStop = false;
			// 
			// m_ocmb_rr68601
			// 
			resources.ApplyResources(this.m_ocmb_rr68601, "m_ocmb_rr68601");
			this.m_ocmb_rr68601.Name = "m_ocmb_rr68601";
			// 
			// m_ogrp_rr20093
			// 
			this.m_ogrp_rr20093.Controls.Add(this.m_ochk_Steady);
			this.m_ogrp_rr20093.Controls.Add(this.m_olbl_Seconds);
			this.m_ogrp_rr20093.Controls.Add(this.m_otxti_rr20093);
			resources.ApplyResources(this.m_ogrp_rr20093, "m_ogrp_rr20093");
			this.m_ogrp_rr20093.Name = "m_ogrp_rr20093";
			this.m_ogrp_rr20093.TabStop = false;
			// 
			// m_ochk_Steady
			// 
			resources.ApplyResources(this.m_ochk_Steady, "m_ochk_Steady");
			this.m_ochk_Steady.Name = "m_ochk_Steady";
			// 
			// m_olbl_Seconds
			// 
			resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
			this.m_olbl_Seconds.Name = "m_olbl_Seconds";
			// 
			// m_otxti_rr20093
			// 
			resources.ApplyResources(this.m_otxti_rr20093, "m_otxti_rr20093");
			this.m_otxti_rr20093.Name = "m_otxti_rr20093";
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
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
			// m_ogrp_Coded
			// 
			resources.ApplyResources(this.m_ogrp_Coded, "m_ogrp_Coded");
			this.m_ogrp_Coded.Controls.Add(this.m_ocmb_rr68613);
			this.m_ogrp_Coded.Controls.Add(this.m_olbl_rr68613);
			this.m_ogrp_Coded.Controls.Add(this.m_ocmb_rr68612);
			this.m_ogrp_Coded.Controls.Add(this.m_olbl_rr68612);
			this.m_ogrp_Coded.Controls.Add(this.m_ocmb_rr68611);
			this.m_ogrp_Coded.Controls.Add(this.m_olbl_rr68611);
			this.m_ogrp_Coded.Controls.Add(this.m_ogrp_Sequence);
			this.m_ogrp_Coded.Name = "m_ogrp_Coded";
			this.m_ogrp_Coded.TabStop = false;
			// 
			// m_ocmb_rr68613
			// 
			resources.ApplyResources(this.m_ocmb_rr68613, "m_ocmb_rr68613");
			this.m_ocmb_rr68613.Name = "m_ocmb_rr68613";
			// 
			// m_olbl_rr68613
			// 
			resources.ApplyResources(this.m_olbl_rr68613, "m_olbl_rr68613");
			this.m_olbl_rr68613.Name = "m_olbl_rr68613";
			// 
			// m_ocmb_rr68612
			// 
			resources.ApplyResources(this.m_ocmb_rr68612, "m_ocmb_rr68612");
			this.m_ocmb_rr68612.Name = "m_ocmb_rr68612";
			// 
			// m_olbl_rr68612
			// 
			resources.ApplyResources(this.m_olbl_rr68612, "m_olbl_rr68612");
			this.m_olbl_rr68612.Name = "m_olbl_rr68612";
			this.m_olbl_rr68612.Tag = "";
			// 
			// m_ocmb_rr68611
			// 
			resources.ApplyResources(this.m_ocmb_rr68611, "m_ocmb_rr68611");
			this.m_ocmb_rr68611.Name = "m_ocmb_rr68611";
			// 
			// m_olbl_rr68611
			// 
			resources.ApplyResources(this.m_olbl_rr68611, "m_olbl_rr68611");
			this.m_olbl_rr68611.Name = "m_olbl_rr68611";
			this.m_olbl_rr68611.Tag = "";
			// 
			// m_ogrp_Sequence
			// 
			resources.ApplyResources(this.m_ogrp_Sequence, "m_ogrp_Sequence");
			this.m_ogrp_Sequence.Controls.Add(this.m_olbl_rr68610);
			this.m_ogrp_Sequence.Controls.Add(this.m_olbl_rr68608);
			this.m_ogrp_Sequence.Controls.Add(this.m_olbl_rr68606);
			this.m_ogrp_Sequence.Controls.Add(this.m_ocmb_rr68610);
			this.m_ogrp_Sequence.Controls.Add(this.m_ocmb_rr68609);
			this.m_ogrp_Sequence.Controls.Add(this.m_ocmb_rr68608);
			this.m_ogrp_Sequence.Controls.Add(this.m_ocmb_rr68607);
			this.m_ogrp_Sequence.Controls.Add(this.m_ocmb_rr68605);
			this.m_ogrp_Sequence.Controls.Add(this.m_ocmb_rr68606);
			this.m_ogrp_Sequence.Controls.Add(this.m_olbl_rr68609);
			this.m_ogrp_Sequence.Controls.Add(this.m_olbl_rr68607);
			this.m_ogrp_Sequence.Controls.Add(this.m_olbl_rr68605);
			this.m_ogrp_Sequence.Name = "m_ogrp_Sequence";
			this.m_ogrp_Sequence.TabStop = false;
			// 
			// m_olbl_rr68610
			// 
			resources.ApplyResources(this.m_olbl_rr68610, "m_olbl_rr68610");
			this.m_olbl_rr68610.Name = "m_olbl_rr68610";
			// 
			// m_olbl_rr68608
			// 
			resources.ApplyResources(this.m_olbl_rr68608, "m_olbl_rr68608");
			this.m_olbl_rr68608.Name = "m_olbl_rr68608";
			// 
			// m_olbl_rr68606
			// 
			resources.ApplyResources(this.m_olbl_rr68606, "m_olbl_rr68606");
			this.m_olbl_rr68606.Name = "m_olbl_rr68606";
			// 
			// m_ocmb_rr68610
			// 
			resources.ApplyResources(this.m_ocmb_rr68610, "m_ocmb_rr68610");
			this.m_ocmb_rr68610.Name = "m_ocmb_rr68610";
			// 
			// m_ocmb_rr68609
			// 
			resources.ApplyResources(this.m_ocmb_rr68609, "m_ocmb_rr68609");
			this.m_ocmb_rr68609.Name = "m_ocmb_rr68609";
			// 
			// m_ocmb_rr68608
			// 
			resources.ApplyResources(this.m_ocmb_rr68608, "m_ocmb_rr68608");
			this.m_ocmb_rr68608.Name = "m_ocmb_rr68608";
			// 
			// m_ocmb_rr68607
			// 
			resources.ApplyResources(this.m_ocmb_rr68607, "m_ocmb_rr68607");
			this.m_ocmb_rr68607.Name = "m_ocmb_rr68607";
			// 
			// m_ocmb_rr68605
			// 
			resources.ApplyResources(this.m_ocmb_rr68605, "m_ocmb_rr68605");
			this.m_ocmb_rr68605.Name = "m_ocmb_rr68605";
			// 
			// m_ocmb_rr68606
			// 
			resources.ApplyResources(this.m_ocmb_rr68606, "m_ocmb_rr68606");
			this.m_ocmb_rr68606.Name = "m_ocmb_rr68606";
			// 
			// m_olbl_rr68609
			// 
			resources.ApplyResources(this.m_olbl_rr68609, "m_olbl_rr68609");
			this.m_olbl_rr68609.Name = "m_olbl_rr68609";
			// 
			// m_olbl_rr68607
			// 
			resources.ApplyResources(this.m_olbl_rr68607, "m_olbl_rr68607");
			this.m_olbl_rr68607.Name = "m_olbl_rr68607";
			// 
			// m_olbl_rr68605
			// 
			resources.ApplyResources(this.m_olbl_rr68605, "m_olbl_rr68605");
			this.m_olbl_rr68605.Name = "m_olbl_rr68605";
			this.m_olbl_rr68605.Tag = "";
			// 
			// m_ogrp_20092
			// 
			this.m_ogrp_20092.Controls.Add(this.m_ocmb_rr20092);
			resources.ApplyResources(this.m_ogrp_20092, "m_ogrp_20092");
			this.m_ogrp_20092.Name = "m_ogrp_20092";
			this.m_ogrp_20092.TabStop = false;
			// 
			// m_ocmb_rr20092
			// 
			resources.ApplyResources(this.m_ocmb_rr20092, "m_ocmb_rr20092");
			this.m_ocmb_rr20092.Name = "m_ocmb_rr20092";
			// 
			// m_ogrp_rr20025
			// 
			resources.ApplyResources(this.m_ogrp_rr20025, "m_ogrp_rr20025");
			this.m_ogrp_rr20025.Controls.Add(this.m_ocmb_rr20025);
			this.m_ogrp_rr20025.Name = "m_ogrp_rr20025";
			this.m_ogrp_rr20025.TabStop = false;
			// 
			// m_ocmb_rr20025
			// 
			resources.ApplyResources(this.m_ocmb_rr20025, "m_ocmb_rr20025");
			this.m_ocmb_rr20025.Name = "m_ocmb_rr20025";
			// 
			// m_obtn_Stop1
			// 
			resources.ApplyResources(this.m_obtn_Stop1, "m_obtn_Stop1");
			this.m_obtn_Stop1.Name = "m_obtn_Stop1";
			this.m_obtn_Stop1.UseVisualStyleBackColor = true;
			// 
			// m_obtn_Play1
			// 
			resources.ApplyResources(this.m_obtn_Play1, "m_obtn_Play1");
			this.m_obtn_Play1.Name = "m_obtn_Play1";
			this.m_obtn_Play1.UseVisualStyleBackColor = true;
			// 
			// m_olbl_activation
			// 
			resources.ApplyResources(this.m_olbl_activation, "m_olbl_activation");
			this.m_olbl_activation.AutoEllipsis = true;
			this.m_olbl_activation.Name = "m_olbl_activation";
			// 
			// m_olbl_activationFor
			// 
			resources.ApplyResources(this.m_olbl_activationFor, "m_olbl_activationFor");
			this.m_olbl_activationFor.Name = "m_olbl_activationFor";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_olbl_activation);
			this.Controls.Add(this.m_olbl_activationFor);
			this.Controls.Add(this.m_obtn_Stop1);
			this.Controls.Add(this.m_obtn_Play1);
			this.Controls.Add(this.m_ogrp_rr20025);
			this.Controls.Add(this.m_ogrp_20092);
			this.Controls.Add(this.m_ogrp_Coded);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_ogrp_rr20093);
			this.Controls.Add(this.m_ogrp_rr68601);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NACActivationDialog";
			this.m_ogrp_rr68601.ResumeLayout(false);
			this.m_ogrp_rr20093.ResumeLayout(false);
			this.m_ogrp_rr20093.PerformLayout();
			this.m_ogrp_Coded.ResumeLayout(false);
			this.m_ogrp_Sequence.ResumeLayout(false);
			this.m_ogrp_20092.ResumeLayout(false);
			this.m_ogrp_rr20025.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
