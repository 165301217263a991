namespace AppResources
{
    public class LSNI_TI13 : global::System.Windows.Forms.Form
    {
        global::System.Windows.Forms.Button m_obtn_cancel;
        global::System.Windows.Forms.Button m_obtn_ok;
        global::System.Windows.Forms.Button m_obtn_help;
        global::System.Windows.Forms.TextBox m_otxt_rr20003;
        global::System.Windows.Forms.Label m_olbl_rr20003;
        global::System.Windows.Forms.CheckBox m_ochk_Battery1On;
        global::System.Windows.Forms.CheckBox m_ochk_Battery2On;
        global::System.Windows.Forms.CheckBox m_ochk_MainPower;
        global::System.Windows.Forms.CheckBox m_ochk_Power1On;
        global::System.Windows.Forms.CheckBox m_ochk_Power2On;
        global::System.Windows.Forms.TextBox m_otxt_Battery1Label;
        global::System.Windows.Forms.Label m_olbl_Battery1Label;
        global::System.Windows.Forms.TextBox m_otxti_Battery1Address;
        global::System.Windows.Forms.Label m_olbl_Battery1Address;
        global::System.Windows.Forms.TextBox m_otxt_Battery2Label;
        global::System.Windows.Forms.Label m_olbl_Battery2Label;
        global::System.Windows.Forms.TextBox m_otxti_AddressMainPower;
        global::System.Windows.Forms.TextBox m_otxt_LabelMainPower;
        global::System.Windows.Forms.Label m_olbl_LabelMainPower;
        global::System.Windows.Forms.Label m_olbl_MainPowerUnits;
        global::System.Windows.Forms.Label m_olbl_RailPowerLabel;
        global::System.Windows.Forms.TextBox m_otxti_RailPowerAddress;
        global::System.Windows.Forms.GroupBox m_ogrp_groupBox1;
        global::System.Windows.Forms.GroupBox m_ogrp_groupBox4;
        global::System.Windows.Forms.GroupBox m_ogrp_groupBox5;
        global::System.Windows.Forms.GroupBox m_ogrp_groupBox6;
        global::System.Windows.Forms.TextBox m_otxt_RailPowerLabel;
        global::System.Windows.Forms.Label m_olbl_RailPowerAddress;
        global::System.Windows.Forms.GroupBox m_ogrp_MaxCurrent;
        global::System.Windows.Forms.TextBox m_otxti_PowerOut1CS;
        global::System.Windows.Forms.Label m_olbl_PowerOut1CS;
        global::System.Windows.Forms.Label m_olbl_PowerOut1SD;
        global::System.Windows.Forms.TextBox m_otxti_PowerOut1SD;
        global::System.Windows.Forms.CheckBox m_ochk_BatteryBuffered;
        global::System.Windows.Forms.TextBox m_otxti_PowerOut1Address;
        global::System.Windows.Forms.GroupBox m_ogrp_PowerOut1Address;
        global::System.Windows.Forms.GroupBox m_ogrp_PowerOut1Label;
        global::System.Windows.Forms.GroupBox m_ogrp_PowerOut2Address;
        global::System.Windows.Forms.TextBox m_otxti_PowerOut2Address;
        global::System.Windows.Forms.TextBox m_otxti_Battery2Address;
        global::System.Windows.Forms.GroupBox m_ogrp_MaxCurrent2;
        global::System.Windows.Forms.TextBox m_otxti_PowerOut2CS;
        global::System.Windows.Forms.Label m_olbl_PowerOut2CS;
        global::System.Windows.Forms.Label m_olbl_PowerOut2SD;
        global::System.Windows.Forms.TextBox m_otxti_PowerOut2SD;
        global::System.Windows.Forms.CheckBox m_ochk_BatteryBuffered2;
        global::System.Windows.Forms.GroupBox m_ogrp_PowerOut2Label;
        global::System.Windows.Forms.TextBox m_otxt_PowerOut2Label;
        global::System.Windows.Forms.GroupBox m_ogrp_groupBox2;
        global::System.Windows.Forms.GroupBox m_ogrp_groupBox3;
        global::System.Windows.Forms.TabControl m_otbc_MainTabControl;
        global::System.Windows.Forms.TabPage m_otbg_TabBattery1;
        global::System.Windows.Forms.TabPage m_otbg_Battery2;
        global::System.Windows.Forms.TabPage m_otbg_MainPower;
        global::System.Windows.Forms.TabPage m_otbg_RailPower;
        global::System.Windows.Forms.TabPage m_otbg_PO1;
        global::System.Windows.Forms.TabPage m_otbg_PO2;
        global::System.Windows.Forms.Label m_olbl_Battery2Address;
        global::System.Windows.Forms.TextBox m_otxt_PowerOut1Label;
        private System.Windows.Forms.TextBox m_otxti_DelayforTroubleMainPower;
        private System.Windows.Forms.GroupBox m_ogrp_QuickJunp;
        private System.Windows.Forms.ComboBox m_ocmb_ShowConfigurationFor;
        private System.Windows.Forms.GroupBox m_ogrp_DelayForTroubleMainPower;
        private System.Windows.Forms.Label m_olbl_PowerOut1CSUnits;
        private System.Windows.Forms.Label m_olbl_PowerOut1SDUnits;
        private System.Windows.Forms.Label m_olbl_PowerOut2CSUnits;
        private System.Windows.Forms.Label m_olbl_PowerOut2SDUnits;
        private System.Windows.Forms.GroupBox m_ogrp_MainPowerAddress;
        private System.Windows.Forms.TextBox m_otxti_rr20011;
        private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.CheckBox m_ochk_GroundFault;
        private System.Windows.Forms.TabPage m_otbg_GroundFault;
        private System.Windows.Forms.Label m_olbl_GroundFaultAddress;
        private System.Windows.Forms.Label m_olbl_GroundFaultLabel;
        private System.Windows.Forms.TextBox m_otxti_GroundFaultAddress;
        private System.Windows.Forms.TextBox m_otxt_GroundFaultLabel;
        private System.Windows.Forms.Button m_obtn_PO1_LLineSupervision;
        private System.Windows.Forms.Label m_olbl_PO1_Cr;
        private System.Windows.Forms.Label m_olbl_PO1Sd;
        private System.Windows.Forms.Button m_obtn_PO2_LLineSupervision;
        private System.Windows.Forms.Label m_olbl_PO2_Cr;
        private System.Windows.Forms.Label m_olbl_PO2_Sd;
        private System.Windows.Forms.Label m_olbl_rr20011;
        private System.Windows.Forms.GroupBox m_ogrp_GroundFault;
        private System.Windows.Forms.Label m_olbl_Serial;
        private System.Windows.Forms.Label m_olbl_SerialNumber;




        private System.ComponentModel.Container components = null;

        public LSNI_TI13()
        {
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

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(LSNI_TI13));
            m_obtn_cancel = new global::System.Windows.Forms.Button();
            m_obtn_ok = new global::System.Windows.Forms.Button();
            m_obtn_help = new global::System.Windows.Forms.Button();
            m_ochk_Battery1On = new global::System.Windows.Forms.CheckBox();
            m_ochk_Battery2On = new global::System.Windows.Forms.CheckBox();
            m_ogrp_groupBox1 = new global::System.Windows.Forms.GroupBox();
            m_otxt_Battery1Label = new global::System.Windows.Forms.TextBox();
            m_olbl_Battery1Label = new global::System.Windows.Forms.Label();
            m_otxti_Battery1Address = new global::System.Windows.Forms.TextBox();
            m_olbl_Battery1Address = new global::System.Windows.Forms.Label();
            m_ochk_MainPower = new global::System.Windows.Forms.CheckBox();
            m_ochk_Power1On = new global::System.Windows.Forms.CheckBox();
            m_ochk_Power2On = new global::System.Windows.Forms.CheckBox();
            m_otbc_MainTabControl = new global::System.Windows.Forms.TabControl();
            m_otbg_TabBattery1 = new global::System.Windows.Forms.TabPage();
            this.m_otbg_GroundFault = new System.Windows.Forms.TabPage();
            this.m_ogrp_GroundFault = new System.Windows.Forms.GroupBox();
            this.m_otxt_GroundFaultLabel = new System.Windows.Forms.TextBox();
            this.m_olbl_GroundFaultLabel = new System.Windows.Forms.Label();
            this.m_otxti_GroundFaultAddress = new System.Windows.Forms.TextBox();
            this.m_olbl_GroundFaultAddress = new System.Windows.Forms.Label();
            m_otbg_MainPower = new global::System.Windows.Forms.TabPage();
            m_ogrp_groupBox5 = new global::System.Windows.Forms.GroupBox();
            this.m_ogrp_DelayForTroubleMainPower = new System.Windows.Forms.GroupBox();
            this.m_otxti_DelayforTroubleMainPower = new System.Windows.Forms.TextBox();
            m_olbl_MainPowerUnits = new global::System.Windows.Forms.Label();
            this.m_ogrp_MainPowerAddress = new System.Windows.Forms.GroupBox();
            m_otxti_AddressMainPower = new global::System.Windows.Forms.TextBox();
            m_otxt_LabelMainPower = new global::System.Windows.Forms.TextBox();
            m_olbl_LabelMainPower = new global::System.Windows.Forms.Label();
            m_otbg_PO2 = new global::System.Windows.Forms.TabPage();
            this.m_obtn_PO2_LLineSupervision = new System.Windows.Forms.Button();
            this.m_ogrp_PowerOut2Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_PowerOut2Label = new System.Windows.Forms.TextBox();
            m_ogrp_MaxCurrent2 = new global::System.Windows.Forms.GroupBox();
            this.m_olbl_PO2_Sd = new System.Windows.Forms.Label();
            this.m_olbl_PO2_Cr = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2CSUnits = new System.Windows.Forms.Label();
            m_otxti_PowerOut2CS = new global::System.Windows.Forms.TextBox();
            m_olbl_PowerOut2CS = new global::System.Windows.Forms.Label();
            this.m_olbl_PowerOut2SDUnits = new System.Windows.Forms.Label();
            m_olbl_PowerOut2SD = new global::System.Windows.Forms.Label();
            m_otxti_PowerOut2SD = new global::System.Windows.Forms.TextBox();
            this.m_ogrp_PowerOut2Address = new System.Windows.Forms.GroupBox();
            m_otxti_PowerOut2Address = new global::System.Windows.Forms.TextBox();
            m_ochk_BatteryBuffered2 = new global::System.Windows.Forms.CheckBox();
            m_otbg_Battery2 = new global::System.Windows.Forms.TabPage();
            m_ogrp_groupBox4 = new global::System.Windows.Forms.GroupBox();
            m_otxt_Battery2Label = new global::System.Windows.Forms.TextBox();
            m_olbl_Battery2Label = new global::System.Windows.Forms.Label();
            m_otxti_Battery2Address = new global::System.Windows.Forms.TextBox();
            m_olbl_Battery2Address = new global::System.Windows.Forms.Label();
            this.m_otbg_PO1 = new System.Windows.Forms.TabPage();
            this.m_obtn_PO1_LLineSupervision = new System.Windows.Forms.Button();
            this.m_ogrp_MaxCurrent = new System.Windows.Forms.GroupBox();
            this.m_olbl_PO1Sd = new System.Windows.Forms.Label();
            this.m_olbl_PO1_Cr = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut1CSUnits = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut1CS = new System.Windows.Forms.TextBox();
            this.m_olbl_PowerOut1CS = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut1SDUnits = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut1SD = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut1SD = new System.Windows.Forms.TextBox();
            this.m_ochk_BatteryBuffered = new System.Windows.Forms.CheckBox();
            this.m_ogrp_PowerOut1Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_PowerOut1Address = new System.Windows.Forms.TextBox();
            this.m_ogrp_PowerOut1Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_PowerOut1Label = new System.Windows.Forms.TextBox();
            m_otbg_RailPower = new global::System.Windows.Forms.TabPage();
            m_ogrp_groupBox6 = new global::System.Windows.Forms.GroupBox();
            m_otxt_RailPowerLabel = new global::System.Windows.Forms.TextBox();
            m_olbl_RailPowerLabel = new global::System.Windows.Forms.Label();
            m_otxti_RailPowerAddress = new global::System.Windows.Forms.TextBox();
            m_olbl_RailPowerAddress = new global::System.Windows.Forms.Label();
            m_ogrp_groupBox2 = new global::System.Windows.Forms.GroupBox();
            this.m_ochk_GroundFault = new System.Windows.Forms.CheckBox();
            this.m_ogrp_groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            m_otxt_rr20003 = new global::System.Windows.Forms.TextBox();
            m_olbl_rr20003 = new global::System.Windows.Forms.Label();
            this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20011 = new System.Windows.Forms.Label();
            this.m_ogrp_QuickJunp = new System.Windows.Forms.GroupBox();
            this.m_ocmb_ShowConfigurationFor = new System.Windows.Forms.ComboBox();
            this.m_olbl_Serial = new System.Windows.Forms.Label();
            this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
            m_ogrp_groupBox1.SuspendLayout();
            m_otbc_MainTabControl.SuspendLayout();
            m_otbg_TabBattery1.SuspendLayout();
            this.m_otbg_GroundFault.SuspendLayout();
            this.m_ogrp_GroundFault.SuspendLayout();
            m_otbg_MainPower.SuspendLayout();
            m_ogrp_groupBox5.SuspendLayout();
            this.m_ogrp_DelayForTroubleMainPower.SuspendLayout();
            this.m_ogrp_MainPowerAddress.SuspendLayout();
            m_otbg_PO2.SuspendLayout();
            this.m_ogrp_PowerOut2Label.SuspendLayout();
            m_ogrp_MaxCurrent2.SuspendLayout();
            this.m_ogrp_PowerOut2Address.SuspendLayout();
            m_otbg_Battery2.SuspendLayout();
            m_ogrp_groupBox4.SuspendLayout();
            this.m_otbg_PO1.SuspendLayout();
            this.m_ogrp_MaxCurrent.SuspendLayout();
            this.m_ogrp_PowerOut1Address.SuspendLayout();
            this.m_ogrp_PowerOut1Label.SuspendLayout();
            m_otbg_RailPower.SuspendLayout();
            m_ogrp_groupBox6.SuspendLayout();
            m_ogrp_groupBox2.SuspendLayout();
            m_ogrp_groupBox3.SuspendLayout();
            this.m_ogrp_QuickJunp.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(m_obtn_cancel, "m_obtn_cancel");
            m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(m_obtn_ok, "m_obtn_ok");
            m_obtn_ok.Name = "m_obtn_ok";
            m_obtn_ok.Click += new global::System.EventHandler(m_obtn_ok_Click);
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(m_obtn_help, "m_obtn_help");
            m_obtn_help.Name = "m_obtn_help";
            // 
            // m_ochk_Battery1On
            // 
            resources.ApplyResources(m_ochk_Battery1On, "m_ochk_Battery1On");
            m_ochk_Battery1On.Name = "m_ochk_Battery1On";
            // 
            // m_ochk_Battery2On
            // 
            resources.ApplyResources(m_ochk_Battery2On, "m_ochk_Battery2On");
            m_ochk_Battery2On.Name = "m_ochk_Battery2On";
            // 
            // m_ogrp_groupBox1
            // 
            resources.ApplyResources(m_ogrp_groupBox1, "m_ogrp_groupBox1");
            m_ogrp_groupBox1.Controls.Add(m_otxt_Battery1Label);
            m_ogrp_groupBox1.Controls.Add(m_olbl_Battery1Label);
            m_ogrp_groupBox1.Controls.Add(m_otxti_Battery1Address);
            m_ogrp_groupBox1.Controls.Add(m_olbl_Battery1Address);
            m_ogrp_groupBox1.Name = "m_ogrp_groupBox1";
            m_ogrp_groupBox1.TabStop = false;
            // 
            // m_otxt_Battery1Label
            // 
            resources.ApplyResources(m_otxt_Battery1Label, "m_otxt_Battery1Label");
            m_otxt_Battery1Label.Name = "m_otxt_Battery1Label";
            // 
            // m_olbl_Battery1Label
            // 
            resources.ApplyResources(m_olbl_Battery1Label, "m_olbl_Battery1Label");
            m_olbl_Battery1Label.Name = "m_olbl_Battery1Label";
            // 
            // m_otxti_Battery1Address
            // 
            resources.ApplyResources(m_otxti_Battery1Address, "m_otxti_Battery1Address");
            m_otxti_Battery1Address.Name = "m_otxti_Battery1Address";
            // 
            // m_olbl_Battery1Address
            // 
            resources.ApplyResources(m_olbl_Battery1Address, "m_olbl_Battery1Address");
            m_olbl_Battery1Address.Name = "m_olbl_Battery1Address";
            // 
            // m_ochk_MainPower
            // 
            resources.ApplyResources(m_ochk_MainPower, "m_ochk_MainPower");
            m_ochk_MainPower.Checked = true;
            m_ochk_MainPower.CheckState = global::System.Windows.Forms.CheckState.Checked;
            m_ochk_MainPower.Name = "m_ochk_MainPower";
            // 
            // m_ochk_Power1On
            // 
            resources.ApplyResources(m_ochk_Power1On, "m_ochk_Power1On");
            m_ochk_Power1On.Name = "m_ochk_Power1On";
            // 
            // m_ochk_Power2On
            // 
            resources.ApplyResources(m_ochk_Power2On, "m_ochk_Power2On");
            m_ochk_Power2On.Name = "m_ochk_Power2On";
            // 
            // m_otbc_MainTabControl
            // 
            resources.ApplyResources(m_otbc_MainTabControl, "m_otbc_MainTabControl");
            m_otbc_MainTabControl.Controls.Add(m_otbg_TabBattery1);
            m_otbc_MainTabControl.Controls.Add(this.m_otbg_GroundFault);
            m_otbc_MainTabControl.Controls.Add(m_otbg_MainPower);
            m_otbc_MainTabControl.Controls.Add(m_otbg_PO2);
            m_otbc_MainTabControl.Controls.Add(m_otbg_Battery2);
            m_otbc_MainTabControl.Controls.Add(this.m_otbg_PO1);
            m_otbc_MainTabControl.Controls.Add(m_otbg_RailPower);
            m_otbc_MainTabControl.Name = "m_otbc_MainTabControl";
            m_otbc_MainTabControl.SelectedIndex = 0;
            m_otbc_MainTabControl.Tag = "";
            m_otbc_MainTabControl.SelectedIndexChanged += new global::System.EventHandler(this.m_oMainTabControl_SelectedIndexChanged);
            // 
            // m_otbg_TabBattery1
            // 
            m_otbg_TabBattery1.BackColor = global::System.Drawing.Color.Gainsboro;

            m_otbg_TabBattery1.Controls.Add(m_ogrp_groupBox1);
            resources.ApplyResources(m_otbg_TabBattery1, "m_otbg_TabBattery1");
            m_otbg_TabBattery1.Name = "m_otbg_TabBattery1";
            // 
            // m_otbg_GroundFault
            // 
            this.m_otbg_GroundFault.Controls.Add(this.m_ogrp_GroundFault);
            resources.ApplyResources(this.m_otbg_GroundFault, "m_otbg_GroundFault");
            this.m_otbg_GroundFault.Name = "m_otbg_GroundFault";
            // 
            // m_ogrp_GroundFault
            // 
            resources.ApplyResources(this.m_ogrp_GroundFault, "m_ogrp_GroundFault");
            this.m_ogrp_GroundFault.Controls.Add(this.m_otxt_GroundFaultLabel);
            this.m_ogrp_GroundFault.Controls.Add(this.m_olbl_GroundFaultLabel);
            this.m_ogrp_GroundFault.Controls.Add(this.m_otxti_GroundFaultAddress);
            this.m_ogrp_GroundFault.Controls.Add(this.m_olbl_GroundFaultAddress);
            this.m_ogrp_GroundFault.Name = "m_ogrp_GroundFault";
            this.m_ogrp_GroundFault.TabStop = false;
            // 
            // m_otxt_GroundFaultLabel
            // 
            resources.ApplyResources(this.m_otxt_GroundFaultLabel, "m_otxt_GroundFaultLabel");
            this.m_otxt_GroundFaultLabel.Name = "m_otxt_GroundFaultLabel";
            // 
            // m_olbl_GroundFaultLabel
            // 
            resources.ApplyResources(this.m_olbl_GroundFaultLabel, "m_olbl_GroundFaultLabel");
            this.m_olbl_GroundFaultLabel.Name = "m_olbl_GroundFaultLabel";
            // 
            // m_otxti_GroundFaultAddress
            // 
            resources.ApplyResources(this.m_otxti_GroundFaultAddress, "m_otxti_GroundFaultAddress");
            this.m_otxti_GroundFaultAddress.Name = "m_otxti_GroundFaultAddress";
            // 
            // m_olbl_GroundFaultAddress
            // 
            resources.ApplyResources(this.m_olbl_GroundFaultAddress, "m_olbl_GroundFaultAddress");
            this.m_olbl_GroundFaultAddress.Name = "m_olbl_GroundFaultAddress";
            // 
            // m_otbg_MainPower
            // 
            m_otbg_MainPower.BackColor = global::System.Drawing.Color.Gainsboro;
            m_otbg_MainPower.Controls.Add(m_ogrp_groupBox5);
            resources.ApplyResources(m_otbg_MainPower, "m_otbg_MainPower");
            m_otbg_MainPower.Name = "m_otbg_MainPower";
            // 
            // m_ogrp_groupBox5
            // 
            resources.ApplyResources(m_ogrp_groupBox5, "m_ogrp_groupBox5");
            m_ogrp_groupBox5.Controls.Add(this.m_ogrp_DelayForTroubleMainPower);
            m_ogrp_groupBox5.Controls.Add(this.m_ogrp_MainPowerAddress);
            m_ogrp_groupBox5.Controls.Add(m_otxt_LabelMainPower);
            m_ogrp_groupBox5.Controls.Add(m_olbl_LabelMainPower);
            m_ogrp_groupBox5.Name = "m_ogrp_groupBox5";
            m_ogrp_groupBox5.TabStop = false;
            // 
            // m_ogrp_DelayForTroubleMainPower
            // 
            resources.ApplyResources(this.m_ogrp_DelayForTroubleMainPower, "m_ogrp_DelayForTroubleMainPower");
            this.m_ogrp_DelayForTroubleMainPower.Controls.Add(this.m_otxti_DelayforTroubleMainPower);
            this.m_ogrp_DelayForTroubleMainPower.Controls.Add(m_olbl_MainPowerUnits);
            this.m_ogrp_DelayForTroubleMainPower.Name = "m_ogrp_DelayForTroubleMainPower";
            this.m_ogrp_DelayForTroubleMainPower.TabStop = false;
            // 
            // m_otxti_DelayforTroubleMainPower
            // 
            resources.ApplyResources(this.m_otxti_DelayforTroubleMainPower, "m_otxti_DelayforTroubleMainPower");
            this.m_otxti_DelayforTroubleMainPower.Name = "m_otxti_DelayforTroubleMainPower";
            // 
            // m_olbl_MainPowerUnits
            // 
            resources.ApplyResources(m_olbl_MainPowerUnits, "m_olbl_MainPowerUnits");
            m_olbl_MainPowerUnits.Name = "m_olbl_MainPowerUnits";
            // 
            // m_ogrp_MainPowerAddress
            // 
            this.m_ogrp_MainPowerAddress.Controls.Add(m_otxti_AddressMainPower);
            resources.ApplyResources(this.m_ogrp_MainPowerAddress, "m_ogrp_MainPowerAddress");
            this.m_ogrp_MainPowerAddress.Name = "m_ogrp_MainPowerAddress";
            this.m_ogrp_MainPowerAddress.TabStop = false;
            // 
            // m_otxti_AddressMainPower
            // 
            resources.ApplyResources(m_otxti_AddressMainPower, "m_otxti_AddressMainPower");
            m_otxti_AddressMainPower.Name = "m_otxti_AddressMainPower";
            // 
            // m_otxt_LabelMainPower
            // 
            resources.ApplyResources(m_otxt_LabelMainPower, "m_otxt_LabelMainPower");
            m_otxt_LabelMainPower.Name = "m_otxt_LabelMainPower";
            m_otxt_LabelMainPower.TextChanged += new global::System.EventHandler(this.textBox1_TextChanged);
            // 
            // m_olbl_LabelMainPower
            // 
            resources.ApplyResources(m_olbl_LabelMainPower, "m_olbl_LabelMainPower");
            m_olbl_LabelMainPower.Name = "m_olbl_LabelMainPower";
            // 
            // m_otbg_PO2
            // 
            m_otbg_PO2.BackColor = global::System.Drawing.Color.Gainsboro;
            m_otbg_PO2.Controls.Add(this.m_obtn_PO2_LLineSupervision);
            m_otbg_PO2.Controls.Add(this.m_ogrp_PowerOut2Label);
            m_otbg_PO2.Controls.Add(m_ogrp_MaxCurrent2);
            m_otbg_PO2.Controls.Add(this.m_ogrp_PowerOut2Address);
            m_otbg_PO2.Controls.Add(m_ochk_BatteryBuffered2);
            resources.ApplyResources(m_otbg_PO2, "m_otbg_PO2");
            m_otbg_PO2.Name = "m_otbg_PO2";
            // 
            // m_obtn_PO2_LLineSupervision
            // 
            resources.ApplyResources(this.m_obtn_PO2_LLineSupervision, "m_obtn_PO2_LLineSupervision");
            this.m_obtn_PO2_LLineSupervision.Name = "m_obtn_PO2_LLineSupervision";
            // 
            // m_ogrp_PowerOut2Label
            // 
            this.m_ogrp_PowerOut2Label.Controls.Add(this.m_otxt_PowerOut2Label);
            resources.ApplyResources(this.m_ogrp_PowerOut2Label, "m_ogrp_PowerOut2Label");
            this.m_ogrp_PowerOut2Label.Name = "m_ogrp_PowerOut2Label";
            this.m_ogrp_PowerOut2Label.TabStop = false;
            // 
            // m_otxt_PowerOut2Label
            // 
            resources.ApplyResources(this.m_otxt_PowerOut2Label, "m_otxt_PowerOut2Label");
            this.m_otxt_PowerOut2Label.Name = "m_otxt_PowerOut2Label";
            // 
            // m_ogrp_MaxCurrent2
            // 
            resources.ApplyResources(m_ogrp_MaxCurrent2, "m_ogrp_MaxCurrent2");
            m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PO2_Sd);
            m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PO2_Cr);
            m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CSUnits);
            m_ogrp_MaxCurrent2.Controls.Add(m_otxti_PowerOut2CS);
            m_ogrp_MaxCurrent2.Controls.Add(m_olbl_PowerOut2CS);
            m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2SDUnits);
            m_ogrp_MaxCurrent2.Controls.Add(m_olbl_PowerOut2SD);
            m_ogrp_MaxCurrent2.Controls.Add(m_otxti_PowerOut2SD);
            m_ogrp_MaxCurrent2.Name = "m_ogrp_MaxCurrent2";
            m_ogrp_MaxCurrent2.TabStop = false;
            // 
            // m_olbl_PO2_Sd
            // 
            resources.ApplyResources(this.m_olbl_PO2_Sd, "m_olbl_PO2_Sd");
            this.m_olbl_PO2_Sd.Name = "m_olbl_PO2_Sd";
            // 
            // m_olbl_PO2_Cr
            // 
            resources.ApplyResources(this.m_olbl_PO2_Cr, "m_olbl_PO2_Cr");
            this.m_olbl_PO2_Cr.Name = "m_olbl_PO2_Cr";
            // 
            // m_olbl_PowerOut2CSUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2CSUnits, "m_olbl_PowerOut2CSUnits");
            this.m_olbl_PowerOut2CSUnits.Name = "m_olbl_PowerOut2CSUnits";
            // 
            // m_otxti_PowerOut2CS
            // 
            resources.ApplyResources(m_otxti_PowerOut2CS, "m_otxti_PowerOut2CS");
            m_otxti_PowerOut2CS.Name = "m_otxti_PowerOut2CS";
            // 
            // m_olbl_PowerOut2CS
            // 
            resources.ApplyResources(m_olbl_PowerOut2CS, "m_olbl_PowerOut2CS");
            m_olbl_PowerOut2CS.Name = "m_olbl_PowerOut2CS";
            // 
            // m_olbl_PowerOut2SDUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2SDUnits, "m_olbl_PowerOut2SDUnits");
            this.m_olbl_PowerOut2SDUnits.Name = "m_olbl_PowerOut2SDUnits";
            // 
            // m_olbl_PowerOut2SD
            // 
            resources.ApplyResources(m_olbl_PowerOut2SD, "m_olbl_PowerOut2SD");
            m_olbl_PowerOut2SD.Name = "m_olbl_PowerOut2SD";
            // 
            // m_otxti_PowerOut2SD
            // 
            resources.ApplyResources(m_otxti_PowerOut2SD, "m_otxti_PowerOut2SD");
            m_otxti_PowerOut2SD.Name = "m_otxti_PowerOut2SD";
            // 
            // m_ogrp_PowerOut2Address
            // 
            this.m_ogrp_PowerOut2Address.Controls.Add(m_otxti_PowerOut2Address);
            resources.ApplyResources(this.m_ogrp_PowerOut2Address, "m_ogrp_PowerOut2Address");
            this.m_ogrp_PowerOut2Address.Name = "m_ogrp_PowerOut2Address";
            this.m_ogrp_PowerOut2Address.TabStop = false;
            // 
            // m_otxti_PowerOut2Address
            // 
            resources.ApplyResources(m_otxti_PowerOut2Address, "m_otxti_PowerOut2Address");
            m_otxti_PowerOut2Address.Name = "m_otxti_PowerOut2Address";
            // 
            // m_ochk_BatteryBuffered2
            // 
            m_ochk_BatteryBuffered2.Checked = true;
            m_ochk_BatteryBuffered2.CheckState = global::System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(m_ochk_BatteryBuffered2, "m_ochk_BatteryBuffered2");
            m_ochk_BatteryBuffered2.Name = "m_ochk_BatteryBuffered2";
            // 
            // m_otbg_Battery2
            // 
            m_otbg_Battery2.BackColor = global::System.Drawing.Color.Gainsboro;
            m_otbg_Battery2.Controls.Add(m_ogrp_groupBox4);
            resources.ApplyResources(m_otbg_Battery2, "m_otbg_Battery2");
            m_otbg_Battery2.Name = "m_otbg_Battery2";
            // 
            // m_ogrp_groupBox4
            // 
            resources.ApplyResources(m_ogrp_groupBox4, "m_ogrp_groupBox4");
            m_ogrp_groupBox4.Controls.Add(m_otxt_Battery2Label);
            m_ogrp_groupBox4.Controls.Add(m_olbl_Battery2Label);
            m_ogrp_groupBox4.Controls.Add(m_otxti_Battery2Address);
            m_ogrp_groupBox4.Controls.Add(m_olbl_Battery2Address);
            m_ogrp_groupBox4.Name = "m_ogrp_groupBox4";
            m_ogrp_groupBox4.TabStop = false;
            m_ogrp_groupBox4.Enter += new global::System.EventHandler(this.groupBox4_Enter);
            // 
            // m_otxt_Battery2Label
            // 
            resources.ApplyResources(m_otxt_Battery2Label, "m_otxt_Battery2Label");
            m_otxt_Battery2Label.Name = "m_otxt_Battery2Label";
            // 
            // m_olbl_Battery2Label
            // 
            resources.ApplyResources(m_olbl_Battery2Label, "m_olbl_Battery2Label");
            m_olbl_Battery2Label.Name = "m_olbl_Battery2Label";
            // 
            // m_otxti_Battery2Address
            // 
            resources.ApplyResources(m_otxti_Battery2Address, "m_otxti_Battery2Address");
            m_otxti_Battery2Address.Name = "m_otxti_Battery2Address";
            // 
            // m_olbl_Battery2Address
            // 
            resources.ApplyResources(m_olbl_Battery2Address, "m_olbl_Battery2Address");
            m_olbl_Battery2Address.Name = "m_olbl_Battery2Address";
            // 
            // m_otbg_PO1
            // 
            this.m_otbg_PO1.BackColor = global::System.Drawing.Color.Gainsboro;
            this.m_otbg_PO1.Controls.Add(this.m_obtn_PO1_LLineSupervision);
            this.m_otbg_PO1.Controls.Add(this.m_ogrp_MaxCurrent);
            this.m_otbg_PO1.Controls.Add(this.m_ochk_BatteryBuffered);
            this.m_otbg_PO1.Controls.Add(this.m_ogrp_PowerOut1Address);
            this.m_otbg_PO1.Controls.Add(this.m_ogrp_PowerOut1Label);
            resources.ApplyResources(this.m_otbg_PO1, "m_otbg_PO1");
            this.m_otbg_PO1.Name = "m_otbg_PO1";
            // 
            // m_obtn_PO1_LLineSupervision
            // 
            resources.ApplyResources(this.m_obtn_PO1_LLineSupervision, "m_obtn_PO1_LLineSupervision");
            this.m_obtn_PO1_LLineSupervision.Name = "m_obtn_PO1_LLineSupervision";
            // 
            // m_ogrp_MaxCurrent
            // 
            resources.ApplyResources(this.m_ogrp_MaxCurrent, "m_ogrp_MaxCurrent");
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PO1Sd);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PO1_Cr);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CSUnits);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_PowerOut1CS);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CS);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1SDUnits);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1SD);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_PowerOut1SD);
            this.m_ogrp_MaxCurrent.Name = "m_ogrp_MaxCurrent";
            this.m_ogrp_MaxCurrent.TabStop = false;
            // 
            // m_olbl_PO1Sd
            // 
            resources.ApplyResources(this.m_olbl_PO1Sd, "m_olbl_PO1Sd");
            this.m_olbl_PO1Sd.Name = "m_olbl_PO1Sd";
            // 
            // m_olbl_PO1_Cr
            // 
            resources.ApplyResources(this.m_olbl_PO1_Cr, "m_olbl_PO1_Cr");
            this.m_olbl_PO1_Cr.Name = "m_olbl_PO1_Cr";
            // 
            // m_olbl_PowerOut1CSUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1CSUnits, "m_olbl_PowerOut1CSUnits");
            this.m_olbl_PowerOut1CSUnits.Name = "m_olbl_PowerOut1CSUnits";
            // 
            // m_otxti_PowerOut1CS
            // 
            resources.ApplyResources(this.m_otxti_PowerOut1CS, "m_otxti_PowerOut1CS");
            this.m_otxti_PowerOut1CS.Name = "m_otxti_PowerOut1CS";
            // 
            // m_olbl_PowerOut1CS
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1CS, "m_olbl_PowerOut1CS");
            this.m_olbl_PowerOut1CS.Name = "m_olbl_PowerOut1CS";
            // 
            // m_olbl_PowerOut1SDUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1SDUnits, "m_olbl_PowerOut1SDUnits");
            this.m_olbl_PowerOut1SDUnits.Name = "m_olbl_PowerOut1SDUnits";
            // 
            // m_olbl_PowerOut1SD
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1SD, "m_olbl_PowerOut1SD");
            this.m_olbl_PowerOut1SD.Name = "m_olbl_PowerOut1SD";
            // 
            // m_otxti_PowerOut1SD
            // 
            resources.ApplyResources(this.m_otxti_PowerOut1SD, "m_otxti_PowerOut1SD");
            this.m_otxti_PowerOut1SD.Name = "m_otxti_PowerOut1SD";
            // 
            // m_ochk_BatteryBuffered
            // 
            this.m_ochk_BatteryBuffered.Checked = true;
            this.m_ochk_BatteryBuffered.CheckState = global::System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_BatteryBuffered, "m_ochk_BatteryBuffered");
            this.m_ochk_BatteryBuffered.Name = "m_ochk_BatteryBuffered";
            // 
            // m_ogrp_PowerOut1Address
            // 
            this.m_ogrp_PowerOut1Address.Controls.Add(this.m_otxti_PowerOut1Address);
            resources.ApplyResources(this.m_ogrp_PowerOut1Address, "m_ogrp_PowerOut1Address");
            this.m_ogrp_PowerOut1Address.Name = "m_ogrp_PowerOut1Address";
            this.m_ogrp_PowerOut1Address.TabStop = false;
            // 
            // m_otxti_PowerOut1Address
            // 
            resources.ApplyResources(this.m_otxti_PowerOut1Address, "m_otxti_PowerOut1Address");
            this.m_otxti_PowerOut1Address.Name = "m_otxti_PowerOut1Address";
            // 
            // m_ogrp_PowerOut1Label
            // 
            this.m_ogrp_PowerOut1Label.Controls.Add(this.m_otxt_PowerOut1Label);
            resources.ApplyResources(this.m_ogrp_PowerOut1Label, "m_ogrp_PowerOut1Label");
            this.m_ogrp_PowerOut1Label.Name = "m_ogrp_PowerOut1Label";
            this.m_ogrp_PowerOut1Label.TabStop = false;
            // 
            // m_otxt_PowerOut1Label
            // 
            resources.ApplyResources(this.m_otxt_PowerOut1Label, "m_otxt_PowerOut1Label");
            this.m_otxt_PowerOut1Label.Name = "m_otxt_PowerOut1Label";
            // 
            // m_otbg_RailPower
            // 
            m_otbg_RailPower.BackColor = global::System.Drawing.Color.Gainsboro;
            m_otbg_RailPower.Controls.Add(m_ogrp_groupBox6);
            resources.ApplyResources(m_otbg_RailPower, "m_otbg_RailPower");
            m_otbg_RailPower.Name = "m_otbg_RailPower";
            // 
            // m_ogrp_groupBox6
            // 
            resources.ApplyResources(m_ogrp_groupBox6, "m_ogrp_groupBox6");
            m_ogrp_groupBox6.Controls.Add(m_otxt_RailPowerLabel);
            m_ogrp_groupBox6.Controls.Add(m_olbl_RailPowerLabel);
            m_ogrp_groupBox6.Controls.Add(m_otxti_RailPowerAddress);
            m_ogrp_groupBox6.Controls.Add(m_olbl_RailPowerAddress);
            m_ogrp_groupBox6.Name = "m_ogrp_groupBox6";
            m_ogrp_groupBox6.TabStop = false;
            // 
            // m_otxt_RailPowerLabel
            // 
            resources.ApplyResources(m_otxt_RailPowerLabel, "m_otxt_RailPowerLabel");
            m_otxt_RailPowerLabel.Name = "m_otxt_RailPowerLabel";
            m_otxt_RailPowerLabel.TextChanged += new global::System.EventHandler(this.textBox1_TextChanged_1);
            // 
            // m_olbl_RailPowerLabel
            // 
            resources.ApplyResources(m_olbl_RailPowerLabel, "m_olbl_RailPowerLabel");
            m_olbl_RailPowerLabel.Name = "m_olbl_RailPowerLabel";
            // 
            // m_otxti_RailPowerAddress
            // 
            resources.ApplyResources(m_otxti_RailPowerAddress, "m_otxti_RailPowerAddress");
            m_otxti_RailPowerAddress.Name = "m_otxti_RailPowerAddress";
            // 
            // m_olbl_RailPowerAddress
            // 
            resources.ApplyResources(m_olbl_RailPowerAddress, "m_olbl_RailPowerAddress");
            m_olbl_RailPowerAddress.Name = "m_olbl_RailPowerAddress";
            // 
            // m_ogrp_groupBox2
            // 
            resources.ApplyResources(m_ogrp_groupBox2, "m_ogrp_groupBox2");
            m_ogrp_groupBox2.Controls.Add(this.m_ochk_GroundFault);
            m_ogrp_groupBox2.Controls.Add(m_ochk_Power1On);
            m_ogrp_groupBox2.Controls.Add(m_ochk_Battery2On);
            m_ogrp_groupBox2.Controls.Add(m_ochk_Power2On);
            m_ogrp_groupBox2.Controls.Add(m_ochk_Battery1On);
            m_ogrp_groupBox2.Controls.Add(m_ochk_MainPower);
            m_ogrp_groupBox2.Name = "m_ogrp_groupBox2";
            m_ogrp_groupBox2.TabStop = false;
            // 
            // m_ochk_GroundFault
            // 
            resources.ApplyResources(this.m_ochk_GroundFault, "m_ochk_GroundFault");
            this.m_ochk_GroundFault.Name = "m_ochk_GroundFault";
            this.m_ochk_GroundFault.CheckedChanged += new global::System.EventHandler(this.m_ochk_GroundFault_CheckedChanged);
            // 
            // m_ogrp_groupBox3
            // 
            resources.ApplyResources(m_ogrp_groupBox3, "m_ogrp_groupBox3");
            m_ogrp_groupBox3.Controls.Add(this.m_otxti_rr20005);
            m_ogrp_groupBox3.Controls.Add(this.m_olbl_rr20005);
            m_ogrp_groupBox3.Controls.Add(m_otxt_rr20003);
            m_ogrp_groupBox3.Controls.Add(m_olbl_rr20003);
            m_ogrp_groupBox3.Controls.Add(this.m_otxti_rr20011);
            m_ogrp_groupBox3.Controls.Add(this.m_olbl_rr20011);
            m_ogrp_groupBox3.Name = "m_ogrp_groupBox3";
            m_ogrp_groupBox3.TabStop = false;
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
            this.m_olbl_rr20005.Tag = "";
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(m_otxt_rr20003, "m_otxt_rr20003");
            m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_olbl_rr20003
            // 
            resources.ApplyResources(m_olbl_rr20003, "m_olbl_rr20003");
            m_olbl_rr20003.Name = "m_olbl_rr20003";
            m_olbl_rr20003.Tag = "";
            // 
            // m_otxti_rr20011
            // 
            resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
            this.m_otxti_rr20011.Name = "m_otxti_rr20011";
            // 
            // m_olbl_rr20011
            // 
            resources.ApplyResources(this.m_olbl_rr20011, "m_olbl_rr20011");
            this.m_olbl_rr20011.Name = "m_olbl_rr20011";
            // 
            // m_ogrp_QuickJunp
            // 
            resources.ApplyResources(this.m_ogrp_QuickJunp, "m_ogrp_QuickJunp");
            this.m_ogrp_QuickJunp.Controls.Add(this.m_ocmb_ShowConfigurationFor);
            this.m_ogrp_QuickJunp.Name = "m_ogrp_QuickJunp";
            this.m_ogrp_QuickJunp.TabStop = false;
            // 
            // m_ocmb_ShowConfigurationFor
            // 
            resources.ApplyResources(this.m_ocmb_ShowConfigurationFor, "m_ocmb_ShowConfigurationFor");
            this.m_ocmb_ShowConfigurationFor.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_ShowConfigurationFor.Name = "m_ocmb_ShowConfigurationFor";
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
            // LSNI_TI13
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = global::System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_olbl_SerialNumber);
            this.Controls.Add(this.m_olbl_Serial);
            this.Controls.Add(this.m_ogrp_QuickJunp);
            this.Controls.Add(m_ogrp_groupBox2);
            this.Controls.Add(m_otbc_MainTabControl);
            this.Controls.Add(m_obtn_cancel);
            this.Controls.Add(m_obtn_ok);
            this.Controls.Add(m_obtn_help);
            this.Controls.Add(m_ogrp_groupBox3);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LSNI_TI13";
            m_ogrp_groupBox1.ResumeLayout(false);
            m_ogrp_groupBox1.PerformLayout();
            m_otbc_MainTabControl.ResumeLayout(false);
            m_otbg_TabBattery1.ResumeLayout(false);
            this.m_otbg_GroundFault.ResumeLayout(false);
            this.m_ogrp_GroundFault.ResumeLayout(false);
            this.m_ogrp_GroundFault.PerformLayout();
            m_otbg_MainPower.ResumeLayout(false);
            m_ogrp_groupBox5.ResumeLayout(false);
            m_ogrp_groupBox5.PerformLayout();
            this.m_ogrp_DelayForTroubleMainPower.ResumeLayout(false);
            this.m_ogrp_DelayForTroubleMainPower.PerformLayout();
            this.m_ogrp_MainPowerAddress.ResumeLayout(false);
            this.m_ogrp_MainPowerAddress.PerformLayout();
            m_otbg_PO2.ResumeLayout(false);
            this.m_ogrp_PowerOut2Label.ResumeLayout(false);
            this.m_ogrp_PowerOut2Label.PerformLayout();
            m_ogrp_MaxCurrent2.ResumeLayout(false);
            m_ogrp_MaxCurrent2.PerformLayout();
            this.m_ogrp_PowerOut2Address.ResumeLayout(false);
            this.m_ogrp_PowerOut2Address.PerformLayout();
            m_otbg_Battery2.ResumeLayout(false);
            m_ogrp_groupBox4.ResumeLayout(false);
            m_ogrp_groupBox4.PerformLayout();
            this.m_otbg_PO1.ResumeLayout(false);
            this.m_ogrp_MaxCurrent.ResumeLayout(false);
            this.m_ogrp_MaxCurrent.PerformLayout();
            this.m_ogrp_PowerOut1Address.ResumeLayout(false);
            this.m_ogrp_PowerOut1Address.PerformLayout();
            this.m_ogrp_PowerOut1Label.ResumeLayout(false);
            this.m_ogrp_PowerOut1Label.PerformLayout();
            m_otbg_RailPower.ResumeLayout(false);
            m_ogrp_groupBox6.ResumeLayout(false);
            m_ogrp_groupBox6.PerformLayout();
            m_ogrp_groupBox2.ResumeLayout(false);
            m_ogrp_groupBox3.ResumeLayout(false);
            m_ogrp_groupBox3.PerformLayout();
            this.m_ogrp_QuickJunp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void groupBox4_Enter(object sender, System.EventArgs e)
        {
        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void textBox1_TextChanged_1(object sender, System.EventArgs e)
        {
        }

        private void m_oMainTabControl_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void m_ochk_GroundFault_CheckedChanged(object sender, System.EventArgs e) { }
        private void m_obtn_ok_Click(object sender, System.EventArgs e) { }
    }
}
