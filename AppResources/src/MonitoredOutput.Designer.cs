using System.Windows.Forms;
using System.ComponentModel;


namespace AppResources
{
	public class MonitoredOutput : Form
	{
        #region Private Variables
        private readonly System.ComponentModel.Container components;
        private System.Windows.Forms.GroupBox m_ogrp_address;
        private System.Windows.Forms.TextBox m_otxti_rr20012;
        private System.Windows.Forms.Label m_olbl_rr20012;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_rr62505;
        private System.Windows.Forms.ComboBox m_ocmb_rr62505;
        private System.Windows.Forms.GroupBox m_ogrp_rr20010;
        private System.Windows.Forms.ComboBox m_ocmb_rr62551;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.GroupBox m_ogrp_DrillActivation;
        private System.Windows.Forms.ComboBox m_ocmb_rr61154;
        private System.Windows.Forms.ComboBox m_ocmb_rr61156;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_Feedback;
        private System.Windows.Forms.ComboBox m_ocmb_rr20066;
        private System.Windows.Forms.CheckBox m_ochk_rr91609;
        private System.Windows.Forms.CheckBox m_ochk_rr91608;
        private System.Windows.Forms.Label m_olbl_rr20066;
        private System.Windows.Forms.GroupBox m_ogrp_input1;
        private System.Windows.Forms.Label m_olbl_ConnectionDiagram;
        private System.Windows.Forms.Label m_olbl_rr30167;
        private System.Windows.Forms.Label m_olbl_rr30166;
        private System.Windows.Forms.ComboBox m_ocmb_rr91611;
        private System.Windows.Forms.ComboBox m_ocmb_rr91612;
        private PictureBox m_oPictureBox_feedback_ConnectionDiagram_input1;
        private System.Windows.Forms.CheckBox m_ochk_rr30170;
        private System.Windows.Forms.CheckBox m_ochk_rr62554;
        private System.Windows.Forms.CheckBox m_ochk_rr62555;
        private System.Windows.Forms.CheckBox m_ochk_rr62557;
        private System.Windows.Forms.CheckBox m_ochk_rr62556;
        private System.Windows.Forms.GroupBox m_ogrp_AllowedAdmin;
        private System.Windows.Forms.GroupBox m_ogrp_rr62464;
        private System.Windows.Forms.TextBox m_otxti_rr62464;
        private System.Windows.Forms.GroupBox m_ogrp_rr91551;
        private System.Windows.Forms.TextBox m_otxt_rr91551;
        private System.Windows.Forms.Label m_olbl_monitoredOutput_ConnectionDiagram;
        private PictureBox m_oPictureBox_MonitoredOutput_ConnectionDiagram;
        private System.Windows.Forms.GroupBox m_ogrp_input2;
        private System.Windows.Forms.Label m_olbl_i2ConnectionDiagram;
        private System.Windows.Forms.Label m_olbl_i2rr30167;
        private System.Windows.Forms.Label m_olbl_i2rr30166;
        private System.Windows.Forms.ComboBox m_ocmb_rr91627;
        private System.Windows.Forms.ComboBox m_ocmb_rr91626;
        private PictureBox m_oPictureBox_feedback_ConnectionDiagram_input2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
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
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public MonitoredOutput()
		{
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoredOutput));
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
            this.m_olbl_monitoredOutput_ConnectionDiagram = new System.Windows.Forms.Label();
            this.m_oPictureBox_MonitoredOutput_ConnectionDiagram = new System.Windows.Forms.PictureBox();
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
            this.m_ogrp_Feedback = new System.Windows.Forms.GroupBox();
            this.m_olbl_rr20066 = new System.Windows.Forms.Label();
            this.m_ocmb_rr20066 = new System.Windows.Forms.ComboBox();
            this.m_ochk_rr91609 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr91608 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_input1 = new System.Windows.Forms.GroupBox();
            this.m_olbl_ConnectionDiagram = new System.Windows.Forms.Label();
            this.m_olbl_rr30167 = new System.Windows.Forms.Label();
            this.m_olbl_rr30166 = new System.Windows.Forms.Label();
            this.m_ocmb_rr91611 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_rr91612 = new System.Windows.Forms.ComboBox();
            this.m_oPictureBox_feedback_ConnectionDiagram_input1 = new System.Windows.Forms.PictureBox();
            this.m_ochk_rr30170 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62554 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62555 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62557 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62556 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
            this.m_ogrp_rr62464 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr62464 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr91551 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr91551 = new System.Windows.Forms.TextBox();
            this.m_ogrp_input2 = new System.Windows.Forms.GroupBox();
            this.m_olbl_i2ConnectionDiagram = new System.Windows.Forms.Label();
            this.m_olbl_i2rr30167 = new System.Windows.Forms.Label();
            this.m_olbl_i2rr30166 = new System.Windows.Forms.Label();
            this.m_ocmb_rr91627 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_rr91626 = new System.Windows.Forms.ComboBox();
            this.m_oPictureBox_feedback_ConnectionDiagram_input2 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_address.SuspendLayout();
            this.m_ogrp_rr62505.SuspendLayout();
            this.m_ogrp_rr20010.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_DrillActivation.SuspendLayout();
            this.m_ogrp_output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_MonitoredOutput_ConnectionDiagram)).BeginInit();
            this.m_ogrp_Feedback.SuspendLayout();
            this.m_ogrp_input1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input1)).BeginInit();
            this.m_ogrp_AllowedAdmin.SuspendLayout();
            this.m_ogrp_rr62464.SuspendLayout();
            this.m_ogrp_rr91551.SuspendLayout();
            this.m_ogrp_input2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input2)).BeginInit();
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
            this.m_ogrp_output.Controls.Add(this.m_olbl_monitoredOutput_ConnectionDiagram);
            this.m_ogrp_output.Controls.Add(this.m_oPictureBox_MonitoredOutput_ConnectionDiagram);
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
            // m_olbl_monitoredOutput_ConnectionDiagram
            // 
            resources.ApplyResources(this.m_olbl_monitoredOutput_ConnectionDiagram, "m_olbl_monitoredOutput_ConnectionDiagram");
            this.m_olbl_monitoredOutput_ConnectionDiagram.Name = "m_olbl_monitoredOutput_ConnectionDiagram";
            // 
            // m_oPictureBox_MonitoredOutput_ConnectionDiagram
            // 
            resources.ApplyResources(this.m_oPictureBox_MonitoredOutput_ConnectionDiagram, "m_oPictureBox_MonitoredOutput_ConnectionDiagram");
            this.m_oPictureBox_MonitoredOutput_ConnectionDiagram.Name = "m_oPictureBox_MonitoredOutput_ConnectionDiagram";
            this.m_oPictureBox_MonitoredOutput_ConnectionDiagram.TabStop = false;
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
            // m_ogrp_Feedback
            // 
            resources.ApplyResources(this.m_ogrp_Feedback, "m_ogrp_Feedback");
            this.m_ogrp_Feedback.Controls.Add(this.m_olbl_rr20066);
            this.m_ogrp_Feedback.Controls.Add(this.m_ocmb_rr20066);
            this.m_ogrp_Feedback.Controls.Add(this.m_ochk_rr91609);
            this.m_ogrp_Feedback.Controls.Add(this.m_ochk_rr91608);
            this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
            this.m_ogrp_Feedback.TabStop = false;
            // 
            // m_olbl_rr20066
            // 
            resources.ApplyResources(this.m_olbl_rr20066, "m_olbl_rr20066");
            this.m_olbl_rr20066.Name = "m_olbl_rr20066";
            // 
            // m_ocmb_rr20066
            // 
            this.m_ocmb_rr20066.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_ocmb_rr20066.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_rr20066.FormattingEnabled = true;
            resources.ApplyResources(this.m_ocmb_rr20066, "m_ocmb_rr20066");
            this.m_ocmb_rr20066.Name = "m_ocmb_rr20066";
            // 
            // m_ochk_rr91609
            // 
            resources.ApplyResources(this.m_ochk_rr91609, "m_ochk_rr91609");
            this.m_ochk_rr91609.Name = "m_ochk_rr91609";
            // 
            // m_ochk_rr91608
            // 
            resources.ApplyResources(this.m_ochk_rr91608, "m_ochk_rr91608");
            this.m_ochk_rr91608.Name = "m_ochk_rr91608";
            // 
            // m_ogrp_input1
            // 
            resources.ApplyResources(this.m_ogrp_input1, "m_ogrp_input1");
            this.m_ogrp_input1.Controls.Add(this.m_olbl_ConnectionDiagram);
            this.m_ogrp_input1.Controls.Add(this.m_olbl_rr30167);
            this.m_ogrp_input1.Controls.Add(this.m_olbl_rr30166);
            this.m_ogrp_input1.Controls.Add(this.m_ocmb_rr91611);
            this.m_ogrp_input1.Controls.Add(this.m_ocmb_rr91612);
            this.m_ogrp_input1.Controls.Add(this.m_oPictureBox_feedback_ConnectionDiagram_input1);
            this.m_ogrp_input1.Controls.Add(this.m_ochk_rr30170);
            this.m_ogrp_input1.Name = "m_ogrp_input1";
            this.m_ogrp_input1.TabStop = false;
            // 
            // m_olbl_ConnectionDiagram
            // 
            resources.ApplyResources(this.m_olbl_ConnectionDiagram, "m_olbl_ConnectionDiagram");
            this.m_olbl_ConnectionDiagram.Name = "m_olbl_ConnectionDiagram";
            // 
            // m_olbl_rr30167
            // 
            resources.ApplyResources(this.m_olbl_rr30167, "m_olbl_rr30167");
            this.m_olbl_rr30167.Name = "m_olbl_rr30167";
            // 
            // m_olbl_rr30166
            // 
            resources.ApplyResources(this.m_olbl_rr30166, "m_olbl_rr30166");
            this.m_olbl_rr30166.Name = "m_olbl_rr30166";
            // 
            // m_ocmb_rr91611
            // 
            resources.ApplyResources(this.m_ocmb_rr91611, "m_ocmb_rr91611");
            this.m_ocmb_rr91611.Name = "m_ocmb_rr91611";
            // 
            // m_ocmb_rr91612
            // 
            resources.ApplyResources(this.m_ocmb_rr91612, "m_ocmb_rr91612");
            this.m_ocmb_rr91612.Name = "m_ocmb_rr91612";
            // 
            // m_oPictureBox_feedback_ConnectionDiagram_input1
            // 
            resources.ApplyResources(this.m_oPictureBox_feedback_ConnectionDiagram_input1, "m_oPictureBox_feedback_ConnectionDiagram_input1");
            this.m_oPictureBox_feedback_ConnectionDiagram_input1.Name = "m_oPictureBox_feedback_ConnectionDiagram_input1";
            this.m_oPictureBox_feedback_ConnectionDiagram_input1.TabStop = false;
            // 
            // m_ochk_rr30170
            // 
            resources.ApplyResources(this.m_ochk_rr30170, "m_ochk_rr30170");
            this.m_ochk_rr30170.Name = "m_ochk_rr30170";
            // 
            // m_ochk_rr62554
            // 
            resources.ApplyResources(this.m_ochk_rr62554, "m_ochk_rr62554");
            this.m_ochk_rr62554.Name = "m_ochk_rr62554";
            // 
            // m_ochk_rr62555
            // 
            resources.ApplyResources(this.m_ochk_rr62555, "m_ochk_rr62555");
            this.m_ochk_rr62555.Name = "m_ochk_rr62555";
            // 
            // m_ochk_rr62557
            // 
            resources.ApplyResources(this.m_ochk_rr62557, "m_ochk_rr62557");
            this.m_ochk_rr62557.Name = "m_ochk_rr62557";
            this.m_ochk_rr62557.UseMnemonic = false;
            // 
            // m_ochk_rr62556
            // 
            resources.ApplyResources(this.m_ochk_rr62556, "m_ochk_rr62556");
            this.m_ochk_rr62556.Name = "m_ochk_rr62556";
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
            // m_ogrp_rr62464
            // 
            this.m_ogrp_rr62464.Controls.Add(this.m_otxti_rr62464);
            resources.ApplyResources(this.m_ogrp_rr62464, "m_ogrp_rr62464");
            this.m_ogrp_rr62464.Name = "m_ogrp_rr62464";
            this.m_ogrp_rr62464.TabStop = false;
            // 
            // m_otxti_rr62464
            // 
            resources.ApplyResources(this.m_otxti_rr62464, "m_otxti_rr62464");
            this.m_otxti_rr62464.Name = "m_otxti_rr62464";
            // 
            // m_ogrp_rr91551
            // 
            resources.ApplyResources(this.m_ogrp_rr91551, "m_ogrp_rr91551");
            this.m_ogrp_rr91551.Controls.Add(this.m_otxt_rr91551);
            this.m_ogrp_rr91551.Name = "m_ogrp_rr91551";
            this.m_ogrp_rr91551.TabStop = false;
            // 
            // m_otxt_rr91551
            // 
            resources.ApplyResources(this.m_otxt_rr91551, "m_otxt_rr91551");
            this.m_otxt_rr91551.Name = "m_otxt_rr91551";
            // 
            // m_ogrp_input2
            // 
            resources.ApplyResources(this.m_ogrp_input2, "m_ogrp_input2");
            this.m_ogrp_input2.Controls.Add(this.m_olbl_i2ConnectionDiagram);
            this.m_ogrp_input2.Controls.Add(this.m_olbl_i2rr30167);
            this.m_ogrp_input2.Controls.Add(this.m_olbl_i2rr30166);
            this.m_ogrp_input2.Controls.Add(this.m_ocmb_rr91627);
            this.m_ogrp_input2.Controls.Add(this.m_ocmb_rr91626);
            this.m_ogrp_input2.Controls.Add(this.m_oPictureBox_feedback_ConnectionDiagram_input2);
            this.m_ogrp_input2.Controls.Add(this.checkBox1);
            this.m_ogrp_input2.Name = "m_ogrp_input2";
            this.m_ogrp_input2.TabStop = false;
            // 
            // m_olbl_i2ConnectionDiagram
            // 
            resources.ApplyResources(this.m_olbl_i2ConnectionDiagram, "m_olbl_i2ConnectionDiagram");
            this.m_olbl_i2ConnectionDiagram.Name = "m_olbl_i2ConnectionDiagram";
            // 
            // m_olbl_i2rr30167
            // 
            resources.ApplyResources(this.m_olbl_i2rr30167, "m_olbl_i2rr30167");
            this.m_olbl_i2rr30167.Name = "m_olbl_i2rr30167";
            // 
            // m_olbl_i2rr30166
            // 
            resources.ApplyResources(this.m_olbl_i2rr30166, "m_olbl_i2rr30166");
            this.m_olbl_i2rr30166.Name = "m_olbl_i2rr30166";
            // 
            // m_ocmb_rr91627
            // 
            resources.ApplyResources(this.m_ocmb_rr91627, "m_ocmb_rr91627");
            this.m_ocmb_rr91627.Name = "m_ocmb_rr91627";
            // 
            // m_ocmb_rr91626
            // 
            resources.ApplyResources(this.m_ocmb_rr91626, "m_ocmb_rr91626");
            this.m_ocmb_rr91626.Name = "m_ocmb_rr91626";
            // 
            // m_oPictureBox_feedback_ConnectionDiagram_input2
            // 
            resources.ApplyResources(this.m_oPictureBox_feedback_ConnectionDiagram_input2, "m_oPictureBox_feedback_ConnectionDiagram_input2");
            this.m_oPictureBox_feedback_ConnectionDiagram_input2.Name = "m_oPictureBox_feedback_ConnectionDiagram_input2";
            this.m_oPictureBox_feedback_ConnectionDiagram_input2.TabStop = false;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            // 
            // MonitoredOutput
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_input2);
            this.Controls.Add(this.m_ogrp_rr62464);
            this.Controls.Add(this.m_ogrp_rr91551);
            this.Controls.Add(this.m_ogrp_input1);
            this.Controls.Add(this.m_ogrp_Feedback);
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
            this.Name = "MonitoredOutput";
            this.ShowInTaskbar = false;
            this.m_ogrp_address.ResumeLayout(false);
            this.m_ogrp_address.PerformLayout();
            this.m_ogrp_rr62505.ResumeLayout(false);
            this.m_ogrp_rr20010.ResumeLayout(false);
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_DrillActivation.ResumeLayout(false);
            this.m_ogrp_output.ResumeLayout(false);
            this.m_ogrp_output.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_MonitoredOutput_ConnectionDiagram)).EndInit();
            this.m_ogrp_Feedback.ResumeLayout(false);
            this.m_ogrp_Feedback.PerformLayout();
            this.m_ogrp_input1.ResumeLayout(false);
            this.m_ogrp_input1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input1)).EndInit();
            this.m_ogrp_AllowedAdmin.ResumeLayout(false);
            this.m_ogrp_rr62464.ResumeLayout(false);
            this.m_ogrp_rr62464.PerformLayout();
            this.m_ogrp_rr91551.ResumeLayout(false);
            this.m_ogrp_rr91551.PerformLayout();
            this.m_ogrp_input2.ResumeLayout(false);
            this.m_ogrp_input2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input2)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
