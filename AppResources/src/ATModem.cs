/*
 * Builds a dialog from three nested group boxes. An outer box holds two inner boxes. One inner box
 * holds a single combo box. The other holds eight label and text-box pairs, the m_olbl_Second
 * label and m_obtn_Default. Five buttons sit directly on the form. Each container's layout is
 * suspended while its children are added and its resources applied, and is resumed only after the
 * whole tree is built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace AppResources
{
	/// <summary>
	/// Dialog whose controls take their text, size and position from localized resources keyed by
	/// control name. Shown with ShowDialog, the OK and Cancel buttons close it through their
	/// DialogResult, with no click handler.
	/// </summary>
	public class ATModem : System.Windows.Forms.Form
	{
		/// <summary>
		/// Placed directly on the form; InitializeComponent attaches no Click handler to it, and
		/// the same holds for m_obtn_help, m_obtn_RS232 and m_obtn_Default.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// Inner group box whose only child is m_ocmb_rr67081.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr67081;
		private System.Windows.Forms.ComboBox m_ocmb_rr67081;
		/// <summary>
		/// Inner group box holding every label and text-box field below, plus m_obtn_Default.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_ModemCommands;
		private System.Windows.Forms.Label m_olbl_rr67083;
		private System.Windows.Forms.TextBox m_otxt_rr67083;
		private System.Windows.Forms.Label m_olbl_rr67085;
		private System.Windows.Forms.TextBox m_otxt_rr67085;
		private System.Windows.Forms.Label m_olbl_rr67086;
		private System.Windows.Forms.TextBox m_otxt_rr67086;
		private System.Windows.Forms.Label m_olbl_rr67087;
		private System.Windows.Forms.TextBox m_otxt_rr67087;
		private System.Windows.Forms.Label m_olbl_rr67084;
		private System.Windows.Forms.TextBox m_otxt_rr67084;
		private System.Windows.Forms.Label m_olbl_rr67088;
		private System.Windows.Forms.TextBox m_otxt_rr67088;
		private System.Windows.Forms.Label m_olbl_rr67089;
		private System.Windows.Forms.TextBox m_otxti_rr67089;
		private System.Windows.Forms.Label m_olbl_Second;
		private System.Windows.Forms.Label m_olbl_rr67082;
		private System.Windows.Forms.TextBox m_otxt_rr67082;
		/// <summary>
		/// Outer group box; its children are the two inner group boxes, not the buttons.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_MainGroupBox;
		private System.Windows.Forms.Button m_obtn_RS232;
		private System.Windows.Forms.Button m_obtn_Default;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every control field stays null until InitializeComponent runs, so nothing may touch them
		/// before this call.
		/// </summary>
		public ATModem()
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
			// The components field is never assigned here, so this check keeps Dispose from
			// throwing.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Runs on both paths; the base form disposes its child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATModem));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr67081 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr67081 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_ModemCommands = new System.Windows.Forms.GroupBox();
			this.m_obtn_Default = new System.Windows.Forms.Button();
			this.m_otxt_rr67082 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67082 = new System.Windows.Forms.Label();
			this.m_olbl_Second = new System.Windows.Forms.Label();
			this.m_otxti_rr67089 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67089 = new System.Windows.Forms.Label();
			this.m_otxt_rr67088 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67088 = new System.Windows.Forms.Label();
			this.m_otxt_rr67084 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67084 = new System.Windows.Forms.Label();
			this.m_otxt_rr67087 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67087 = new System.Windows.Forms.Label();
			this.m_otxt_rr67086 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67086 = new System.Windows.Forms.Label();
			this.m_otxt_rr67085 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67085 = new System.Windows.Forms.Label();
			this.m_otxt_rr67083 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67083 = new System.Windows.Forms.Label();
			this.m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_obtn_RS232 = new System.Windows.Forms.Button();
			this.m_ogrp_rr67081.SuspendLayout();
			this.m_ogrp_ModemCommands.SuspendLayout();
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
			this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_obtn_ok
			// 
			this.m_obtn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// m_ogrp_rr67081
			// 
			this.m_ogrp_rr67081.Controls.Add(this.m_ocmb_rr67081);
			resources.ApplyResources(this.m_ogrp_rr67081, "m_ogrp_rr67081");
			this.m_ogrp_rr67081.Name = "m_ogrp_rr67081";
			this.m_ogrp_rr67081.TabStop = false;
			// 
			// m_ocmb_rr67081
			// 
			resources.ApplyResources(this.m_ocmb_rr67081, "m_ocmb_rr67081");
			this.m_ocmb_rr67081.Name = "m_ocmb_rr67081";
			// 
			// m_ogrp_ModemCommands
			// 
			resources.ApplyResources(this.m_ogrp_ModemCommands, "m_ogrp_ModemCommands");
			this.m_ogrp_ModemCommands.Controls.Add(this.m_obtn_Default);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_otxt_rr67082);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_olbl_rr67082);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_olbl_Second);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_otxti_rr67089);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_olbl_rr67089);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_otxt_rr67088);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_olbl_rr67088);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_otxt_rr67084);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_olbl_rr67084);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_otxt_rr67087);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_olbl_rr67087);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_otxt_rr67086);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_olbl_rr67086);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_otxt_rr67085);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_olbl_rr67085);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_otxt_rr67083);
			this.m_ogrp_ModemCommands.Controls.Add(this.m_olbl_rr67083);
			this.m_ogrp_ModemCommands.Name = "m_ogrp_ModemCommands";
			this.m_ogrp_ModemCommands.TabStop = false;
			// 
			// m_obtn_Default
			// 
			resources.ApplyResources(this.m_obtn_Default, "m_obtn_Default");
			this.m_obtn_Default.Name = "m_obtn_Default";
			// 
			// m_otxt_rr67082
			// 
			resources.ApplyResources(this.m_otxt_rr67082, "m_otxt_rr67082");
			this.m_otxt_rr67082.Name = "m_otxt_rr67082";
			// 
			// m_olbl_rr67082
			// 
			resources.ApplyResources(this.m_olbl_rr67082, "m_olbl_rr67082");
			this.m_olbl_rr67082.Name = "m_olbl_rr67082";
			// 
			// m_olbl_Second
			// 
			resources.ApplyResources(this.m_olbl_Second, "m_olbl_Second");
			this.m_olbl_Second.Name = "m_olbl_Second";
			// 
			// m_otxti_rr67089
			// 
			resources.ApplyResources(this.m_otxti_rr67089, "m_otxti_rr67089");
			this.m_otxti_rr67089.Name = "m_otxti_rr67089";
			// 
			// m_olbl_rr67089
			// 
			resources.ApplyResources(this.m_olbl_rr67089, "m_olbl_rr67089");
			this.m_olbl_rr67089.Name = "m_olbl_rr67089";
			// 
			// m_otxt_rr67088
			// 
			resources.ApplyResources(this.m_otxt_rr67088, "m_otxt_rr67088");
			this.m_otxt_rr67088.Name = "m_otxt_rr67088";
			// 
			// m_olbl_rr67088
			// 
			resources.ApplyResources(this.m_olbl_rr67088, "m_olbl_rr67088");
			this.m_olbl_rr67088.Name = "m_olbl_rr67088";
			// 
			// m_otxt_rr67084
			// 
			resources.ApplyResources(this.m_otxt_rr67084, "m_otxt_rr67084");
			this.m_otxt_rr67084.Name = "m_otxt_rr67084";
			// 
			// m_olbl_rr67084
			// 
			resources.ApplyResources(this.m_olbl_rr67084, "m_olbl_rr67084");
			this.m_olbl_rr67084.Name = "m_olbl_rr67084";
			// 
			// m_otxt_rr67087
			// 
			resources.ApplyResources(this.m_otxt_rr67087, "m_otxt_rr67087");
			this.m_otxt_rr67087.Name = "m_otxt_rr67087";
			this.m_otxt_rr67087.TextChanged += new System.EventHandler(this.m_otxt_rr67087_TextChanged);
			// 
			// m_olbl_rr67087
			// 
			resources.ApplyResources(this.m_olbl_rr67087, "m_olbl_rr67087");
			this.m_olbl_rr67087.Name = "m_olbl_rr67087";
			// 
			// m_otxt_rr67086
			// 
			resources.ApplyResources(this.m_otxt_rr67086, "m_otxt_rr67086");
			this.m_otxt_rr67086.Name = "m_otxt_rr67086";
			this.m_otxt_rr67086.TextChanged += new System.EventHandler(this.m_otxt_rr67086_TextChanged);
			// 
			// m_olbl_rr67086
			// 
			resources.ApplyResources(this.m_olbl_rr67086, "m_olbl_rr67086");
			this.m_olbl_rr67086.Name = "m_olbl_rr67086";
			// 
			// m_otxt_rr67085
			// 
			resources.ApplyResources(this.m_otxt_rr67085, "m_otxt_rr67085");
			this.m_otxt_rr67085.Name = "m_otxt_rr67085";
			// 
			// m_olbl_rr67085
			// 
			resources.ApplyResources(this.m_olbl_rr67085, "m_olbl_rr67085");
			this.m_olbl_rr67085.Name = "m_olbl_rr67085";
			// 
			// m_otxt_rr67083
			// 
			resources.ApplyResources(this.m_otxt_rr67083, "m_otxt_rr67083");
			this.m_otxt_rr67083.Name = "m_otxt_rr67083";
			// 
			// m_olbl_rr67083
			// 
			resources.ApplyResources(this.m_olbl_rr67083, "m_olbl_rr67083");
			this.m_olbl_rr67083.Name = "m_olbl_rr67083";
			// 
			// m_ogrp_MainGroupBox
			// 
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_ogrp_ModemCommands);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_ogrp_rr67081);
			resources.ApplyResources(this.m_ogrp_MainGroupBox, "m_ogrp_MainGroupBox");
			this.m_ogrp_MainGroupBox.Name = "m_ogrp_MainGroupBox";
			this.m_ogrp_MainGroupBox.TabStop = false;
			// 
			// m_obtn_RS232
			// 
			resources.ApplyResources(this.m_obtn_RS232, "m_obtn_RS232");
			this.m_obtn_RS232.Name = "m_obtn_RS232";
			// 
			// ATModem
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_RS232);
			this.Controls.Add(this.m_ogrp_MainGroupBox);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_cancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ATModem";
			this.m_ogrp_rr67081.ResumeLayout(false);
			this.m_ogrp_ModemCommands.ResumeLayout(false);
			this.m_ogrp_ModemCommands.PerformLayout();
			this.m_ogrp_MainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wired to this text box's TextChanged event, which fires on every change to Text,
		/// including changes made in code.
		/// </summary>
		private void m_otxt_rr67087_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Wired the same way, to m_otxt_rr67086's TextChanged event.
		/// </summary>
		private void m_otxt_rr67086_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
