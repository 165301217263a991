namespace AppResources
{
    public class FPE8000BatteryControllerModuleDialog_4_7 : System.Windows.Forms.Form
    {
        #region Constructor
        public FPE8000BatteryControllerModuleDialog_4_7()
        {
            this.InitializeComponent();
        }
        #endregion Constructor

        #region protected methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion protected methods

        #region private methods
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPE8000BatteryControllerModuleDialog_4_7));
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ochk_Battery1On = new System.Windows.Forms.CheckBox();
            this.m_ochk_Battery2On = new System.Windows.Forms.CheckBox();
            this.m_ogrp_groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_olbl_Battery1CapacityLegend = new System.Windows.Forms.Label();
            this.m_otxti_Battery1Capacity = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery1Capacity = new System.Windows.Forms.Label();
            this.m_otxt_Battery1Label = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery1Label = new System.Windows.Forms.Label();
            this.m_otxti_Battery1Address = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery1Address = new System.Windows.Forms.Label();
            this.m_ochk_MainPower = new System.Windows.Forms.CheckBox();
            this.m_ochk_RailPower = new System.Windows.Forms.CheckBox();
            this.m_ochk_Power1On = new System.Windows.Forms.CheckBox();
            this.m_ochk_Power2On = new System.Windows.Forms.CheckBox();
            this.m_otbc_MainTabControl = new System.Windows.Forms.TabControl();
            this.m_otbg_TabBattery1 = new System.Windows.Forms.TabPage();
            this.m_otbg_Battery2 = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_olbl_Battery2CapacityLegend = new System.Windows.Forms.Label();
            this.m_otxti_Battery2Capacity = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Capacity = new System.Windows.Forms.Label();
            this.m_otxt_Battery2Label = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Label = new System.Windows.Forms.Label();
            this.m_otxti_Battery2Address = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Address = new System.Windows.Forms.Label();
            this.m_otbg_MainPower = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_ogrp_DelayForTroubleMainPower = new System.Windows.Forms.GroupBox();
            this.m_otxti_DelayforTroubleMainPower = new System.Windows.Forms.TextBox();
            this.m_olbl_MainPowerUnits = new System.Windows.Forms.Label();
            this.m_ogrp_MainPowerAddress = new System.Windows.Forms.GroupBox();
            this.m_otxti_AddressMainPower = new System.Windows.Forms.TextBox();
            this.m_otxt_LabelMainPower = new System.Windows.Forms.TextBox();
            this.m_olbl_LabelMainPower = new System.Windows.Forms.Label();
            this.m_otbg_RailPower = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox6 = new System.Windows.Forms.GroupBox();
            this.m_otxt_RailPowerLabel = new System.Windows.Forms.TextBox();
            this.m_olbl_RailPowerLabel = new System.Windows.Forms.Label();
            this.m_otxti_RailPowerAddress = new System.Windows.Forms.TextBox();
            this.m_olbl_RailPowerAddress = new System.Windows.Forms.Label();
            this.m_otbg_PO1 = new System.Windows.Forms.TabPage();
            this.m_obtn_LineSupervision1 = new System.Windows.Forms.Button();
            this.m_ogrp_MaxCurrent = new System.Windows.Forms.GroupBox();
            this.m_olbl_PowerOut1CSLegend = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut1SDLegend = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut1CCLegend = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut1CC = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut1CC = new System.Windows.Forms.TextBox();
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
            this.m_otbg_PO2 = new System.Windows.Forms.TabPage();
            this.m_obtn_LineSupervision2 = new System.Windows.Forms.Button();
            this.m_ogrp_PowerOut2Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_PowerOut2Label = new System.Windows.Forms.TextBox();
            this.m_ogrp_MaxCurrent2 = new System.Windows.Forms.GroupBox();
            this.m_olbl_PowerOut2CSLegend = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2SDLegend = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2CCLegend = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2CC = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut2CC = new System.Windows.Forms.TextBox();
            this.m_otxti_PowerOut2CS = new System.Windows.Forms.TextBox();
            this.m_olbl_PowerOut2CS = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2SD = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut2SD = new System.Windows.Forms.TextBox();
            this.m_olbl_PowerOut2CSUnits = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2SDUnits = new System.Windows.Forms.Label();
            this.m_ogrp_PowerOut2Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_PowerOut2Address = new System.Windows.Forms.TextBox();
            this.m_ochk_BatteryBuffered2 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_ogrp_groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20008 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20008 = new System.Windows.Forms.Label();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20003 = new System.Windows.Forms.Label();
            this.m_otxti_rr20009 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20009 = new System.Windows.Forms.Label();
            this.m_ogrp_QuickJunp = new System.Windows.Forms.GroupBox();
            this.m_ocmb_ShowConfigurationFor = new System.Windows.Forms.ComboBox();
            this.m_ogrp_groupBox1.SuspendLayout();
            this.m_otbc_MainTabControl.SuspendLayout();
            this.m_otbg_TabBattery1.SuspendLayout();
            this.m_otbg_Battery2.SuspendLayout();
            this.m_ogrp_groupBox4.SuspendLayout();
            this.m_otbg_MainPower.SuspendLayout();
            this.m_ogrp_groupBox5.SuspendLayout();
            this.m_ogrp_DelayForTroubleMainPower.SuspendLayout();
            this.m_ogrp_MainPowerAddress.SuspendLayout();
            this.m_otbg_RailPower.SuspendLayout();
            this.m_ogrp_groupBox6.SuspendLayout();
            this.m_otbg_PO1.SuspendLayout();
            this.m_ogrp_MaxCurrent.SuspendLayout();
            this.m_ogrp_PowerOut1Address.SuspendLayout();
            this.m_ogrp_PowerOut1Label.SuspendLayout();
            this.m_otbg_PO2.SuspendLayout();
            this.m_ogrp_PowerOut2Label.SuspendLayout();
            this.m_ogrp_MaxCurrent2.SuspendLayout();
            this.m_ogrp_PowerOut2Address.SuspendLayout();
            this.m_ogrp_groupBox2.SuspendLayout();
            this.m_ogrp_groupBox3.SuspendLayout();
            this.m_ogrp_QuickJunp.SuspendLayout();
            this.SuspendLayout();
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
            // m_ochk_Battery1On
            // 
            resources.ApplyResources(this.m_ochk_Battery1On, "m_ochk_Battery1On");
            this.m_ochk_Battery1On.Name = "m_ochk_Battery1On";
            // 
            // m_ochk_Battery2On
            // 
            resources.ApplyResources(this.m_ochk_Battery2On, "m_ochk_Battery2On");
            this.m_ochk_Battery2On.Name = "m_ochk_Battery2On";
            // 
            // m_ogrp_groupBox1
            // 
            resources.ApplyResources(this.m_ogrp_groupBox1, "m_ogrp_groupBox1");
            this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_Battery1CapacityLegend);
            this.m_ogrp_groupBox1.Controls.Add(this.m_otxti_Battery1Capacity);
            this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_Battery1Capacity);
            this.m_ogrp_groupBox1.Controls.Add(this.m_otxt_Battery1Label);
            this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_Battery1Label);
            this.m_ogrp_groupBox1.Controls.Add(this.m_otxti_Battery1Address);
            this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_Battery1Address);
            this.m_ogrp_groupBox1.Name = "m_ogrp_groupBox1";
            this.m_ogrp_groupBox1.TabStop = false;
            // 
            // m_olbl_Battery1CapacityLegend
            // 
            resources.ApplyResources(this.m_olbl_Battery1CapacityLegend, "m_olbl_Battery1CapacityLegend");
            this.m_olbl_Battery1CapacityLegend.Name = "m_olbl_Battery1CapacityLegend";
            this.m_olbl_Battery1CapacityLegend.Tag = "";
            // 
            // m_otxti_Battery1Capacity
            // 
            resources.ApplyResources(this.m_otxti_Battery1Capacity, "m_otxti_Battery1Capacity");
            this.m_otxti_Battery1Capacity.Name = "m_otxti_Battery1Capacity";
            // 
            // m_olbl_Battery1Capacity
            // 
            resources.ApplyResources(this.m_olbl_Battery1Capacity, "m_olbl_Battery1Capacity");
            this.m_olbl_Battery1Capacity.Name = "m_olbl_Battery1Capacity";
            this.m_olbl_Battery1Capacity.Tag = "";
            // 
            // m_otxt_Battery1Label
            // 
            resources.ApplyResources(this.m_otxt_Battery1Label, "m_otxt_Battery1Label");
            this.m_otxt_Battery1Label.Name = "m_otxt_Battery1Label";
            // 
            // m_olbl_Battery1Label
            // 
            resources.ApplyResources(this.m_olbl_Battery1Label, "m_olbl_Battery1Label");
            this.m_olbl_Battery1Label.Name = "m_olbl_Battery1Label";
            // 
            // m_otxti_Battery1Address
            // 
            resources.ApplyResources(this.m_otxti_Battery1Address, "m_otxti_Battery1Address");
            this.m_otxti_Battery1Address.Name = "m_otxti_Battery1Address";
            // 
            // m_olbl_Battery1Address
            // 
            resources.ApplyResources(this.m_olbl_Battery1Address, "m_olbl_Battery1Address");
            this.m_olbl_Battery1Address.Name = "m_olbl_Battery1Address";
            // 
            // m_ochk_MainPower
            // 
            this.m_ochk_MainPower.Checked = true;
            this.m_ochk_MainPower.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_MainPower, "m_ochk_MainPower");
            this.m_ochk_MainPower.Name = "m_ochk_MainPower";
            // 
            // m_ochk_RailPower
            // 
            resources.ApplyResources(this.m_ochk_RailPower, "m_ochk_RailPower");
            this.m_ochk_RailPower.Name = "m_ochk_RailPower";
            // 
            // m_ochk_Power1On
            // 
            resources.ApplyResources(this.m_ochk_Power1On, "m_ochk_Power1On");
            this.m_ochk_Power1On.Name = "m_ochk_Power1On";
            // 
            // m_ochk_Power2On
            // 
            resources.ApplyResources(this.m_ochk_Power2On, "m_ochk_Power2On");
            this.m_ochk_Power2On.Name = "m_ochk_Power2On";
            // 
            // m_otbc_MainTabControl
            // 
            resources.ApplyResources(this.m_otbc_MainTabControl, "m_otbc_MainTabControl");
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_TabBattery1);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_Battery2);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_MainPower);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_RailPower);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_PO1);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_PO2);
            this.m_otbc_MainTabControl.Name = "m_otbc_MainTabControl";
            this.m_otbc_MainTabControl.SelectedIndex = 0;
            this.m_otbc_MainTabControl.Tag = "";
            // 
            // m_otbg_TabBattery1
            // 
            this.m_otbg_TabBattery1.Controls.Add(this.m_ogrp_groupBox1);
            resources.ApplyResources(this.m_otbg_TabBattery1, "m_otbg_TabBattery1");
            this.m_otbg_TabBattery1.Name = "m_otbg_TabBattery1";
            // 
            // m_otbg_Battery2
            // 
            this.m_otbg_Battery2.Controls.Add(this.m_ogrp_groupBox4);
            resources.ApplyResources(this.m_otbg_Battery2, "m_otbg_Battery2");
            this.m_otbg_Battery2.Name = "m_otbg_Battery2";
            // 
            // m_ogrp_groupBox4
            // 
            resources.ApplyResources(this.m_ogrp_groupBox4, "m_ogrp_groupBox4");
            this.m_ogrp_groupBox4.Controls.Add(this.m_olbl_Battery2CapacityLegend);
            this.m_ogrp_groupBox4.Controls.Add(this.m_otxti_Battery2Capacity);
            this.m_ogrp_groupBox4.Controls.Add(this.m_olbl_Battery2Capacity);
            this.m_ogrp_groupBox4.Controls.Add(this.m_otxt_Battery2Label);
            this.m_ogrp_groupBox4.Controls.Add(this.m_olbl_Battery2Label);
            this.m_ogrp_groupBox4.Controls.Add(this.m_otxti_Battery2Address);
            this.m_ogrp_groupBox4.Controls.Add(this.m_olbl_Battery2Address);
            this.m_ogrp_groupBox4.Name = "m_ogrp_groupBox4";
            this.m_ogrp_groupBox4.TabStop = false;
            // 
            // m_olbl_Battery2CapacityLegend
            // 
            resources.ApplyResources(this.m_olbl_Battery2CapacityLegend, "m_olbl_Battery2CapacityLegend");
            this.m_olbl_Battery2CapacityLegend.Name = "m_olbl_Battery2CapacityLegend";
            this.m_olbl_Battery2CapacityLegend.Tag = "";
            // 
            // m_otxti_Battery2Capacity
            // 
            resources.ApplyResources(this.m_otxti_Battery2Capacity, "m_otxti_Battery2Capacity");
            this.m_otxti_Battery2Capacity.Name = "m_otxti_Battery2Capacity";
            // 
            // m_olbl_Battery2Capacity
            // 
            resources.ApplyResources(this.m_olbl_Battery2Capacity, "m_olbl_Battery2Capacity");
            this.m_olbl_Battery2Capacity.Name = "m_olbl_Battery2Capacity";
            this.m_olbl_Battery2Capacity.Tag = "";
            // 
            // m_otxt_Battery2Label
            // 
            resources.ApplyResources(this.m_otxt_Battery2Label, "m_otxt_Battery2Label");
            this.m_otxt_Battery2Label.Name = "m_otxt_Battery2Label";
            // 
            // m_olbl_Battery2Label
            // 
            resources.ApplyResources(this.m_olbl_Battery2Label, "m_olbl_Battery2Label");
            this.m_olbl_Battery2Label.Name = "m_olbl_Battery2Label";
            // 
            // m_otxti_Battery2Address
            // 
            resources.ApplyResources(this.m_otxti_Battery2Address, "m_otxti_Battery2Address");
            this.m_otxti_Battery2Address.Name = "m_otxti_Battery2Address";
            // 
            // m_olbl_Battery2Address
            // 
            resources.ApplyResources(this.m_olbl_Battery2Address, "m_olbl_Battery2Address");
            this.m_olbl_Battery2Address.Name = "m_olbl_Battery2Address";
            // 
            // m_otbg_MainPower
            // 
            this.m_otbg_MainPower.Controls.Add(this.m_ogrp_groupBox5);
            resources.ApplyResources(this.m_otbg_MainPower, "m_otbg_MainPower");
            this.m_otbg_MainPower.Name = "m_otbg_MainPower";
            // 
            // m_ogrp_groupBox5
            // 
            resources.ApplyResources(this.m_ogrp_groupBox5, "m_ogrp_groupBox5");
            this.m_ogrp_groupBox5.Controls.Add(this.m_ogrp_DelayForTroubleMainPower);
            this.m_ogrp_groupBox5.Controls.Add(this.m_ogrp_MainPowerAddress);
            this.m_ogrp_groupBox5.Controls.Add(this.m_otxt_LabelMainPower);
            this.m_ogrp_groupBox5.Controls.Add(this.m_olbl_LabelMainPower);
            this.m_ogrp_groupBox5.Name = "m_ogrp_groupBox5";
            this.m_ogrp_groupBox5.TabStop = false;
            // 
            // m_ogrp_DelayForTroubleMainPower
            // 
            this.m_ogrp_DelayForTroubleMainPower.Controls.Add(this.m_otxti_DelayforTroubleMainPower);
            this.m_ogrp_DelayForTroubleMainPower.Controls.Add(this.m_olbl_MainPowerUnits);
            resources.ApplyResources(this.m_ogrp_DelayForTroubleMainPower, "m_ogrp_DelayForTroubleMainPower");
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
            resources.ApplyResources(this.m_olbl_MainPowerUnits, "m_olbl_MainPowerUnits");
            this.m_olbl_MainPowerUnits.Name = "m_olbl_MainPowerUnits";
            // 
            // m_ogrp_MainPowerAddress
            // 
            this.m_ogrp_MainPowerAddress.Controls.Add(this.m_otxti_AddressMainPower);
            resources.ApplyResources(this.m_ogrp_MainPowerAddress, "m_ogrp_MainPowerAddress");
            this.m_ogrp_MainPowerAddress.Name = "m_ogrp_MainPowerAddress";
            this.m_ogrp_MainPowerAddress.TabStop = false;
            // 
            // m_otxti_AddressMainPower
            // 
            resources.ApplyResources(this.m_otxti_AddressMainPower, "m_otxti_AddressMainPower");
            this.m_otxti_AddressMainPower.Name = "m_otxti_AddressMainPower";
            // 
            // m_otxt_LabelMainPower
            // 
            resources.ApplyResources(this.m_otxt_LabelMainPower, "m_otxt_LabelMainPower");
            this.m_otxt_LabelMainPower.Name = "m_otxt_LabelMainPower";
            // 
            // m_olbl_LabelMainPower
            // 
            resources.ApplyResources(this.m_olbl_LabelMainPower, "m_olbl_LabelMainPower");
            this.m_olbl_LabelMainPower.Name = "m_olbl_LabelMainPower";
            // 
            // m_otbg_RailPower
            // 
            this.m_otbg_RailPower.Controls.Add(this.m_ogrp_groupBox6);
            resources.ApplyResources(this.m_otbg_RailPower, "m_otbg_RailPower");
            this.m_otbg_RailPower.Name = "m_otbg_RailPower";
            // 
            // m_ogrp_groupBox6
            // 
            resources.ApplyResources(this.m_ogrp_groupBox6, "m_ogrp_groupBox6");
            this.m_ogrp_groupBox6.Controls.Add(this.m_otxt_RailPowerLabel);
            this.m_ogrp_groupBox6.Controls.Add(this.m_olbl_RailPowerLabel);
            this.m_ogrp_groupBox6.Controls.Add(this.m_otxti_RailPowerAddress);
            this.m_ogrp_groupBox6.Controls.Add(this.m_olbl_RailPowerAddress);
            this.m_ogrp_groupBox6.Name = "m_ogrp_groupBox6";
            this.m_ogrp_groupBox6.TabStop = false;
            // 
            // m_otxt_RailPowerLabel
            // 
            resources.ApplyResources(this.m_otxt_RailPowerLabel, "m_otxt_RailPowerLabel");
            this.m_otxt_RailPowerLabel.Name = "m_otxt_RailPowerLabel";
            // 
            // m_olbl_RailPowerLabel
            // 
            resources.ApplyResources(this.m_olbl_RailPowerLabel, "m_olbl_RailPowerLabel");
            this.m_olbl_RailPowerLabel.Name = "m_olbl_RailPowerLabel";
            // 
            // m_otxti_RailPowerAddress
            // 
            resources.ApplyResources(this.m_otxti_RailPowerAddress, "m_otxti_RailPowerAddress");
            this.m_otxti_RailPowerAddress.Name = "m_otxti_RailPowerAddress";
            // 
            // m_olbl_RailPowerAddress
            // 
            resources.ApplyResources(this.m_olbl_RailPowerAddress, "m_olbl_RailPowerAddress");
            this.m_olbl_RailPowerAddress.Name = "m_olbl_RailPowerAddress";
            // 
            // m_otbg_PO1
            // 
            this.m_otbg_PO1.Controls.Add(this.m_obtn_LineSupervision1);
            this.m_otbg_PO1.Controls.Add(this.m_ogrp_MaxCurrent);
            this.m_otbg_PO1.Controls.Add(this.m_ochk_BatteryBuffered);
            this.m_otbg_PO1.Controls.Add(this.m_ogrp_PowerOut1Address);
            this.m_otbg_PO1.Controls.Add(this.m_ogrp_PowerOut1Label);
            resources.ApplyResources(this.m_otbg_PO1, "m_otbg_PO1");
            this.m_otbg_PO1.Name = "m_otbg_PO1";
            // 
            // m_obtn_LineSupervision1
            // 
            resources.ApplyResources(this.m_obtn_LineSupervision1, "m_obtn_LineSupervision1");
            this.m_obtn_LineSupervision1.Name = "m_obtn_LineSupervision1";
            // 
            // m_ogrp_MaxCurrent
            // 
            resources.ApplyResources(this.m_ogrp_MaxCurrent, "m_ogrp_MaxCurrent");
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CSLegend);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1SDLegend);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CCLegend);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CC);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_PowerOut1CC);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CSUnits);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_PowerOut1CS);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CS);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1SDUnits);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1SD);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_PowerOut1SD);
            this.m_ogrp_MaxCurrent.Name = "m_ogrp_MaxCurrent";
            this.m_ogrp_MaxCurrent.TabStop = false;
            // 
            // m_olbl_PowerOut1CSLegend
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1CSLegend, "m_olbl_PowerOut1CSLegend");
            this.m_olbl_PowerOut1CSLegend.Name = "m_olbl_PowerOut1CSLegend";
            // 
            // m_olbl_PowerOut1SDLegend
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1SDLegend, "m_olbl_PowerOut1SDLegend");
            this.m_olbl_PowerOut1SDLegend.Name = "m_olbl_PowerOut1SDLegend";
            // 
            // m_olbl_PowerOut1CCLegend
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1CCLegend, "m_olbl_PowerOut1CCLegend");
            this.m_olbl_PowerOut1CCLegend.Name = "m_olbl_PowerOut1CCLegend";
            // 
            // m_olbl_PowerOut1CC
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1CC, "m_olbl_PowerOut1CC");
            this.m_olbl_PowerOut1CC.Name = "m_olbl_PowerOut1CC";
            // 
            // m_otxti_PowerOut1CC
            // 
            resources.ApplyResources(this.m_otxti_PowerOut1CC, "m_otxti_PowerOut1CC");
            this.m_otxti_PowerOut1CC.Name = "m_otxti_PowerOut1CC";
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
            this.m_ochk_BatteryBuffered.CheckState = System.Windows.Forms.CheckState.Checked;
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
            resources.ApplyResources(this.m_ogrp_PowerOut1Label, "m_ogrp_PowerOut1Label");
            this.m_ogrp_PowerOut1Label.Controls.Add(this.m_otxt_PowerOut1Label);
            this.m_ogrp_PowerOut1Label.Name = "m_ogrp_PowerOut1Label";
            this.m_ogrp_PowerOut1Label.TabStop = false;
            // 
            // m_otxt_PowerOut1Label
            // 
            resources.ApplyResources(this.m_otxt_PowerOut1Label, "m_otxt_PowerOut1Label");
            this.m_otxt_PowerOut1Label.Name = "m_otxt_PowerOut1Label";
            // 
            // m_otbg_PO2
            // 
            this.m_otbg_PO2.Controls.Add(this.m_obtn_LineSupervision2);
            this.m_otbg_PO2.Controls.Add(this.m_ogrp_PowerOut2Label);
            this.m_otbg_PO2.Controls.Add(this.m_ogrp_MaxCurrent2);
            this.m_otbg_PO2.Controls.Add(this.m_ogrp_PowerOut2Address);
            this.m_otbg_PO2.Controls.Add(this.m_ochk_BatteryBuffered2);
            resources.ApplyResources(this.m_otbg_PO2, "m_otbg_PO2");
            this.m_otbg_PO2.Name = "m_otbg_PO2";
            // 
            // m_obtn_LineSupervision2
            // 
            resources.ApplyResources(this.m_obtn_LineSupervision2, "m_obtn_LineSupervision2");
            this.m_obtn_LineSupervision2.Name = "m_obtn_LineSupervision2";
            // 
            // m_ogrp_PowerOut2Label
            // 
            resources.ApplyResources(this.m_ogrp_PowerOut2Label, "m_ogrp_PowerOut2Label");
            this.m_ogrp_PowerOut2Label.Controls.Add(this.m_otxt_PowerOut2Label);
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
            resources.ApplyResources(this.m_ogrp_MaxCurrent2, "m_ogrp_MaxCurrent2");
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CSLegend);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2SDLegend);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CCLegend);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CC);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_otxti_PowerOut2CC);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_otxti_PowerOut2CS);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CS);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2SD);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_otxti_PowerOut2SD);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CSUnits);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2SDUnits);
            this.m_ogrp_MaxCurrent2.Name = "m_ogrp_MaxCurrent2";
            this.m_ogrp_MaxCurrent2.TabStop = false;
            // 
            // m_olbl_PowerOut2CSLegend
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2CSLegend, "m_olbl_PowerOut2CSLegend");
            this.m_olbl_PowerOut2CSLegend.Name = "m_olbl_PowerOut2CSLegend";
            // 
            // m_olbl_PowerOut2SDLegend
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2SDLegend, "m_olbl_PowerOut2SDLegend");
            this.m_olbl_PowerOut2SDLegend.Name = "m_olbl_PowerOut2SDLegend";
            // 
            // m_olbl_PowerOut2CCLegend
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2CCLegend, "m_olbl_PowerOut2CCLegend");
            this.m_olbl_PowerOut2CCLegend.Name = "m_olbl_PowerOut2CCLegend";
            // 
            // m_olbl_PowerOut2CC
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2CC, "m_olbl_PowerOut2CC");
            this.m_olbl_PowerOut2CC.Name = "m_olbl_PowerOut2CC";
            // 
            // m_otxti_PowerOut2CC
            // 
            resources.ApplyResources(this.m_otxti_PowerOut2CC, "m_otxti_PowerOut2CC");
            this.m_otxti_PowerOut2CC.Name = "m_otxti_PowerOut2CC";
            // 
            // m_otxti_PowerOut2CS
            // 
            resources.ApplyResources(this.m_otxti_PowerOut2CS, "m_otxti_PowerOut2CS");
            this.m_otxti_PowerOut2CS.Name = "m_otxti_PowerOut2CS";
            // 
            // m_olbl_PowerOut2CS
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2CS, "m_olbl_PowerOut2CS");
            this.m_olbl_PowerOut2CS.Name = "m_olbl_PowerOut2CS";
            // 
            // m_olbl_PowerOut2SD
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2SD, "m_olbl_PowerOut2SD");
            this.m_olbl_PowerOut2SD.Name = "m_olbl_PowerOut2SD";
            // 
            // m_otxti_PowerOut2SD
            // 
            resources.ApplyResources(this.m_otxti_PowerOut2SD, "m_otxti_PowerOut2SD");
            this.m_otxti_PowerOut2SD.Name = "m_otxti_PowerOut2SD";
            // 
            // m_olbl_PowerOut2CSUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2CSUnits, "m_olbl_PowerOut2CSUnits");
            this.m_olbl_PowerOut2CSUnits.Name = "m_olbl_PowerOut2CSUnits";
            // 
            // m_olbl_PowerOut2SDUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2SDUnits, "m_olbl_PowerOut2SDUnits");
            this.m_olbl_PowerOut2SDUnits.Name = "m_olbl_PowerOut2SDUnits";
            // 
            // m_ogrp_PowerOut2Address
            // 
            this.m_ogrp_PowerOut2Address.Controls.Add(this.m_otxti_PowerOut2Address);
            resources.ApplyResources(this.m_ogrp_PowerOut2Address, "m_ogrp_PowerOut2Address");
            this.m_ogrp_PowerOut2Address.Name = "m_ogrp_PowerOut2Address";
            this.m_ogrp_PowerOut2Address.TabStop = false;
            // 
            // m_otxti_PowerOut2Address
            // 
            resources.ApplyResources(this.m_otxti_PowerOut2Address, "m_otxti_PowerOut2Address");
            this.m_otxti_PowerOut2Address.Name = "m_otxti_PowerOut2Address";
            // 
            // m_ochk_BatteryBuffered2
            // 
            this.m_ochk_BatteryBuffered2.Checked = true;
            this.m_ochk_BatteryBuffered2.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_BatteryBuffered2, "m_ochk_BatteryBuffered2");
            this.m_ochk_BatteryBuffered2.Name = "m_ochk_BatteryBuffered2";
            // 
            // m_ogrp_groupBox2
            // 
            resources.ApplyResources(this.m_ogrp_groupBox2, "m_ogrp_groupBox2");
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Power1On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Battery2On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Power2On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_RailPower);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Battery1On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_MainPower);
            this.m_ogrp_groupBox2.Name = "m_ogrp_groupBox2";
            this.m_ogrp_groupBox2.TabStop = false;
            // 
            // m_ogrp_groupBox3
            // 
            resources.ApplyResources(this.m_ogrp_groupBox3, "m_ogrp_groupBox3");
            this.m_ogrp_groupBox3.Controls.Add(this.m_otxti_rr20008);
            this.m_ogrp_groupBox3.Controls.Add(this.m_olbl_rr20008);
            this.m_ogrp_groupBox3.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_groupBox3.Controls.Add(this.m_olbl_rr20003);
            this.m_ogrp_groupBox3.Controls.Add(this.m_otxti_rr20009);
            this.m_ogrp_groupBox3.Controls.Add(this.m_olbl_rr20009);
            this.m_ogrp_groupBox3.Name = "m_ogrp_groupBox3";
            this.m_ogrp_groupBox3.TabStop = false;
            // 
            // m_otxti_rr20008
            // 
            resources.ApplyResources(this.m_otxti_rr20008, "m_otxti_rr20008");
            this.m_otxti_rr20008.Name = "m_otxti_rr20008";
            // 
            // m_olbl_rr20008
            // 
            resources.ApplyResources(this.m_olbl_rr20008, "m_olbl_rr20008");
            this.m_olbl_rr20008.Name = "m_olbl_rr20008";
            this.m_olbl_rr20008.Tag = "";
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_olbl_rr20003
            // 
            resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
            this.m_olbl_rr20003.Name = "m_olbl_rr20003";
            this.m_olbl_rr20003.Tag = "";
            // 
            // m_otxti_rr20009
            // 
            resources.ApplyResources(this.m_otxti_rr20009, "m_otxti_rr20009");
            this.m_otxti_rr20009.Name = "m_otxti_rr20009";
            // 
            // m_olbl_rr20009
            // 
            resources.ApplyResources(this.m_olbl_rr20009, "m_olbl_rr20009");
            this.m_olbl_rr20009.Name = "m_olbl_rr20009";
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
            this.m_ocmb_ShowConfigurationFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_ShowConfigurationFor.Name = "m_ocmb_ShowConfigurationFor";
            // 
            // FPE8000BatteryControllerModuleDialog_4_7
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_QuickJunp);
            this.Controls.Add(this.m_ogrp_groupBox2);
            this.Controls.Add(this.m_otbc_MainTabControl);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FPE8000BatteryControllerModuleDialog_4_7";
            this.m_ogrp_groupBox1.ResumeLayout(false);
            this.m_ogrp_groupBox1.PerformLayout();
            this.m_otbc_MainTabControl.ResumeLayout(false);
            this.m_otbg_TabBattery1.ResumeLayout(false);
            this.m_otbg_Battery2.ResumeLayout(false);
            this.m_ogrp_groupBox4.ResumeLayout(false);
            this.m_ogrp_groupBox4.PerformLayout();
            this.m_otbg_MainPower.ResumeLayout(false);
            this.m_ogrp_groupBox5.ResumeLayout(false);
            this.m_ogrp_groupBox5.PerformLayout();
            this.m_ogrp_DelayForTroubleMainPower.ResumeLayout(false);
            this.m_ogrp_DelayForTroubleMainPower.PerformLayout();
            this.m_ogrp_MainPowerAddress.ResumeLayout(false);
            this.m_ogrp_MainPowerAddress.PerformLayout();
            this.m_otbg_RailPower.ResumeLayout(false);
            this.m_ogrp_groupBox6.ResumeLayout(false);
            this.m_ogrp_groupBox6.PerformLayout();
            this.m_otbg_PO1.ResumeLayout(false);
            this.m_ogrp_MaxCurrent.ResumeLayout(false);
            this.m_ogrp_MaxCurrent.PerformLayout();
            this.m_ogrp_PowerOut1Address.ResumeLayout(false);
            this.m_ogrp_PowerOut1Address.PerformLayout();
            this.m_ogrp_PowerOut1Label.ResumeLayout(false);
            this.m_ogrp_PowerOut1Label.PerformLayout();
            this.m_otbg_PO2.ResumeLayout(false);
            this.m_ogrp_PowerOut2Label.ResumeLayout(false);
            this.m_ogrp_PowerOut2Label.PerformLayout();
            this.m_ogrp_MaxCurrent2.ResumeLayout(false);
            this.m_ogrp_MaxCurrent2.PerformLayout();
            this.m_ogrp_PowerOut2Address.ResumeLayout(false);
            this.m_ogrp_PowerOut2Address.PerformLayout();
            this.m_ogrp_groupBox2.ResumeLayout(false);
            this.m_ogrp_groupBox3.ResumeLayout(false);
            this.m_ogrp_groupBox3.PerformLayout();
            this.m_ogrp_QuickJunp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion private methods

        #region Variables
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.TextBox m_otxti_rr20009;
        private System.Windows.Forms.Label m_olbl_rr20009;
        private System.Windows.Forms.TextBox m_otxti_rr20008;
        private System.Windows.Forms.Label m_olbl_rr20008;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.Label m_olbl_rr20003;
        private System.Windows.Forms.CheckBox m_ochk_Battery1On;
        private System.Windows.Forms.CheckBox m_ochk_Battery2On;
        private System.Windows.Forms.CheckBox m_ochk_MainPower;
        private System.Windows.Forms.CheckBox m_ochk_RailPower;
        private System.Windows.Forms.CheckBox m_ochk_Power1On;
        private System.Windows.Forms.CheckBox m_ochk_Power2On;
        private System.Windows.Forms.TextBox m_otxt_Battery1Label;
        private System.Windows.Forms.Label m_olbl_Battery1Label;
        private System.Windows.Forms.TextBox m_otxti_Battery1Address;
        private System.Windows.Forms.Label m_olbl_Battery1Address;
        private System.Windows.Forms.TextBox m_otxt_Battery2Label;
        private System.Windows.Forms.Label m_olbl_Battery2Label;
        private System.Windows.Forms.TextBox m_otxti_AddressMainPower;
        private System.Windows.Forms.TextBox m_otxt_LabelMainPower;
        private System.Windows.Forms.Label m_olbl_LabelMainPower;
        private System.Windows.Forms.Label m_olbl_MainPowerUnits;
        private System.Windows.Forms.Label m_olbl_RailPowerLabel;
        private System.Windows.Forms.TextBox m_otxti_RailPowerAddress;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox1;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox4;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox5;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox6;
        private System.Windows.Forms.TextBox m_otxt_RailPowerLabel;
        private System.Windows.Forms.Label m_olbl_RailPowerAddress;
        private System.Windows.Forms.GroupBox m_ogrp_MaxCurrent;
        private System.Windows.Forms.TextBox m_otxti_PowerOut1CS;
        private System.Windows.Forms.Label m_olbl_PowerOut1CS;
        private System.Windows.Forms.Label m_olbl_PowerOut1SD;
        private System.Windows.Forms.TextBox m_otxti_PowerOut1SD;
        private System.Windows.Forms.CheckBox m_ochk_BatteryBuffered;
        private System.Windows.Forms.TextBox m_otxti_PowerOut1Address;
        private System.Windows.Forms.GroupBox m_ogrp_PowerOut1Address;
        private System.Windows.Forms.GroupBox m_ogrp_PowerOut1Label;
        private System.Windows.Forms.GroupBox m_ogrp_PowerOut2Address;
        private System.Windows.Forms.TextBox m_otxti_PowerOut2Address;
        private System.Windows.Forms.TextBox m_otxti_Battery2Address;
        private System.Windows.Forms.GroupBox m_ogrp_MaxCurrent2;
        private System.Windows.Forms.CheckBox m_ochk_BatteryBuffered2;
        private System.Windows.Forms.GroupBox m_ogrp_PowerOut2Label;
        private System.Windows.Forms.TextBox m_otxt_PowerOut2Label;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox2;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox3;
        private System.Windows.Forms.TabControl m_otbc_MainTabControl;
        private System.Windows.Forms.TabPage m_otbg_TabBattery1;
        private System.Windows.Forms.TabPage m_otbg_Battery2;
        private System.Windows.Forms.TabPage m_otbg_MainPower;
        private System.Windows.Forms.TabPage m_otbg_RailPower;
        private System.Windows.Forms.TabPage m_otbg_PO1;
        private System.Windows.Forms.TabPage m_otbg_PO2;
        private System.Windows.Forms.Label m_olbl_Battery2Address;
        private System.Windows.Forms.TextBox m_otxt_PowerOut1Label;
        private System.Windows.Forms.TextBox m_otxti_DelayforTroubleMainPower;
        private System.Windows.Forms.GroupBox m_ogrp_QuickJunp;
        private System.Windows.Forms.ComboBox m_ocmb_ShowConfigurationFor;
        private System.Windows.Forms.GroupBox m_ogrp_DelayForTroubleMainPower;
        private System.Windows.Forms.Label m_olbl_PowerOut1CSUnits;
        private System.Windows.Forms.Label m_olbl_PowerOut1SDUnits;
        private System.Windows.Forms.Label m_olbl_PowerOut2CSUnits;
        private System.Windows.Forms.Label m_olbl_PowerOut2SDUnits;
        private System.Windows.Forms.GroupBox m_ogrp_MainPowerAddress;
        private System.Windows.Forms.Button m_obtn_LineSupervision1;
        private System.Windows.Forms.Button m_obtn_LineSupervision2;
        private System.Windows.Forms.Label m_olbl_PowerOut1CCLegend;
        private System.Windows.Forms.Label m_olbl_PowerOut1CC;
        private System.Windows.Forms.TextBox m_otxti_PowerOut1CC;
        private System.Windows.Forms.Label m_olbl_PowerOut1CSLegend;
        private System.Windows.Forms.Label m_olbl_PowerOut1SDLegend;
        private System.Windows.Forms.Label m_olbl_PowerOut2CSLegend;
        private System.Windows.Forms.Label m_olbl_PowerOut2SDLegend;
        private System.Windows.Forms.Label m_olbl_PowerOut2CCLegend;
        private System.Windows.Forms.Label m_olbl_PowerOut2CC;
        private System.Windows.Forms.TextBox m_otxti_PowerOut2CC;
        private System.Windows.Forms.TextBox m_otxti_PowerOut2CS;
        private System.Windows.Forms.Label m_olbl_PowerOut2CS;
        private System.Windows.Forms.Label m_olbl_PowerOut2SD;
        private System.Windows.Forms.TextBox m_otxti_PowerOut2SD;
        private System.Windows.Forms.Label m_olbl_Battery1CapacityLegend;
        private System.Windows.Forms.TextBox m_otxti_Battery1Capacity;
        private System.Windows.Forms.Label m_olbl_Battery1Capacity;
        private System.Windows.Forms.Label m_olbl_Battery2CapacityLegend;
        private System.Windows.Forms.TextBox m_otxti_Battery2Capacity;
        private System.Windows.Forms.Label m_olbl_Battery2Capacity;
        #endregion variables
    }
}
