/*
 * Builds a fixed-border dialog form with no minimize or maximize box that does not show in the
 * taskbar, made of group boxes, labels, text boxes, combo boxes, check boxes, radio buttons and
 * buttons. The constructor calls InitializeComponent, which creates each control, nests it in a
 * group box or on the form, and loads its text, position and size from the form's resource file by
 * the control's name. Layout is suspended on the form and on each group box that holds children,
 * then resumed at the end, so the controls are arranged once after all properties are set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;


namespace AppResources
{
    /// <summary>
    /// used to display a dialog window for the new Network Panel
    /// </summary>
    public class PanelDlg_Net_4_7 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Outer group that holds the licence group, the node details group, the sensor group and
        /// the rr20003 group.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_rr60500;
        private System.Windows.Forms.Button m_obtn_AdvConfigInfo;
        /// <summary>
        /// Holds the address view group, two check boxes, three labelled combo boxes and the empty
        /// m_ogrp_GroupBox.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_NoOfSensors;
        private System.Windows.Forms.GroupBox m_ogrp_AddressView;
        private System.Windows.Forms.Label m_olbl_rr60516;
        private System.Windows.Forms.ComboBox m_ocmb_rr60516;
        private System.Windows.Forms.CheckBox m_ochk_rr60501;
        private System.Windows.Forms.CheckBox m_ochk_rr60504;
        private System.Windows.Forms.ComboBox m_ocmb_rr60506;
        private System.Windows.Forms.Label m_olbl_rr60506;
        private System.Windows.Forms.Label m_olbl_rr20004;
        private System.Windows.Forms.ComboBox m_ocmb_rr20004;
        private System.Windows.Forms.ComboBox m_ocmb_rr60502;
        private System.Windows.Forms.Label m_olbl_rr60502;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_rr20005;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_rr20009;
        private System.Windows.Forms.TextBox m_otxt_rr20009;
        private System.Windows.Forms.GroupBox m_ogrp_PanelMessages;
        /// <summary>
        /// The three message text boxes get a single-line border and are skipped by the Tab key.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxt_rr60510;
        private System.Windows.Forms.Label m_olbl_rr60510;
        private System.Windows.Forms.TextBox m_otxt_rr60509;
        private System.Windows.Forms.Label m_olbl_rr60509;
        private System.Windows.Forms.TextBox m_otxt_rr60507;
        private System.Windows.Forms.Label m_olbl_rr60507;
        /// <summary>
        /// Placed inside the panel messages group, next to the three message boxes.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxt_Quiet;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_rr60515;
        /// <summary>
        /// Each note box accepts the Return key, has a single-line border and is skipped by Tab.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxt_Note5;
        private System.Windows.Forms.TextBox m_otxt_Note4;
        private System.Windows.Forms.TextBox m_otxt_Note3;
        private System.Windows.Forms.TextBox m_otxt_Note2;
        private System.Windows.Forms.TextBox m_otxt_Note1;
        private System.Windows.Forms.GroupBox m_ogrp_rrAND;
        private System.Windows.Forms.Label m_olbl_Sec1;
        private System.Windows.Forms.TextBox m_otxti_rr60511;
        private System.Windows.Forms.Label m_olbl_rr60511;
        private System.Windows.Forms.GroupBox m_ogrp_rrPASack;
        private System.Windows.Forms.CheckBox m_ochk_rr60517;
        private System.Windows.Forms.GroupBox m_ogrp_AckTimes;
        private System.Windows.Forms.Label m_olbl_rr60512;
        private System.Windows.Forms.TextBox m_otxti_rr60512;
        private System.Windows.Forms.Label m_olbl_Sec;
        private System.Windows.Forms.Label m_olbl_rr60514;
        private System.Windows.Forms.TextBox m_otxti_rr60514;
        private System.Windows.Forms.Label m_olbl_Sec2;
        private System.Windows.Forms.Button m_obtn_security;

        /// <summary>
        /// Read-only, so the user can view but not edit the node details.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxtr_NetworkNodeDetails;
        private System.Windows.Forms.GroupBox m_ogrp_NetworkNodeDetails;
        /// <summary>
        /// Drawn in red text.
        /// </summary>
        private System.Windows.Forms.Label m_olbl_InfoMessage;
        private GroupBox m_ogrp_GroupBox;
        /// <summary>
        /// Starts checked. It shares a group with m_orad_Physical, so WinForms unchecks one when
        /// the other is chosen.
        /// </summary>
        private RadioButton m_orad_Logical;
        private RadioButton m_orad_Physical;
        private GroupBox m_ogrp_PanelLicense;
        private Button m_obtn_licenceOverview;
        private ComboBox m_ocmb_licenceList;
        private Label m_olbl_panelLicence;
        private CheckBox m_ochk_rr60518;
        private GroupBox m_ogrp_batteryAutonomy;
        private Label m_olbl_standbyTime;
        private TextBox m_otxti_rr20103;
        private Label m_olbl_standbyTimeLegend;
        private Label m_olbl_alarmTime;
        private TextBox m_otxti_rr20101;
        private Label m_olbl_alarmTimeLegend;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;

        public PanelDlg_Net_4_7()
        {
            // Must run before any control field is used, since every control field stays null
            // until InitializeComponent creates it.
            InitializeComponent();
        }

        /// <summary>
        /// The "$this" resource key applies the form's own properties. Each other key is the
        /// control's Name, so renaming a control requires renaming its resource entries as well.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelDlg_Net_4_7));
            m_ogrp_rr60500 = new System.Windows.Forms.GroupBox();
			m_otxt_Quiet = new System.Windows.Forms.TextBox();
            m_ogrp_NoOfSensors = new System.Windows.Forms.GroupBox();
            m_ogrp_AddressView = new System.Windows.Forms.GroupBox();
            m_orad_Logical = new System.Windows.Forms.RadioButton();
            m_orad_Physical = new System.Windows.Forms.RadioButton();
			m_olbl_rr60516 = new System.Windows.Forms.Label();
            m_ocmb_rr60516 = new System.Windows.Forms.ComboBox();
			m_ochk_rr60501 = new System.Windows.Forms.CheckBox();
			m_ochk_rr60504 = new System.Windows.Forms.CheckBox();
			m_ocmb_rr60506 = new System.Windows.Forms.ComboBox();
			m_olbl_rr60506 = new System.Windows.Forms.Label();
			m_olbl_rr20004 = new System.Windows.Forms.Label();
			m_ocmb_rr20004 = new System.Windows.Forms.ComboBox();
			m_ocmb_rr60502 = new System.Windows.Forms.ComboBox();
			m_olbl_rr60502 = new System.Windows.Forms.Label();
			m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            m_obtn_AdvConfigInfo = new System.Windows.Forms.Button();
			m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
			m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			m_ogrp_rr20009 = new System.Windows.Forms.GroupBox();
			m_otxt_rr20009 = new System.Windows.Forms.TextBox();
			m_ogrp_PanelMessages = new System.Windows.Forms.GroupBox();
			m_otxt_rr60510 = new System.Windows.Forms.TextBox();
			m_olbl_rr60510 = new System.Windows.Forms.Label();
			m_otxt_rr60509 = new System.Windows.Forms.TextBox();
			m_olbl_rr60509 = new System.Windows.Forms.Label();
			m_otxt_rr60507 = new System.Windows.Forms.TextBox();
			m_olbl_rr60507 = new System.Windows.Forms.Label();
			m_obtn_cancel = new System.Windows.Forms.Button();
			m_obtn_ok = new System.Windows.Forms.Button();
			m_obtn_help = new System.Windows.Forms.Button();
			m_ogrp_rr60515 = new System.Windows.Forms.GroupBox();
			m_otxt_Note5 = new System.Windows.Forms.TextBox();
			m_otxt_Note4 = new System.Windows.Forms.TextBox();
			m_otxt_Note3 = new System.Windows.Forms.TextBox();
			m_otxt_Note2 = new System.Windows.Forms.TextBox();
			m_otxt_Note1 = new System.Windows.Forms.TextBox();
			m_ogrp_rrAND = new System.Windows.Forms.GroupBox();
			m_olbl_Sec1 = new System.Windows.Forms.Label();
			m_otxti_rr60511 = new System.Windows.Forms.TextBox();
			m_olbl_rr60511 = new System.Windows.Forms.Label();
			m_ogrp_rrPASack = new System.Windows.Forms.GroupBox();
			m_ochk_rr60517 = new System.Windows.Forms.CheckBox();
			m_ogrp_AckTimes = new System.Windows.Forms.GroupBox();
			m_olbl_rr60512 = new System.Windows.Forms.Label();
			m_otxti_rr60512 = new System.Windows.Forms.TextBox();
			m_olbl_Sec = new System.Windows.Forms.Label();
			m_olbl_rr60514 = new System.Windows.Forms.Label();
			m_otxti_rr60514 = new System.Windows.Forms.TextBox();
			m_olbl_Sec2 = new System.Windows.Forms.Label();
			m_obtn_security = new System.Windows.Forms.Button();
            this.m_otxtr_NetworkNodeDetails = new System.Windows.Forms.TextBox();
            this.m_ogrp_NetworkNodeDetails = new System.Windows.Forms.GroupBox();
            this.m_olbl_InfoMessage = new System.Windows.Forms.Label();
            this.m_ogrp_GroupBox = new System.Windows.Forms.GroupBox();
            this.m_ogrp_PanelLicense = new System.Windows.Forms.GroupBox();
            this.m_obtn_licenceOverview = new System.Windows.Forms.Button();
            this.m_ocmb_licenceList = new System.Windows.Forms.ComboBox();
            this.m_olbl_panelLicence = new System.Windows.Forms.Label();
            this.m_ochk_rr60518 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_batteryAutonomy = new System.Windows.Forms.GroupBox();
            this.m_olbl_standbyTime = new System.Windows.Forms.Label();
            this.m_otxti_rr20103 = new System.Windows.Forms.TextBox();
            this.m_olbl_standbyTimeLegend = new System.Windows.Forms.Label();
            this.m_olbl_alarmTime = new System.Windows.Forms.Label();
            this.m_otxti_rr20101 = new System.Windows.Forms.TextBox();
            this.m_olbl_alarmTimeLegend = new System.Windows.Forms.Label();
            this.m_ogrp_rr60500.SuspendLayout();
            this.m_ogrp_PanelLicense.SuspendLayout();
            this.m_ogrp_NetworkNodeDetails.SuspendLayout();
            this.m_ogrp_NoOfSensors.SuspendLayout();
            this.m_ogrp_AddressView.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20005.SuspendLayout();
            this.m_ogrp_rr20009.SuspendLayout();
            this.m_ogrp_PanelMessages.SuspendLayout();
            this.m_ogrp_rr60515.SuspendLayout();
            this.m_ogrp_rrAND.SuspendLayout();
            this.m_ogrp_rrPASack.SuspendLayout();
            this.m_ogrp_AckTimes.SuspendLayout();
            this.m_ogrp_batteryAutonomy.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr60500
            // 
            this.m_ogrp_rr60500.Controls.Add(this.m_ogrp_PanelLicense);
            this.m_ogrp_rr60500.Controls.Add(this.m_ogrp_NetworkNodeDetails);
            this.m_ogrp_rr60500.Controls.Add(this.m_ogrp_NoOfSensors);
            this.m_ogrp_rr60500.Controls.Add(this.m_ogrp_rr20003);
            resources.ApplyResources(this.m_ogrp_rr60500, "m_ogrp_rr60500");
            this.m_ogrp_rr60500.Name = "m_ogrp_rr60500";
            this.m_ogrp_rr60500.TabStop = false;
            // 
            // m_ogrp_PanelLicense
            // 
            this.m_ogrp_PanelLicense.Controls.Add(this.m_obtn_licenceOverview);
            this.m_ogrp_PanelLicense.Controls.Add(this.m_ocmb_licenceList);
            this.m_ogrp_PanelLicense.Controls.Add(this.m_olbl_panelLicence);
            resources.ApplyResources(this.m_ogrp_PanelLicense, "m_ogrp_PanelLicense");
            this.m_ogrp_PanelLicense.Name = "m_ogrp_PanelLicense";
            this.m_ogrp_PanelLicense.TabStop = false;
            // 
            // m_obtn_licenceOverview
            // 
            resources.ApplyResources(this.m_obtn_licenceOverview, "m_obtn_licenceOverview");
            this.m_obtn_licenceOverview.Name = "m_obtn_licenceOverview";
            // 
            // m_ocmb_licenceList
            // 
            resources.ApplyResources(this.m_ocmb_licenceList, "m_ocmb_licenceList");
            this.m_ocmb_licenceList.Name = "m_ocmb_licenceList";
            // 
            // m_olbl_panelLicence
            // 
            resources.ApplyResources(this.m_olbl_panelLicence, "m_olbl_panelLicence");
            this.m_olbl_panelLicence.Name = "m_olbl_panelLicence";
            // 
            // m_ogrp_NetworkNodeDetails
            // 
            this.m_ogrp_NetworkNodeDetails.Controls.Add(this.m_otxtr_NetworkNodeDetails);
            resources.ApplyResources(this.m_ogrp_NetworkNodeDetails, "m_ogrp_NetworkNodeDetails");
            this.m_ogrp_NetworkNodeDetails.Name = "m_ogrp_NetworkNodeDetails";
            this.m_ogrp_NetworkNodeDetails.TabStop = false;
            // 
            // m_otxtr_NetworkNodeDetails
            // 
            resources.ApplyResources(this.m_otxtr_NetworkNodeDetails, "m_otxtr_NetworkNodeDetails");
            this.m_otxtr_NetworkNodeDetails.Name = "m_otxtr_NetworkNodeDetails";
            this.m_otxtr_NetworkNodeDetails.ReadOnly = true;
            // 
            // m_ogrp_NoOfSensors
            // 
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ogrp_AddressView);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ochk_rr60501);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ochk_rr60504);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ocmb_rr60506);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_olbl_rr60506);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_olbl_rr20004);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ocmb_rr20004);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ocmb_rr60502);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_olbl_rr60502);
            this.m_ogrp_NoOfSensors.Controls.Add(this.m_ogrp_GroupBox);
            resources.ApplyResources(this.m_ogrp_NoOfSensors, "m_ogrp_NoOfSensors");
            this.m_ogrp_NoOfSensors.Name = "m_ogrp_NoOfSensors";
            this.m_ogrp_NoOfSensors.TabStop = false;
            // 
            // m_ogrp_AddressView
            // 
            this.m_ogrp_AddressView.Controls.Add(this.m_orad_Physical);
            this.m_ogrp_AddressView.Controls.Add(this.m_orad_Logical);
            this.m_ogrp_AddressView.Controls.Add(this.m_olbl_rr60516);
            this.m_ogrp_AddressView.Controls.Add(this.m_ocmb_rr60516);
            resources.ApplyResources(this.m_ogrp_AddressView, "m_ogrp_AddressView");
            this.m_ogrp_AddressView.Name = "m_ogrp_AddressView";
            this.m_ogrp_AddressView.TabStop = false;
            // 
            // m_orad_Logical
            // 
            resources.ApplyResources(this.m_orad_Logical, "m_orad_Logical");
            this.m_orad_Logical.Checked = true;
            this.m_orad_Logical.Name = "m_orad_Logical";
            this.m_orad_Logical.TabStop = true;
            this.m_orad_Logical.UseVisualStyleBackColor = true;
            // 
            // m_orad_Physical
            // 
            resources.ApplyResources(this.m_orad_Physical, "m_orad_Physical");
            this.m_orad_Physical.Name = "m_orad_Physical";
            this.m_orad_Physical.UseVisualStyleBackColor = true;
            // 
            // m_olbl_rr60516
            // 
			resources.ApplyResources(this.m_olbl_rr60516, "m_olbl_rr60516");
            this.m_olbl_rr60516.Name = "m_olbl_rr60516";
            // 
            // m_ocmb_rr60516
            // 
            resources.ApplyResources(this.m_ocmb_rr60516, "m_ocmb_rr60516");
            this.m_ocmb_rr60516.Name = "m_ocmb_rr60516";
            // 
            // m_ochk_rr60501
            // 
            resources.ApplyResources(this.m_ochk_rr60501, "m_ochk_rr60501");
            this.m_ochk_rr60501.Name = "m_ochk_rr60501";
            // 
            // m_ochk_rr60504
            // 
            resources.ApplyResources(this.m_ochk_rr60504, "m_ochk_rr60504");
            this.m_ochk_rr60504.Name = "m_ochk_rr60504";
            // 
            // m_ocmb_rr60506
            // 
            resources.ApplyResources(this.m_ocmb_rr60506, "m_ocmb_rr60506");
            this.m_ocmb_rr60506.Name = "m_ocmb_rr60506";
            // 
            // m_olbl_rr60506
            // 
			resources.ApplyResources(this.m_olbl_rr60506, "m_olbl_rr60506");
            this.m_olbl_rr60506.Name = "m_olbl_rr60506";
            // 
            // m_olbl_rr20004
            // 
			resources.ApplyResources(this.m_olbl_rr20004, "m_olbl_rr20004");
            this.m_olbl_rr20004.Name = "m_olbl_rr20004";
            // 
            // m_ocmb_rr20004
            // 
			resources.ApplyResources(this.m_ocmb_rr20004, "m_ocmb_rr20004");
            this.m_ocmb_rr20004.Name = "m_ocmb_rr20004";
            // 
            // m_ocmb_rr60502
            // 
            resources.ApplyResources(this.m_ocmb_rr60502, "m_ocmb_rr60502");
            this.m_ocmb_rr60502.Name = "m_ocmb_rr60502";
            // 
            // m_olbl_rr60502
            // 
			resources.ApplyResources(this.m_olbl_rr60502, "m_olbl_rr60502");
            this.m_olbl_rr60502.Name = "m_olbl_rr60502";
            // 
            // m_ogrp_GroupBox
            // 
            resources.ApplyResources(this.m_ogrp_GroupBox, "m_ogrp_GroupBox");
            this.m_ogrp_GroupBox.Name = "m_ogrp_GroupBox";
            this.m_ogrp_GroupBox.TabStop = false;
            // 
            // m_ogrp_rr20003
            // 
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
            resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            this.m_ogrp_rr20003.TabStop = false;
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_obtn_AdvConfigInfo
            // 
            resources.ApplyResources(this.m_obtn_AdvConfigInfo, "m_obtn_AdvConfigInfo");
            this.m_obtn_AdvConfigInfo.Name = "m_obtn_AdvConfigInfo";
            // 
            // m_ogrp_rr20005
            // 
            resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
            this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
            this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
            this.m_ogrp_rr20005.TabStop = false;
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            //
            // m_ogrp_rr20009
            //
            resources.ApplyResources(this.m_ogrp_rr20009, "m_ogrp_rr20009");
            this.m_ogrp_rr20009.Controls.Add(this.m_otxt_rr20009);
            this.m_ogrp_rr20009.Name = "m_ogrp_rr20009";
            this.m_ogrp_rr20009.TabStop = false;
            // 
            // m_otxt_rr20009
            // 
            resources.ApplyResources(this.m_otxt_rr20009, "m_otxt_rr20009");
            this.m_otxt_rr20009.Name = "m_otxt_rr20009";
            // 
            // m_ogrp_PanelMessages
            // 
            resources.ApplyResources(this.m_ogrp_PanelMessages, "m_ogrp_PanelMessages");
            this.m_ogrp_PanelMessages.Controls.Add(this.m_otxt_rr60510);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_olbl_rr60510);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_otxt_rr60509);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_olbl_rr60509);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_otxt_rr60507);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_olbl_rr60507);
            this.m_ogrp_PanelMessages.Controls.Add(this.m_otxt_Quiet);
            this.m_ogrp_PanelMessages.Name = "m_ogrp_PanelMessages";
            this.m_ogrp_PanelMessages.TabStop = false;
            // 
            // m_otxt_rr60510
            // 
            resources.ApplyResources(this.m_otxt_rr60510, "m_otxt_rr60510");
            this.m_otxt_rr60510.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_otxt_rr60510.Name = "m_otxt_rr60510";
            this.m_otxt_rr60510.TabStop = false;
            // 
            // m_olbl_rr60510
            // 
            resources.ApplyResources(this.m_olbl_rr60510, "m_olbl_rr60510");
            this.m_olbl_rr60510.Name = "m_olbl_rr60510";
            // 
            // m_otxt_rr60509
            // 
            resources.ApplyResources(this.m_otxt_rr60509, "m_otxt_rr60509");
            this.m_otxt_rr60509.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_otxt_rr60509.Name = "m_otxt_rr60509";
            this.m_otxt_rr60509.TabStop = false;
            // 
            // m_olbl_rr60509
            // 
            resources.ApplyResources(this.m_olbl_rr60509, "m_olbl_rr60509");
            this.m_olbl_rr60509.Name = "m_olbl_rr60509";
            // 
            // m_otxt_rr60507
            // 
            resources.ApplyResources(this.m_otxt_rr60507, "m_otxt_rr60507");
            this.m_otxt_rr60507.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_otxt_rr60507.Name = "m_otxt_rr60507";
            this.m_otxt_rr60507.TabStop = false;
            // 
            // m_olbl_rr60507
            // 
			resources.ApplyResources(this.m_olbl_rr60507, "m_olbl_rr60507");
            this.m_olbl_rr60507.Name = "m_olbl_rr60507";
            // 
            // m_otxt_Quiet
            // 
            resources.ApplyResources(this.m_otxt_Quiet, "m_otxt_Quiet");
            this.m_otxt_Quiet.Name = "m_otxt_Quiet";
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
            // m_ogrp_rr60515
            // 
            resources.ApplyResources(this.m_ogrp_rr60515, "m_ogrp_rr60515");
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note5);
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note4);
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note3);
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note2);
            this.m_ogrp_rr60515.Controls.Add(this.m_otxt_Note1);
            this.m_ogrp_rr60515.Name = "m_ogrp_rr60515";
            this.m_ogrp_rr60515.TabStop = false;
            // 
            // m_otxt_Note5
            // 
            this.m_otxt_Note5.AcceptsReturn = true;
            resources.ApplyResources(this.m_otxt_Note5, "m_otxt_Note5");
            this.m_otxt_Note5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_otxt_Note5.Name = "m_otxt_Note5";
            this.m_otxt_Note5.TabStop = false;
            // 
            // m_otxt_Note4
            // 
            this.m_otxt_Note4.AcceptsReturn = true;
            resources.ApplyResources(this.m_otxt_Note4, "m_otxt_Note4");
            this.m_otxt_Note4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_otxt_Note4.Name = "m_otxt_Note4";
            this.m_otxt_Note4.TabStop = false;
            // 
            // m_otxt_Note3
            // 
            this.m_otxt_Note3.AcceptsReturn = true;
            resources.ApplyResources(this.m_otxt_Note3, "m_otxt_Note3");
            this.m_otxt_Note3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_otxt_Note3.Name = "m_otxt_Note3";
            this.m_otxt_Note3.TabStop = false;
            // 
            // m_otxt_Note2
            // 
            this.m_otxt_Note2.AcceptsReturn = true;
            resources.ApplyResources(this.m_otxt_Note2, "m_otxt_Note2");
            this.m_otxt_Note2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_otxt_Note2.Name = "m_otxt_Note2";
            this.m_otxt_Note2.TabStop = false;
            // 
            // m_otxt_Note1
            // 
            this.m_otxt_Note1.AcceptsReturn = true;
            resources.ApplyResources(this.m_otxt_Note1, "m_otxt_Note1");
            this.m_otxt_Note1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_otxt_Note1.Name = "m_otxt_Note1";
            this.m_otxt_Note1.TabStop = false;
            // 
            // m_ogrp_rrAND
            // 
            resources.ApplyResources(this.m_ogrp_rrAND, "m_ogrp_rrAND");
            this.m_ogrp_rrAND.Controls.Add(this.m_olbl_Sec1);
            this.m_ogrp_rrAND.Controls.Add(this.m_otxti_rr60511);
            this.m_ogrp_rrAND.Controls.Add(this.m_olbl_rr60511);
            this.m_ogrp_rrAND.Name = "m_ogrp_rrAND";
            this.m_ogrp_rrAND.TabStop = false;
            // 
            // m_olbl_Sec1
            // 
            resources.ApplyResources(this.m_olbl_Sec1, "m_olbl_Sec1");
            this.m_olbl_Sec1.Name = "m_olbl_Sec1";
            // 
            // m_otxti_rr60511
            // 
            resources.ApplyResources(this.m_otxti_rr60511, "m_otxti_rr60511");
            this.m_otxti_rr60511.Name = "m_otxti_rr60511";
            // 
            // m_olbl_rr60511
            // 
			resources.ApplyResources(this.m_olbl_rr60511, "m_olbl_rr60511");
            this.m_olbl_rr60511.Name = "m_olbl_rr60511";
            // 
            // m_ogrp_rrPASack
            // 
            resources.ApplyResources(this.m_ogrp_rrPASack, "m_ogrp_rrPASack");
            this.m_ogrp_rrPASack.Controls.Add(this.m_ochk_rr60517);
            this.m_ogrp_rrPASack.Controls.Add(this.m_ogrp_AckTimes);
            this.m_ogrp_rrPASack.Name = "m_ogrp_rrPASack";
            this.m_ogrp_rrPASack.TabStop = false;
            // 
            // m_ochk_rr60517
            // 
            resources.ApplyResources(this.m_ochk_rr60517, "m_ochk_rr60517");
            this.m_ochk_rr60517.Name = "m_ochk_rr60517";
            // 
            // m_ogrp_AckTimes
            // 
            resources.ApplyResources(this.m_ogrp_AckTimes, "m_ogrp_AckTimes");
            this.m_ogrp_AckTimes.Controls.Add(this.m_olbl_rr60512);
            this.m_ogrp_AckTimes.Controls.Add(this.m_otxti_rr60512);
            this.m_ogrp_AckTimes.Controls.Add(this.m_olbl_Sec);
            this.m_ogrp_AckTimes.Controls.Add(this.m_olbl_rr60514);
            this.m_ogrp_AckTimes.Controls.Add(this.m_otxti_rr60514);
            this.m_ogrp_AckTimes.Controls.Add(this.m_olbl_Sec2);
            this.m_ogrp_AckTimes.Name = "m_ogrp_AckTimes";
            this.m_ogrp_AckTimes.TabStop = false;
            // 
            // m_olbl_rr60512
            // 
			resources.ApplyResources(this.m_olbl_rr60512, "m_olbl_rr60512");
            this.m_olbl_rr60512.Name = "m_olbl_rr60512";
            // 
            // m_otxti_rr60512
            // 
            resources.ApplyResources(this.m_otxti_rr60512, "m_otxti_rr60512");
            this.m_otxti_rr60512.Name = "m_otxti_rr60512";
            // 
            // m_olbl_Sec
            // 
            resources.ApplyResources(this.m_olbl_Sec, "m_olbl_Sec");
            this.m_olbl_Sec.Name = "m_olbl_Sec";
            // 
            // m_olbl_rr60514
            // 
			resources.ApplyResources(this.m_olbl_rr60514, "m_olbl_rr60514");
            this.m_olbl_rr60514.Name = "m_olbl_rr60514";
            // 
            // m_otxti_rr60514
            // 
            resources.ApplyResources(this.m_otxti_rr60514, "m_otxti_rr60514");
            this.m_otxti_rr60514.Name = "m_otxti_rr60514";
            // 
            // m_olbl_Sec2
            // 
            resources.ApplyResources(this.m_olbl_Sec2, "m_olbl_Sec2");
            this.m_olbl_Sec2.Name = "m_olbl_Sec2";
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // m_olbl_InfoMessage
            // 
            resources.ApplyResources(this.m_olbl_InfoMessage, "m_olbl_InfoMessage");
            this.m_olbl_InfoMessage.ForeColor = System.Drawing.Color.Red;
            this.m_olbl_InfoMessage.Name = "m_olbl_InfoMessage";
            // 
            // m_ochk_rr60518
            // 
            resources.ApplyResources(this.m_ochk_rr60518, "m_ochk_rr60518");
            this.m_ochk_rr60518.Name = "m_ochk_rr60518";
            // 
            // m_ogrp_batteryAutonomy
            // 
            resources.ApplyResources(this.m_ogrp_batteryAutonomy, "m_ogrp_batteryAutonomy");
            this.m_ogrp_batteryAutonomy.Controls.Add(this.m_olbl_standbyTime);
            this.m_ogrp_batteryAutonomy.Controls.Add(this.m_otxti_rr20103);
            this.m_ogrp_batteryAutonomy.Controls.Add(this.m_olbl_standbyTimeLegend);
            this.m_ogrp_batteryAutonomy.Controls.Add(this.m_olbl_alarmTime);
            this.m_ogrp_batteryAutonomy.Controls.Add(this.m_otxti_rr20101);
            this.m_ogrp_batteryAutonomy.Controls.Add(this.m_olbl_alarmTimeLegend);
            this.m_ogrp_batteryAutonomy.Name = "m_ogrp_batteryAutonomy";
            this.m_ogrp_batteryAutonomy.TabStop = false;
            // 
            // m_olbl_standbyTime
            // 
            resources.ApplyResources(this.m_olbl_standbyTime, "m_olbl_standbyTime");
            this.m_olbl_standbyTime.Name = "m_olbl_standbyTime";
            // 
            // m_otxti_rr20103
            // 
            resources.ApplyResources(this.m_otxti_rr20103, "m_otxti_rr20103");
            this.m_otxti_rr20103.Name = "m_otxti_rr20103";
            // 
            // m_olbl_standbyTimeLegend
            // 
            resources.ApplyResources(this.m_olbl_standbyTimeLegend, "m_olbl_standbyTimeLegend");
            this.m_olbl_standbyTimeLegend.Name = "m_olbl_standbyTimeLegend";
            // 
            // m_olbl_alarmTime
            // 
            resources.ApplyResources(this.m_olbl_alarmTime, "m_olbl_alarmTime");
            this.m_olbl_alarmTime.Name = "m_olbl_alarmTime";
            // 
            // m_otxti_rr20101
            // 
            resources.ApplyResources(this.m_otxti_rr20101, "m_otxti_rr20101");
            this.m_otxti_rr20101.Name = "m_otxti_rr20101";
            // 
            // m_olbl_alarmTimeLegend
            // 
            resources.ApplyResources(this.m_olbl_alarmTimeLegend, "m_olbl_alarmTimeLegend");
            this.m_olbl_alarmTimeLegend.Name = "m_olbl_alarmTimeLegend";
            // 
            // PanelDlg_Net_4_7
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_batteryAutonomy);
            this.Controls.Add(this.m_ochk_rr60518);
            this.Controls.Add(this.m_olbl_InfoMessage);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr60515);
            this.Controls.Add(this.m_ogrp_rrAND);
            this.Controls.Add(this.m_ogrp_rrPASack);
            this.Controls.Add(this.m_ogrp_PanelMessages);
            this.Controls.Add(this.m_ogrp_rr20009);
            this.Controls.Add(this.m_ogrp_rr60500);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.Controls.Add(this.m_obtn_AdvConfigInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PanelDlg_Net_4_7";
            this.ShowInTaskbar = false;
            this.m_ogrp_rr60500.ResumeLayout(false);
            this.m_ogrp_PanelLicense.ResumeLayout(false);
            this.m_ogrp_NetworkNodeDetails.ResumeLayout(false);
            this.m_ogrp_NetworkNodeDetails.PerformLayout();
            this.m_ogrp_NoOfSensors.ResumeLayout(false);
            this.m_ogrp_AddressView.ResumeLayout(false);
            this.m_ogrp_AddressView.PerformLayout();
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.m_ogrp_rr20009.ResumeLayout(false);
            this.m_ogrp_rr20009.PerformLayout();
            this.m_ogrp_PanelMessages.ResumeLayout(false);
            this.m_ogrp_PanelMessages.PerformLayout();
            this.m_ogrp_rr60515.ResumeLayout(false);
            this.m_ogrp_rr60515.PerformLayout();
            this.m_ogrp_rrAND.ResumeLayout(false);
            this.m_ogrp_rrAND.PerformLayout();
            this.m_ogrp_rrPASack.ResumeLayout(false);
            this.m_ogrp_AckTimes.ResumeLayout(false);
            this.m_ogrp_AckTimes.PerformLayout();
            this.m_ogrp_batteryAutonomy.ResumeLayout(false);
            this.m_ogrp_batteryAutonomy.PerformLayout();
            this.ResumeLayout(false);

		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from the finalizer, and other managed
            // objects are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Lets the base form release its window handle and dispose the controls in its
            // Controls collection.
            base.Dispose(disposing);
        }
	}
}
