/*
 * A second fixed-size dialog of the same shape, with two buttons and three group boxes instead of
 * three and four. InitializeComponent creates every control, adds each label and text box to its
 * group, and applies name-keyed settings from the form's resource file. It then resumes the
 * suspended layouts at the end, and the constructor runs it before anything else touches the
 * fields.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace AppResources
{
    public class BatteryModAdvDlg_BCMB : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.GroupBox m_ogrp_Outputs;
        private System.Windows.Forms.Label m_olbl_Volts5;
        private System.Windows.Forms.TextBox m_otxti_rr63478;
        private System.Windows.Forms.Label m_olbl_rr63478;
        private System.Windows.Forms.GroupBox m_ogrp_Batteries;
        /// <summary>
        /// Labels and text boxes numbered 63472 to 63479 come in pairs that share a number. Pair
        /// 63478 sits in m_ogrp_Outputs, and 63474 and 63475 in m_ogrp_MainPower. The rest are in
        /// m_ogrp_Batteries with the Seconds, Resistance, Volts3 and Volts4 labels.
        /// </summary>
        private System.Windows.Forms.Label m_olbl_rr63473;
        private System.Windows.Forms.Label m_olbl_Volts3;
        private System.Windows.Forms.TextBox m_otxti_rr63473;
        private System.Windows.Forms.TextBox m_otxti_rr63476;
        private System.Windows.Forms.Label m_olbl_Seconds1;
        private System.Windows.Forms.Label m_olbl_rr63476;
        private System.Windows.Forms.Label m_olbl_Seconds2;
        private System.Windows.Forms.TextBox m_otxti_rr63477;
        private System.Windows.Forms.TextBox m_otxti_rr63472;
        private System.Windows.Forms.Label m_olbl_rr63477;
        private System.Windows.Forms.Label m_olbl_rr63472;
        private System.Windows.Forms.Label m_olbl_Volts4;
        private System.Windows.Forms.TextBox m_otxti_rr63479;
        private System.Windows.Forms.Label m_olbl_rr63479;
        private System.Windows.Forms.Label m_olbl_Resistance;
        private System.Windows.Forms.GroupBox m_ogrp_MainPower;
        private System.Windows.Forms.Label m_olbl_Volts1;
        private System.Windows.Forms.Label m_olbl_rr63474;
        private System.Windows.Forms.Label m_olbl_rr63475;
        private System.Windows.Forms.TextBox m_otxti_rr63475;
        private System.Windows.Forms.TextBox m_otxti_rr63474;
        private System.Windows.Forms.Label m_olbl_Volts2;
        private System.Windows.Forms.Button m_obtn_ok; 
        private System.ComponentModel.Container components = null;

        public BatteryModAdvDlg_BCMB()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
                // Only an explicit Dispose call releases the container. Since components is never
                // assigned here, the null check skips it, and base.Dispose still disposes the
                // child controls held in Controls.
                if( disposing )
                {
                    if( components != null )
                    {
                        components.Dispose();
                    }
               }
               base.Dispose( disposing );
        }
   

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatteryModAdvDlg_BCMB));
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_ogrp_Outputs = new System.Windows.Forms.GroupBox();
            this.m_olbl_Volts5 = new System.Windows.Forms.Label();
            this.m_otxti_rr63478 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr63478 = new System.Windows.Forms.Label();
            this.m_ogrp_Batteries = new System.Windows.Forms.GroupBox();
            this.m_olbl_rr63473 = new System.Windows.Forms.Label();
            this.m_olbl_Volts3 = new System.Windows.Forms.Label();
            this.m_otxti_rr63473 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63476 = new System.Windows.Forms.TextBox();
            this.m_olbl_Seconds1 = new System.Windows.Forms.Label();
            this.m_olbl_rr63476 = new System.Windows.Forms.Label();
            this.m_olbl_Seconds2 = new System.Windows.Forms.Label();
            this.m_otxti_rr63477 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63472 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr63477 = new System.Windows.Forms.Label();
            this.m_olbl_rr63472 = new System.Windows.Forms.Label();
            this.m_olbl_Volts4 = new System.Windows.Forms.Label();
            this.m_otxti_rr63479 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr63479 = new System.Windows.Forms.Label();
            this.m_olbl_Resistance = new System.Windows.Forms.Label();
            this.m_ogrp_MainPower = new System.Windows.Forms.GroupBox();
            this.m_olbl_Volts1 = new System.Windows.Forms.Label();
            this.m_olbl_rr63474 = new System.Windows.Forms.Label();
            this.m_olbl_rr63475 = new System.Windows.Forms.Label();
            this.m_otxti_rr63475 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr63474 = new System.Windows.Forms.TextBox();
            this.m_olbl_Volts2 = new System.Windows.Forms.Label();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_Outputs.SuspendLayout();
            this.m_ogrp_Batteries.SuspendLayout();
            this.m_ogrp_MainPower.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_ogrp_Outputs
            // 
            this.m_ogrp_Outputs.Controls.Add(this.m_olbl_Volts5);
            this.m_ogrp_Outputs.Controls.Add(this.m_otxti_rr63478);
            this.m_ogrp_Outputs.Controls.Add(this.m_olbl_rr63478);
            resources.ApplyResources(this.m_ogrp_Outputs, "m_ogrp_Outputs");
            this.m_ogrp_Outputs.Name = "m_ogrp_Outputs";
            this.m_ogrp_Outputs.TabStop = false;
            // 
            // m_olbl_Volts5
            // 
            resources.ApplyResources(this.m_olbl_Volts5, "m_olbl_Volts5");
            this.m_olbl_Volts5.Name = "m_olbl_Volts5";
            // 
            // m_otxti_rr63478
            // 
            resources.ApplyResources(this.m_otxti_rr63478, "m_otxti_rr63478");
            this.m_otxti_rr63478.Name = "m_otxti_rr63478";
            // 
            // m_olbl_rr63478
            // 
            resources.ApplyResources(this.m_olbl_rr63478, "m_olbl_rr63478");
            this.m_olbl_rr63478.Name = "m_olbl_rr63478";
            // 
            // m_ogrp_Batteries
            // 
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_rr63473);
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_Volts3);
            this.m_ogrp_Batteries.Controls.Add(this.m_otxti_rr63473);
            this.m_ogrp_Batteries.Controls.Add(this.m_otxti_rr63476);
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_Seconds1);
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_rr63476);
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_Seconds2);
            this.m_ogrp_Batteries.Controls.Add(this.m_otxti_rr63477);
            this.m_ogrp_Batteries.Controls.Add(this.m_otxti_rr63472);
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_rr63477);
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_rr63472);
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_Volts4);
            this.m_ogrp_Batteries.Controls.Add(this.m_otxti_rr63479);
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_rr63479);
            this.m_ogrp_Batteries.Controls.Add(this.m_olbl_Resistance);
            resources.ApplyResources(this.m_ogrp_Batteries, "m_ogrp_Batteries");
            this.m_ogrp_Batteries.Name = "m_ogrp_Batteries";
            this.m_ogrp_Batteries.TabStop = false;
            // 
            // m_olbl_rr63473
            // 
            resources.ApplyResources(this.m_olbl_rr63473, "m_olbl_rr63473");
            this.m_olbl_rr63473.Name = "m_olbl_rr63473";
            // 
            // m_olbl_Volts3
            // 
            resources.ApplyResources(this.m_olbl_Volts3, "m_olbl_Volts3");
            this.m_olbl_Volts3.Name = "m_olbl_Volts3";
            // 
            // m_otxti_rr63473
            // 
            resources.ApplyResources(this.m_otxti_rr63473, "m_otxti_rr63473");
            this.m_otxti_rr63473.Name = "m_otxti_rr63473";
            // 
            // m_otxti_rr63476
            // 
            resources.ApplyResources(this.m_otxti_rr63476, "m_otxti_rr63476");
            this.m_otxti_rr63476.Name = "m_otxti_rr63476";
            // 
            // m_olbl_Seconds1
            // 
            resources.ApplyResources(this.m_olbl_Seconds1, "m_olbl_Seconds1");
            this.m_olbl_Seconds1.Name = "m_olbl_Seconds1";
            // 
            // m_olbl_rr63476
            // 
            resources.ApplyResources(this.m_olbl_rr63476, "m_olbl_rr63476");
            this.m_olbl_rr63476.Name = "m_olbl_rr63476";
            // 
            // m_olbl_Seconds2
            // 
            resources.ApplyResources(this.m_olbl_Seconds2, "m_olbl_Seconds2");
            this.m_olbl_Seconds2.Name = "m_olbl_Seconds2";
            // 
            // m_otxti_rr63477
            // 
            resources.ApplyResources(this.m_otxti_rr63477, "m_otxti_rr63477");
            this.m_otxti_rr63477.Name = "m_otxti_rr63477";
            // 
            // m_otxti_rr63472
            // 
            resources.ApplyResources(this.m_otxti_rr63472, "m_otxti_rr63472");
            this.m_otxti_rr63472.Name = "m_otxti_rr63472";
            // 
            // m_olbl_rr63477
            // 
            resources.ApplyResources(this.m_olbl_rr63477, "m_olbl_rr63477");
            this.m_olbl_rr63477.Name = "m_olbl_rr63477";
            // 
            // m_olbl_rr63472
            // 
            resources.ApplyResources(this.m_olbl_rr63472, "m_olbl_rr63472");
            this.m_olbl_rr63472.Name = "m_olbl_rr63472";
            // 
            // m_olbl_Volts4
            // 
            resources.ApplyResources(this.m_olbl_Volts4, "m_olbl_Volts4");
            this.m_olbl_Volts4.Name = "m_olbl_Volts4";
            // 
            // m_otxti_rr63479
            // 
            resources.ApplyResources(this.m_otxti_rr63479, "m_otxti_rr63479");
            this.m_otxti_rr63479.Name = "m_otxti_rr63479";
            // 
            // m_olbl_rr63479
            // 
            resources.ApplyResources(this.m_olbl_rr63479, "m_olbl_rr63479");
            this.m_olbl_rr63479.Name = "m_olbl_rr63479";
            // 
            // m_olbl_Resistance
            // 
            resources.ApplyResources(this.m_olbl_Resistance, "m_olbl_Resistance");
            this.m_olbl_Resistance.Name = "m_olbl_Resistance";
            // 
            // m_ogrp_MainPower
            // 
            this.m_ogrp_MainPower.Controls.Add(this.m_olbl_Volts1);
            this.m_ogrp_MainPower.Controls.Add(this.m_olbl_rr63474);
            this.m_ogrp_MainPower.Controls.Add(this.m_olbl_rr63475);
            this.m_ogrp_MainPower.Controls.Add(this.m_otxti_rr63475);
            this.m_ogrp_MainPower.Controls.Add(this.m_otxti_rr63474);
            this.m_ogrp_MainPower.Controls.Add(this.m_olbl_Volts2);
            resources.ApplyResources(this.m_ogrp_MainPower, "m_ogrp_MainPower");
            this.m_ogrp_MainPower.Name = "m_ogrp_MainPower";
            this.m_ogrp_MainPower.TabStop = false;
            // 
            // m_olbl_Volts1
            // 
            resources.ApplyResources(this.m_olbl_Volts1, "m_olbl_Volts1");
            this.m_olbl_Volts1.Name = "m_olbl_Volts1";
            // 
            // m_olbl_rr63474
            // 
            resources.ApplyResources(this.m_olbl_rr63474, "m_olbl_rr63474");
            this.m_olbl_rr63474.Name = "m_olbl_rr63474";
            // 
            // m_olbl_rr63475
            // 
            resources.ApplyResources(this.m_olbl_rr63475, "m_olbl_rr63475");
            this.m_olbl_rr63475.Name = "m_olbl_rr63475";
            // 
            // m_otxti_rr63475
            // 
            resources.ApplyResources(this.m_otxti_rr63475, "m_otxti_rr63475");
            this.m_otxti_rr63475.Name = "m_otxti_rr63475";
            // 
            // m_otxti_rr63474
            // 
            resources.ApplyResources(this.m_otxti_rr63474, "m_otxti_rr63474");
            this.m_otxti_rr63474.Name = "m_otxti_rr63474";
            // 
            // m_olbl_Volts2
            // 
            resources.ApplyResources(this.m_olbl_Volts2, "m_olbl_Volts2");
            this.m_olbl_Volts2.Name = "m_olbl_Volts2";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // BatteryModAdvDlg_BCMB
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_ogrp_Outputs);
            this.Controls.Add(this.m_ogrp_Batteries);
            this.Controls.Add(this.m_ogrp_MainPower);
            this.Controls.Add(this.m_obtn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatteryModAdvDlg_BCMB";
            this.m_ogrp_Outputs.ResumeLayout(false);
            this.m_ogrp_Outputs.PerformLayout();
            this.m_ogrp_Batteries.ResumeLayout(false);
            this.m_ogrp_Batteries.PerformLayout();
            this.m_ogrp_MainPower.ResumeLayout(false);
            this.m_ogrp_MainPower.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
