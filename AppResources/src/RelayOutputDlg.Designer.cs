namespace AppResources
{
    public class RelayOutputDlg : System.Windows.Forms.Form
    {
        public RelayOutputDlg()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelayOutputDlg));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr62556 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62557 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20010 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_output = new System.Windows.Forms.GroupBox();
            this.m_olbl_monitoredOutput_ConnectionDiagram = new System.Windows.Forms.Label();
            this.m_oPictureBox_RelayOutputSettings_ConnectionDiagram = new System.Windows.Forms.PictureBox();
            this.m_ocmb_RelayOutputSettings_failSafeState = new System.Windows.Forms.ComboBox();
            this.m_ocmb_RelayOutputSettings_lineMonitoring = new System.Windows.Forms.ComboBox();
            this.m_ocmb_RelayOutputSettings_standByState = new System.Windows.Forms.ComboBox();
            this.m_olbl_lineMonitoring = new System.Windows.Forms.Label();
            this.m_olbl_failSafeState = new System.Windows.Forms.Label();
            this.m_olbl_standByState = new System.Windows.Forms.Label();
            this.m_ogrp_Feedback = new System.Windows.Forms.GroupBox();
            this.m_ochk_feedback_input_3 = new System.Windows.Forms.CheckBox();
            this.m_ochk_feedback_input_4 = new System.Windows.Forms.CheckBox();
            this.m_olbl_rr20066 = new System.Windows.Forms.Label();
            this.m_ocmb_rr20066 = new System.Windows.Forms.ComboBox();
            this.m_ochk_feedback_input_2 = new System.Windows.Forms.CheckBox();
            this.m_ochk_feedback_input_1 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_input1 = new System.Windows.Forms.GroupBox();
            this.m_olbl_feedback_resistor_input1 = new System.Windows.Forms.Label();
            this.m_ocmb_feedback_resistor_input1 = new System.Windows.Forms.ComboBox();
            this.m_olbl_ConnectionDiagram_input1 = new System.Windows.Forms.Label();
            this.m_olbl_rr30167_input1 = new System.Windows.Forms.Label();
            this.m_olbl_rr30166_input1 = new System.Windows.Forms.Label();
            this.m_ocmb_feedback_operatingMode_input1 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_feedback_invertActivation_input1 = new System.Windows.Forms.ComboBox();
            this.m_oPictureBox_feedback_ConnectionDiagram_input1 = new System.Windows.Forms.PictureBox();
            this.m_ochk_rr30170 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_input2 = new System.Windows.Forms.GroupBox();
            this.m_olbl_feedback_resistor_input2 = new System.Windows.Forms.Label();
            this.m_olbl_ConnectionDiagram_input2 = new System.Windows.Forms.Label();
            this.m_ocmb_feedback_resistor_input2 = new System.Windows.Forms.ComboBox();
            this.m_olbl_rr30167_input2 = new System.Windows.Forms.Label();
            this.m_olbl_rr30166_input2 = new System.Windows.Forms.Label();
            this.m_ocmb_feedback_operatingMode_input2 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_feedback_invertActivation_input2 = new System.Windows.Forms.ComboBox();
            this.m_oPictureBox_feedback_ConnectionDiagram_input2 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_input3 = new System.Windows.Forms.GroupBox();
            this.m_olbl_feedback_resistor_input3 = new System.Windows.Forms.Label();
            this.m_olbl_ConnectionDiagram_input3 = new System.Windows.Forms.Label();
            this.m_ocmb_feedback_resistor_input3 = new System.Windows.Forms.ComboBox();
            this.m_olbl_rr30167_input3 = new System.Windows.Forms.Label();
            this.m_olbl_rr30166_input3 = new System.Windows.Forms.Label();
            this.m_ocmb_feedback_operatingMode_input3 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_feedback_invertActivation_input3 = new System.Windows.Forms.ComboBox();
            this.m_oPictureBox_feedback_ConnectionDiagram_input3 = new System.Windows.Forms.PictureBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_input4 = new System.Windows.Forms.GroupBox();
            this.m_olbl_feedback_resistor_input4 = new System.Windows.Forms.Label();
            this.m_olbl_ConnectionDiagram_input4 = new System.Windows.Forms.Label();
            this.m_ocmb_feedback_resistor_input4 = new System.Windows.Forms.ComboBox();
            this.m_olbl_rr30167_input4 = new System.Windows.Forms.Label();
            this.m_olbl_rr30166_input4 = new System.Windows.Forms.Label();
            this.m_ocmb_feedback_operatingMode_input4 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_feedback_invertActivation_input4 = new System.Windows.Forms.ComboBox();
            this.m_oPictureBox_feedback_ConnectionDiagram_input4 = new System.Windows.Forms.PictureBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_DrillActivation = new System.Windows.Forms.GroupBox();
            this.m_olbl_maintenance = new System.Windows.Forms.Label();
            this.m_olbl_drillAndEmatrix = new System.Windows.Forms.Label();
            this.m_ocmb_rr61156 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_rr61154 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr62505 = new System.Windows.Forms.GroupBox();
            this.m_olbl_type = new System.Windows.Forms.Label();
            this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
            this.m_olbl_patternSelection = new System.Windows.Forms.Label();
            this.m_ocmb_rr62505 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr62464 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr62464 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr91551 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr91551 = new System.Windows.Forms.TextBox();
            this.m_otxti_feedbackDelay = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_address.SuspendLayout();
            this.m_ogrp_AllowedAdmin.SuspendLayout();
            this.m_ogrp_rr20010.SuspendLayout();
            this.m_ogrp_output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_RelayOutputSettings_ConnectionDiagram)).BeginInit();
            this.m_ogrp_Feedback.SuspendLayout();
            this.m_ogrp_input1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input1)).BeginInit();
            this.m_ogrp_input2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input2)).BeginInit();
            this.m_ogrp_input3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input3)).BeginInit();
            this.m_ogrp_input4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input4)).BeginInit();
            this.m_ogrp_DrillActivation.SuspendLayout();
            this.m_ogrp_rr62505.SuspendLayout();
            this.m_ogrp_rr62464.SuspendLayout();
            this.m_ogrp_rr91551.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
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
            // m_ogrp_AllowedAdmin
            // 
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62556);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62557);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20079);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20077);
            resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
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
            // m_ochk_rr20079
            // 
            resources.ApplyResources(this.m_ochk_rr20079, "m_ochk_rr20079");
            this.m_ochk_rr20079.Name = "m_ochk_rr20079";
            // 
            // m_ochk_rr20077
            // 
            resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
            this.m_ochk_rr20077.Name = "m_ochk_rr20077";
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
            // m_ogrp_output
            // 
            resources.ApplyResources(this.m_ogrp_output, "m_ogrp_output");
            this.m_ogrp_output.Controls.Add(this.m_olbl_monitoredOutput_ConnectionDiagram);
            this.m_ogrp_output.Controls.Add(this.m_oPictureBox_RelayOutputSettings_ConnectionDiagram);
            this.m_ogrp_output.Controls.Add(this.m_ocmb_RelayOutputSettings_failSafeState);
            this.m_ogrp_output.Controls.Add(this.m_ocmb_RelayOutputSettings_lineMonitoring);
            this.m_ogrp_output.Controls.Add(this.m_ocmb_RelayOutputSettings_standByState);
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
            // m_oPictureBox_RelayOutputSettings_ConnectionDiagram
            // 
            resources.ApplyResources(this.m_oPictureBox_RelayOutputSettings_ConnectionDiagram, "m_oPictureBox_RelayOutputSettings_ConnectionDiagram");
            this.m_oPictureBox_RelayOutputSettings_ConnectionDiagram.Name = "m_oPictureBox_RelayOutputSettings_ConnectionDiagram";
            this.m_oPictureBox_RelayOutputSettings_ConnectionDiagram.TabStop = false;
            // 
            // m_ocmb_RelayOutputSettings_failSafeState
            // 
            resources.ApplyResources(this.m_ocmb_RelayOutputSettings_failSafeState, "m_ocmb_RelayOutputSettings_failSafeState");
            this.m_ocmb_RelayOutputSettings_failSafeState.Name = "m_ocmb_RelayOutputSettings_failSafeState";
            // 
            // m_ocmb_RelayOutputSettings_lineMonitoring
            // 
            resources.ApplyResources(this.m_ocmb_RelayOutputSettings_lineMonitoring, "m_ocmb_RelayOutputSettings_lineMonitoring");
            this.m_ocmb_RelayOutputSettings_lineMonitoring.Name = "m_ocmb_RelayOutputSettings_lineMonitoring";
            // 
            // m_ocmb_RelayOutputSettings_standByState
            // 
            resources.ApplyResources(this.m_ocmb_RelayOutputSettings_standByState, "m_ocmb_RelayOutputSettings_standByState");
            this.m_ocmb_RelayOutputSettings_standByState.Name = "m_ocmb_RelayOutputSettings_standByState";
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
            this.m_ogrp_Feedback.Controls.Add(this.m_otxti_feedbackDelay);
            this.m_ogrp_Feedback.Controls.Add(this.m_ochk_feedback_input_3);
            this.m_ogrp_Feedback.Controls.Add(this.m_ochk_feedback_input_4);
            this.m_ogrp_Feedback.Controls.Add(this.m_olbl_rr20066);
            this.m_ogrp_Feedback.Controls.Add(this.m_ocmb_rr20066);
            this.m_ogrp_Feedback.Controls.Add(this.m_ochk_feedback_input_2);
            this.m_ogrp_Feedback.Controls.Add(this.m_ochk_feedback_input_1);
            this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
            this.m_ogrp_Feedback.TabStop = false;
            // 
            // m_ochk_feedback_input_3
            // 
            resources.ApplyResources(this.m_ochk_feedback_input_3, "m_ochk_feedback_input_3");
            this.m_ochk_feedback_input_3.Name = "m_ochk_feedback_input_3";
            // 
            // m_ochk_feedback_input_4
            // 
            resources.ApplyResources(this.m_ochk_feedback_input_4, "m_ochk_feedback_input_4");
            this.m_ochk_feedback_input_4.Name = "m_ochk_feedback_input_4";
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
            // m_ochk_feedback_input_2
            // 
            resources.ApplyResources(this.m_ochk_feedback_input_2, "m_ochk_feedback_input_2");
            this.m_ochk_feedback_input_2.Name = "m_ochk_feedback_input_2";
            // 
            // m_ochk_feedback_input_1
            // 
            resources.ApplyResources(this.m_ochk_feedback_input_1, "m_ochk_feedback_input_1");
            this.m_ochk_feedback_input_1.Name = "m_ochk_feedback_input_1";
            // 
            // m_ogrp_input1
            // 
            resources.ApplyResources(this.m_ogrp_input1, "m_ogrp_input1");
            this.m_ogrp_input1.Controls.Add(this.m_olbl_feedback_resistor_input1);
            this.m_ogrp_input1.Controls.Add(this.m_ocmb_feedback_resistor_input1);
            this.m_ogrp_input1.Controls.Add(this.m_olbl_ConnectionDiagram_input1);
            this.m_ogrp_input1.Controls.Add(this.m_olbl_rr30167_input1);
            this.m_ogrp_input1.Controls.Add(this.m_olbl_rr30166_input1);
            this.m_ogrp_input1.Controls.Add(this.m_ocmb_feedback_operatingMode_input1);
            this.m_ogrp_input1.Controls.Add(this.m_ocmb_feedback_invertActivation_input1);
            this.m_ogrp_input1.Controls.Add(this.m_oPictureBox_feedback_ConnectionDiagram_input1);
            this.m_ogrp_input1.Controls.Add(this.m_ochk_rr30170);
            this.m_ogrp_input1.Name = "m_ogrp_input1";
            this.m_ogrp_input1.TabStop = false;
            // 
            // m_olbl_feedback_resistor_input1
            // 
            resources.ApplyResources(this.m_olbl_feedback_resistor_input1, "m_olbl_feedback_resistor_input1");
            this.m_olbl_feedback_resistor_input1.Name = "m_olbl_feedback_resistor_input1";
            // 
            // m_ocmb_feedback_resistor_input1
            // 
            resources.ApplyResources(this.m_ocmb_feedback_resistor_input1, "m_ocmb_feedback_resistor_input1");
            this.m_ocmb_feedback_resistor_input1.Name = "m_ocmb_feedback_resistor_input1";
            // 
            // m_olbl_ConnectionDiagram_input1
            // 
            resources.ApplyResources(this.m_olbl_ConnectionDiagram_input1, "m_olbl_ConnectionDiagram_input1");
            this.m_olbl_ConnectionDiagram_input1.Name = "m_olbl_ConnectionDiagram_input1";
            // 
            // m_olbl_rr30167_input1
            // 
            resources.ApplyResources(this.m_olbl_rr30167_input1, "m_olbl_rr30167_input1");
            this.m_olbl_rr30167_input1.Name = "m_olbl_rr30167_input1";
            // 
            // m_olbl_rr30166_input1
            // 
            resources.ApplyResources(this.m_olbl_rr30166_input1, "m_olbl_rr30166_input1");
            this.m_olbl_rr30166_input1.Name = "m_olbl_rr30166_input1";
            // 
            // m_ocmb_feedback_operatingMode_input1
            // 
            resources.ApplyResources(this.m_ocmb_feedback_operatingMode_input1, "m_ocmb_feedback_operatingMode_input1");
            this.m_ocmb_feedback_operatingMode_input1.Name = "m_ocmb_feedback_operatingMode_input1";
            // 
            // m_ocmb_feedback_invertActivation_input1
            // 
            resources.ApplyResources(this.m_ocmb_feedback_invertActivation_input1, "m_ocmb_feedback_invertActivation_input1");
            this.m_ocmb_feedback_invertActivation_input1.Name = "m_ocmb_feedback_invertActivation_input1";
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
            // m_ogrp_input2
            // 
            resources.ApplyResources(this.m_ogrp_input2, "m_ogrp_input2");
            this.m_ogrp_input2.Controls.Add(this.m_olbl_feedback_resistor_input2);
            this.m_ogrp_input2.Controls.Add(this.m_olbl_ConnectionDiagram_input2);
            this.m_ogrp_input2.Controls.Add(this.m_ocmb_feedback_resistor_input2);
            this.m_ogrp_input2.Controls.Add(this.m_olbl_rr30167_input2);
            this.m_ogrp_input2.Controls.Add(this.m_olbl_rr30166_input2);
            this.m_ogrp_input2.Controls.Add(this.m_ocmb_feedback_operatingMode_input2);
            this.m_ogrp_input2.Controls.Add(this.m_ocmb_feedback_invertActivation_input2);
            this.m_ogrp_input2.Controls.Add(this.m_oPictureBox_feedback_ConnectionDiagram_input2);
            this.m_ogrp_input2.Controls.Add(this.checkBox1);
            this.m_ogrp_input2.Name = "m_ogrp_input2";
            this.m_ogrp_input2.TabStop = false;
            // 
            // m_olbl_feedback_resistor_input2
            // 
            resources.ApplyResources(this.m_olbl_feedback_resistor_input2, "m_olbl_feedback_resistor_input2");
            this.m_olbl_feedback_resistor_input2.Name = "m_olbl_feedback_resistor_input2";
            // 
            // m_olbl_ConnectionDiagram_input2
            // 
            resources.ApplyResources(this.m_olbl_ConnectionDiagram_input2, "m_olbl_ConnectionDiagram_input2");
            this.m_olbl_ConnectionDiagram_input2.Name = "m_olbl_ConnectionDiagram_input2";
            // 
            // m_ocmb_feedback_resistor_input2
            // 
            resources.ApplyResources(this.m_ocmb_feedback_resistor_input2, "m_ocmb_feedback_resistor_input2");
            this.m_ocmb_feedback_resistor_input2.Name = "m_ocmb_feedback_resistor_input2";
            // 
            // m_olbl_rr30167_input2
            // 
            resources.ApplyResources(this.m_olbl_rr30167_input2, "m_olbl_rr30167_input2");
            this.m_olbl_rr30167_input2.Name = "m_olbl_rr30167_input2";
            // 
            // m_olbl_rr30166_input2
            // 
            resources.ApplyResources(this.m_olbl_rr30166_input2, "m_olbl_rr30166_input2");
            this.m_olbl_rr30166_input2.Name = "m_olbl_rr30166_input2";
            // 
            // m_ocmb_feedback_operatingMode_input2
            // 
            resources.ApplyResources(this.m_ocmb_feedback_operatingMode_input2, "m_ocmb_feedback_operatingMode_input2");
            this.m_ocmb_feedback_operatingMode_input2.Name = "m_ocmb_feedback_operatingMode_input2";
            // 
            // m_ocmb_feedback_invertActivation_input2
            // 
            resources.ApplyResources(this.m_ocmb_feedback_invertActivation_input2, "m_ocmb_feedback_invertActivation_input2");
            this.m_ocmb_feedback_invertActivation_input2.Name = "m_ocmb_feedback_invertActivation_input2";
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
            // m_ogrp_input3
            // 
            resources.ApplyResources(this.m_ogrp_input3, "m_ogrp_input3");
            this.m_ogrp_input3.Controls.Add(this.m_olbl_feedback_resistor_input3);
            this.m_ogrp_input3.Controls.Add(this.m_olbl_ConnectionDiagram_input3);
            this.m_ogrp_input3.Controls.Add(this.m_ocmb_feedback_resistor_input3);
            this.m_ogrp_input3.Controls.Add(this.m_olbl_rr30167_input3);
            this.m_ogrp_input3.Controls.Add(this.m_olbl_rr30166_input3);
            this.m_ogrp_input3.Controls.Add(this.m_ocmb_feedback_operatingMode_input3);
            this.m_ogrp_input3.Controls.Add(this.m_ocmb_feedback_invertActivation_input3);
            this.m_ogrp_input3.Controls.Add(this.m_oPictureBox_feedback_ConnectionDiagram_input3);
            this.m_ogrp_input3.Controls.Add(this.checkBox2);
            this.m_ogrp_input3.Name = "m_ogrp_input3";
            this.m_ogrp_input3.TabStop = false;
            // 
            // m_olbl_feedback_resistor_input3
            // 
            resources.ApplyResources(this.m_olbl_feedback_resistor_input3, "m_olbl_feedback_resistor_input3");
            this.m_olbl_feedback_resistor_input3.Name = "m_olbl_feedback_resistor_input3";
            // 
            // m_olbl_ConnectionDiagram_input3
            // 
            resources.ApplyResources(this.m_olbl_ConnectionDiagram_input3, "m_olbl_ConnectionDiagram_input3");
            this.m_olbl_ConnectionDiagram_input3.Name = "m_olbl_ConnectionDiagram_input3";
            // 
            // m_ocmb_feedback_resistor_input3
            // 
            resources.ApplyResources(this.m_ocmb_feedback_resistor_input3, "m_ocmb_feedback_resistor_input3");
            this.m_ocmb_feedback_resistor_input3.Name = "m_ocmb_feedback_resistor_input3";
            // 
            // m_olbl_rr30167_input3
            // 
            resources.ApplyResources(this.m_olbl_rr30167_input3, "m_olbl_rr30167_input3");
            this.m_olbl_rr30167_input3.Name = "m_olbl_rr30167_input3";
            // 
            // m_olbl_rr30166_input3
            // 
            resources.ApplyResources(this.m_olbl_rr30166_input3, "m_olbl_rr30166_input3");
            this.m_olbl_rr30166_input3.Name = "m_olbl_rr30166_input3";
            // 
            // m_ocmb_feedback_operatingMode_input3
            // 
            resources.ApplyResources(this.m_ocmb_feedback_operatingMode_input3, "m_ocmb_feedback_operatingMode_input3");
            this.m_ocmb_feedback_operatingMode_input3.Name = "m_ocmb_feedback_operatingMode_input3";
            // 
            // m_ocmb_feedback_invertActivation_input3
            // 
            resources.ApplyResources(this.m_ocmb_feedback_invertActivation_input3, "m_ocmb_feedback_invertActivation_input3");
            this.m_ocmb_feedback_invertActivation_input3.Name = "m_ocmb_feedback_invertActivation_input3";
            // 
            // m_oPictureBox_feedback_ConnectionDiagram_input3
            // 
            resources.ApplyResources(this.m_oPictureBox_feedback_ConnectionDiagram_input3, "m_oPictureBox_feedback_ConnectionDiagram_input3");
            this.m_oPictureBox_feedback_ConnectionDiagram_input3.Name = "m_oPictureBox_feedback_ConnectionDiagram_input3";
            this.m_oPictureBox_feedback_ConnectionDiagram_input3.TabStop = false;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            // 
            // m_ogrp_input4
            // 
            resources.ApplyResources(this.m_ogrp_input4, "m_ogrp_input4");
            this.m_ogrp_input4.Controls.Add(this.m_olbl_feedback_resistor_input4);
            this.m_ogrp_input4.Controls.Add(this.m_olbl_ConnectionDiagram_input4);
            this.m_ogrp_input4.Controls.Add(this.m_ocmb_feedback_resistor_input4);
            this.m_ogrp_input4.Controls.Add(this.m_olbl_rr30167_input4);
            this.m_ogrp_input4.Controls.Add(this.m_olbl_rr30166_input4);
            this.m_ogrp_input4.Controls.Add(this.m_ocmb_feedback_operatingMode_input4);
            this.m_ogrp_input4.Controls.Add(this.m_ocmb_feedback_invertActivation_input4);
            this.m_ogrp_input4.Controls.Add(this.m_oPictureBox_feedback_ConnectionDiagram_input4);
            this.m_ogrp_input4.Controls.Add(this.checkBox3);
            this.m_ogrp_input4.Name = "m_ogrp_input4";
            this.m_ogrp_input4.TabStop = false;
            // 
            // m_olbl_feedback_resistor_input4
            // 
            resources.ApplyResources(this.m_olbl_feedback_resistor_input4, "m_olbl_feedback_resistor_input4");
            this.m_olbl_feedback_resistor_input4.Name = "m_olbl_feedback_resistor_input4";
            // 
            // m_olbl_ConnectionDiagram_input4
            // 
            resources.ApplyResources(this.m_olbl_ConnectionDiagram_input4, "m_olbl_ConnectionDiagram_input4");
            this.m_olbl_ConnectionDiagram_input4.Name = "m_olbl_ConnectionDiagram_input4";
            // 
            // m_ocmb_feedback_resistor_input4
            // 
            resources.ApplyResources(this.m_ocmb_feedback_resistor_input4, "m_ocmb_feedback_resistor_input4");
            this.m_ocmb_feedback_resistor_input4.Name = "m_ocmb_feedback_resistor_input4";
            // 
            // m_olbl_rr30167_input4
            // 
            resources.ApplyResources(this.m_olbl_rr30167_input4, "m_olbl_rr30167_input4");
            this.m_olbl_rr30167_input4.Name = "m_olbl_rr30167_input4";
            // 
            // m_olbl_rr30166_input4
            // 
            resources.ApplyResources(this.m_olbl_rr30166_input4, "m_olbl_rr30166_input4");
            this.m_olbl_rr30166_input4.Name = "m_olbl_rr30166_input4";
            // 
            // m_ocmb_feedback_operatingMode_input4
            // 
            resources.ApplyResources(this.m_ocmb_feedback_operatingMode_input4, "m_ocmb_feedback_operatingMode_input4");
            this.m_ocmb_feedback_operatingMode_input4.Name = "m_ocmb_feedback_operatingMode_input4";
            // 
            // m_ocmb_feedback_invertActivation_input4
            // 
            resources.ApplyResources(this.m_ocmb_feedback_invertActivation_input4, "m_ocmb_feedback_invertActivation_input4");
            this.m_ocmb_feedback_invertActivation_input4.Name = "m_ocmb_feedback_invertActivation_input4";
            // 
            // m_oPictureBox_feedback_ConnectionDiagram_input4
            // 
            resources.ApplyResources(this.m_oPictureBox_feedback_ConnectionDiagram_input4, "m_oPictureBox_feedback_ConnectionDiagram_input4");
            this.m_oPictureBox_feedback_ConnectionDiagram_input4.Name = "m_oPictureBox_feedback_ConnectionDiagram_input4";
            this.m_oPictureBox_feedback_ConnectionDiagram_input4.TabStop = false;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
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
            // m_otxti_feedbackDelay
            // 
            resources.ApplyResources(this.m_otxti_feedbackDelay, "m_otxti_feedbackDelay");
            this.m_otxti_feedbackDelay.Name = "m_otxti_feedbackDelay";
            // 
            // RelayOutputDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_rr62464);
            this.Controls.Add(this.m_ogrp_rr91551);
            this.Controls.Add(this.m_ogrp_DrillActivation);
            this.Controls.Add(this.m_ogrp_rr62505);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_input4);
            this.Controls.Add(this.m_ogrp_input3);
            this.Controls.Add(this.m_ogrp_input2);
            this.Controls.Add(this.m_ogrp_input1);
            this.Controls.Add(this.m_ogrp_Feedback);
            this.Controls.Add(this.m_ogrp_output);
            this.Controls.Add(this.m_ogrp_AllowedAdmin);
            this.Controls.Add(this.m_ogrp_rr20010);
            this.Controls.Add(this.m_ogrp_address);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_obtn_security);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RelayOutputDlg";
            this.ShowInTaskbar = false;
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_address.ResumeLayout(false);
            this.m_ogrp_address.PerformLayout();
            this.m_ogrp_AllowedAdmin.ResumeLayout(false);
            this.m_ogrp_rr20010.ResumeLayout(false);
            this.m_ogrp_output.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_RelayOutputSettings_ConnectionDiagram)).EndInit();
            this.m_ogrp_Feedback.ResumeLayout(false);
            this.m_ogrp_Feedback.PerformLayout();
            this.m_ogrp_input1.ResumeLayout(false);
            this.m_ogrp_input1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input1)).EndInit();
            this.m_ogrp_input2.ResumeLayout(false);
            this.m_ogrp_input2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input2)).EndInit();
            this.m_ogrp_input3.ResumeLayout(false);
            this.m_ogrp_input3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input3)).EndInit();
            this.m_ogrp_input4.ResumeLayout(false);
            this.m_ogrp_input4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_feedback_ConnectionDiagram_input4)).EndInit();
            this.m_ogrp_DrillActivation.ResumeLayout(false);
            this.m_ogrp_rr62505.ResumeLayout(false);
            this.m_ogrp_rr62464.ResumeLayout(false);
            this.m_ogrp_rr62464.PerformLayout();
            this.m_ogrp_rr91551.ResumeLayout(false);
            this.m_ogrp_rr91551.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox m_ogrp_output;
        private System.Windows.Forms.ComboBox m_ocmb_RelayOutputSettings_failSafeState;
        private System.Windows.Forms.ComboBox m_ocmb_RelayOutputSettings_lineMonitoring;
        private System.Windows.Forms.ComboBox m_ocmb_RelayOutputSettings_standByState;
        private System.Windows.Forms.Label m_olbl_lineMonitoring;
        private System.Windows.Forms.Label m_olbl_failSafeState;
        private System.Windows.Forms.Label m_olbl_standByState;
        private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_AllowedAdmin;
        private System.Windows.Forms.CheckBox m_ochk_rr20079;
        private System.Windows.Forms.CheckBox m_ochk_rr20077;
		private System.Windows.Forms.GroupBox m_ogrp_rr20010;
		private System.Windows.Forms.ComboBox m_ocmb_rr20010;
        private System.Windows.Forms.GroupBox m_ogrp_Feedback;
        private System.Windows.Forms.Label m_olbl_rr20066;
        private System.Windows.Forms.ComboBox m_ocmb_rr20066;
        private System.Windows.Forms.CheckBox m_ochk_feedback_input_2;
        private System.Windows.Forms.CheckBox m_ochk_feedback_input_1;
		private System.Windows.Forms.CheckBox m_ochk_feedback_input_3;
		private System.Windows.Forms.CheckBox m_ochk_feedback_input_4;
		private System.Windows.Forms.GroupBox m_ogrp_input1;
		private System.Windows.Forms.Label m_olbl_ConnectionDiagram_input1;
		private System.Windows.Forms.Label m_olbl_rr30167_input1;
		private System.Windows.Forms.Label m_olbl_rr30166_input1;
		private System.Windows.Forms.ComboBox m_ocmb_feedback_operatingMode_input1;
		private System.Windows.Forms.ComboBox m_ocmb_feedback_invertActivation_input1;
		private System.Windows.Forms.PictureBox m_oPictureBox_feedback_ConnectionDiagram_input1;
		private System.Windows.Forms.CheckBox m_ochk_rr30170;
		private System.Windows.Forms.GroupBox m_ogrp_input2;
		private System.Windows.Forms.Label m_olbl_ConnectionDiagram_input2;
		private System.Windows.Forms.Label m_olbl_rr30167_input2;
		private System.Windows.Forms.Label m_olbl_rr30166_input2;
		private System.Windows.Forms.ComboBox m_ocmb_feedback_operatingMode_input2;
		private System.Windows.Forms.ComboBox m_ocmb_feedback_invertActivation_input2;
		private System.Windows.Forms.PictureBox m_oPictureBox_feedback_ConnectionDiagram_input2;
		private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label m_olbl_feedback_resistor_input1;
        private System.Windows.Forms.ComboBox m_ocmb_feedback_resistor_input1;
        private System.Windows.Forms.Label m_olbl_feedback_resistor_input2;
        private System.Windows.Forms.ComboBox m_ocmb_feedback_resistor_input2;
        private System.Windows.Forms.GroupBox m_ogrp_input3;
        private System.Windows.Forms.Label m_olbl_feedback_resistor_input3;
        private System.Windows.Forms.Label m_olbl_ConnectionDiagram_input3;
        private System.Windows.Forms.ComboBox m_ocmb_feedback_resistor_input3;
        private System.Windows.Forms.Label m_olbl_rr30167_input3;
        private System.Windows.Forms.Label m_olbl_rr30166_input3;
        private System.Windows.Forms.ComboBox m_ocmb_feedback_operatingMode_input3;
        private System.Windows.Forms.ComboBox m_ocmb_feedback_invertActivation_input3;
        private System.Windows.Forms.PictureBox m_oPictureBox_feedback_ConnectionDiagram_input3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.GroupBox m_ogrp_input4;
        private System.Windows.Forms.Label m_olbl_feedback_resistor_input4;
        private System.Windows.Forms.Label m_olbl_ConnectionDiagram_input4;
        private System.Windows.Forms.ComboBox m_ocmb_feedback_resistor_input4;
        private System.Windows.Forms.Label m_olbl_rr30167_input4;
        private System.Windows.Forms.Label m_olbl_rr30166_input4;
        private System.Windows.Forms.ComboBox m_ocmb_feedback_operatingMode_input4;
        private System.Windows.Forms.ComboBox m_ocmb_feedback_invertActivation_input4;
        private System.Windows.Forms.PictureBox m_oPictureBox_feedback_ConnectionDiagram_input4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_DrillActivation;
        private System.Windows.Forms.Label m_olbl_maintenance;
        private System.Windows.Forms.Label m_olbl_drillAndEmatrix;
        private System.Windows.Forms.ComboBox m_ocmb_rr61156;
        private System.Windows.Forms.ComboBox m_ocmb_rr61154;
        private System.Windows.Forms.GroupBox m_ogrp_rr62505;
        private System.Windows.Forms.Label m_olbl_type;
        private System.Windows.Forms.ComboBox m_ocmb_rr62551;
        private System.Windows.Forms.Label m_olbl_patternSelection;
        private System.Windows.Forms.ComboBox m_ocmb_rr62505;
        private System.Windows.Forms.GroupBox m_ogrp_rr62464;
        private System.Windows.Forms.TextBox m_otxti_rr62464;
        private System.Windows.Forms.GroupBox m_ogrp_rr91551;
        private System.Windows.Forms.TextBox m_otxt_rr91551;
		private System.Windows.Forms.Label m_olbl_monitoredOutput_ConnectionDiagram;
		private System.Windows.Forms.PictureBox m_oPictureBox_RelayOutputSettings_ConnectionDiagram;
        private System.Windows.Forms.CheckBox m_ochk_rr62556;
        private System.Windows.Forms.CheckBox m_ochk_rr62557;
        private System.Windows.Forms.TextBox m_otxti_feedbackDelay;
    }
}
