/*
 * Builds a fixed-size dialog form with no maximize or minimize box and no taskbar button. It has
 * text boxes, combo boxes, check boxes and labels spread over seven group boxes, beside OK, Help
 * and Cancel buttons. Each control takes its text, size and position from the form's resource
 * file, looked up by its name. All of this is applied once, in the constructor.
 */
using System.Windows.Forms;

namespace AppResources
{
    public class NacZoneMonitored : System.Windows.Forms.Form
	{       
        /// <summary>
        /// This is readonly and no constructor assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private readonly System.ComponentModel.Container components;
        private System.Windows.Forms.GroupBox m_ogrp_address;        
        private System.Windows.Forms.TextBox m_otxti_rr20012;
        private System.Windows.Forms.Label m_olbl_rr20012;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_rr62505;
        private System.Windows.Forms.ComboBox m_ocmb_rr62505;
        private System.Windows.Forms.GroupBox m_ogrp_rr20010;
        /// <summary>
        /// Although it is declared beside the rr20010 group, this combo box is placed in the
        /// m_ogrp_rr62505 group, next to the type label.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_rr62551;
        private System.Windows.Forms.GroupBox m_ogrp_AllowedAdmin;
        private System.Windows.Forms.CheckBox m_ochk_rr62556;
        /// <summary>
        /// UseMnemonic is off for this check box, so an ampersand in its resource text is shown
        /// as-is rather than marking an access key.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ochk_rr62557;
        private System.Windows.Forms.CheckBox m_ochk_rr62555;
        private System.Windows.Forms.CheckBox m_ochk_rr62554;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.GroupBox m_ogrp_DrillActivation;
        private System.Windows.Forms.ComboBox m_ocmb_rr61154;
        private System.Windows.Forms.ComboBox m_ocmb_rr61156;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        /// <summary>
        /// These four combo boxes, the alarm-current text box and their labels are all children of
        /// m_ogrp_output.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_MonitoredOutput_standByState;
        private System.Windows.Forms.ComboBox m_ocmb_MonitoredOutput_lineResistance;
        private System.Windows.Forms.ComboBox m_ocmb_MonitoredOutput_lineMonitoring;
        private System.Windows.Forms.ComboBox m_ocmb_MonitoredOutput_failSafeState;
        private System.Windows.Forms.Label m_olbl_drillAndEmatrix;
        private System.Windows.Forms.Label m_olbl_maintenance;
        private System.Windows.Forms.Label m_olbl_miliAmp;
        private System.Windows.Forms.ComboBox m_ocmb_rr20010;
        private System.Windows.Forms.GroupBox m_ogrp_output;
        private System.Windows.Forms.Label m_olbl_failSafeState;
        private System.Windows.Forms.Label m_olbl_standByState;
        private System.Windows.Forms.Label m_olbl_lineResistance;
        private System.Windows.Forms.Label m_olbl_lineMonitoring;
        private System.Windows.Forms.TextBox m_otxti_MonitoredOutput_alarmCurrent;
        private System.Windows.Forms.Label m_olbl_alarmCurrent;
        private System.Windows.Forms.Label m_olbl_type;
        private System.Windows.Forms.Label m_olbl_patternSelection;
        #region ConstructorDestructor		

        public NacZoneMonitored()
		{           
			// This must run first, because every control field stays null until it is created
			// here.
			InitializeComponent();           
        }
        #endregion
               
        //lint -e715 -e818 -e522 These are constant interface requirements
        protected override void Dispose( bool disposing )
		{
			// When disposing is false, the call comes from finalization, so managed objects are
			// not touched.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// This is called on both paths, so the base form always does its own cleanup.
			base.Dispose( disposing );
        }
        #region Component Designer generated code		
        /// <summary>
        /// This method holds the 'Windows Form Designer' generated code, and
        /// do all things related to setting size, location, data-binding etc.
        /// for controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NacZoneMonitored));
            this.m_ogrp_address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_rr62505 = new System.Windows.Forms.GroupBox();
            this.m_olbl_type = new System.Windows.Forms.Label();
            this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
            this.m_olbl_patternSelection = new System.Windows.Forms.Label();
            this.m_ocmb_rr62505 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20010 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr62556 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62557 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62555 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62554 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_ogrp_DrillActivation = new System.Windows.Forms.GroupBox();
            this.m_olbl_maintenance = new System.Windows.Forms.Label();
            this.m_olbl_drillAndEmatrix = new System.Windows.Forms.Label();
            this.m_ocmb_rr61156 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_rr61154 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_output = new System.Windows.Forms.GroupBox();
            this.m_olbl_miliAmp = new System.Windows.Forms.Label();
            this.m_ocmb_MonitoredOutput_failSafeState = new System.Windows.Forms.ComboBox();
            this.m_ocmb_MonitoredOutput_lineMonitoring = new System.Windows.Forms.ComboBox();
            this.m_ocmb_MonitoredOutput_lineResistance = new System.Windows.Forms.ComboBox();
            this.m_ocmb_MonitoredOutput_standByState = new System.Windows.Forms.ComboBox();
            this.m_otxti_MonitoredOutput_alarmCurrent = new System.Windows.Forms.TextBox();
            this.m_olbl_alarmCurrent = new System.Windows.Forms.Label();
            this.m_olbl_lineResistance = new System.Windows.Forms.Label();
            this.m_olbl_lineMonitoring = new System.Windows.Forms.Label();
            this.m_olbl_failSafeState = new System.Windows.Forms.Label();
            this.m_olbl_standByState = new System.Windows.Forms.Label();
            this.m_ogrp_address.SuspendLayout();
            this.m_ogrp_rr62505.SuspendLayout();
            this.m_ogrp_rr20010.SuspendLayout();
            this.m_ogrp_AllowedAdmin.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_DrillActivation.SuspendLayout();
            this.m_ogrp_output.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_address
            // 
            this.m_ogrp_address.Controls.Add(this.m_otxti_rr20012);
            this.m_ogrp_address.Controls.Add(this.m_olbl_rr20012);
            this.m_ogrp_address.Controls.Add(this.m_otxti_rr20005);
            this.m_ogrp_address.Controls.Add(this.m_olbl_rr20005);
            resources.ApplyResources(this.m_ogrp_address, "m_ogrp_address");
            this.m_ogrp_address.Name = "m_ogrp_address";
            this.m_ogrp_address.TabStop = false;
            // 
            // m_otxti_rr20012
            // 
            resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
            this.m_otxti_rr20012.Name = "m_otxti_rr20012";
            // 
            // m_olbl_rr20012
            // 
            resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
            this.m_olbl_rr20012.Name = "m_olbl_rr20012";
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_olbl_rr20005
            // 
            resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
            this.m_olbl_rr20005.Name = "m_olbl_rr20005";
            // 
            // m_ogrp_rr62505
            // 
            resources.ApplyResources(this.m_ogrp_rr62505, "m_ogrp_rr62505");
            this.m_ogrp_rr62505.Controls.Add(this.m_olbl_type);
            this.m_ogrp_rr62505.Controls.Add(this.m_ocmb_rr62551);
            this.m_ogrp_rr62505.Controls.Add(this.m_olbl_patternSelection);
            this.m_ogrp_rr62505.Controls.Add(this.m_ocmb_rr62505);
            this.m_ogrp_rr62505.Name = "m_ogrp_rr62505";
            this.m_ogrp_rr62505.TabStop = false;
            // 
            // m_olbl_type
            // 
            resources.ApplyResources(this.m_olbl_type, "m_olbl_type");
            this.m_olbl_type.Name = "m_olbl_type";
            // 
            // m_ocmb_rr62551
            // 
            resources.ApplyResources(this.m_ocmb_rr62551, "m_ocmb_rr62551");
            this.m_ocmb_rr62551.Name = "m_ocmb_rr62551";
            // 
            // m_olbl_patternSelection
            // 
            resources.ApplyResources(this.m_olbl_patternSelection, "m_olbl_patternSelection");
            this.m_olbl_patternSelection.Name = "m_olbl_patternSelection";
            // 
            // m_ocmb_rr62505
            // 
            resources.ApplyResources(this.m_ocmb_rr62505, "m_ocmb_rr62505");
            this.m_ocmb_rr62505.Name = "m_ocmb_rr62505";
            // 
            // m_ogrp_rr20010
            // 
            this.m_ogrp_rr20010.Controls.Add(this.m_ocmb_rr20010);
            resources.ApplyResources(this.m_ogrp_rr20010, "m_ogrp_rr20010");
            this.m_ogrp_rr20010.Name = "m_ogrp_rr20010";
            this.m_ogrp_rr20010.TabStop = false;
            // 
            // m_ocmb_rr20010
            // 
            resources.ApplyResources(this.m_ocmb_rr20010, "m_ocmb_rr20010");
            this.m_ocmb_rr20010.Name = "m_ocmb_rr20010";
            // 
            // m_ogrp_AllowedAdmin
            // 
            resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62556);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62557);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62555);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62554);
            this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
            this.m_ogrp_AllowedAdmin.TabStop = false;
            // 
            // m_ochk_rr62556
            // 
            resources.ApplyResources(this.m_ochk_rr62556, "m_ochk_rr62556");
            this.m_ochk_rr62556.Name = "m_ochk_rr62556";
            // 
            // m_ochk_rr62557
            // 
            resources.ApplyResources(this.m_ochk_rr62557, "m_ochk_rr62557");
            this.m_ochk_rr62557.Name = "m_ochk_rr62557";
            this.m_ochk_rr62557.UseMnemonic = false;
            // 
            // m_ochk_rr62555
            // 
            resources.ApplyResources(this.m_ochk_rr62555, "m_ochk_rr62555");
            this.m_ochk_rr62555.Name = "m_ochk_rr62555";
            // 
            // m_ochk_rr62554
            // 
            resources.ApplyResources(this.m_ochk_rr62554, "m_ochk_rr62554");
            this.m_ochk_rr62554.Name = "m_ochk_rr62554";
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
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_ogrp_DrillActivation
            // 
            resources.ApplyResources(this.m_ogrp_DrillActivation, "m_ogrp_DrillActivation");
            this.m_ogrp_DrillActivation.Controls.Add(this.m_olbl_maintenance);
            this.m_ogrp_DrillActivation.Controls.Add(this.m_olbl_drillAndEmatrix);
            this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61156);
            this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61154);
            this.m_ogrp_DrillActivation.Name = "m_ogrp_DrillActivation";
            this.m_ogrp_DrillActivation.TabStop = false;
            // 
            // m_olbl_maintenance
            // 
            resources.ApplyResources(this.m_olbl_maintenance, "m_olbl_maintenance");
            this.m_olbl_maintenance.Name = "m_olbl_maintenance";
            // 
            // m_olbl_drillAndEmatrix
            // 
            resources.ApplyResources(this.m_olbl_drillAndEmatrix, "m_olbl_drillAndEmatrix");
            this.m_olbl_drillAndEmatrix.Name = "m_olbl_drillAndEmatrix";
            // 
            // m_ocmb_rr61156
            // 
            resources.ApplyResources(this.m_ocmb_rr61156, "m_ocmb_rr61156");
            this.m_ocmb_rr61156.Name = "m_ocmb_rr61156";
            // 
            // m_ocmb_rr61154
            // 
            resources.ApplyResources(this.m_ocmb_rr61154, "m_ocmb_rr61154");
            this.m_ocmb_rr61154.Name = "m_ocmb_rr61154";
            // 
            // m_ogrp_output
            // 
            resources.ApplyResources(this.m_ogrp_output, "m_ogrp_output");
            this.m_ogrp_output.Controls.Add(this.m_olbl_miliAmp);
            this.m_ogrp_output.Controls.Add(this.m_ocmb_MonitoredOutput_failSafeState);
            this.m_ogrp_output.Controls.Add(this.m_ocmb_MonitoredOutput_lineMonitoring);
            this.m_ogrp_output.Controls.Add(this.m_ocmb_MonitoredOutput_lineResistance);
            this.m_ogrp_output.Controls.Add(this.m_ocmb_MonitoredOutput_standByState);
            this.m_ogrp_output.Controls.Add(this.m_otxti_MonitoredOutput_alarmCurrent);
            this.m_ogrp_output.Controls.Add(this.m_olbl_alarmCurrent);
            this.m_ogrp_output.Controls.Add(this.m_olbl_lineResistance);
            this.m_ogrp_output.Controls.Add(this.m_olbl_lineMonitoring);
            this.m_ogrp_output.Controls.Add(this.m_olbl_failSafeState);
            this.m_ogrp_output.Controls.Add(this.m_olbl_standByState);
            this.m_ogrp_output.Name = "m_ogrp_output";
            this.m_ogrp_output.TabStop = false;
            // 
            // m_olbl_miliAmp
            // 
            resources.ApplyResources(this.m_olbl_miliAmp, "m_olbl_miliAmp");
            this.m_olbl_miliAmp.Name = "m_olbl_miliAmp";
            // 
            // m_ocmb_MonitoredOutput_failSafeState
            // 
            resources.ApplyResources(this.m_ocmb_MonitoredOutput_failSafeState, "m_ocmb_MonitoredOutput_failSafeState");
            this.m_ocmb_MonitoredOutput_failSafeState.Name = "m_ocmb_MonitoredOutput_failSafeState";
            // 
            // m_ocmb_MonitoredOutput_lineMonitoring
            // 
            resources.ApplyResources(this.m_ocmb_MonitoredOutput_lineMonitoring, "m_ocmb_MonitoredOutput_lineMonitoring");
            this.m_ocmb_MonitoredOutput_lineMonitoring.Name = "m_ocmb_MonitoredOutput_lineMonitoring";
            // 
            // m_ocmb_MonitoredOutput_lineResistance
            // 
            resources.ApplyResources(this.m_ocmb_MonitoredOutput_lineResistance, "m_ocmb_MonitoredOutput_lineResistance");
            this.m_ocmb_MonitoredOutput_lineResistance.Name = "m_ocmb_MonitoredOutput_lineResistance";
            // 
            // m_ocmb_MonitoredOutput_standByState
            // 
            resources.ApplyResources(this.m_ocmb_MonitoredOutput_standByState, "m_ocmb_MonitoredOutput_standByState");
            this.m_ocmb_MonitoredOutput_standByState.Name = "m_ocmb_MonitoredOutput_standByState";
            // 
            // m_otxti_MonitoredOutput_alarmCurrent
            // 
            resources.ApplyResources(this.m_otxti_MonitoredOutput_alarmCurrent, "m_otxti_MonitoredOutput_alarmCurrent");
            this.m_otxti_MonitoredOutput_alarmCurrent.Name = "m_otxti_MonitoredOutput_alarmCurrent";
            // 
            // m_olbl_alarmCurrent
            // 
            resources.ApplyResources(this.m_olbl_alarmCurrent, "m_olbl_alarmCurrent");
            this.m_olbl_alarmCurrent.Name = "m_olbl_alarmCurrent";
            // 
            // m_olbl_lineResistance
            // 
            resources.ApplyResources(this.m_olbl_lineResistance, "m_olbl_lineResistance");
            this.m_olbl_lineResistance.Name = "m_olbl_lineResistance";
            // 
            // m_olbl_lineMonitoring
            // 
            resources.ApplyResources(this.m_olbl_lineMonitoring, "m_olbl_lineMonitoring");
            this.m_olbl_lineMonitoring.Name = "m_olbl_lineMonitoring";
            // 
            // m_olbl_failSafeState
            // 
            resources.ApplyResources(this.m_olbl_failSafeState, "m_olbl_failSafeState");
            this.m_olbl_failSafeState.Name = "m_olbl_failSafeState";
            // 
            // m_olbl_standByState
            // 
            resources.ApplyResources(this.m_olbl_standByState, "m_olbl_standByState");
            this.m_olbl_standByState.Name = "m_olbl_standByState";
            // 
            // NacZoneMonitored
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_output);
            this.Controls.Add(this.m_ogrp_DrillActivation);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_ogrp_AllowedAdmin);
            this.Controls.Add(this.m_ogrp_rr62505);
            this.Controls.Add(this.m_ogrp_rr20010);
            this.Controls.Add(this.m_ogrp_address);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NacZoneMonitored";
            this.ShowInTaskbar = false;
            this.m_ogrp_address.ResumeLayout(false);
            this.m_ogrp_address.PerformLayout();
            this.m_ogrp_rr62505.ResumeLayout(false);
            this.m_ogrp_rr20010.ResumeLayout(false);
            this.m_ogrp_AllowedAdmin.ResumeLayout(false);
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_DrillActivation.ResumeLayout(false);
            this.m_ogrp_output.ResumeLayout(false);
            this.m_ogrp_output.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        //lint +e715 +e818 +e522
    }
}
