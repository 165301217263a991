namespace AppResources
{
    partial class BatteryControllerModule
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatteryControllerModule));
            this.m_ogrp_groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20008 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20008 = new System.Windows.Forms.Label();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20003 = new System.Windows.Forms.Label();
            this.m_otxti_rr20009 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20009 = new System.Windows.Forms.Label();
            this.m_ogrp_groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_ochk_Battery2On = new System.Windows.Forms.CheckBox();
            this.m_ochk_AuxPower2On = new System.Windows.Forms.CheckBox();
            this.m_ochk_RailPower = new System.Windows.Forms.CheckBox();
            this.m_ochk_Battery1On = new System.Windows.Forms.CheckBox();
            this.m_ochk_MainPower = new System.Windows.Forms.CheckBox();
            this.m_ochk_AuxPower4On = new System.Windows.Forms.CheckBox();
            this.m_ochk_AuxPower1On = new System.Windows.Forms.CheckBox();
            this.m_ochk_AuxPower3On = new System.Windows.Forms.CheckBox();
            this.m_ochk_AuxPower5On = new System.Windows.Forms.CheckBox();
            this.m_ochk_AuxPower6On = new System.Windows.Forms.CheckBox();
            this.m_ogrp_QuickJunp = new System.Windows.Forms.GroupBox();
            this.m_ocmb_ShowConfigurationFor = new System.Windows.Forms.ComboBox();
            this.m_otbc_MainTabControl = new System.Windows.Forms.TabControl();
            this.m_otbg_TabBattery1 = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_otxt_Battery1Label = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery1Label = new System.Windows.Forms.Label();
            this.m_otxti_Battery1Address = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery1Address = new System.Windows.Forms.Label();
            this.m_otbg_AuxPower1 = new System.Windows.Forms.TabPage();
            this.m_ogrp_Aux1Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_Aux1Label = new System.Windows.Forms.TextBox();
            this.m_ogrp_Aux1Properties = new System.Windows.Forms.GroupBox();
            this.m_ochk_Aux1BatteryBackUp = new System.Windows.Forms.CheckBox();
            this.m_ogrp_Aux1Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_Aux1Address = new System.Windows.Forms.TextBox();
            this.m_otbg_AuxPower2 = new System.Windows.Forms.TabPage();
            this.m_ogrp_Aux2Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_Aux2Label = new System.Windows.Forms.TextBox();
            this.m_ogrp_Aux2Properties = new System.Windows.Forms.GroupBox();
            this.m_ochk_Aux2BatteryBackUp = new System.Windows.Forms.CheckBox();
            this.m_ogrp_Aux2Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_Aux2Address = new System.Windows.Forms.TextBox();
            this.m_otbg_AuxPower3 = new System.Windows.Forms.TabPage();
            this.m_ogrp_Aux3Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_Aux3Label = new System.Windows.Forms.TextBox();
            this.m_ogrp_Aux3Properties = new System.Windows.Forms.GroupBox();
            this.m_ochk_Aux3BatteryBackUp = new System.Windows.Forms.CheckBox();
            this.m_ogrp_Aux3Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_Aux3Address = new System.Windows.Forms.TextBox();
            this.m_otbg_AuxPower4 = new System.Windows.Forms.TabPage();
            this.m_ogrp_Aux4Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_Aux4Label = new System.Windows.Forms.TextBox();
            this.m_ogrp_Aux4Properties = new System.Windows.Forms.GroupBox();
            this.m_ochk_Aux4BatteryBackUp = new System.Windows.Forms.CheckBox();
            this.m_ogrp_Aux4Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_Aux4Address = new System.Windows.Forms.TextBox();
            this.m_otbg_AuxPower5 = new System.Windows.Forms.TabPage();
            this.m_ogrp_Aux5Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_Aux5Label = new System.Windows.Forms.TextBox();
            this.m_ogrp_Aux5Properties = new System.Windows.Forms.GroupBox();
            this.m_ochk_Aux5BatteryBackUp = new System.Windows.Forms.CheckBox();
            this.m_ogrp_Aux5Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_Aux5Address = new System.Windows.Forms.TextBox();
            this.m_otbg_AuxPower6 = new System.Windows.Forms.TabPage();
            this.m_ogrp_Aux6Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_Aux6Label = new System.Windows.Forms.TextBox();
            this.m_ogrp_Aux6Properties = new System.Windows.Forms.GroupBox();
            this.m_ochk_Aux6BatteryBackUp = new System.Windows.Forms.CheckBox();
            this.m_ogrp_Aux6Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_Aux6Address = new System.Windows.Forms.TextBox();
            this.m_otbg_Battery2 = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_otxt_Battery2Label = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Label = new System.Windows.Forms.Label();
            this.m_otxti_Battery2Address = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Address = new System.Windows.Forms.Label();
            this.m_otbg_RailPower = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox6 = new System.Windows.Forms.GroupBox();
            this.m_otxt_RailPowerLabel = new System.Windows.Forms.TextBox();
            this.m_olbl_RailPowerLabel = new System.Windows.Forms.Label();
            this.m_otxti_RailPowerAddress = new System.Windows.Forms.TextBox();
            this.m_olbl_RailPowerAddress = new System.Windows.Forms.Label();
            this.m_otbg_MainPower = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_ogrp_DelayForTrouble_MainPower = new System.Windows.Forms.GroupBox();
            this.m_otxti_DelayforTroubleMainPower = new System.Windows.Forms.TextBox();
            this.m_olbl_MainPowerUnits = new System.Windows.Forms.Label();
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_AddressMainPower = new System.Windows.Forms.TextBox();
            this.m_otxt_LabelMainPower = new System.Windows.Forms.TextBox();
            this.m_olbl_LabelMainPower = new System.Windows.Forms.Label();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_groupBox3.SuspendLayout();
            this.m_ogrp_groupBox2.SuspendLayout();
            this.m_ogrp_QuickJunp.SuspendLayout();
            this.m_otbc_MainTabControl.SuspendLayout();
            this.m_otbg_TabBattery1.SuspendLayout();
            this.m_ogrp_groupBox1.SuspendLayout();
            this.m_otbg_AuxPower1.SuspendLayout();
            this.m_ogrp_Aux1Label.SuspendLayout();
            this.m_ogrp_Aux1Properties.SuspendLayout();
            this.m_ogrp_Aux1Address.SuspendLayout();
            this.m_otbg_AuxPower2.SuspendLayout();
            this.m_ogrp_Aux2Label.SuspendLayout();
            this.m_ogrp_Aux2Properties.SuspendLayout();
            this.m_ogrp_Aux2Address.SuspendLayout();
            this.m_otbg_AuxPower3.SuspendLayout();
            this.m_ogrp_Aux3Label.SuspendLayout();
            this.m_ogrp_Aux3Properties.SuspendLayout();
            this.m_ogrp_Aux3Address.SuspendLayout();
            this.m_otbg_AuxPower4.SuspendLayout();
            this.m_ogrp_Aux4Label.SuspendLayout();
            this.m_ogrp_Aux4Properties.SuspendLayout();
            this.m_ogrp_Aux4Address.SuspendLayout();
            this.m_otbg_AuxPower5.SuspendLayout();
            this.m_ogrp_Aux5Label.SuspendLayout();
            this.m_ogrp_Aux5Properties.SuspendLayout();
            this.m_ogrp_Aux5Address.SuspendLayout();
            this.m_otbg_AuxPower6.SuspendLayout();
            this.m_ogrp_Aux6Label.SuspendLayout();
            this.m_ogrp_Aux6Properties.SuspendLayout();
            this.m_ogrp_Aux6Address.SuspendLayout();
            this.m_otbg_Battery2.SuspendLayout();
            this.m_ogrp_groupBox4.SuspendLayout();
            this.m_otbg_RailPower.SuspendLayout();
            this.m_ogrp_groupBox6.SuspendLayout();
            this.m_otbg_MainPower.SuspendLayout();
            this.m_ogrp_groupBox5.SuspendLayout();
            this.m_ogrp_DelayForTrouble_MainPower.SuspendLayout();
            this.m_ogrp_Address.SuspendLayout();
            this.SuspendLayout();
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
            // m_ogrp_groupBox2
            // 
            resources.ApplyResources(this.m_ogrp_groupBox2, "m_ogrp_groupBox2");
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Battery2On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_AuxPower2On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_RailPower);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Battery1On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_MainPower);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_AuxPower4On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_AuxPower1On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_AuxPower3On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_AuxPower5On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_AuxPower6On);
            this.m_ogrp_groupBox2.Name = "m_ogrp_groupBox2";
            this.m_ogrp_groupBox2.TabStop = false;
            // 
            // m_ochk_Battery2On
            // 
            resources.ApplyResources(this.m_ochk_Battery2On, "m_ochk_Battery2On");
            this.m_ochk_Battery2On.Name = "m_ochk_Battery2On";
            // 
            // m_ochk_AuxPower2On
            // 
            resources.ApplyResources(this.m_ochk_AuxPower2On, "m_ochk_AuxPower2On");
            this.m_ochk_AuxPower2On.Name = "m_ochk_AuxPower2On";
            // 
            // m_ochk_RailPower
            // 
            resources.ApplyResources(this.m_ochk_RailPower, "m_ochk_RailPower");
            this.m_ochk_RailPower.Name = "m_ochk_RailPower";
            // 
            // m_ochk_Battery1On
            // 
            resources.ApplyResources(this.m_ochk_Battery1On, "m_ochk_Battery1On");
            this.m_ochk_Battery1On.Name = "m_ochk_Battery1On";
            // 
            // m_ochk_MainPower
            // 
            this.m_ochk_MainPower.Checked = true;
            this.m_ochk_MainPower.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_MainPower, "m_ochk_MainPower");
            this.m_ochk_MainPower.Name = "m_ochk_MainPower";
            // 
            // m_ochk_AuxPower4On
            // 
            resources.ApplyResources(this.m_ochk_AuxPower4On, "m_ochk_AuxPower4On");
            this.m_ochk_AuxPower4On.Name = "m_ochk_AuxPower4On";
            // 
            // m_ochk_AuxPower1On
            // 
            resources.ApplyResources(this.m_ochk_AuxPower1On, "m_ochk_AuxPower1On");
            this.m_ochk_AuxPower1On.Name = "m_ochk_AuxPower1On";
            // 
            // m_ochk_AuxPower3On
            // 
            resources.ApplyResources(this.m_ochk_AuxPower3On, "m_ochk_AuxPower3On");
            this.m_ochk_AuxPower3On.Name = "m_ochk_AuxPower3On";
            // 
            // m_ochk_AuxPower5On
            // 
            resources.ApplyResources(this.m_ochk_AuxPower5On, "m_ochk_AuxPower5On");
            this.m_ochk_AuxPower5On.Name = "m_ochk_AuxPower5On";
            // 
            // m_ochk_AuxPower6On
            // 
            resources.ApplyResources(this.m_ochk_AuxPower6On, "m_ochk_AuxPower6On");
            this.m_ochk_AuxPower6On.Name = "m_ochk_AuxPower6On";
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
            // m_otbc_MainTabControl
            // 
            resources.ApplyResources(this.m_otbc_MainTabControl, "m_otbc_MainTabControl");
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_TabBattery1);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_AuxPower1);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_AuxPower2);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_AuxPower3);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_AuxPower4);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_AuxPower5);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_AuxPower6);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_Battery2);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_RailPower);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_MainPower);
            this.m_otbc_MainTabControl.Name = "m_otbc_MainTabControl";
            this.m_otbc_MainTabControl.SelectedIndex = 0;
            this.m_otbc_MainTabControl.SelectedIndexChanged += new System.EventHandler(this.m_otbc_MainTabControl_SelectedIndexChanged);
            // 
            // m_otbg_TabBattery1
            // 
            this.m_otbg_TabBattery1.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_TabBattery1.Controls.Add(this.m_ogrp_groupBox1);
            resources.ApplyResources(this.m_otbg_TabBattery1, "m_otbg_TabBattery1");
            this.m_otbg_TabBattery1.Name = "m_otbg_TabBattery1";
            // 
            // m_ogrp_groupBox1
            // 
            resources.ApplyResources(this.m_ogrp_groupBox1, "m_ogrp_groupBox1");
            this.m_ogrp_groupBox1.Controls.Add(this.m_otxt_Battery1Label);
            this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_Battery1Label);
            this.m_ogrp_groupBox1.Controls.Add(this.m_otxti_Battery1Address);
            this.m_ogrp_groupBox1.Controls.Add(this.m_olbl_Battery1Address);
            this.m_ogrp_groupBox1.Name = "m_ogrp_groupBox1";
            this.m_ogrp_groupBox1.TabStop = false;
            // 
            // m_otxt_Battery1Label
            // 
            resources.ApplyResources(this.m_otxt_Battery1Label, "m_otxt_Battery1Label");
            this.m_otxt_Battery1Label.Name = "m_otxt_Battery1Label";
            this.m_otxt_Battery1Label.TextChanged += new System.EventHandler(this.m_otxt_Battery1Label_TextChanged);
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
            this.m_otxti_Battery1Address.TextChanged += new System.EventHandler(this.m_otxti_Battery1Address_TextChanged);
            // 
            // m_olbl_Battery1Address
            // 
            resources.ApplyResources(this.m_olbl_Battery1Address, "m_olbl_Battery1Address");
            this.m_olbl_Battery1Address.Name = "m_olbl_Battery1Address";
            // 
            // m_otbg_AuxPower1
            // 
            this.m_otbg_AuxPower1.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_AuxPower1.Controls.Add(this.m_ogrp_Aux1Label);
            this.m_otbg_AuxPower1.Controls.Add(this.m_ogrp_Aux1Properties);
            this.m_otbg_AuxPower1.Controls.Add(this.m_ogrp_Aux1Address);
            resources.ApplyResources(this.m_otbg_AuxPower1, "m_otbg_AuxPower1");
            this.m_otbg_AuxPower1.Name = "m_otbg_AuxPower1";
            // 
            // m_ogrp_Aux1Label
            // 
            resources.ApplyResources(this.m_ogrp_Aux1Label, "m_ogrp_Aux1Label");
            this.m_ogrp_Aux1Label.Controls.Add(this.m_otxt_Aux1Label);
            this.m_ogrp_Aux1Label.Name = "m_ogrp_Aux1Label";
            this.m_ogrp_Aux1Label.TabStop = false;
            // 
            // m_otxt_Aux1Label
            // 
            resources.ApplyResources(this.m_otxt_Aux1Label, "m_otxt_Aux1Label");
            this.m_otxt_Aux1Label.Name = "m_otxt_Aux1Label";
            // 
            // m_ogrp_Aux1Properties
            // 
            resources.ApplyResources(this.m_ogrp_Aux1Properties, "m_ogrp_Aux1Properties");
            this.m_ogrp_Aux1Properties.Controls.Add(this.m_ochk_Aux1BatteryBackUp);
            this.m_ogrp_Aux1Properties.Name = "m_ogrp_Aux1Properties";
            this.m_ogrp_Aux1Properties.TabStop = false;
            // 
            // m_ochk_Aux1BatteryBackUp
            // 
            resources.ApplyResources(this.m_ochk_Aux1BatteryBackUp, "m_ochk_Aux1BatteryBackUp");
            this.m_ochk_Aux1BatteryBackUp.Name = "m_ochk_Aux1BatteryBackUp";
            // 
            // m_ogrp_Aux1Address
            // 
            this.m_ogrp_Aux1Address.Controls.Add(this.m_otxti_Aux1Address);
            resources.ApplyResources(this.m_ogrp_Aux1Address, "m_ogrp_Aux1Address");
            this.m_ogrp_Aux1Address.Name = "m_ogrp_Aux1Address";
            this.m_ogrp_Aux1Address.TabStop = false;
            // 
            // m_otxti_Aux1Address
            // 
            resources.ApplyResources(this.m_otxti_Aux1Address, "m_otxti_Aux1Address");
            this.m_otxti_Aux1Address.Name = "m_otxti_Aux1Address";
            // 
            // m_otbg_AuxPower2
            // 
            this.m_otbg_AuxPower2.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_AuxPower2.Controls.Add(this.m_ogrp_Aux2Label);
            this.m_otbg_AuxPower2.Controls.Add(this.m_ogrp_Aux2Properties);
            this.m_otbg_AuxPower2.Controls.Add(this.m_ogrp_Aux2Address);
            resources.ApplyResources(this.m_otbg_AuxPower2, "m_otbg_AuxPower2");
            this.m_otbg_AuxPower2.Name = "m_otbg_AuxPower2";
            // 
            // m_ogrp_Aux2Label
            // 
            resources.ApplyResources(this.m_ogrp_Aux2Label, "m_ogrp_Aux2Label");
            this.m_ogrp_Aux2Label.Controls.Add(this.m_otxt_Aux2Label);
            this.m_ogrp_Aux2Label.Name = "m_ogrp_Aux2Label";
            this.m_ogrp_Aux2Label.TabStop = false;
            // 
            // m_otxt_Aux2Label
            // 
            resources.ApplyResources(this.m_otxt_Aux2Label, "m_otxt_Aux2Label");
            this.m_otxt_Aux2Label.Name = "m_otxt_Aux2Label";
            // 
            // m_ogrp_Aux2Properties
            // 
            resources.ApplyResources(this.m_ogrp_Aux2Properties, "m_ogrp_Aux2Properties");
            this.m_ogrp_Aux2Properties.Controls.Add(this.m_ochk_Aux2BatteryBackUp);
            this.m_ogrp_Aux2Properties.Name = "m_ogrp_Aux2Properties";
            this.m_ogrp_Aux2Properties.TabStop = false;
            // 
            // m_ochk_Aux2BatteryBackUp
            // 
            resources.ApplyResources(this.m_ochk_Aux2BatteryBackUp, "m_ochk_Aux2BatteryBackUp");
            this.m_ochk_Aux2BatteryBackUp.Name = "m_ochk_Aux2BatteryBackUp";
            // 
            // m_ogrp_Aux2Address
            // 
            this.m_ogrp_Aux2Address.Controls.Add(this.m_otxti_Aux2Address);
            resources.ApplyResources(this.m_ogrp_Aux2Address, "m_ogrp_Aux2Address");
            this.m_ogrp_Aux2Address.Name = "m_ogrp_Aux2Address";
            this.m_ogrp_Aux2Address.TabStop = false;
            // 
            // m_otxti_Aux2Address
            // 
            resources.ApplyResources(this.m_otxti_Aux2Address, "m_otxti_Aux2Address");
            this.m_otxti_Aux2Address.Name = "m_otxti_Aux2Address";
            // 
            // m_otbg_AuxPower3
            // 
            this.m_otbg_AuxPower3.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_AuxPower3.Controls.Add(this.m_ogrp_Aux3Label);
            this.m_otbg_AuxPower3.Controls.Add(this.m_ogrp_Aux3Properties);
            this.m_otbg_AuxPower3.Controls.Add(this.m_ogrp_Aux3Address);
            resources.ApplyResources(this.m_otbg_AuxPower3, "m_otbg_AuxPower3");
            this.m_otbg_AuxPower3.Name = "m_otbg_AuxPower3";
            // 
            // m_ogrp_Aux3Label
            // 
            resources.ApplyResources(this.m_ogrp_Aux3Label, "m_ogrp_Aux3Label");
            this.m_ogrp_Aux3Label.Controls.Add(this.m_otxt_Aux3Label);
            this.m_ogrp_Aux3Label.Name = "m_ogrp_Aux3Label";
            this.m_ogrp_Aux3Label.TabStop = false;
            // 
            // m_otxt_Aux3Label
            // 
            resources.ApplyResources(this.m_otxt_Aux3Label, "m_otxt_Aux3Label");
            this.m_otxt_Aux3Label.Name = "m_otxt_Aux3Label";
            // 
            // m_ogrp_Aux3Properties
            // 
            resources.ApplyResources(this.m_ogrp_Aux3Properties, "m_ogrp_Aux3Properties");
            this.m_ogrp_Aux3Properties.Controls.Add(this.m_ochk_Aux3BatteryBackUp);
            this.m_ogrp_Aux3Properties.Name = "m_ogrp_Aux3Properties";
            this.m_ogrp_Aux3Properties.TabStop = false;
            this.m_ogrp_Aux3Properties.Enter += new System.EventHandler(this.m_ogrp_Aux3Properties_Enter);
            // 
            // m_ochk_Aux3BatteryBackUp
            // 
            resources.ApplyResources(this.m_ochk_Aux3BatteryBackUp, "m_ochk_Aux3BatteryBackUp");
            this.m_ochk_Aux3BatteryBackUp.Name = "m_ochk_Aux3BatteryBackUp";
            // 
            // m_ogrp_Aux3Address
            // 
            this.m_ogrp_Aux3Address.Controls.Add(this.m_otxti_Aux3Address);
            resources.ApplyResources(this.m_ogrp_Aux3Address, "m_ogrp_Aux3Address");
            this.m_ogrp_Aux3Address.Name = "m_ogrp_Aux3Address";
            this.m_ogrp_Aux3Address.TabStop = false;
            // 
            // m_otxti_Aux3Address
            // 
            resources.ApplyResources(this.m_otxti_Aux3Address, "m_otxti_Aux3Address");
            this.m_otxti_Aux3Address.Name = "m_otxti_Aux3Address";
            // 
            // m_otbg_AuxPower4
            // 
            this.m_otbg_AuxPower4.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_AuxPower4.Controls.Add(this.m_ogrp_Aux4Label);
            this.m_otbg_AuxPower4.Controls.Add(this.m_ogrp_Aux4Properties);
            this.m_otbg_AuxPower4.Controls.Add(this.m_ogrp_Aux4Address);
            resources.ApplyResources(this.m_otbg_AuxPower4, "m_otbg_AuxPower4");
            this.m_otbg_AuxPower4.Name = "m_otbg_AuxPower4";
            // 
            // m_ogrp_Aux4Label
            // 
            this.m_ogrp_Aux4Label.Controls.Add(this.m_otxt_Aux4Label);
            resources.ApplyResources(this.m_ogrp_Aux4Label, "m_ogrp_Aux4Label");
            this.m_ogrp_Aux4Label.Name = "m_ogrp_Aux4Label";
            this.m_ogrp_Aux4Label.TabStop = false;
            // 
            // m_otxt_Aux4Label
            // 
            resources.ApplyResources(this.m_otxt_Aux4Label, "m_otxt_Aux4Label");
            this.m_otxt_Aux4Label.Name = "m_otxt_Aux4Label";
            // 
            // m_ogrp_Aux4Properties
            // 
            resources.ApplyResources(this.m_ogrp_Aux4Properties, "m_ogrp_Aux4Properties");
            this.m_ogrp_Aux4Properties.Controls.Add(this.m_ochk_Aux4BatteryBackUp);
            this.m_ogrp_Aux4Properties.Name = "m_ogrp_Aux4Properties";
            this.m_ogrp_Aux4Properties.TabStop = false;
            // 
            // m_ochk_Aux4BatteryBackUp
            // 
            resources.ApplyResources(this.m_ochk_Aux4BatteryBackUp, "m_ochk_Aux4BatteryBackUp");
            this.m_ochk_Aux4BatteryBackUp.Name = "m_ochk_Aux4BatteryBackUp";
            // 
            // m_ogrp_Aux4Address
            // 
            this.m_ogrp_Aux4Address.Controls.Add(this.m_otxti_Aux4Address);
            resources.ApplyResources(this.m_ogrp_Aux4Address, "m_ogrp_Aux4Address");
            this.m_ogrp_Aux4Address.Name = "m_ogrp_Aux4Address";
            this.m_ogrp_Aux4Address.TabStop = false;
            // 
            // m_otxti_Aux4Address
            // 
            resources.ApplyResources(this.m_otxti_Aux4Address, "m_otxti_Aux4Address");
            this.m_otxti_Aux4Address.Name = "m_otxti_Aux4Address";
            // 
            // m_otbg_AuxPower5
            // 
            this.m_otbg_AuxPower5.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_AuxPower5.Controls.Add(this.m_ogrp_Aux5Label);
            this.m_otbg_AuxPower5.Controls.Add(this.m_ogrp_Aux5Properties);
            this.m_otbg_AuxPower5.Controls.Add(this.m_ogrp_Aux5Address);
            resources.ApplyResources(this.m_otbg_AuxPower5, "m_otbg_AuxPower5");
            this.m_otbg_AuxPower5.Name = "m_otbg_AuxPower5";
            // 
            // m_ogrp_Aux5Label
            // 
            resources.ApplyResources(this.m_ogrp_Aux5Label, "m_ogrp_Aux5Label");
            this.m_ogrp_Aux5Label.Controls.Add(this.m_otxt_Aux5Label);
            this.m_ogrp_Aux5Label.Name = "m_ogrp_Aux5Label";
            this.m_ogrp_Aux5Label.TabStop = false;
            // 
            // m_otxt_Aux5Label
            // 
            resources.ApplyResources(this.m_otxt_Aux5Label, "m_otxt_Aux5Label");
            this.m_otxt_Aux5Label.Name = "m_otxt_Aux5Label";
            // 
            // m_ogrp_Aux5Properties
            // 
            resources.ApplyResources(this.m_ogrp_Aux5Properties, "m_ogrp_Aux5Properties");
            this.m_ogrp_Aux5Properties.Controls.Add(this.m_ochk_Aux5BatteryBackUp);
            this.m_ogrp_Aux5Properties.Name = "m_ogrp_Aux5Properties";
            this.m_ogrp_Aux5Properties.TabStop = false;
            // 
            // m_ochk_Aux5BatteryBackUp
            // 
            resources.ApplyResources(this.m_ochk_Aux5BatteryBackUp, "m_ochk_Aux5BatteryBackUp");
            this.m_ochk_Aux5BatteryBackUp.Name = "m_ochk_Aux5BatteryBackUp";
            // 
            // m_ogrp_Aux5Address
            // 
            this.m_ogrp_Aux5Address.Controls.Add(this.m_otxti_Aux5Address);
            resources.ApplyResources(this.m_ogrp_Aux5Address, "m_ogrp_Aux5Address");
            this.m_ogrp_Aux5Address.Name = "m_ogrp_Aux5Address";
            this.m_ogrp_Aux5Address.TabStop = false;
            // 
            // m_otxti_Aux5Address
            // 
            resources.ApplyResources(this.m_otxti_Aux5Address, "m_otxti_Aux5Address");
            this.m_otxti_Aux5Address.Name = "m_otxti_Aux5Address";
            // 
            // m_otbg_AuxPower6
            // 
            this.m_otbg_AuxPower6.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_AuxPower6.Controls.Add(this.m_ogrp_Aux6Label);
            this.m_otbg_AuxPower6.Controls.Add(this.m_ogrp_Aux6Properties);
            this.m_otbg_AuxPower6.Controls.Add(this.m_ogrp_Aux6Address);
            resources.ApplyResources(this.m_otbg_AuxPower6, "m_otbg_AuxPower6");
            this.m_otbg_AuxPower6.Name = "m_otbg_AuxPower6";
            // 
            // m_ogrp_Aux6Label
            // 
            resources.ApplyResources(this.m_ogrp_Aux6Label, "m_ogrp_Aux6Label");
            this.m_ogrp_Aux6Label.Controls.Add(this.m_otxt_Aux6Label);
            this.m_ogrp_Aux6Label.Name = "m_ogrp_Aux6Label";
            this.m_ogrp_Aux6Label.TabStop = false;
            // 
            // m_otxt_Aux6Label
            // 
            resources.ApplyResources(this.m_otxt_Aux6Label, "m_otxt_Aux6Label");
            this.m_otxt_Aux6Label.Name = "m_otxt_Aux6Label";
            // 
            // m_ogrp_Aux6Properties
            // 
            resources.ApplyResources(this.m_ogrp_Aux6Properties, "m_ogrp_Aux6Properties");
            this.m_ogrp_Aux6Properties.Controls.Add(this.m_ochk_Aux6BatteryBackUp);
            this.m_ogrp_Aux6Properties.Name = "m_ogrp_Aux6Properties";
            this.m_ogrp_Aux6Properties.TabStop = false;
            // 
            // m_ochk_Aux6BatteryBackUp
            // 
            resources.ApplyResources(this.m_ochk_Aux6BatteryBackUp, "m_ochk_Aux6BatteryBackUp");
            this.m_ochk_Aux6BatteryBackUp.Name = "m_ochk_Aux6BatteryBackUp";
            // 
            // m_ogrp_Aux6Address
            // 
            this.m_ogrp_Aux6Address.Controls.Add(this.m_otxti_Aux6Address);
            resources.ApplyResources(this.m_ogrp_Aux6Address, "m_ogrp_Aux6Address");
            this.m_ogrp_Aux6Address.Name = "m_ogrp_Aux6Address";
            this.m_ogrp_Aux6Address.TabStop = false;
            // 
            // m_otxti_Aux6Address
            // 
            resources.ApplyResources(this.m_otxti_Aux6Address, "m_otxti_Aux6Address");
            this.m_otxti_Aux6Address.Name = "m_otxti_Aux6Address";
            // 
            // m_otbg_Battery2
            // 
            this.m_otbg_Battery2.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_Battery2.Controls.Add(this.m_ogrp_groupBox4);
            resources.ApplyResources(this.m_otbg_Battery2, "m_otbg_Battery2");
            this.m_otbg_Battery2.Name = "m_otbg_Battery2";
            // 
            // m_ogrp_groupBox4
            // 
            resources.ApplyResources(this.m_ogrp_groupBox4, "m_ogrp_groupBox4");
            this.m_ogrp_groupBox4.Controls.Add(this.m_otxt_Battery2Label);
            this.m_ogrp_groupBox4.Controls.Add(this.m_olbl_Battery2Label);
            this.m_ogrp_groupBox4.Controls.Add(this.m_otxti_Battery2Address);
            this.m_ogrp_groupBox4.Controls.Add(this.m_olbl_Battery2Address);
            this.m_ogrp_groupBox4.Name = "m_ogrp_groupBox4";
            this.m_ogrp_groupBox4.TabStop = false;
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
            // m_otbg_RailPower
            // 
            this.m_otbg_RailPower.BackColor = System.Drawing.Color.Gainsboro;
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
            // m_otbg_MainPower
            // 
            this.m_otbg_MainPower.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_MainPower.Controls.Add(this.m_ogrp_groupBox5);
            resources.ApplyResources(this.m_otbg_MainPower, "m_otbg_MainPower");
            this.m_otbg_MainPower.Name = "m_otbg_MainPower";
            // 
            // m_ogrp_groupBox5
            // 
            resources.ApplyResources(this.m_ogrp_groupBox5, "m_ogrp_groupBox5");
            this.m_ogrp_groupBox5.Controls.Add(this.m_ogrp_DelayForTrouble_MainPower);
            this.m_ogrp_groupBox5.Controls.Add(this.m_ogrp_Address);
            this.m_ogrp_groupBox5.Controls.Add(this.m_otxt_LabelMainPower);
            this.m_ogrp_groupBox5.Controls.Add(this.m_olbl_LabelMainPower);
            this.m_ogrp_groupBox5.Name = "m_ogrp_groupBox5";
            this.m_ogrp_groupBox5.TabStop = false;
            // 
            // m_ogrp_DelayForTrouble_MainPower
            // 
            this.m_ogrp_DelayForTrouble_MainPower.Controls.Add(this.m_otxti_DelayforTroubleMainPower);
            this.m_ogrp_DelayForTrouble_MainPower.Controls.Add(this.m_olbl_MainPowerUnits);
            resources.ApplyResources(this.m_ogrp_DelayForTrouble_MainPower, "m_ogrp_DelayForTrouble_MainPower");
            this.m_ogrp_DelayForTrouble_MainPower.Name = "m_ogrp_DelayForTrouble_MainPower";
            this.m_ogrp_DelayForTrouble_MainPower.TabStop = false;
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
            // m_ogrp_Address
            // 
            this.m_ogrp_Address.Controls.Add(this.m_otxti_AddressMainPower);
            resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
            this.m_ogrp_Address.Name = "m_ogrp_Address";
            this.m_ogrp_Address.TabStop = false;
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
            // BatteryControllerModule
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_otbc_MainTabControl);
            this.Controls.Add(this.m_ogrp_QuickJunp);
            this.Controls.Add(this.m_ogrp_groupBox2);
            this.Controls.Add(this.m_ogrp_groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatteryControllerModule";
            this.ShowInTaskbar = false;
            this.m_ogrp_groupBox3.ResumeLayout(false);
            this.m_ogrp_groupBox3.PerformLayout();
            this.m_ogrp_groupBox2.ResumeLayout(false);
            this.m_ogrp_QuickJunp.ResumeLayout(false);
            this.m_otbc_MainTabControl.ResumeLayout(false);
            this.m_otbg_TabBattery1.ResumeLayout(false);
            this.m_ogrp_groupBox1.ResumeLayout(false);
            this.m_ogrp_groupBox1.PerformLayout();
            this.m_otbg_AuxPower1.ResumeLayout(false);
            this.m_ogrp_Aux1Label.ResumeLayout(false);
            this.m_ogrp_Aux1Label.PerformLayout();
            this.m_ogrp_Aux1Properties.ResumeLayout(false);
            this.m_ogrp_Aux1Address.ResumeLayout(false);
            this.m_ogrp_Aux1Address.PerformLayout();
            this.m_otbg_AuxPower2.ResumeLayout(false);
            this.m_ogrp_Aux2Label.ResumeLayout(false);
            this.m_ogrp_Aux2Label.PerformLayout();
            this.m_ogrp_Aux2Properties.ResumeLayout(false);
            this.m_ogrp_Aux2Address.ResumeLayout(false);
            this.m_ogrp_Aux2Address.PerformLayout();
            this.m_otbg_AuxPower3.ResumeLayout(false);
            this.m_ogrp_Aux3Label.ResumeLayout(false);
            this.m_ogrp_Aux3Label.PerformLayout();
            this.m_ogrp_Aux3Properties.ResumeLayout(false);
            this.m_ogrp_Aux3Address.ResumeLayout(false);
            this.m_ogrp_Aux3Address.PerformLayout();
            this.m_otbg_AuxPower4.ResumeLayout(false);
            this.m_ogrp_Aux4Label.ResumeLayout(false);
            this.m_ogrp_Aux4Label.PerformLayout();
            this.m_ogrp_Aux4Properties.ResumeLayout(false);
            this.m_ogrp_Aux4Address.ResumeLayout(false);
            this.m_ogrp_Aux4Address.PerformLayout();
            this.m_otbg_AuxPower5.ResumeLayout(false);
            this.m_ogrp_Aux5Label.ResumeLayout(false);
            this.m_ogrp_Aux5Label.PerformLayout();
            this.m_ogrp_Aux5Properties.ResumeLayout(false);
            this.m_ogrp_Aux5Address.ResumeLayout(false);
            this.m_ogrp_Aux5Address.PerformLayout();
            this.m_otbg_AuxPower6.ResumeLayout(false);
            this.m_ogrp_Aux6Label.ResumeLayout(false);
            this.m_ogrp_Aux6Label.PerformLayout();
            this.m_ogrp_Aux6Properties.ResumeLayout(false);
            this.m_ogrp_Aux6Address.ResumeLayout(false);
            this.m_ogrp_Aux6Address.PerformLayout();
            this.m_otbg_Battery2.ResumeLayout(false);
            this.m_ogrp_groupBox4.ResumeLayout(false);
            this.m_ogrp_groupBox4.PerformLayout();
            this.m_otbg_RailPower.ResumeLayout(false);
            this.m_ogrp_groupBox6.ResumeLayout(false);
            this.m_ogrp_groupBox6.PerformLayout();
            this.m_otbg_MainPower.ResumeLayout(false);
            this.m_ogrp_groupBox5.ResumeLayout(false);
            this.m_ogrp_groupBox5.PerformLayout();
            this.m_ogrp_DelayForTrouble_MainPower.ResumeLayout(false);
            this.m_ogrp_DelayForTrouble_MainPower.PerformLayout();
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox m_ogrp_groupBox3;
        private System.Windows.Forms.TextBox m_otxti_rr20008;
        private System.Windows.Forms.Label m_olbl_rr20008;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.Label m_olbl_rr20003;
        private System.Windows.Forms.TextBox m_otxti_rr20009;
        private System.Windows.Forms.Label m_olbl_rr20009;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox2;
        private System.Windows.Forms.CheckBox m_ochk_Battery2On;
        private System.Windows.Forms.CheckBox m_ochk_RailPower;
        private System.Windows.Forms.CheckBox m_ochk_Battery1On;
        private System.Windows.Forms.CheckBox m_ochk_MainPower;
        private System.Windows.Forms.GroupBox m_ogrp_QuickJunp;
        private System.Windows.Forms.ComboBox m_ocmb_ShowConfigurationFor;
        private System.Windows.Forms.TabPage m_otbg_Battery2;
        private System.Windows.Forms.TabPage m_otbg_MainPower;
        private System.Windows.Forms.TabPage m_otbg_RailPower;
        private System.Windows.Forms.TabPage m_otbg_AuxPower1;
        private System.Windows.Forms.TabPage m_otbg_AuxPower2;
        private System.Windows.Forms.TabPage m_otbg_AuxPower3;
        private System.Windows.Forms.TabPage m_otbg_AuxPower5;
        private System.Windows.Forms.TabPage m_otbg_AuxPower6;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.CheckBox m_ochk_AuxPower2On;
        private System.Windows.Forms.CheckBox m_ochk_AuxPower1On;
        private System.Windows.Forms.CheckBox m_ochk_AuxPower3On;
        private System.Windows.Forms.CheckBox m_ochk_AuxPower5On;
        private System.Windows.Forms.CheckBox m_ochk_AuxPower6On;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox6;
        private System.Windows.Forms.TextBox m_otxt_RailPowerLabel;
        private System.Windows.Forms.Label m_olbl_RailPowerLabel;
        private System.Windows.Forms.TextBox m_otxti_RailPowerAddress;
        private System.Windows.Forms.Label m_olbl_RailPowerAddress;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox5;
        private System.Windows.Forms.GroupBox m_ogrp_DelayForTrouble_MainPower;
        private System.Windows.Forms.TextBox m_otxti_DelayforTroubleMainPower;
        private System.Windows.Forms.Label m_olbl_MainPowerUnits;
        private System.Windows.Forms.GroupBox m_ogrp_Address;
        private System.Windows.Forms.TextBox m_otxti_AddressMainPower;
        private System.Windows.Forms.TextBox m_otxt_LabelMainPower;
        private System.Windows.Forms.Label m_olbl_LabelMainPower;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox1;
        private System.Windows.Forms.TextBox m_otxt_Battery1Label;
        private System.Windows.Forms.Label m_olbl_Battery1Label;
        private System.Windows.Forms.TextBox m_otxti_Battery1Address;
        private System.Windows.Forms.Label m_olbl_Battery1Address;
        private System.Windows.Forms.GroupBox m_ogrp_groupBox4;
        private System.Windows.Forms.TextBox m_otxt_Battery2Label;
        private System.Windows.Forms.Label m_olbl_Battery2Label;
        private System.Windows.Forms.TextBox m_otxti_Battery2Address;
        private System.Windows.Forms.Label m_olbl_Battery2Address;
        private System.Windows.Forms.TabPage m_otbg_AuxPower4;
        private System.Windows.Forms.TabControl m_otbc_MainTabControl;
        private System.Windows.Forms.TextBox m_otxt_Aux1Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux1Properties;
        private System.Windows.Forms.CheckBox m_ochk_Aux1BatteryBackUp;
        private System.Windows.Forms.GroupBox m_ogrp_Aux1Address;
        private System.Windows.Forms.TextBox m_otxti_Aux1Address;
        private System.Windows.Forms.TextBox m_otxt_Aux5Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux5Properties;
        private System.Windows.Forms.CheckBox m_ochk_Aux5BatteryBackUp;
        private System.Windows.Forms.GroupBox m_ogrp_Aux5Address;
        private System.Windows.Forms.TextBox m_otxti_Aux5Address;
        private System.Windows.Forms.GroupBox m_ogrp_Aux1Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux2Label;
        private System.Windows.Forms.TextBox m_otxt_Aux2Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux2Properties;
        private System.Windows.Forms.CheckBox m_ochk_Aux2BatteryBackUp;
        private System.Windows.Forms.GroupBox m_ogrp_Aux2Address;
        private System.Windows.Forms.TextBox m_otxti_Aux2Address;
        private System.Windows.Forms.GroupBox m_ogrp_Aux3Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux3Address;
        private System.Windows.Forms.GroupBox m_ogrp_Aux4Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux4Address;
        private System.Windows.Forms.GroupBox m_ogrp_Aux6Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux6Address;
        private System.Windows.Forms.TextBox m_otxti_Aux3Address;
        private System.Windows.Forms.TextBox m_otxti_Aux4Address;
        private System.Windows.Forms.TextBox m_otxti_Aux6Address;
        private System.Windows.Forms.CheckBox m_ochk_Aux3BatteryBackUp;
        private System.Windows.Forms.CheckBox m_ochk_Aux4BatteryBackUp;
        private System.Windows.Forms.CheckBox m_ochk_Aux6BatteryBackUp;
        private System.Windows.Forms.TextBox m_otxt_Aux3Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux3Properties;
        private System.Windows.Forms.TextBox m_otxt_Aux4Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux4Properties;
        private System.Windows.Forms.GroupBox m_ogrp_Aux5Label;
        private System.Windows.Forms.GroupBox m_ogrp_Aux6Properties;
        private System.Windows.Forms.TextBox m_otxt_Aux6Label;
        private System.Windows.Forms.CheckBox m_ochk_AuxPower4On;
        private System.Windows.Forms.TabPage m_otbg_TabBattery1;
    }
}
