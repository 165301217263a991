/*
 * Builds a fixed-border dialog for two batteries, main power, rail power and two power outputs,
 * each on its own page of a six-page tab control. On/off check boxes, three further fields, a
 * section picker and the OK, Cancel and Help buttons sit on the form outside the tabs.
 * InitializeComponent creates every control, nests it into its group box or page, and attaches one
 * handler per control. Text, size and position come from the form's resource file through
 * ComponentResourceManager.ApplyResources, keyed by the name string passed for each control, so
 * those strings must match the resource entries.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Zusammenfassung für New_BatteryControllerModule.
	/// </summary>
	public class New_BatteryControllerModule : System.Windows.Forms.Form
	{
		/// <summary>
		/// The three dialog buttons are added to the form itself, not to a tab page, so they stay
		/// visible on every page; each has only a Click handler.
		/// </summary>
		private Button m_obtn_cancel;
		private Button m_obtn_ok;
		private Button m_obtn_help;
		/// <summary>
		/// The six rr controls live in m_ogrp_groupBox3, which sits on the form outside the tab
		/// control, so they are visible whatever page is shown.
		/// </summary>
		private TextBox m_otxti_rr20009;
		private Label m_olbl_rr20009;
		private TextBox m_otxti_rr20008;
		private Label m_olbl_rr20008;
		private TextBox m_otxt_rr20003;
		private Label m_olbl_rr20003;
		/// <summary>
		/// The six on/off check boxes all sit in m_ogrp_groupBox2 on the form, outside the tab
		/// control, and each has its own CheckedChanged handler.
		/// </summary>
		private CheckBox		m_ochk_Battery1On;
		private CheckBox		m_ochk_Battery2On;
		/// <summary>
		/// Main power is the only switch in the group that starts checked; the batteries, the rail
		/// supply and both power outputs start unchecked.
		/// </summary>
		private CheckBox		m_ochk_MainPower;
		private CheckBox		m_ochk_RailPower;
		private CheckBox		m_ochk_Power1On;
		private CheckBox		m_ochk_Power2On;
		/// <summary>
		/// Battery1's label and address boxes and their captions are the four children of
		/// m_ogrp_groupBox1, which is the only control on the Battery1 page.
		/// </summary>
		private TextBox m_otxt_Battery1Label;
		private Label m_olbl_Battery1Label;
		private TextBox m_otxti_Battery1Address;
		private Label m_olbl_Battery1Address;
		private TextBox m_otxt_Battery2Label;
		private Label m_olbl_Battery2Label;
		/// <summary>
		/// This address box is the sole child of m_ogrp_MainPowerAddress, which is nested inside
		/// m_ogrp_groupBox5 beside the delay group and the label box.
		/// </summary>
		private TextBox m_otxti_AddressMainPower;
		private TextBox m_otxt_LabelMainPower;
		private Label m_olbl_LabelMainPower;
		private Label m_olbl_MainPowerUnits;
		private Label m_olbl_RailPowerLabel;
		private TextBox m_otxti_RailPowerAddress;

		/// <summary>
		/// Each of groupBox1, groupBox4, groupBox5 and groupBox6 is the single child of the
		/// Battery1, Battery2, MainPower and RailPower page in turn; the two power-output pages
		/// hold their group boxes, check box and button directly.
		/// </summary>
		private GroupBox m_ogrp_groupBox1;
		private GroupBox m_ogrp_groupBox4;
		private GroupBox m_ogrp_groupBox5;
		private GroupBox m_ogrp_groupBox6;
		private TextBox m_otxt_RailPowerLabel;
		private Label m_olbl_RailPowerAddress;
		/// <summary>
		/// This group holds the CS and SD text boxes of the first power output, with a caption
		/// label and a units label for each; m_ogrp_MaxCurrent2 repeats the layout for the second
		/// output.
		/// </summary>
		private GroupBox m_ogrp_MaxCurrent;
		private TextBox m_otxti_PowerOut1CS;
		private Label m_olbl_PowerOut1CS;
		private Label m_olbl_PowerOut1SD;
		private TextBox m_otxti_PowerOut1SD;
		/// <summary>
		/// This box starts checked, and so does m_ochk_BatteryBuffered2.
		/// </summary>
		private CheckBox m_ochk_BatteryBuffered;
		private TextBox m_otxti_PowerOut1Address;
		private GroupBox m_ogrp_PowerOut1Address;
		private GroupBox m_ogrp_PowerOut1Label;
		private GroupBox m_ogrp_PowerOut2Address;
		private TextBox m_otxti_PowerOut2Address;
		private TextBox m_otxti_Battery2Address;
		private GroupBox m_ogrp_MaxCurrent2;
		private TextBox m_otxti_PowerOut2CS;
		private Label m_olbl_PowerOut2CS;
		private Label m_olbl_PowerOut2SD;
		private TextBox m_otxti_PowerOut2SD;
		private CheckBox m_ochk_BatteryBuffered2;
		private GroupBox m_ogrp_PowerOut2Label;
		private TextBox m_otxt_PowerOut2Label;
		private GroupBox m_ogrp_groupBox2;
		private GroupBox m_ogrp_groupBox3;

		/// <summary>
		/// Pages are added in the order Battery1, RailPower, MainPower, PO2, PO1, Battery2, so
		/// SelectedIndex follows that order rather than the field order; index 0 is Battery1.
		/// </summary>
		private TabControl m_otbc_MainTabControl;
		private TabPage m_otbg_TabBattery1;
		private TabPage m_otbg_Battery2;
		private TabPage m_otbg_MainPower;
		private TabPage m_otbg_RailPower;
		private TabPage m_otbg_PO1;
		private TabPage m_otbg_PO2;
		/// <summary>
		/// Although declared among the tab fields, this label is placed in m_ogrp_groupBox4 on the
		/// Battery2 page.
		/// </summary>
		private Label m_olbl_Battery2Address;
		private TextBox m_otxt_PowerOut1Label;
		/// <summary>
		/// The delay box shares m_ogrp_DelayForTroubleMainPower with m_olbl_MainPowerUnits, which
		/// is declared further up.
		/// </summary>
		private TextBox m_otxti_DelayforTroubleMainPower;
		private GroupBox m_ogrp_QuickJunp;
		/// <summary>
		/// The DropDownList style lets the user pick only listed entries. No items are added during
		/// InitializeComponent, so the list starts empty and SelectedIndex is -1.
		/// </summary>
		private ComboBox m_ocmb_ShowConfigurationFor;
        private GroupBox m_ogrp_DelayForTroubleMainPower;
		private Label m_olbl_PowerOut1CSUnits;
		private Label m_olbl_PowerOut1SDUnits;
		private Label m_olbl_PowerOut2CSUnits;
		private Label m_olbl_PowerOut2SDUnits;
		private GroupBox m_ogrp_MainPowerAddress;
        /// <summary>
        /// Each line supervision button is added straight to its tab page, LineSupervision1 to PO1
        /// and LineSupervision2 to PO2, outside the group boxes there.
        /// </summary>
        private Button m_obtn_LineSupervision1;
        private Button m_obtn_LineSupervision2;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent creates every control and wires every handler, so all the fields
		/// above are null until it returns.
		/// </summary>
		public New_BatteryControllerModule()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer.
			if( disposing )
				if (components != null) 
				{
					// The null check is needed because the field starts null and
					// InitializeComponent never creates a container.
					components.Dispose();
				}
			// The base call must run whether or not disposing is true, because it releases the
			// child controls and the window handle.
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(New_BatteryControllerModule));
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ochk_Battery1On = new System.Windows.Forms.CheckBox();
            this.m_ochk_Battery2On = new System.Windows.Forms.CheckBox();
            this.m_ogrp_groupBox1 = new System.Windows.Forms.GroupBox();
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
            this.m_otbg_RailPower = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox6 = new System.Windows.Forms.GroupBox();
            this.m_otxt_RailPowerLabel = new System.Windows.Forms.TextBox();
            this.m_olbl_RailPowerLabel = new System.Windows.Forms.Label();
            this.m_otxti_RailPowerAddress = new System.Windows.Forms.TextBox();
            this.m_olbl_RailPowerAddress = new System.Windows.Forms.Label();
            this.m_otbg_MainPower = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_ogrp_DelayForTroubleMainPower = new System.Windows.Forms.GroupBox();
            this.m_otxti_DelayforTroubleMainPower = new System.Windows.Forms.TextBox();
            this.m_olbl_MainPowerUnits = new System.Windows.Forms.Label();
            this.m_ogrp_MainPowerAddress = new System.Windows.Forms.GroupBox();
            this.m_otxti_AddressMainPower = new System.Windows.Forms.TextBox();
            this.m_otxt_LabelMainPower = new System.Windows.Forms.TextBox();
            this.m_olbl_LabelMainPower = new System.Windows.Forms.Label();
            this.m_otbg_PO2 = new System.Windows.Forms.TabPage();
            this.m_obtn_LineSupervision2 = new System.Windows.Forms.Button();
            this.m_ogrp_PowerOut2Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_PowerOut2Label = new System.Windows.Forms.TextBox();
            this.m_ogrp_MaxCurrent2 = new System.Windows.Forms.GroupBox();
            this.m_olbl_PowerOut2CSUnits = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut2CS = new System.Windows.Forms.TextBox();
            this.m_olbl_PowerOut2CS = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2SDUnits = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2SD = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut2SD = new System.Windows.Forms.TextBox();
            this.m_ogrp_PowerOut2Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_PowerOut2Address = new System.Windows.Forms.TextBox();
            this.m_ochk_BatteryBuffered2 = new System.Windows.Forms.CheckBox();
            this.m_otbg_PO1 = new System.Windows.Forms.TabPage();
            this.m_obtn_LineSupervision1 = new System.Windows.Forms.Button();
            this.m_ogrp_MaxCurrent = new System.Windows.Forms.GroupBox();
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
            this.m_otbg_Battery2 = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_otxt_Battery2Label = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Label = new System.Windows.Forms.Label();
            this.m_otxti_Battery2Address = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Address = new System.Windows.Forms.Label();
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
            this.m_otbg_RailPower.SuspendLayout();
            this.m_ogrp_groupBox6.SuspendLayout();
            this.m_otbg_MainPower.SuspendLayout();
            this.m_ogrp_groupBox5.SuspendLayout();
            this.m_ogrp_DelayForTroubleMainPower.SuspendLayout();
            this.m_ogrp_MainPowerAddress.SuspendLayout();
            this.m_otbg_PO2.SuspendLayout();
            this.m_ogrp_PowerOut2Label.SuspendLayout();
            this.m_ogrp_MaxCurrent2.SuspendLayout();
            this.m_ogrp_PowerOut2Address.SuspendLayout();
            this.m_otbg_PO1.SuspendLayout();
            this.m_ogrp_MaxCurrent.SuspendLayout();
            this.m_ogrp_PowerOut1Address.SuspendLayout();
            this.m_ogrp_PowerOut1Label.SuspendLayout();
            this.m_otbg_Battery2.SuspendLayout();
            this.m_ogrp_groupBox4.SuspendLayout();
            this.m_ogrp_groupBox2.SuspendLayout();
            this.m_ogrp_groupBox3.SuspendLayout();
            this.m_ogrp_QuickJunp.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            this.m_obtn_cancel.Click += new System.EventHandler(this.m_obtn_cancel_Click);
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
            this.m_obtn_help.Click += new System.EventHandler(this.m_obtn_help_Click);
            // 
            // m_ochk_Battery1On
            // 
            resources.ApplyResources(this.m_ochk_Battery1On, "m_ochk_Battery1On");
            this.m_ochk_Battery1On.Name = "m_ochk_Battery1On";
            this.m_ochk_Battery1On.CheckedChanged += new System.EventHandler(this.m_ochk_Battery1On_CheckedChanged);
            // 
            // m_ochk_Battery2On
            // 
            resources.ApplyResources(this.m_ochk_Battery2On, "m_ochk_Battery2On");
            this.m_ochk_Battery2On.Name = "m_ochk_Battery2On";
            this.m_ochk_Battery2On.CheckedChanged += new System.EventHandler(this.m_ochk_Battery2On_CheckedChanged);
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
            this.m_ogrp_groupBox1.Enter += new System.EventHandler(this.m_ogrp_groupBox1_Enter);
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
            this.m_olbl_Battery1Label.Click += new System.EventHandler(this.m_olbl_Battery1Label_Click);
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
            this.m_olbl_Battery1Address.Click += new System.EventHandler(this.m_olbl_Battery1Address_Click);
            // 
            // m_ochk_MainPower
            // 
            this.m_ochk_MainPower.Checked = true;
            this.m_ochk_MainPower.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_MainPower, "m_ochk_MainPower");
            this.m_ochk_MainPower.Name = "m_ochk_MainPower";
            this.m_ochk_MainPower.CheckedChanged += new System.EventHandler(this.m_ochk_MainPower_CheckedChanged);
            // 
            // m_ochk_RailPower
            // 
            resources.ApplyResources(this.m_ochk_RailPower, "m_ochk_RailPower");
            this.m_ochk_RailPower.Name = "m_ochk_RailPower";
            this.m_ochk_RailPower.CheckedChanged += new System.EventHandler(this.m_ochk_RailPower_CheckedChanged);
            // 
            // m_ochk_Power1On
            // 
            resources.ApplyResources(this.m_ochk_Power1On, "m_ochk_Power1On");
            this.m_ochk_Power1On.Name = "m_ochk_Power1On";
            this.m_ochk_Power1On.CheckedChanged += new System.EventHandler(this.m_ochk_Power1On_CheckedChanged);
            // 
            // m_ochk_Power2On
            // 
            resources.ApplyResources(this.m_ochk_Power2On, "m_ochk_Power2On");
            this.m_ochk_Power2On.Name = "m_ochk_Power2On";
            this.m_ochk_Power2On.CheckedChanged += new System.EventHandler(this.m_ochk_Power2On_CheckedChanged);
            // 
            // m_otbc_MainTabControl
            // 
            resources.ApplyResources(this.m_otbc_MainTabControl, "m_otbc_MainTabControl");
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_TabBattery1);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_RailPower);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_MainPower);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_PO2);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_PO1);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_Battery2);
            this.m_otbc_MainTabControl.Name = "m_otbc_MainTabControl";
            this.m_otbc_MainTabControl.SelectedIndex = 0;
            this.m_otbc_MainTabControl.Tag = "";
            this.m_otbc_MainTabControl.SelectedIndexChanged += new System.EventHandler(this.m_oMainTabControl_SelectedIndexChanged);
            // 
            // m_otbg_TabBattery1
            // 
            this.m_otbg_TabBattery1.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_TabBattery1.Controls.Add(this.m_ogrp_groupBox1);
            resources.ApplyResources(this.m_otbg_TabBattery1, "m_otbg_TabBattery1");
            this.m_otbg_TabBattery1.Name = "m_otbg_TabBattery1";
            this.m_otbg_TabBattery1.Click += new System.EventHandler(this.m_otbg_TabBattery1_Click);
            // 
            // m_otbg_RailPower
            // 
            this.m_otbg_RailPower.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_RailPower.Controls.Add(this.m_ogrp_groupBox6);
            resources.ApplyResources(this.m_otbg_RailPower, "m_otbg_RailPower");
            this.m_otbg_RailPower.Name = "m_otbg_RailPower";
            this.m_otbg_RailPower.Click += new System.EventHandler(this.m_otbg_RailPower_Click);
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
            this.m_ogrp_groupBox6.Enter += new System.EventHandler(this.m_ogrp_groupBox6_Enter);
            // 
            // m_otxt_RailPowerLabel
            // 
            resources.ApplyResources(this.m_otxt_RailPowerLabel, "m_otxt_RailPowerLabel");
            this.m_otxt_RailPowerLabel.Name = "m_otxt_RailPowerLabel";
            this.m_otxt_RailPowerLabel.TextChanged += new System.EventHandler(this.textBox1_TextChanged_1);
            // 
            // m_olbl_RailPowerLabel
            // 
            resources.ApplyResources(this.m_olbl_RailPowerLabel, "m_olbl_RailPowerLabel");
            this.m_olbl_RailPowerLabel.Name = "m_olbl_RailPowerLabel";
            this.m_olbl_RailPowerLabel.Click += new System.EventHandler(this.m_olbl_RailPowerLabel_Click);
            // 
            // m_otxti_RailPowerAddress
            // 
            resources.ApplyResources(this.m_otxti_RailPowerAddress, "m_otxti_RailPowerAddress");
            this.m_otxti_RailPowerAddress.Name = "m_otxti_RailPowerAddress";
            this.m_otxti_RailPowerAddress.TextChanged += new System.EventHandler(this.m_otxti_RailPowerAddress_TextChanged);
            // 
            // m_olbl_RailPowerAddress
            // 
            resources.ApplyResources(this.m_olbl_RailPowerAddress, "m_olbl_RailPowerAddress");
            this.m_olbl_RailPowerAddress.Name = "m_olbl_RailPowerAddress";
            this.m_olbl_RailPowerAddress.Click += new System.EventHandler(this.m_olbl_RailPowerAddress_Click);
            // 
            // m_otbg_MainPower
            // 
            this.m_otbg_MainPower.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_MainPower.Controls.Add(this.m_ogrp_groupBox5);
            resources.ApplyResources(this.m_otbg_MainPower, "m_otbg_MainPower");
            this.m_otbg_MainPower.Name = "m_otbg_MainPower";
            this.m_otbg_MainPower.Click += new System.EventHandler(this.m_otbg_MainPower_Click);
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
            this.m_ogrp_groupBox5.Enter += new System.EventHandler(this.m_ogrp_groupBox5_Enter);
            // 
            // m_ogrp_DelayForTroubleMainPower
            // 
            this.m_ogrp_DelayForTroubleMainPower.Controls.Add(this.m_otxti_DelayforTroubleMainPower);
            this.m_ogrp_DelayForTroubleMainPower.Controls.Add(this.m_olbl_MainPowerUnits);
            resources.ApplyResources(this.m_ogrp_DelayForTroubleMainPower, "m_ogrp_DelayForTroubleMainPower");
            this.m_ogrp_DelayForTroubleMainPower.Name = "m_ogrp_DelayForTroubleMainPower";
            this.m_ogrp_DelayForTroubleMainPower.TabStop = false;
            this.m_ogrp_DelayForTroubleMainPower.Enter += new System.EventHandler(this.m_ogrp_DelayForTroubleMainPower_Enter);
            // 
            // m_otxti_DelayforTroubleMainPower
            // 
            resources.ApplyResources(this.m_otxti_DelayforTroubleMainPower, "m_otxti_DelayforTroubleMainPower");
            this.m_otxti_DelayforTroubleMainPower.Name = "m_otxti_DelayforTroubleMainPower";
            this.m_otxti_DelayforTroubleMainPower.TextChanged += new System.EventHandler(this.m_otxti_DelayforTroubleMainPower_TextChanged);
            // 
            // m_olbl_MainPowerUnits
            // 
            resources.ApplyResources(this.m_olbl_MainPowerUnits, "m_olbl_MainPowerUnits");
            this.m_olbl_MainPowerUnits.Name = "m_olbl_MainPowerUnits";
            this.m_olbl_MainPowerUnits.Click += new System.EventHandler(this.m_olbl_MainPowerUnits_Click);
            // 
            // m_ogrp_MainPowerAddress
            // 
            this.m_ogrp_MainPowerAddress.Controls.Add(this.m_otxti_AddressMainPower);
            resources.ApplyResources(this.m_ogrp_MainPowerAddress, "m_ogrp_MainPowerAddress");
            this.m_ogrp_MainPowerAddress.Name = "m_ogrp_MainPowerAddress";
            this.m_ogrp_MainPowerAddress.TabStop = false;
            this.m_ogrp_MainPowerAddress.Enter += new System.EventHandler(this.m_ogrp_MainPowerAddress_Enter);
            // 
            // m_otxti_AddressMainPower
            // 
            resources.ApplyResources(this.m_otxti_AddressMainPower, "m_otxti_AddressMainPower");
            this.m_otxti_AddressMainPower.Name = "m_otxti_AddressMainPower";
            this.m_otxti_AddressMainPower.TextChanged += new System.EventHandler(this.m_otxti_AddressMainPower_TextChanged);
            // 
            // m_otxt_LabelMainPower
            // 
            resources.ApplyResources(this.m_otxt_LabelMainPower, "m_otxt_LabelMainPower");
            this.m_otxt_LabelMainPower.Name = "m_otxt_LabelMainPower";
            this.m_otxt_LabelMainPower.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // m_olbl_LabelMainPower
            // 
            resources.ApplyResources(this.m_olbl_LabelMainPower, "m_olbl_LabelMainPower");
            this.m_olbl_LabelMainPower.Name = "m_olbl_LabelMainPower";
            this.m_olbl_LabelMainPower.Click += new System.EventHandler(this.m_olbl_LabelMainPower_Click);
            // 
            // m_otbg_PO2
            // 
            this.m_otbg_PO2.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_PO2.Controls.Add(this.m_obtn_LineSupervision2);
            this.m_otbg_PO2.Controls.Add(this.m_ogrp_PowerOut2Label);
            this.m_otbg_PO2.Controls.Add(this.m_ogrp_MaxCurrent2);
            this.m_otbg_PO2.Controls.Add(this.m_ogrp_PowerOut2Address);
            this.m_otbg_PO2.Controls.Add(this.m_ochk_BatteryBuffered2);
            resources.ApplyResources(this.m_otbg_PO2, "m_otbg_PO2");
            this.m_otbg_PO2.Name = "m_otbg_PO2";
            this.m_otbg_PO2.Click += new System.EventHandler(this.m_otbg_PO2_Click);
            // 
            // m_obtn_LineSupervision2
            // 
            resources.ApplyResources(this.m_obtn_LineSupervision2, "m_obtn_LineSupervision2");
            this.m_obtn_LineSupervision2.Name = "m_obtn_LineSupervision2";
            this.m_obtn_LineSupervision2.Click += new System.EventHandler(this.m_obtn_LineSupervision2_Click);
            // 
            // m_ogrp_PowerOut2Label
            // 
            this.m_ogrp_PowerOut2Label.Controls.Add(this.m_otxt_PowerOut2Label);
            resources.ApplyResources(this.m_ogrp_PowerOut2Label, "m_ogrp_PowerOut2Label");
            this.m_ogrp_PowerOut2Label.Name = "m_ogrp_PowerOut2Label";
            this.m_ogrp_PowerOut2Label.TabStop = false;
            this.m_ogrp_PowerOut2Label.Enter += new System.EventHandler(this.m_ogrp_PowerOut2Label_Enter);
            // 
            // m_otxt_PowerOut2Label
            // 
            resources.ApplyResources(this.m_otxt_PowerOut2Label, "m_otxt_PowerOut2Label");
            this.m_otxt_PowerOut2Label.Name = "m_otxt_PowerOut2Label";
            this.m_otxt_PowerOut2Label.TextChanged += new System.EventHandler(this.m_otxt_PowerOut2Label_TextChanged);
            // 
            // m_ogrp_MaxCurrent2
            // 
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CSUnits);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_otxti_PowerOut2CS);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CS);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2SDUnits);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2SD);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_otxti_PowerOut2SD);
            resources.ApplyResources(this.m_ogrp_MaxCurrent2, "m_ogrp_MaxCurrent2");
            this.m_ogrp_MaxCurrent2.Name = "m_ogrp_MaxCurrent2";
            this.m_ogrp_MaxCurrent2.TabStop = false;
            this.m_ogrp_MaxCurrent2.Enter += new System.EventHandler(this.m_ogrp_MaxCurrent2_Enter);
            // 
            // m_olbl_PowerOut2CSUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2CSUnits, "m_olbl_PowerOut2CSUnits");
            this.m_olbl_PowerOut2CSUnits.Name = "m_olbl_PowerOut2CSUnits";
            this.m_olbl_PowerOut2CSUnits.Click += new System.EventHandler(this.m_olbl_PowerOut2CSUnits_Click);
            // 
            // m_otxti_PowerOut2CS
            // 
            resources.ApplyResources(this.m_otxti_PowerOut2CS, "m_otxti_PowerOut2CS");
            this.m_otxti_PowerOut2CS.Name = "m_otxti_PowerOut2CS";
            this.m_otxti_PowerOut2CS.TextChanged += new System.EventHandler(this.m_otxti_PowerOut2CS_TextChanged);
            // 
            // m_olbl_PowerOut2CS
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2CS, "m_olbl_PowerOut2CS");
            this.m_olbl_PowerOut2CS.Name = "m_olbl_PowerOut2CS";
            this.m_olbl_PowerOut2CS.Click += new System.EventHandler(this.m_olbl_PowerOut2CS_Click);
            // 
            // m_olbl_PowerOut2SDUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2SDUnits, "m_olbl_PowerOut2SDUnits");
            this.m_olbl_PowerOut2SDUnits.Name = "m_olbl_PowerOut2SDUnits";
            this.m_olbl_PowerOut2SDUnits.Click += new System.EventHandler(this.m_olbl_PowerOut2SDUnits_Click);
            // 
            // m_olbl_PowerOut2SD
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2SD, "m_olbl_PowerOut2SD");
            this.m_olbl_PowerOut2SD.Name = "m_olbl_PowerOut2SD";
            this.m_olbl_PowerOut2SD.Click += new System.EventHandler(this.m_olbl_PowerOut2SD_Click);
            // 
            // m_otxti_PowerOut2SD
            // 
            resources.ApplyResources(this.m_otxti_PowerOut2SD, "m_otxti_PowerOut2SD");
            this.m_otxti_PowerOut2SD.Name = "m_otxti_PowerOut2SD";
            this.m_otxti_PowerOut2SD.TextChanged += new System.EventHandler(this.m_otxti_PowerOut2SD_TextChanged);
            // 
            // m_ogrp_PowerOut2Address
            // 
            this.m_ogrp_PowerOut2Address.Controls.Add(this.m_otxti_PowerOut2Address);
            resources.ApplyResources(this.m_ogrp_PowerOut2Address, "m_ogrp_PowerOut2Address");
            this.m_ogrp_PowerOut2Address.Name = "m_ogrp_PowerOut2Address";
            this.m_ogrp_PowerOut2Address.TabStop = false;
            this.m_ogrp_PowerOut2Address.Enter += new System.EventHandler(this.m_ogrp_PowerOut2Address_Enter);
            // 
            // m_otxti_PowerOut2Address
            // 
            resources.ApplyResources(this.m_otxti_PowerOut2Address, "m_otxti_PowerOut2Address");
            this.m_otxti_PowerOut2Address.Name = "m_otxti_PowerOut2Address";
            this.m_otxti_PowerOut2Address.TextChanged += new System.EventHandler(this.m_otxti_PowerOut2Address_TextChanged);
            // 
            // m_ochk_BatteryBuffered2
            // 
            this.m_ochk_BatteryBuffered2.Checked = true;
            this.m_ochk_BatteryBuffered2.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_BatteryBuffered2, "m_ochk_BatteryBuffered2");
            this.m_ochk_BatteryBuffered2.Name = "m_ochk_BatteryBuffered2";
            this.m_ochk_BatteryBuffered2.CheckedChanged += new System.EventHandler(this.m_ochk_BatteryBuffered2_CheckedChanged);
            // 
            // m_otbg_PO1
            // 
            this.m_otbg_PO1.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_PO1.Controls.Add(this.m_obtn_LineSupervision1);
            this.m_otbg_PO1.Controls.Add(this.m_ogrp_MaxCurrent);
            this.m_otbg_PO1.Controls.Add(this.m_ochk_BatteryBuffered);
            this.m_otbg_PO1.Controls.Add(this.m_ogrp_PowerOut1Address);
            this.m_otbg_PO1.Controls.Add(this.m_ogrp_PowerOut1Label);
            resources.ApplyResources(this.m_otbg_PO1, "m_otbg_PO1");
            this.m_otbg_PO1.Name = "m_otbg_PO1";
            this.m_otbg_PO1.Click += new System.EventHandler(this.m_otbg_PO1_Click);
            // 
            // m_obtn_LineSupervision1
            // 
            resources.ApplyResources(this.m_obtn_LineSupervision1, "m_obtn_LineSupervision1");
            this.m_obtn_LineSupervision1.Name = "m_obtn_LineSupervision1";
            this.m_obtn_LineSupervision1.Click += new System.EventHandler(this.m_obtn_LineSupervision1_Click);
            // 
            // m_ogrp_MaxCurrent
            // 
            resources.ApplyResources(this.m_ogrp_MaxCurrent, "m_ogrp_MaxCurrent");
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CSUnits);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_PowerOut1CS);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CS);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1SDUnits);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1SD);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_PowerOut1SD);
            this.m_ogrp_MaxCurrent.Name = "m_ogrp_MaxCurrent";
            this.m_ogrp_MaxCurrent.TabStop = false;
            this.m_ogrp_MaxCurrent.Enter += new System.EventHandler(this.m_ogrp_MaxCurrent_Enter);
            // 
            // m_olbl_PowerOut1CSUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1CSUnits, "m_olbl_PowerOut1CSUnits");
            this.m_olbl_PowerOut1CSUnits.Name = "m_olbl_PowerOut1CSUnits";
            this.m_olbl_PowerOut1CSUnits.Click += new System.EventHandler(this.m_olbl_PowerOut1CSUnits_Click);
            // 
            // m_otxti_PowerOut1CS
            // 
            resources.ApplyResources(this.m_otxti_PowerOut1CS, "m_otxti_PowerOut1CS");
            this.m_otxti_PowerOut1CS.Name = "m_otxti_PowerOut1CS";
            this.m_otxti_PowerOut1CS.TextChanged += new System.EventHandler(this.m_otxti_PowerOut1CS_TextChanged);
            // 
            // m_olbl_PowerOut1CS
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1CS, "m_olbl_PowerOut1CS");
            this.m_olbl_PowerOut1CS.Name = "m_olbl_PowerOut1CS";
            this.m_olbl_PowerOut1CS.Click += new System.EventHandler(this.m_olbl_PowerOut1CS_Click);
            // 
            // m_olbl_PowerOut1SDUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1SDUnits, "m_olbl_PowerOut1SDUnits");
            this.m_olbl_PowerOut1SDUnits.Name = "m_olbl_PowerOut1SDUnits";
            this.m_olbl_PowerOut1SDUnits.Click += new System.EventHandler(this.m_olbl_PowerOut1SDUnits_Click);
            // 
            // m_olbl_PowerOut1SD
            // 
            resources.ApplyResources(this.m_olbl_PowerOut1SD, "m_olbl_PowerOut1SD");
            this.m_olbl_PowerOut1SD.Name = "m_olbl_PowerOut1SD";
            this.m_olbl_PowerOut1SD.Click += new System.EventHandler(this.m_olbl_PowerOut1SD_Click);
            // 
            // m_otxti_PowerOut1SD
            // 
            resources.ApplyResources(this.m_otxti_PowerOut1SD, "m_otxti_PowerOut1SD");
            this.m_otxti_PowerOut1SD.Name = "m_otxti_PowerOut1SD";
            this.m_otxti_PowerOut1SD.TextChanged += new System.EventHandler(this.m_otxti_PowerOut1SD_TextChanged);
            // 
            // m_ochk_BatteryBuffered
            // 
            this.m_ochk_BatteryBuffered.Checked = true;
            this.m_ochk_BatteryBuffered.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_BatteryBuffered, "m_ochk_BatteryBuffered");
            this.m_ochk_BatteryBuffered.Name = "m_ochk_BatteryBuffered";
            this.m_ochk_BatteryBuffered.CheckedChanged += new System.EventHandler(this.m_ochk_BatteryBuffered_CheckedChanged);
            // 
            // m_ogrp_PowerOut1Address
            // 
            this.m_ogrp_PowerOut1Address.Controls.Add(this.m_otxti_PowerOut1Address);
            resources.ApplyResources(this.m_ogrp_PowerOut1Address, "m_ogrp_PowerOut1Address");
            this.m_ogrp_PowerOut1Address.Name = "m_ogrp_PowerOut1Address";
            this.m_ogrp_PowerOut1Address.TabStop = false;
            this.m_ogrp_PowerOut1Address.Enter += new System.EventHandler(this.m_ogrp_PowerOut1Address_Enter);
            // 
            // m_otxti_PowerOut1Address
            // 
            resources.ApplyResources(this.m_otxti_PowerOut1Address, "m_otxti_PowerOut1Address");
            this.m_otxti_PowerOut1Address.Name = "m_otxti_PowerOut1Address";
            this.m_otxti_PowerOut1Address.TextChanged += new System.EventHandler(this.m_otxti_PowerOut1Address_TextChanged);
            // 
            // m_ogrp_PowerOut1Label
            // 
            this.m_ogrp_PowerOut1Label.Controls.Add(this.m_otxt_PowerOut1Label);
            resources.ApplyResources(this.m_ogrp_PowerOut1Label, "m_ogrp_PowerOut1Label");
            this.m_ogrp_PowerOut1Label.Name = "m_ogrp_PowerOut1Label";
            this.m_ogrp_PowerOut1Label.TabStop = false;
            this.m_ogrp_PowerOut1Label.Enter += new System.EventHandler(this.m_ogrp_PowerOut1Label_Enter);
            // 
            // m_otxt_PowerOut1Label
            // 
            resources.ApplyResources(this.m_otxt_PowerOut1Label, "m_otxt_PowerOut1Label");
            this.m_otxt_PowerOut1Label.Name = "m_otxt_PowerOut1Label";
            this.m_otxt_PowerOut1Label.TextChanged += new System.EventHandler(this.m_otxt_PowerOut1Label_TextChanged);
            // 
            // m_otbg_Battery2
            // 
            this.m_otbg_Battery2.BackColor = System.Drawing.Color.Gainsboro;
            this.m_otbg_Battery2.Controls.Add(this.m_ogrp_groupBox4);
            resources.ApplyResources(this.m_otbg_Battery2, "m_otbg_Battery2");
            this.m_otbg_Battery2.Name = "m_otbg_Battery2";
            this.m_otbg_Battery2.Click += new System.EventHandler(this.m_otbg_Battery2_Click);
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
            this.m_ogrp_groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // m_otxt_Battery2Label
            // 
            resources.ApplyResources(this.m_otxt_Battery2Label, "m_otxt_Battery2Label");
            this.m_otxt_Battery2Label.Name = "m_otxt_Battery2Label";
            this.m_otxt_Battery2Label.TextChanged += new System.EventHandler(this.m_otxt_Battery2Label_TextChanged);
            // 
            // m_olbl_Battery2Label
            // 
            resources.ApplyResources(this.m_olbl_Battery2Label, "m_olbl_Battery2Label");
            this.m_olbl_Battery2Label.Name = "m_olbl_Battery2Label";
            this.m_olbl_Battery2Label.Click += new System.EventHandler(this.m_olbl_Battery2Label_Click);
            // 
            // m_otxti_Battery2Address
            // 
            resources.ApplyResources(this.m_otxti_Battery2Address, "m_otxti_Battery2Address");
            this.m_otxti_Battery2Address.Name = "m_otxti_Battery2Address";
            this.m_otxti_Battery2Address.TextChanged += new System.EventHandler(this.m_otxti_Battery2Address_TextChanged);
            // 
            // m_olbl_Battery2Address
            // 
            resources.ApplyResources(this.m_olbl_Battery2Address, "m_olbl_Battery2Address");
            this.m_olbl_Battery2Address.Name = "m_olbl_Battery2Address";
            this.m_olbl_Battery2Address.Click += new System.EventHandler(this.m_olbl_Battery2Address_Click);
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
            this.m_ogrp_groupBox2.Enter += new System.EventHandler(this.m_ogrp_groupBox2_Enter);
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
            this.m_ogrp_groupBox3.Enter += new System.EventHandler(this.m_ogrp_groupBox3_Enter);
            // 
            // m_otxti_rr20008
            // 
            resources.ApplyResources(this.m_otxti_rr20008, "m_otxti_rr20008");
            this.m_otxti_rr20008.Name = "m_otxti_rr20008";
            this.m_otxti_rr20008.TextChanged += new System.EventHandler(this.m_otxti_rr20008_TextChanged);
            // 
            // m_olbl_rr20008
            // 
            resources.ApplyResources(this.m_olbl_rr20008, "m_olbl_rr20008");
            this.m_olbl_rr20008.Name = "m_olbl_rr20008";
            this.m_olbl_rr20008.Tag = "";
            this.m_olbl_rr20008.Click += new System.EventHandler(this.m_olbl_rr20008_Click);
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            this.m_otxt_rr20003.TextChanged += new System.EventHandler(this.m_otxt_rr20003_TextChanged);
            // 
            // m_olbl_rr20003
            // 
            resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
            this.m_olbl_rr20003.Name = "m_olbl_rr20003";
            this.m_olbl_rr20003.Tag = "";
            this.m_olbl_rr20003.Click += new System.EventHandler(this.m_olbl_rr20003_Click);
            // 
            // m_otxti_rr20009
            // 
            resources.ApplyResources(this.m_otxti_rr20009, "m_otxti_rr20009");
            this.m_otxti_rr20009.Name = "m_otxti_rr20009";
            this.m_otxti_rr20009.TextChanged += new System.EventHandler(this.m_otxti_rr20009_TextChanged);
            // 
            // m_olbl_rr20009
            // 
            resources.ApplyResources(this.m_olbl_rr20009, "m_olbl_rr20009");
            this.m_olbl_rr20009.Name = "m_olbl_rr20009";
            this.m_olbl_rr20009.Click += new System.EventHandler(this.m_olbl_rr20009_Click);
            // 
            // m_ogrp_QuickJunp
            // 
            resources.ApplyResources(this.m_ogrp_QuickJunp, "m_ogrp_QuickJunp");
            this.m_ogrp_QuickJunp.Controls.Add(this.m_ocmb_ShowConfigurationFor);
            this.m_ogrp_QuickJunp.Name = "m_ogrp_QuickJunp";
            this.m_ogrp_QuickJunp.TabStop = false;
            this.m_ogrp_QuickJunp.Enter += new System.EventHandler(this.m_ogrp_QuickJunp_Enter);
            // 
            // m_ocmb_ShowConfigurationFor
            // 
            resources.ApplyResources(this.m_ocmb_ShowConfigurationFor, "m_ocmb_ShowConfigurationFor");
            this.m_ocmb_ShowConfigurationFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_ShowConfigurationFor.Name = "m_ocmb_ShowConfigurationFor";
            this.m_ocmb_ShowConfigurationFor.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_ShowConfigurationFor_SelectedIndexChanged);
            // 
            // New_BatteryControllerModule
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.m_ogrp_QuickJunp);
            this.Controls.Add(this.m_ogrp_groupBox2);
            this.Controls.Add(this.m_otbc_MainTabControl);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "New_BatteryControllerModule";
            this.m_ogrp_groupBox1.ResumeLayout(false);
            this.m_ogrp_groupBox1.PerformLayout();
            this.m_otbc_MainTabControl.ResumeLayout(false);
            this.m_otbg_TabBattery1.ResumeLayout(false);
            this.m_otbg_RailPower.ResumeLayout(false);
            this.m_ogrp_groupBox6.ResumeLayout(false);
            this.m_ogrp_groupBox6.PerformLayout();
            this.m_otbg_MainPower.ResumeLayout(false);
            this.m_ogrp_groupBox5.ResumeLayout(false);
            this.m_ogrp_groupBox5.PerformLayout();
            this.m_ogrp_DelayForTroubleMainPower.ResumeLayout(false);
            this.m_ogrp_DelayForTroubleMainPower.PerformLayout();
            this.m_ogrp_MainPowerAddress.ResumeLayout(false);
            this.m_ogrp_MainPowerAddress.PerformLayout();
            this.m_otbg_PO2.ResumeLayout(false);
            this.m_ogrp_PowerOut2Label.ResumeLayout(false);
            this.m_ogrp_PowerOut2Label.PerformLayout();
            this.m_ogrp_MaxCurrent2.ResumeLayout(false);
            this.m_ogrp_MaxCurrent2.PerformLayout();
            this.m_ogrp_PowerOut2Address.ResumeLayout(false);
            this.m_ogrp_PowerOut2Address.PerformLayout();
            this.m_otbg_PO1.ResumeLayout(false);
            this.m_ogrp_MaxCurrent.ResumeLayout(false);
            this.m_ogrp_MaxCurrent.PerformLayout();
            this.m_ogrp_PowerOut1Address.ResumeLayout(false);
            this.m_ogrp_PowerOut1Address.PerformLayout();
            this.m_ogrp_PowerOut1Label.ResumeLayout(false);
            this.m_ogrp_PowerOut1Label.PerformLayout();
            this.m_otbg_Battery2.ResumeLayout(false);
            this.m_ogrp_groupBox4.ResumeLayout(false);
            this.m_ogrp_groupBox4.PerformLayout();
            this.m_ogrp_groupBox2.ResumeLayout(false);
            this.m_ogrp_groupBox3.ResumeLayout(false);
            this.m_ogrp_groupBox3.PerformLayout();
            this.m_ogrp_QuickJunp.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// This handler is wired to the Enter event of m_ogrp_groupBox4, the Battery2 group.
		/// Deleting any handler here also requires deleting its += line in InitializeComponent, or
		/// the class no longer compiles.
		/// </summary>
		private void groupBox4_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This handler is wired to TextChanged of m_otxt_LabelMainPower, despite its name.
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This handler is wired to TextChanged of m_otxt_RailPowerLabel.
		/// </summary>
		private void textBox1_TextChanged_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This handler is wired to SelectedIndexChanged of m_otbc_MainTabControl. Index 0 is
		/// Battery1, and the rest follow the page order noted on that field.
		/// </summary>
		private void m_oMainTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// InitializeComponent sets Checked to true before it attaches this handler, so the
		/// starting check does not raise it; only later changes do. The same holds for
		/// m_ochk_BatteryBuffered2 and m_ochk_MainPower.
		/// </summary>
		private void m_ochk_BatteryBuffered_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A GroupBox raises Enter when focus moves to one of its child controls, here the main
		/// power address box, since the group itself has TabStop off.
		/// </summary>
		private void m_ogrp_MainPowerAddress_Enter(object sender, EventArgs e)
		{
		}

		private void m_ogrp_groupBox1_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each control gets its resources before its handlers are attached, so text loaded from
		/// the resource file does not raise TextChanged; only later edits or assignments do.
		/// </summary>
		private void m_otxt_Battery1Label_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_obtn_cancel_Click(object sender, EventArgs e)
		{
		}

		private void m_obtn_ok_Click(object sender, EventArgs e)
		{
		}

		private void m_obtn_help_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// CheckedChanged fires on every change of Checked, from a click or from code; Battery1On
		/// starts unchecked, so the first click raises it with Checked true.
		/// </summary>
		private void m_ochk_Battery1On_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void m_ochk_Battery2On_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_Battery1Label_Click(object sender, EventArgs e)
		{
		}

		private void m_olbl_Battery1Address_Click(object sender, EventArgs e)
		{
		}

		private void m_ochk_MainPower_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void m_ochk_RailPower_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void m_ochk_Power1On_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void m_ochk_Power2On_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void m_otxti_Battery1Address_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A tab page's Click fires only for clicks on the part of the page not covered by its
		/// child group box.
		/// </summary>
		private void m_otbg_TabBattery1_Click(object sender, EventArgs e)
		{
		}
		private void m_otbg_RailPower_Click(object sender, EventArgs e)
		{
		}

		private void m_ogrp_groupBox6_Enter(object sender, EventArgs e)
		{
		}

		private void m_olbl_RailPowerLabel_Click(object sender, EventArgs e)
		{
		}

		private void m_otxti_RailPowerAddress_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_RailPowerAddress_Click(object sender, EventArgs e)
		{
		}

		private void m_otbg_MainPower_Click(object sender, EventArgs e)
		{
		}

		private void m_ogrp_groupBox5_Enter(object sender, EventArgs e)
		{
		}

		private void m_ogrp_DelayForTroubleMainPower_Enter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// TextChanged fires on every keystroke and on programmatic assignment, so any parsing
		/// added here sees partial input.
		/// </summary>
		private void m_otxti_DelayforTroubleMainPower_TextChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// A Label cannot take focus, so this fires only on a mouse click on the units label, not
		/// from the keyboard.
		/// </summary>
		private void m_olbl_MainPowerUnits_Click(object sender, EventArgs e)
		{

		}

		private void m_otxti_AddressMainPower_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_LabelMainPower_Click(object sender, EventArgs e)
		{
		}

		private void m_otbg_PO2_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This button sits on the PO2 page, so it can be clicked only while that page is selected.
		/// </summary>
		private void m_obtn_LineSupervision2_Click(object sender, EventArgs e)
		{
		}

		private void m_ogrp_PowerOut2Label_Enter(object sender, EventArgs e)
		{
		}

		private void m_otxt_PowerOut2Label_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_ogrp_MaxCurrent2_Enter(object sender, EventArgs e)
		{
		}

		private void m_olbl_PowerOut2CSUnits_Click(object sender, EventArgs e)
		{

		}

		private void m_otxti_PowerOut2CS_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_PowerOut2CS_Click(object sender, EventArgs e)
		{
		}

		private void m_olbl_PowerOut2SDUnits_Click(object sender, EventArgs e)
		{

		}

		private void m_olbl_PowerOut2SD_Click(object sender, EventArgs e)
		{
		}

		private void m_otxti_PowerOut2SD_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_ogrp_PowerOut2Address_Enter(object sender, EventArgs e)
		{
		}

		private void m_otxti_PowerOut2Address_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_ochk_BatteryBuffered2_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void m_otbg_PO1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This button sits on the PO1 page, so it can be clicked only while that page is selected.
		/// </summary>
		private void m_obtn_LineSupervision1_Click(object sender, EventArgs e)
		{

		}

		private void m_ogrp_MaxCurrent_Enter(object sender, EventArgs e)
		{
		}

		private void m_olbl_PowerOut1CSUnits_Click(object sender, EventArgs e)
		{

		}

		private void m_otxti_PowerOut1CS_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_PowerOut1CS_Click(object sender, EventArgs e)
		{
		}

		private void m_olbl_PowerOut1SDUnits_Click(object sender, EventArgs e)
		{
		}

		private void m_olbl_PowerOut1SD_Click(object sender, EventArgs e)
		{
		}

		private void m_otxti_PowerOut1SD_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_ogrp_PowerOut1Address_Enter(object sender, EventArgs e)
		{
		}

		private void m_otxti_PowerOut1Address_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_ogrp_PowerOut1Label_Enter(object sender, EventArgs e)
		{
		}

		private void m_otxt_PowerOut1Label_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_otbg_Battery2_Click(object sender, EventArgs e)
		{
		}

		private void m_otxt_Battery2Label_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_Battery2Label_Click(object sender, EventArgs e)
		{
		}

		private void m_otxti_Battery2Address_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_Battery2Address_Click(object sender, EventArgs e)
		{
		}

		private void m_ogrp_groupBox2_Enter(object sender, EventArgs e)
		{
		}

		private void m_ogrp_groupBox3_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The groupBox3 TextChanged handlers fire on every edit no matter which tab page is shown,
		/// because the group lies outside the tab control.
		/// </summary>
		private void m_otxti_rr20008_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_rr20008_Click(object sender, EventArgs e)
		{
		}

		private void m_otxt_rr20003_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_rr20003_Click(object sender, EventArgs e)
		{
		}

		private void m_otxti_rr20009_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_olbl_rr20009_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The combo box is the only child of this group, so Enter fires each time the combo box
		/// gains focus.
		/// </summary>
		private void m_ogrp_QuickJunp_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This fires whenever SelectedIndex changes, including changes made from code, and not
		/// only on a user pick.
		/// </summary>
		private void m_ocmb_ShowConfigurationFor_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

	}
}
