/*
 * A fixed-size dialog whose controls are all created, nested into group boxes and sized in
 * InitializeComponent, with each control's text, position and size loaded from the form's
 * resources under that control's field name. These controls include combo boxes with play and stop
 * buttons, checkboxes, text boxes, serial labels and OK, Cancel and Help buttons. The constructor
 * runs that setup once, and the OK button's Click is the only event wired to code here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// Summary description for Fulleon.
    /// </summary>
    public class Fulleon : System.Windows.Forms.Form
    {
		/// <summary>
		/// Every control field stays null until InitializeComponent assigns it, so code that reads
		/// one must run after the constructor.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_ManualActivation;
		private System.Windows.Forms.Label m_olbl_rr61157;
		private System.Windows.Forms.ComboBox m_ocmb_rr61157;
		private System.Windows.Forms.ComboBox m_ocmb_rr61156;
		private System.Windows.Forms.GroupBox m_ogrp_DrillActivation;
		private System.Windows.Forms.Label m_olbl_rr61155;
		private System.Windows.Forms.ComboBox m_ocmb_rr61155;
		private System.Windows.Forms.ComboBox m_ocmb_rr61154;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_rr20011;
		private System.Windows.Forms.GroupBox m_ogrp_Administrations;
		private System.Windows.Forms.CheckBox m_ochk_rr61153;
		private System.Windows.Forms.CheckBox m_ochk_rr61152;
        private System.Windows.Forms.CheckBox m_ochk_rr61151;
		private System.Windows.Forms.CheckBox m_ochk_rr20077;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20011;
		private System.Windows.Forms.CheckBox m_ochk_rr91403;
        private Button m_obtn_Play2;
        private Button m_obtn_Play1;
		private Button m_obtn_Stop2;
		private Button m_obtn_Stop1;
		private System.Windows.Forms.Label m_olbl_Serial;
		private System.Windows.Forms.Label m_olbl_SerialNumber;
		/// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must come first in the constructor because it creates all the child
        /// controls.
        /// </summary>
        public Fulleon()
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
            // Disposal of the components container happens only when disposing is true. On the
            // finalizer path, managed objects are left alone.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base call runs on both paths so the Form releases its own window and child
            // controls.
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fulleon));
			this.m_ogrp_ManualActivation = new System.Windows.Forms.GroupBox();
			this.m_obtn_Stop2 = new System.Windows.Forms.Button();
			this.m_obtn_Play2 = new System.Windows.Forms.Button();
			this.m_olbl_rr61157 = new System.Windows.Forms.Label();
			this.m_ocmb_rr61157 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr61156 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_DrillActivation = new System.Windows.Forms.GroupBox();
			this.m_obtn_Stop1 = new System.Windows.Forms.Button();
			this.m_obtn_Play1 = new System.Windows.Forms.Button();
			this.m_olbl_rr61155 = new System.Windows.Forms.Label();
			this.m_ocmb_rr61155 = new System.Windows.Forms.ComboBox();
			this.m_ocmb_rr61154 = new System.Windows.Forms.ComboBox();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Administrations = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr61153 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61152 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61151 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ochk_rr91403 = new System.Windows.Forms.CheckBox();
			this.m_olbl_Serial = new System.Windows.Forms.Label();
			this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
			this.m_ogrp_ManualActivation.SuspendLayout();
			this.m_ogrp_DrillActivation.SuspendLayout();
			this.m_ogrp_rr20011.SuspendLayout();
			this.m_ogrp_Administrations.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_Address.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_ManualActivation
			// 
			resources.ApplyResources(this.m_ogrp_ManualActivation, "m_ogrp_ManualActivation");
			this.m_ogrp_ManualActivation.Controls.Add(this.m_obtn_Stop2);
			this.m_ogrp_ManualActivation.Controls.Add(this.m_obtn_Play2);
			this.m_ogrp_ManualActivation.Controls.Add(this.m_olbl_rr61157);
			this.m_ogrp_ManualActivation.Controls.Add(this.m_ocmb_rr61157);
			this.m_ogrp_ManualActivation.Controls.Add(this.m_ocmb_rr61156);
			this.m_ogrp_ManualActivation.Name = "m_ogrp_ManualActivation";
			this.m_ogrp_ManualActivation.TabStop = false;
			// 
			// m_obtn_Stop2
			// 
			resources.ApplyResources(this.m_obtn_Stop2, "m_obtn_Stop2");
			this.m_obtn_Stop2.Name = "m_obtn_Stop2";
			this.m_obtn_Stop2.UseVisualStyleBackColor = true;
			// 
			// m_obtn_Play2
			// 
			resources.ApplyResources(this.m_obtn_Play2, "m_obtn_Play2");
			this.m_obtn_Play2.Name = "m_obtn_Play2";
			this.m_obtn_Play2.UseVisualStyleBackColor = true;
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
			// m_ogrp_DrillActivation
			// 
			resources.ApplyResources(this.m_ogrp_DrillActivation, "m_ogrp_DrillActivation");
			this.m_ogrp_DrillActivation.Controls.Add(this.m_obtn_Stop1);
			this.m_ogrp_DrillActivation.Controls.Add(this.m_obtn_Play1);
			this.m_ogrp_DrillActivation.Controls.Add(this.m_olbl_rr61155);
			this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61155);
			this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61154);
			this.m_ogrp_DrillActivation.Name = "m_ogrp_DrillActivation";
			this.m_ogrp_DrillActivation.TabStop = false;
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
			// m_obtn_cancel
			// 
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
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
			// m_ochk_rr91403
			// 
			resources.ApplyResources(this.m_ochk_rr91403, "m_ochk_rr91403");
			this.m_ochk_rr91403.Name = "m_ochk_rr91403";
			this.m_ochk_rr91403.UseVisualStyleBackColor = true;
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
			// Fulleon
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_olbl_SerialNumber);
			this.Controls.Add(this.m_olbl_Serial);
			this.Controls.Add(this.m_ochk_rr91403);
			this.Controls.Add(this.m_ogrp_ManualActivation);
			this.Controls.Add(this.m_ogrp_DrillActivation);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_Administrations);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_Address);
			this.Controls.Add(this.m_ogrp_rr20011);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Fulleon";
			this.ShowInTaskbar = false;
			this.m_ogrp_ManualActivation.ResumeLayout(false);
			this.m_ogrp_DrillActivation.ResumeLayout(false);
			this.m_ogrp_rr20011.ResumeLayout(false);
			this.m_ogrp_rr20011.PerformLayout();
			this.m_ogrp_Administrations.ResumeLayout(false);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_Address.ResumeLayout(false);
			this.m_ogrp_Address.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Attached to the OK button's Click in InitializeComponent.
		/// </summary>
		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{

		}
    }
}
