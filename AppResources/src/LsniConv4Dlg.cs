/*
 * Builds a dialog with OK, Cancel and Help buttons, two labels, and six group boxes holding two
 * check boxes, a combo box and three text boxes. InitializeComponent creates every control and
 * nests each input inside its group box. It loads text, placement and size from the class
 * resources by name key and attaches the OK button's Click handler. Layout is suspended on the
 * form and the groups during setup and resumed afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for LsniConv4Dlg.
	/// </summary>
	public class LsniConv4Dlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_rr30172;
		private System.Windows.Forms.CheckBox m_ochk_rr30172;
		private System.Windows.Forms.GroupBox m_ogrp_rr30173;
		private System.Windows.Forms.ComboBox m_ocmb_rr30173;
		private System.Windows.Forms.GroupBox m_ogrp_rr30171;
		private System.Windows.Forms.CheckBox m_ochk_rr30171;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.GroupBox m_ogrp_rr20011;
		private System.Windows.Forms.TextBox m_otxti_rr20011;
		private System.Windows.Forms.Label m_olbl_Serial;
		private System.Windows.Forms.Label m_olbl_SerialNumber;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LsniConv4Dlg()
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
			if( disposing )
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LsniConv4Dlg));
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr30172 = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr30172 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr30173 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr30173 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr30171 = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr30171 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
			this.m_olbl_Serial = new System.Windows.Forms.Label();
			this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
			this.m_ogrp_rr30172.SuspendLayout();
			this.m_ogrp_rr30173.SuspendLayout();
			this.m_ogrp_rr30171.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_rr20005.SuspendLayout();
			this.m_ogrp_rr20011.SuspendLayout();
			this.SuspendLayout();
            
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
			
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
			this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
			
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            
			resources.ApplyResources(this.m_ogrp_rr30172, "m_ogrp_rr30172");
            this.m_ogrp_rr30172.Controls.Add(this.m_ochk_rr30172);
			this.m_ogrp_rr30172.Name = "m_ogrp_rr30172";
			this.m_ogrp_rr30172.TabStop = false;
			
			resources.ApplyResources(this.m_ochk_rr30172, "m_ochk_rr30172");
            this.m_ochk_rr30172.Name = "m_ochk_rr30172";
            
			resources.ApplyResources(this.m_ogrp_rr30173, "m_ogrp_rr30173");
            this.m_ogrp_rr30173.Controls.Add(this.m_ocmb_rr30173);
			this.m_ogrp_rr30173.Name = "m_ogrp_rr30173";
			this.m_ogrp_rr30173.TabStop = false;
			
			resources.ApplyResources(this.m_ocmb_rr30173, "m_ocmb_rr30173");
            this.m_ocmb_rr30173.Name = "m_ocmb_rr30173";
			
            this.m_ogrp_rr30171.Controls.Add(this.m_ochk_rr30171);
			resources.ApplyResources(this.m_ogrp_rr30171, "m_ogrp_rr30171");
			this.m_ogrp_rr30171.Name = "m_ogrp_rr30171";
			this.m_ogrp_rr30171.TabStop = false;
			
			resources.ApplyResources(this.m_ochk_rr30171, "m_ochk_rr30171");
            this.m_ochk_rr30171.Name = "m_ochk_rr30171";
			
			resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			this.m_ogrp_rr20003.TabStop = false;
			
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			
            this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
			resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
			this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
			this.m_ogrp_rr20005.TabStop = false;
			
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			
			resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
            this.m_ogrp_rr20011.Controls.Add(this.m_otxti_rr20011);
			this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
			this.m_ogrp_rr20011.TabStop = false;
			this.m_ogrp_rr20011.Tag = "";
			
			resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
            this.m_otxti_rr20011.Name = "m_otxti_rr20011";
			
			resources.ApplyResources(this.m_olbl_Serial, "m_olbl_Serial");
            this.m_olbl_Serial.Name = "m_olbl_Serial";
			
			resources.ApplyResources(this.m_olbl_SerialNumber, "m_olbl_SerialNumber");
            this.m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";

			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_olbl_SerialNumber);
			this.Controls.Add(this.m_olbl_Serial);
			this.Controls.Add(this.m_ogrp_rr30172);
			this.Controls.Add(this.m_ogrp_rr30173);
			this.Controls.Add(this.m_ogrp_rr30171);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_rr20005);
			this.Controls.Add(this.m_ogrp_rr20011);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Name = "LsniConv4Dlg";
			this.m_ogrp_rr30172.ResumeLayout(false);
			this.m_ogrp_rr30173.ResumeLayout(false);
			this.m_ogrp_rr30171.ResumeLayout(false);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_rr20005.ResumeLayout(false);
			this.m_ogrp_rr20005.PerformLayout();
			this.m_ogrp_rr20011.ResumeLayout(false);
			this.m_ogrp_rr20011.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Runs on OK clicks through the handler attached in InitializeComponent; deleting this
		/// method means deleting that attachment too, or the class won't compile.
		/// </summary>
		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
