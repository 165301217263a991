/*
 * Builds a second fixed-size dialog with the same administration check boxes, address fields and
 * text boxes as Mss400Dlg, resource keys included. It adds two group boxes that each hold a label
 * and two combo boxes, and two serial labels placed directly on the form. Every control's text,
 * size and position come from this class's own resource file, keyed by the string given to
 * ApplyResources.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace AppResources
{
	/// <summary>
	/// Summary description for Mss400Dlg_2_1.
	/// </summary>
	public class Mss400Dlg_2_1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The fields stay null until InitializeComponent creates them, and their layout lives only
		/// in the resources.
		/// </summary>
		private System.Windows.Forms.Label m_olbl_rr61157;
		private System.Windows.Forms.ComboBox m_ocmb_rr61157;
		private System.Windows.Forms.ComboBox m_ocmb_rr61156;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_Administrations;
		private System.Windows.Forms.CheckBox m_ochk_rr61153;
		private System.Windows.Forms.CheckBox m_ochk_rr61152;
		private System.Windows.Forms.CheckBox m_ochk_rr61151;
		private System.Windows.Forms.CheckBox m_ochk_rr20077;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_TestActivation;
		private System.Windows.Forms.GroupBox m_ogrp_DrillActivation;
		private System.Windows.Forms.Label m_olbl_rr61155;
		private System.Windows.Forms.ComboBox m_ocmb_rr61155;
		private System.Windows.Forms.ComboBox m_ocmb_rr61154;
		private System.Windows.Forms.GroupBox m_ogrp_rr20011;
		private System.Windows.Forms.TextBox m_otxti_rr20011;
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20005;
		/// <summary>
		/// This label and the next are added straight to the form rather than to a group box, so
		/// they move independently of the groups.
		/// </summary>
		private System.Windows.Forms.Label m_olbl_Serial;
		private System.Windows.Forms.Label m_olbl_SerialNumber;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run before any control field is used.
		/// </summary>
		public Mss400Dlg_2_1()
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
			// Owned components are released only when disposing is true, that is, from an explicit
			// Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base Dispose still runs during finalization, so form resources are released
			// either way.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mss400Dlg_2_1));
			this.m_ogrp_TestActivation = new System.Windows.Forms.GroupBox();
			this.m_olbl_rr61157 = new System.Windows.Forms.Label();
			this.m_ocmb_rr61157 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr61156 = new System.Windows.Forms.ComboBox();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_Administrations = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr61153 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61152 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61151 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_DrillActivation = new System.Windows.Forms.GroupBox();
			this.m_olbl_rr61155 = new System.Windows.Forms.Label();
			this.m_ocmb_rr61155 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr61154 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_olbl_Serial = new System.Windows.Forms.Label();
			this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
			this.m_ogrp_TestActivation.SuspendLayout();
			this.m_ogrp_Administrations.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_DrillActivation.SuspendLayout();
			this.m_ogrp_rr20011.SuspendLayout();
			this.m_ogrp_Address.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_TestActivation
			// 
			resources.ApplyResources(this.m_ogrp_TestActivation, "m_ogrp_TestActivation");
			this.m_ogrp_TestActivation.Controls.Add(this.m_olbl_rr61157);
			this.m_ogrp_TestActivation.Controls.Add(this.m_ocmb_rr61157);
			this.m_ogrp_TestActivation.Controls.Add(this.m_ocmb_rr61156);
			this.m_ogrp_TestActivation.Name = "m_ogrp_TestActivation";
			this.m_ogrp_TestActivation.TabStop = false;
			// 
			// m_olbl_rr61157
			// 
			resources.ApplyResources(this.m_olbl_rr61157, "m_olbl_rr61157");
			this.m_olbl_rr61157.Name = "m_olbl_rr61157";
			// 
			// m_ocmb_rr61157
			// 
			resources.ApplyResources(this.m_ocmb_rr61157, "m_ocmb_rr61157");
			this.m_ocmb_rr61157.Name = "m_ocmb_rr61157";
			// 
			// m_ocmb_rr61156
			// 
			resources.ApplyResources(this.m_ocmb_rr61156, "m_ocmb_rr61156");
			this.m_ocmb_rr61156.Name = "m_ocmb_rr61156";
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
			// m_ogrp_Administrations
			// 
			resources.ApplyResources(this.m_ogrp_Administrations, "m_ogrp_Administrations");
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61153);
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61152);
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61151);
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr20077);
			this.m_ogrp_Administrations.Name = "m_ogrp_Administrations";
			this.m_ogrp_Administrations.TabStop = false;
			// 
			// m_ochk_rr61153
			// 
			resources.ApplyResources(this.m_ochk_rr61153, "m_ochk_rr61153");
			this.m_ochk_rr61153.Name = "m_ochk_rr61153";
			// 
			// m_ochk_rr61152
			// 
			resources.ApplyResources(this.m_ochk_rr61152, "m_ochk_rr61152");
			this.m_ochk_rr61152.Name = "m_ochk_rr61152";
			// 
			// m_ochk_rr61151
			// 
			resources.ApplyResources(this.m_ochk_rr61151, "m_ochk_rr61151");
			this.m_ochk_rr61151.Name = "m_ochk_rr61151";
			// 
			// m_ochk_rr20077
			// 
			resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
			this.m_ochk_rr20077.Name = "m_ochk_rr20077";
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
			// m_ogrp_DrillActivation
			// 
			resources.ApplyResources(this.m_ogrp_DrillActivation, "m_ogrp_DrillActivation");
			this.m_ogrp_DrillActivation.Controls.Add(this.m_olbl_rr61155);
			this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61155);
			this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61154);
			this.m_ogrp_DrillActivation.Name = "m_ogrp_DrillActivation";
			this.m_ogrp_DrillActivation.TabStop = false;
			// 
			// m_olbl_rr61155
			// 
			resources.ApplyResources(this.m_olbl_rr61155, "m_olbl_rr61155");
			this.m_olbl_rr61155.Name = "m_olbl_rr61155";
			// 
			// m_ocmb_rr61155
			// 
			resources.ApplyResources(this.m_ocmb_rr61155, "m_ocmb_rr61155");
			this.m_ocmb_rr61155.Name = "m_ocmb_rr61155";
			// 
			// m_ocmb_rr61154
			// 
			resources.ApplyResources(this.m_ocmb_rr61154, "m_ocmb_rr61154");
			this.m_ocmb_rr61154.Name = "m_ocmb_rr61154";
			// 
			// m_ogrp_rr20011
			// 
			resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
			this.m_ogrp_rr20011.Controls.Add(this.m_otxti_rr20011);
			this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
			this.m_ogrp_rr20011.TabStop = false;
			// 
			// m_otxti_rr20011
			// 
			resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
			this.m_otxti_rr20011.Name = "m_otxti_rr20011";
			// 
			// m_ogrp_Address
			// 
			this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
			this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
			this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20005);
			resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
			this.m_ogrp_Address.Name = "m_ogrp_Address";
			this.m_ogrp_Address.TabStop = false;
			// 
			// m_otxti_rr20012
			// 
			resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
			this.m_otxti_rr20012.Name = "m_otxti_rr20012";
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_olbl_rr20012
			// 
			resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
			this.m_olbl_rr20012.Name = "m_olbl_rr20012";
			// 
			// m_olbl_rr20005
			// 
			resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
			this.m_olbl_rr20005.Name = "m_olbl_rr20005";
			// 
			// m_olbl_Serial
			// 
			resources.ApplyResources(this.m_olbl_Serial, "m_olbl_Serial");
			this.m_olbl_Serial.Name = "m_olbl_Serial";
			// 
			// m_olbl_SerialNumber
			// 
			resources.ApplyResources(this.m_olbl_SerialNumber, "m_olbl_SerialNumber");
			this.m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
			// 
			// Mss400Dlg_2_1
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_olbl_SerialNumber);
			this.Controls.Add(this.m_olbl_Serial);
			this.Controls.Add(this.m_ogrp_DrillActivation);
			this.Controls.Add(this.m_ogrp_rr20011);
			this.Controls.Add(this.m_ogrp_Address);
			this.Controls.Add(this.m_ogrp_TestActivation);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_Administrations);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Mss400Dlg_2_1";
			this.ShowInTaskbar = false;
			this.m_ogrp_TestActivation.ResumeLayout(false);
			this.m_ogrp_Administrations.ResumeLayout(false);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_DrillActivation.ResumeLayout(false);
			this.m_ogrp_rr20011.ResumeLayout(false);
			this.m_ogrp_rr20011.PerformLayout();
			this.m_ogrp_Address.ResumeLayout(false);
			this.m_ogrp_Address.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
