/*
 * Builds a fixed-border settings dialog whose controls are all created in InitializeComponent. Six
 * checkboxes sit in one group box on the form. A tab control holds seven pages, each with group
 * boxes of address, label and numeric text boxes. A drop-down list, two serial labels, three
 * buttons and a box of three further text fields complete the form. Text, sizes and positions come
 * from the form's resource file, looked up by each control's name string, so renaming a control
 * means renaming its resource keys too. The class itself attaches no event handlers and exposes no
 * accessor for any entered value.
 */
#region Imports

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace AppResources
{
    public class FPP5000IFMDialog : Form
    {
        #region Control Declarations

        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private TextBox m_otxt_rr20003;
        private Label m_olbl_rr20003;
        /// <summary>
        /// These checkboxes live in m_ogrp_groupBox2 on the form itself, not on the tab pages, so
        /// they stay visible whichever tab is selected.
        /// </summary>
        private CheckBox m_ochk_Battery1On;
        private CheckBox m_ochk_Battery2On;
        /// <summary>
        /// The only checkbox in the row that starts checked; the others start cleared.
        /// </summary>
        private CheckBox m_ochk_MainPower;
        private CheckBox m_ochk_Power1On;
        private CheckBox m_ochk_Power2On;
        private TextBox m_otxt_Battery1Label;
        private Label m_olbl_Battery1Label;
        private TextBox m_otxti_Battery1Address;
        private Label m_olbl_Battery1Address;
        private TextBox m_otxt_Battery2Label;
        private Label m_olbl_Battery2Label;
        private TextBox m_otxti_AddressMainPower;
        private TextBox m_otxt_LabelMainPower;
        private Label m_olbl_LabelMainPower;
        private Label m_olbl_MainPowerUnits;
        private Label m_olbl_RailPowerLabel;


        private TextBox m_otxti_RailPowerAddress;
        private GroupBox m_ogrp_groupBox1;
        private GroupBox m_ogrp_groupBox4;
        private GroupBox m_ogrp_groupBox5;
        private GroupBox m_ogrp_groupBox6;

        private TextBox m_otxt_RailPowerLabel;
        private Label m_olbl_RailPowerAddress;
        /// <summary>
        /// Holds output 1's CS, SD and CC text boxes with their unit, legend and caption labels;
        /// m_ogrp_MaxCurrent2 repeats the same layout for output 2.
        /// </summary>
        private GroupBox m_ogrp_MaxCurrent;
        private TextBox m_otxti_PowerOut1CS;
        private Label m_olbl_PowerOut1CS;
        private Label m_olbl_PowerOut1SD;
        private TextBox m_otxti_PowerOut1SD;
        /// <summary>
        /// Starts checked, as does m_ochk_BatteryBuffered2 on the second output page.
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
        /// Pages are added in the order Battery1, GroundFault, MainPower, PO2, Battery2, PO1,
        /// RailPower, which is not the declaration order. SelectedIndex 0 opens the Battery1 page
        /// first.
        /// </summary>
        private TabControl m_otbc_MainTabControl;
        private TabPage m_otbg_TabBattery1;
        private TabPage m_otbg_Battery2;
        private TabPage m_otbg_MainPower;
        private TabPage m_otbg_RailPower;
        private TabPage m_otbg_PO1;
        private TabPage m_otbg_PO2;

        private Label m_olbl_Battery2Address;
        private TextBox m_otxt_PowerOut1Label;

        private TextBox m_otxti_DelayforTroubleMainPower;
        private GroupBox m_ogrp_QuickJunp;
        /// <summary>
        /// Set to DropDownList, so users can only pick listed items. No items are added here.
        /// </summary>
        private ComboBox m_ocmb_ShowConfigurationFor;
        private GroupBox m_ogrp_DelayForTroubleMainPower;
        private Label m_olbl_PowerOut1CSUnits;
        private Label m_olbl_PowerOut1SDUnits;
        private Label m_olbl_PowerOut2CSUnits;
        private Label m_olbl_PowerOut2SDUnits;
        private GroupBox m_ogrp_MainPowerAddress;

        /// <summary>
        /// These three text boxes and their labels share m_ogrp_groupBox3, which is placed on the
        /// form outside the tab control.
        /// </summary>
        private TextBox m_otxti_rr20011;
        private Label m_olbl_rr20005;
        private TextBox m_otxti_rr20005;
        #endregion

        #region Local Declarations

#pragma warning disable CS0169 // The field 'FPP5000IFMDialog.components' is never used
        /// <summary>
        /// Never assigned in this class, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components;
#pragma warning restore CS0169 // The field 'FPP5000IFMDialog.components' is never used

        #endregion

        // ------------------------------------------------
        #region Dialog Resources
        // ------------------------------------------------

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FPP5000IFMDialog()
            : base()
        {
            // Must run before any control field is used; until then every field is null.
            InitializeComponent();
        }

        /// <summary>
        /// Method to handle cleaning up objects when exiting.
        /// </summary>
        /// <param name="disposing">dispose on exit flag.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // With components null, this branch does nothing. The controls are still released
                // because base.Dispose disposes everything in the form's Controls tree.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Runs for both disposing and finalizer paths, so base cleanup happens even when
            // disposing is false.
            base.Dispose(disposing);
        }

        #endregion Resources

        #region Windows Form Designer generated code

        /// <summary>
        /// Also filled in by InitializeComponent. Their resource keys must match their Name strings
        /// as well.
        /// </summary>
        private CheckBox m_ochk_GroundFault;
        private TabPage m_otbg_GroundFault;
        private Label m_olbl_GroundFaultAddress;
        private Label m_olbl_GroundFaultLabel;
        private TextBox m_otxti_GroundFaultAddress;
        private TextBox m_otxt_GroundFaultLabel;
        private Button m_obtn_PO1_LLineSupervision;
        private Label m_olbl_PO1_Cr;
        private Label m_olbl_PO1Sd;
        private Button m_obtn_help;
        private Button m_obtn_PO2_LLineSupervision;
        private Label m_olbl_PO2_Cr;
        private Label m_olbl_PO2_Sd;
        private Label m_olbl_rr20011;
        private GroupBox m_ogrp_GroundFault;
        private Label m_olbl_Serial;
        private Label m_olbl_SerialNumber;
        private Label m_olbl_Battery2CapacityLegend;
        private TextBox m_otxti_Battery2Capacity;
        private Label m_olbl_Battery2Capacity;
        private Label m_olbl_Battery1CapacityLegend;
        private TextBox m_otxti_Battery1Capacity;
        private Label m_olbl_Battery1Capacity;
        private Label m_olbl_PowerOut1CCLegend;
        private Label m_olbl_PowerOut1CC;
        private TextBox m_otxti_PowerOut1CC;
        private Label m_olbl_PowerOut2CCLegend;
        private Label m_olbl_PowerOut2CC;
        private TextBox m_otxti_PowerOut2CC;

        /// <summary>
        /// Method to handle initializing display objects.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPP5000IFMDialog));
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
            this.m_ochk_Power1On = new System.Windows.Forms.CheckBox();
            this.m_ochk_Power2On = new System.Windows.Forms.CheckBox();
            this.m_otbc_MainTabControl = new System.Windows.Forms.TabControl();
            this.m_otbg_TabBattery1 = new System.Windows.Forms.TabPage();
            this.m_otbg_GroundFault = new System.Windows.Forms.TabPage();
            this.m_ogrp_GroundFault = new System.Windows.Forms.GroupBox();
            this.m_otxt_GroundFaultLabel = new System.Windows.Forms.TextBox();
            this.m_olbl_GroundFaultLabel = new System.Windows.Forms.Label();
            this.m_otxti_GroundFaultAddress = new System.Windows.Forms.TextBox();
            this.m_olbl_GroundFaultAddress = new System.Windows.Forms.Label();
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
            this.m_obtn_PO2_LLineSupervision = new System.Windows.Forms.Button();
            this.m_ogrp_PowerOut2Label = new System.Windows.Forms.GroupBox();
            this.m_otxt_PowerOut2Label = new System.Windows.Forms.TextBox();
            this.m_ogrp_MaxCurrent2 = new System.Windows.Forms.GroupBox();
            this.m_olbl_PowerOut2CCLegend = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2CC = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut2CC = new System.Windows.Forms.TextBox();
            this.m_olbl_PO2_Sd = new System.Windows.Forms.Label();
            this.m_olbl_PO2_Cr = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2CSUnits = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut2CS = new System.Windows.Forms.TextBox();
            this.m_olbl_PowerOut2CS = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2SDUnits = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut2SD = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut2SD = new System.Windows.Forms.TextBox();
            this.m_ogrp_PowerOut2Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_PowerOut2Address = new System.Windows.Forms.TextBox();
            this.m_ochk_BatteryBuffered2 = new System.Windows.Forms.CheckBox();
            this.m_otbg_Battery2 = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_olbl_Battery2CapacityLegend = new System.Windows.Forms.Label();
            this.m_otxti_Battery2Capacity = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Capacity = new System.Windows.Forms.Label();
            this.m_otxt_Battery2Label = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Label = new System.Windows.Forms.Label();
            this.m_otxti_Battery2Address = new System.Windows.Forms.TextBox();
            this.m_olbl_Battery2Address = new System.Windows.Forms.Label();
            this.m_otbg_PO1 = new System.Windows.Forms.TabPage();
            this.m_obtn_PO1_LLineSupervision = new System.Windows.Forms.Button();
            this.m_ogrp_MaxCurrent = new System.Windows.Forms.GroupBox();
            this.m_olbl_PowerOut1CCLegend = new System.Windows.Forms.Label();
            this.m_olbl_PowerOut1CC = new System.Windows.Forms.Label();
            this.m_otxti_PowerOut1CC = new System.Windows.Forms.TextBox();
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
            this.m_otbg_RailPower = new System.Windows.Forms.TabPage();
            this.m_ogrp_groupBox6 = new System.Windows.Forms.GroupBox();
            this.m_otxt_RailPowerLabel = new System.Windows.Forms.TextBox();
            this.m_olbl_RailPowerLabel = new System.Windows.Forms.Label();
            this.m_otxti_RailPowerAddress = new System.Windows.Forms.TextBox();
            this.m_olbl_RailPowerAddress = new System.Windows.Forms.Label();
            this.m_ogrp_groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_ochk_GroundFault = new System.Windows.Forms.CheckBox();
            this.m_ogrp_groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20003 = new System.Windows.Forms.Label();
            this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20011 = new System.Windows.Forms.Label();
            this.m_ogrp_QuickJunp = new System.Windows.Forms.GroupBox();
            this.m_ocmb_ShowConfigurationFor = new System.Windows.Forms.ComboBox();
            this.m_olbl_Serial = new System.Windows.Forms.Label();
            this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
            this.m_ogrp_groupBox1.SuspendLayout();
            this.m_otbc_MainTabControl.SuspendLayout();
            this.m_otbg_TabBattery1.SuspendLayout();
            this.m_otbg_GroundFault.SuspendLayout();
            this.m_ogrp_GroundFault.SuspendLayout();
            this.m_otbg_MainPower.SuspendLayout();
            this.m_ogrp_groupBox5.SuspendLayout();
            this.m_ogrp_DelayForTroubleMainPower.SuspendLayout();
            this.m_ogrp_MainPowerAddress.SuspendLayout();
            this.m_otbg_PO2.SuspendLayout();
            this.m_ogrp_PowerOut2Label.SuspendLayout();
            this.m_ogrp_MaxCurrent2.SuspendLayout();
            this.m_ogrp_PowerOut2Address.SuspendLayout();
            this.m_otbg_Battery2.SuspendLayout();
            this.m_ogrp_groupBox4.SuspendLayout();
            this.m_otbg_PO1.SuspendLayout();
            this.m_ogrp_MaxCurrent.SuspendLayout();
            this.m_ogrp_PowerOut1Address.SuspendLayout();
            this.m_ogrp_PowerOut1Label.SuspendLayout();
            this.m_otbg_RailPower.SuspendLayout();
            this.m_ogrp_groupBox6.SuspendLayout();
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
            resources.ApplyResources(this.m_ochk_MainPower, "m_ochk_MainPower");
            this.m_ochk_MainPower.Checked = true;
            this.m_ochk_MainPower.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ochk_MainPower.Name = "m_ochk_MainPower";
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
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_GroundFault);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_MainPower);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_PO2);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_Battery2);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_PO1);
            this.m_otbc_MainTabControl.Controls.Add(this.m_otbg_RailPower);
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
            this.m_otbg_MainPower.BackColor = System.Drawing.Color.Gainsboro;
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
            resources.ApplyResources(this.m_ogrp_DelayForTroubleMainPower, "m_ogrp_DelayForTroubleMainPower");
            this.m_ogrp_DelayForTroubleMainPower.Controls.Add(this.m_otxti_DelayforTroubleMainPower);
            this.m_ogrp_DelayForTroubleMainPower.Controls.Add(this.m_olbl_MainPowerUnits);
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
            // m_otbg_PO2
            // 
            this.m_otbg_PO2.Controls.Add(this.m_obtn_PO2_LLineSupervision);
            this.m_otbg_PO2.Controls.Add(this.m_ogrp_PowerOut2Label);
            this.m_otbg_PO2.Controls.Add(this.m_ogrp_MaxCurrent2);
            this.m_otbg_PO2.Controls.Add(this.m_ogrp_PowerOut2Address);
            this.m_otbg_PO2.Controls.Add(this.m_ochk_BatteryBuffered2);
            resources.ApplyResources(this.m_otbg_PO2, "m_otbg_PO2");
            this.m_otbg_PO2.Name = "m_otbg_PO2";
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
            resources.ApplyResources(this.m_ogrp_MaxCurrent2, "m_ogrp_MaxCurrent2");
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CCLegend);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CC);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_otxti_PowerOut2CC);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PO2_Sd);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PO2_Cr);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CSUnits);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_otxti_PowerOut2CS);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2CS);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2SDUnits);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_olbl_PowerOut2SD);
            this.m_ogrp_MaxCurrent2.Controls.Add(this.m_otxti_PowerOut2SD);
            this.m_ogrp_MaxCurrent2.Name = "m_ogrp_MaxCurrent2";
            this.m_ogrp_MaxCurrent2.TabStop = false;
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
            resources.ApplyResources(this.m_otxti_PowerOut2CS, "m_otxti_PowerOut2CS");
            this.m_otxti_PowerOut2CS.Name = "m_otxti_PowerOut2CS";
            // 
            // m_olbl_PowerOut2CS
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2CS, "m_olbl_PowerOut2CS");
            this.m_olbl_PowerOut2CS.Name = "m_olbl_PowerOut2CS";
            // 
            // m_olbl_PowerOut2SDUnits
            // 
            resources.ApplyResources(this.m_olbl_PowerOut2SDUnits, "m_olbl_PowerOut2SDUnits");
            this.m_olbl_PowerOut2SDUnits.Name = "m_olbl_PowerOut2SDUnits";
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
            // m_otbg_PO1
            // 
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
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CCLegend);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_olbl_PowerOut1CC);
            this.m_ogrp_MaxCurrent.Controls.Add(this.m_otxti_PowerOut1CC);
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
            // m_ogrp_groupBox2
            // 
            resources.ApplyResources(this.m_ogrp_groupBox2, "m_ogrp_groupBox2");
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_GroundFault);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Power1On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Battery2On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Power2On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_Battery1On);
            this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_MainPower);
            this.m_ogrp_groupBox2.Name = "m_ogrp_groupBox2";
            this.m_ogrp_groupBox2.TabStop = false;
            // 
            // m_ochk_GroundFault
            // 
            resources.ApplyResources(this.m_ochk_GroundFault, "m_ochk_GroundFault");
            this.m_ochk_GroundFault.Name = "m_ochk_GroundFault";
            // 
            // m_ogrp_groupBox3
            // 
            resources.ApplyResources(this.m_ogrp_groupBox3, "m_ogrp_groupBox3");
            this.m_ogrp_groupBox3.Controls.Add(this.m_otxti_rr20005);
            this.m_ogrp_groupBox3.Controls.Add(this.m_olbl_rr20005);
            this.m_ogrp_groupBox3.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_groupBox3.Controls.Add(this.m_olbl_rr20003);
            this.m_ogrp_groupBox3.Controls.Add(this.m_otxti_rr20011);
            this.m_ogrp_groupBox3.Controls.Add(this.m_olbl_rr20011);
            this.m_ogrp_groupBox3.Name = "m_ogrp_groupBox3";
            this.m_ogrp_groupBox3.TabStop = false;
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
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_olbl_rr20003
            // 
            resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
            this.m_olbl_rr20003.Name = "m_olbl_rr20003";
            this.m_olbl_rr20003.Tag = "";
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
            this.m_ocmb_ShowConfigurationFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            // FPP5000IFMDialog
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_olbl_SerialNumber);
            this.Controls.Add(this.m_olbl_Serial);
            this.Controls.Add(this.m_ogrp_QuickJunp);
            this.Controls.Add(this.m_ogrp_groupBox2);
            this.Controls.Add(this.m_otbc_MainTabControl);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FPP5000IFMDialog";
            this.m_ogrp_groupBox1.ResumeLayout(false);
            this.m_ogrp_groupBox1.PerformLayout();
            this.m_otbc_MainTabControl.ResumeLayout(false);
            this.m_otbg_TabBattery1.ResumeLayout(false);
            this.m_otbg_GroundFault.ResumeLayout(false);
            this.m_ogrp_GroundFault.ResumeLayout(false);
            this.m_ogrp_GroundFault.PerformLayout();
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
            this.m_otbg_Battery2.ResumeLayout(false);
            this.m_ogrp_groupBox4.ResumeLayout(false);
            this.m_ogrp_groupBox4.PerformLayout();
            this.m_otbg_PO1.ResumeLayout(false);
            this.m_ogrp_MaxCurrent.ResumeLayout(false);
            this.m_ogrp_MaxCurrent.PerformLayout();
            this.m_ogrp_PowerOut1Address.ResumeLayout(false);
            this.m_ogrp_PowerOut1Address.PerformLayout();
            this.m_ogrp_PowerOut1Label.ResumeLayout(false);
            this.m_ogrp_PowerOut1Label.PerformLayout();
            this.m_otbg_RailPower.ResumeLayout(false);
            this.m_ogrp_groupBox6.ResumeLayout(false);
            this.m_ogrp_groupBox6.PerformLayout();
            this.m_ogrp_groupBox2.ResumeLayout(false);
            this.m_ogrp_groupBox3.ResumeLayout(false);
            this.m_ogrp_groupBox3.PerformLayout();
            this.m_ogrp_QuickJunp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
