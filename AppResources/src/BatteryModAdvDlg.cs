/*
 * A fixed-size dialog built entirely in InitializeComponent. It creates three buttons and four
 * group boxes, then fills each group with labels and text boxes. Text, position and size come from
 * the form's resource file through ComponentResourceManager.ApplyResources, keyed on each
 * control's name. Layout is suspended on every group and on the form while children are added, and
 * resumed once at the end, so the nested controls are arranged in one pass. The class has no logic
 * beyond construction and disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    public class BatteryModAdvDlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.GroupBox m_ogrp_mainpower;
        /// <summary>
        /// Each m_olbl_rr label is paired with the m_otxti_rr text box of the same number, and
        /// InitializeComponent places both in the same group box.
        /// </summary>
        private System.Windows.Forms.Label m_olbl_rr63461;
        private System.Windows.Forms.TextBox m_otxti_rr63461;
        private System.Windows.Forms.Label m_olbl_rr63462;
        private System.Windows.Forms.TextBox m_otxti_rr63462;
        private System.Windows.Forms.GroupBox m_ogrp_Timings;
        private System.Windows.Forms.Label m_olbl_rr63463;
        private System.Windows.Forms.Label m_olbl_rr63464;
        private System.Windows.Forms.TextBox m_otxti_rr63463;
        private System.Windows.Forms.TextBox m_otxti_rr63464;
        private System.Windows.Forms.Label m_olbl_rr63465;
        private System.Windows.Forms.TextBox m_otxti_rr63465;
        private System.Windows.Forms.GroupBox m_ogrp_Battery;
        private System.Windows.Forms.Label m_olbl_rr63469;
        private System.Windows.Forms.Label m_olbl_rr63468;
        private System.Windows.Forms.Label m_olbl_rr63466;
        private System.Windows.Forms.Label m_olbl_rr63470;
        private System.Windows.Forms.Label m_olbl_rr63467;
        private System.Windows.Forms.Label m_olbl_rr63471;
        private System.Windows.Forms.TextBox m_otxti_rr63469;
        private System.Windows.Forms.TextBox m_otxti_rr63468;
        private System.Windows.Forms.TextBox m_otxti_rr63466;
        private System.Windows.Forms.TextBox m_otxti_rr63467;
        private System.Windows.Forms.TextBox m_otxti_rr63470;
        private System.Windows.Forms.TextBox m_otxti_rr63471;
        /// <summary>
        /// Unit labels are split across groups: Volts1 and Volts2 are in m_ogrp_mainpower, Volts6
        /// sits alone in m_ogrp_PowerSinks, and the other Volts labels are in m_ogrp_Battery.
        /// </summary>
        private System.Windows.Forms.Label m_olbl_Volts2;
        private System.Windows.Forms.Label m_olbl_Volts1;
        private System.Windows.Forms.Label m_olbl_seconds3;
        private System.Windows.Forms.Label m_olbl_seconds2;
        private System.Windows.Forms.Label m_olbl_seconds1;
        private System.Windows.Forms.Label m_olbl_Volts8;
        private System.Windows.Forms.Label m_olbl_Volts7;
        private System.Windows.Forms.Label m_olbl_Volts6;
        private System.Windows.Forms.Label m_olbl_Volts5;
        private System.Windows.Forms.Label m_olbl_Volts4;
        private System.Windows.Forms.Label m_olbl_Volts3;
        private System.Windows.Forms.GroupBox m_ogrp_PowerSinks;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose depends
        /// on its null check.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public BatteryModAdvDlg()
        {
            // Every control field is null until this call assigns it, so it must run before
            // anything reads them.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatteryModAdvDlg));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_mainpower = new System.Windows.Forms.GroupBox();
            this.m_olbl_Volts2 = new System.Windows.Forms.Label();
            this.m_olbl_Volts1 = new System.Windows.Forms.Label();
            this.m_otxti_rr63462 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63461 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr63462 = new System.Windows.Forms.Label();
            this.m_olbl_rr63461 = new System.Windows.Forms.Label();
            this.m_ogrp_Timings = new System.Windows.Forms.GroupBox();
            this.m_olbl_seconds3 = new System.Windows.Forms.Label();
            this.m_olbl_seconds2 = new System.Windows.Forms.Label();
            this.m_olbl_seconds1 = new System.Windows.Forms.Label();
            this.m_otxti_rr63465 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63464 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63463 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr63465 = new System.Windows.Forms.Label();
            this.m_olbl_rr63464 = new System.Windows.Forms.Label();
            this.m_olbl_rr63463 = new System.Windows.Forms.Label();
            this.m_ogrp_Battery = new System.Windows.Forms.GroupBox();
            this.m_olbl_Volts7 = new System.Windows.Forms.Label();
            this.m_olbl_Volts5 = new System.Windows.Forms.Label();
            this.m_olbl_Volts4 = new System.Windows.Forms.Label();
            this.m_olbl_Volts3 = new System.Windows.Forms.Label();
            this.m_otxti_rr63471 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63470 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63466 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63468 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63469 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr63471 = new System.Windows.Forms.Label();
            this.m_olbl_rr63470 = new System.Windows.Forms.Label();
            this.m_olbl_rr63466 = new System.Windows.Forms.Label();
            this.m_olbl_rr63468 = new System.Windows.Forms.Label();
            this.m_olbl_rr63469 = new System.Windows.Forms.Label();
            this.m_olbl_Volts8 = new System.Windows.Forms.Label();
            this.m_olbl_Volts6 = new System.Windows.Forms.Label();
            this.m_otxti_rr63467 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr63467 = new System.Windows.Forms.Label();
            this.m_ogrp_PowerSinks = new System.Windows.Forms.GroupBox();
            this.m_ogrp_mainpower.SuspendLayout();
            this.m_ogrp_Timings.SuspendLayout();
            this.m_ogrp_Battery.SuspendLayout();
            this.m_ogrp_PowerSinks.SuspendLayout();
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
            // m_ogrp_mainpower
            // 
            this.m_ogrp_mainpower.Controls.Add(this.m_olbl_Volts2);
            this.m_ogrp_mainpower.Controls.Add(this.m_olbl_Volts1);
            this.m_ogrp_mainpower.Controls.Add(this.m_otxti_rr63462);
            this.m_ogrp_mainpower.Controls.Add(this.m_otxti_rr63461);
            this.m_ogrp_mainpower.Controls.Add(this.m_olbl_rr63462);
            this.m_ogrp_mainpower.Controls.Add(this.m_olbl_rr63461);
            resources.ApplyResources(this.m_ogrp_mainpower, "m_ogrp_mainpower");
            this.m_ogrp_mainpower.Name = "m_ogrp_mainpower";
            this.m_ogrp_mainpower.TabStop = false;
            // 
            // m_olbl_Volts2
            // 
            resources.ApplyResources(this.m_olbl_Volts2, "m_olbl_Volts2");
            this.m_olbl_Volts2.Name = "m_olbl_Volts2";
            // 
            // m_olbl_Volts1
            // 
            resources.ApplyResources(this.m_olbl_Volts1, "m_olbl_Volts1");
            this.m_olbl_Volts1.Name = "m_olbl_Volts1";
            // 
            // m_otxti_rr63462
            // 
            resources.ApplyResources(this.m_otxti_rr63462, "m_otxti_rr63462");
            this.m_otxti_rr63462.Name = "m_otxti_rr63462";
            // 
            // m_otxti_rr63461
            // 
            resources.ApplyResources(this.m_otxti_rr63461, "m_otxti_rr63461");
            this.m_otxti_rr63461.Name = "m_otxti_rr63461";
            // 
            // m_olbl_rr63462
            // 
            resources.ApplyResources(this.m_olbl_rr63462, "m_olbl_rr63462");
            this.m_olbl_rr63462.Name = "m_olbl_rr63462";
            // 
            // m_olbl_rr63461
            // 
            resources.ApplyResources(this.m_olbl_rr63461, "m_olbl_rr63461");
            this.m_olbl_rr63461.Name = "m_olbl_rr63461";
            // 
            // m_ogrp_Timings
            // 
            this.m_ogrp_Timings.Controls.Add(this.m_olbl_seconds3);
            this.m_ogrp_Timings.Controls.Add(this.m_olbl_seconds2);
            this.m_ogrp_Timings.Controls.Add(this.m_olbl_seconds1);
            this.m_ogrp_Timings.Controls.Add(this.m_otxti_rr63465);
            this.m_ogrp_Timings.Controls.Add(this.m_otxti_rr63464);
            this.m_ogrp_Timings.Controls.Add(this.m_otxti_rr63463);
            this.m_ogrp_Timings.Controls.Add(this.m_olbl_rr63465);
            this.m_ogrp_Timings.Controls.Add(this.m_olbl_rr63464);
            this.m_ogrp_Timings.Controls.Add(this.m_olbl_rr63463);
            resources.ApplyResources(this.m_ogrp_Timings, "m_ogrp_Timings");
            this.m_ogrp_Timings.Name = "m_ogrp_Timings";
            this.m_ogrp_Timings.TabStop = false;
            // 
            // m_olbl_seconds3
            // 
            resources.ApplyResources(this.m_olbl_seconds3, "m_olbl_seconds3");
            this.m_olbl_seconds3.Name = "m_olbl_seconds3";
            // 
            // m_olbl_seconds2
            // 
            resources.ApplyResources(this.m_olbl_seconds2, "m_olbl_seconds2");
            this.m_olbl_seconds2.Name = "m_olbl_seconds2";
            // 
            // m_olbl_seconds1
            // 
            resources.ApplyResources(this.m_olbl_seconds1, "m_olbl_seconds1");
            this.m_olbl_seconds1.Name = "m_olbl_seconds1";
            // 
            // m_otxti_rr63465
            // 
            resources.ApplyResources(this.m_otxti_rr63465, "m_otxti_rr63465");
            this.m_otxti_rr63465.Name = "m_otxti_rr63465";
            // 
            // m_otxti_rr63464
            // 
            resources.ApplyResources(this.m_otxti_rr63464, "m_otxti_rr63464");
            this.m_otxti_rr63464.Name = "m_otxti_rr63464";
            // 
            // m_otxti_rr63463
            // 
            resources.ApplyResources(this.m_otxti_rr63463, "m_otxti_rr63463");
            this.m_otxti_rr63463.Name = "m_otxti_rr63463";
            // 
            // m_olbl_rr63465
            // 
            resources.ApplyResources(this.m_olbl_rr63465, "m_olbl_rr63465");
            this.m_olbl_rr63465.Name = "m_olbl_rr63465";
            // 
            // m_olbl_rr63464
            // 
            resources.ApplyResources(this.m_olbl_rr63464, "m_olbl_rr63464");
            this.m_olbl_rr63464.Name = "m_olbl_rr63464";
            // 
            // m_olbl_rr63463
            // 
            resources.ApplyResources(this.m_olbl_rr63463, "m_olbl_rr63463");
            this.m_olbl_rr63463.Name = "m_olbl_rr63463";
            // 
            // m_ogrp_Battery
            // 
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_Volts7);
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_Volts5);
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_Volts4);
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_Volts3);
            this.m_ogrp_Battery.Controls.Add(this.m_otxti_rr63471);
            this.m_ogrp_Battery.Controls.Add(this.m_otxti_rr63470);
            this.m_ogrp_Battery.Controls.Add(this.m_otxti_rr63466);
            this.m_ogrp_Battery.Controls.Add(this.m_otxti_rr63468);
            this.m_ogrp_Battery.Controls.Add(this.m_otxti_rr63469);
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_rr63471);
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_rr63470);
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_rr63466);
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_rr63468);
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_rr63469);
            this.m_ogrp_Battery.Controls.Add(this.m_olbl_Volts8);
            resources.ApplyResources(this.m_ogrp_Battery, "m_ogrp_Battery");
            this.m_ogrp_Battery.Name = "m_ogrp_Battery";
            this.m_ogrp_Battery.TabStop = false;
            // 
            // m_olbl_Volts7
            // 
            resources.ApplyResources(this.m_olbl_Volts7, "m_olbl_Volts7");
            this.m_olbl_Volts7.Name = "m_olbl_Volts7";
            // 
            // m_olbl_Volts5
            // 
            resources.ApplyResources(this.m_olbl_Volts5, "m_olbl_Volts5");
            this.m_olbl_Volts5.Name = "m_olbl_Volts5";
            // 
            // m_olbl_Volts4
            // 
            resources.ApplyResources(this.m_olbl_Volts4, "m_olbl_Volts4");
            this.m_olbl_Volts4.Name = "m_olbl_Volts4";
            // 
            // m_olbl_Volts3
            // 
            resources.ApplyResources(this.m_olbl_Volts3, "m_olbl_Volts3");
            this.m_olbl_Volts3.Name = "m_olbl_Volts3";
            // 
            // m_otxti_rr63471
            // 
            resources.ApplyResources(this.m_otxti_rr63471, "m_otxti_rr63471");
            this.m_otxti_rr63471.Name = "m_otxti_rr63471";
            // 
            // m_otxti_rr63470
            // 
            resources.ApplyResources(this.m_otxti_rr63470, "m_otxti_rr63470");
            this.m_otxti_rr63470.Name = "m_otxti_rr63470";
            // 
            // m_otxti_rr63466
            // 
            resources.ApplyResources(this.m_otxti_rr63466, "m_otxti_rr63466");
            this.m_otxti_rr63466.Name = "m_otxti_rr63466";
            // 
            // m_otxti_rr63468
            // 
            resources.ApplyResources(this.m_otxti_rr63468, "m_otxti_rr63468");
            this.m_otxti_rr63468.Name = "m_otxti_rr63468";
            // 
            // m_otxti_rr63469
            // 
            resources.ApplyResources(this.m_otxti_rr63469, "m_otxti_rr63469");
            this.m_otxti_rr63469.Name = "m_otxti_rr63469";
            // 
            // m_olbl_rr63471
            // 
            resources.ApplyResources(this.m_olbl_rr63471, "m_olbl_rr63471");
            this.m_olbl_rr63471.Name = "m_olbl_rr63471";
            // 
            // m_olbl_rr63470
            // 
            resources.ApplyResources(this.m_olbl_rr63470, "m_olbl_rr63470");
            this.m_olbl_rr63470.Name = "m_olbl_rr63470";
            // 
            // m_olbl_rr63466
            // 
            resources.ApplyResources(this.m_olbl_rr63466, "m_olbl_rr63466");
            this.m_olbl_rr63466.Name = "m_olbl_rr63466";
            // 
            // m_olbl_rr63468
            // 
            resources.ApplyResources(this.m_olbl_rr63468, "m_olbl_rr63468");
            this.m_olbl_rr63468.Name = "m_olbl_rr63468";
            // 
            // m_olbl_rr63469
            // 
            resources.ApplyResources(this.m_olbl_rr63469, "m_olbl_rr63469");
            this.m_olbl_rr63469.Name = "m_olbl_rr63469";
            // 
            // m_olbl_Volts8
            // 
            resources.ApplyResources(this.m_olbl_Volts8, "m_olbl_Volts8");
            this.m_olbl_Volts8.Name = "m_olbl_Volts8";
            // 
            // m_olbl_Volts6
            // 
            resources.ApplyResources(this.m_olbl_Volts6, "m_olbl_Volts6");
            this.m_olbl_Volts6.Name = "m_olbl_Volts6";
            // 
            // m_otxti_rr63467
            // 
            resources.ApplyResources(this.m_otxti_rr63467, "m_otxti_rr63467");
            this.m_otxti_rr63467.Name = "m_otxti_rr63467";
            // 
            // m_olbl_rr63467
            // 
            resources.ApplyResources(this.m_olbl_rr63467, "m_olbl_rr63467");
            this.m_olbl_rr63467.Name = "m_olbl_rr63467";
            // 
            // m_ogrp_PowerSinks
            // 
            this.m_ogrp_PowerSinks.Controls.Add(this.m_otxti_rr63467);
            this.m_ogrp_PowerSinks.Controls.Add(this.m_olbl_rr63467);
            this.m_ogrp_PowerSinks.Controls.Add(this.m_olbl_Volts6);
            resources.ApplyResources(this.m_ogrp_PowerSinks, "m_ogrp_PowerSinks");
            this.m_ogrp_PowerSinks.Name = "m_ogrp_PowerSinks";
            this.m_ogrp_PowerSinks.TabStop = false;
            // 
            // BatteryModAdvDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_PowerSinks);
            this.Controls.Add(this.m_ogrp_Battery);
            this.Controls.Add(this.m_ogrp_Timings);
            this.Controls.Add(this.m_ogrp_mainpower);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatteryModAdvDlg";
            this.m_ogrp_mainpower.ResumeLayout(false);
            this.m_ogrp_mainpower.PerformLayout();
            this.m_ogrp_Timings.ResumeLayout(false);
            this.m_ogrp_Timings.PerformLayout();
            this.m_ogrp_Battery.ResumeLayout(false);
            this.m_ogrp_Battery.PerformLayout();
            this.m_ogrp_PowerSinks.ResumeLayout(false);
            this.m_ogrp_PowerSinks.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
