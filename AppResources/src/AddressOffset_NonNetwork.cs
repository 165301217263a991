/*
 * Two resource-driven Windows Forms dialogs with no behaviour of their own, plus a factory that
 * creates either one from its class name. The `AddressOffset_NonNetwork` form builds its controls
 * in `InitializeComponent`: two group boxes, each holding a set of check boxes and a set of text
 * boxes, and a row of buttons placed directly on the form. Text, size and position for every
 * control come from the form's resources, matched by the key passed to `ApplyResources`. No event
 * handlers are attached here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;

namespace AppResources
{
	/// <summary>
	/// Shown as a fixed-border dialog with the maximize and minimize boxes turned off, so the
	/// layout from resources is never resized by the user.
	/// </summary>
	public class AddressOffset_NonNetwork : System.Windows.Forms.Form
	{
		private Button m_obtn_security;
		private Button m_obtn_ok;
		private Button m_obtn_cancel;
		private Button m_obtn_MPP;
		private Button m_obtn_help;

		/// <summary>
		/// These check boxes sit inside `m_ogrp_FATConfiguration1`. Their captions and positions
		/// come only from resources keyed by each field's name, so renaming a field breaks that
		/// lookup.
		/// </summary>
		private CheckBox m_ochk_rr68713;
		private CheckBox m_ochk_rr68712;
		private CheckBox m_ochk_rr68711;
		private CheckBox m_ochk_rr68710;
		private CheckBox m_ochk_rr68709;
		private CheckBox m_ochk_rr68708;
		private CheckBox m_ochk_rr68707;
		private CheckBox m_ochk_rr68706;
		private CheckBox m_ochk_rr68705;
		private CheckBox m_ochk_rr68704;
		private CheckBox m_ochk_rr68703;
		private CheckBox m_ochk_rr68702;
		/// <summary>
		/// Both group boxes have `TabStop` off, so keyboard focus passes straight to the controls
		/// inside them.
		/// </summary>
		private GroupBox m_ogrp_FATConfiguration1;
        private GroupBox m_ogrp_FATConfiguration2;
        /// <summary>
        /// These check boxes are children of `m_ogrp_FATConfiguration2`; `m_ochk_rr68714` is added
        /// to it last, after the text boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ochk_rr68727;
        private System.Windows.Forms.CheckBox m_ochk_rr68721;
        private System.Windows.Forms.CheckBox m_ochk_rr68722;
        private System.Windows.Forms.CheckBox m_ochk_rr68723;
        private System.Windows.Forms.CheckBox m_ochk_rr68724;
        private System.Windows.Forms.CheckBox m_ochk_rr68725;
        private System.Windows.Forms.CheckBox m_ochk_rr68719;
        private System.Windows.Forms.CheckBox m_ochk_rr68718;
        private System.Windows.Forms.CheckBox m_ochk_rr68717;
        private System.Windows.Forms.CheckBox m_ochk_rr68716;
        private System.Windows.Forms.CheckBox m_ochk_rr68715;
        private System.Windows.Forms.CheckBox m_ochk_rr68714;
        /// <summary>
        /// The first twelve text boxes belong to the first group and the rest to the second, all
        /// laid out from resources.
        /// </summary>
        private TextBox m_otxtr_DoorHolder;
		private TextBox m_otxtr_HVAC;
		private TextBox m_otxtr_Buzzer;
		private TextBox m_otxtr_NAC;
		private TextBox m_otxtr_FireExtDevice;
		private TextBox m_otxtr_TransmissionDevice;
		private TextBox m_otxtr_Input;
		private TextBox m_otxtr_Control;
		private TextBox m_otxtr_Coupler;
		private TextBox m_otxtr_Module;
		private TextBox m_otxtr_Point;
		private TextBox m_otxtr_Panel;
        private TextBox m_otxtr_Ground;
        private TextBox m_otxtr_RailPower;
		private TextBox m_otxtr_MainPower;
		private TextBox m_otxtr_Battery;
		private TextBox m_otxtr_AuxPower;
		private TextBox m_otxtr_Loop;
		private TextBox m_otxtr_FBF;
		private TextBox m_otxtr_MTSInterface;
		private TextBox m_otxtr_Printer;
		private TextBox m_otxtr_Dialler;
		private TextBox m_otxtr_Status;
        private TextBox m_otxtr_KeyDepot;
        /// <summary>
        /// This button is added to the form itself rather than to either group box.
        /// </summary>
        private Button m_obtn_GOT;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// All controls exist only after `InitializeComponent` returns, so no field may be used
		/// before this call.
		/// </summary>
		public AddressOffset_NonNetwork()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		override protected void Dispose( bool disposing )
		{
			// `disposing` is true only on an explicit `Dispose` call, and only then is it safe to
			// touch other managed objects.
			if( disposing )
			{
				// `InitializeComponent` never assigns `components`, so this check normally skips.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls added to `Controls`.
			base.Dispose( disposing );
		}
       

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressOffset_NonNetwork));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_MPP = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_FATConfiguration1 = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr68713 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68712 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68711 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68710 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68709 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68708 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68707 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68706 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68705 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68704 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68703 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68702 = new System.Windows.Forms.CheckBox();
            this.m_otxtr_DoorHolder = new System.Windows.Forms.TextBox();
            this.m_otxtr_HVAC = new System.Windows.Forms.TextBox();
            this.m_otxtr_Buzzer = new System.Windows.Forms.TextBox();
            this.m_otxtr_NAC = new System.Windows.Forms.TextBox();
            this.m_otxtr_FireExtDevice = new System.Windows.Forms.TextBox();
            this.m_otxtr_TransmissionDevice = new System.Windows.Forms.TextBox();
            this.m_otxtr_Input = new System.Windows.Forms.TextBox();
            this.m_otxtr_Control = new System.Windows.Forms.TextBox();
            this.m_otxtr_Coupler = new System.Windows.Forms.TextBox();
            this.m_otxtr_Module = new System.Windows.Forms.TextBox();
            this.m_otxtr_Point = new System.Windows.Forms.TextBox();
            this.m_otxtr_Panel = new System.Windows.Forms.TextBox();
            this.m_ochk_rr68727 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68721 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68722 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68723 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68724 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68725 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68719 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68718 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68717 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68716 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68715 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr68714 = new System.Windows.Forms.CheckBox();
            this.m_otxtr_Ground = new System.Windows.Forms.TextBox();
            this.m_otxtr_RailPower = new System.Windows.Forms.TextBox();
            this.m_otxtr_MainPower = new System.Windows.Forms.TextBox();
            this.m_otxtr_Battery = new System.Windows.Forms.TextBox();
            this.m_otxtr_AuxPower = new System.Windows.Forms.TextBox();
            this.m_otxtr_Loop = new System.Windows.Forms.TextBox();
            this.m_otxtr_FBF = new System.Windows.Forms.TextBox();
            this.m_otxtr_MTSInterface = new System.Windows.Forms.TextBox();
            this.m_otxtr_Printer = new System.Windows.Forms.TextBox();
            this.m_otxtr_Dialler = new System.Windows.Forms.TextBox();
            this.m_otxtr_Status = new System.Windows.Forms.TextBox();
            this.m_otxtr_KeyDepot = new System.Windows.Forms.TextBox();
            this.m_obtn_GOT = new System.Windows.Forms.Button();
            this.m_ogrp_FATConfiguration2 = new System.Windows.Forms.GroupBox();
            this.m_ogrp_FATConfiguration1.SuspendLayout();
            this.m_ogrp_FATConfiguration2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_MPP
            // 
            resources.ApplyResources(this.m_obtn_MPP, "m_obtn_MPP");
            this.m_obtn_MPP.Name = "m_obtn_MPP";
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_ogrp_FATConfiguration1
            // 
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68713);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68712);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68711);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68710);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68709);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68708);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68707);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68706);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68705);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68704);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68703);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68702);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_DoorHolder);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_HVAC);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Buzzer);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_NAC);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_FireExtDevice);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_TransmissionDevice);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Input);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Control);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Coupler);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Module);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Point);
            this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Panel);
            resources.ApplyResources(this.m_ogrp_FATConfiguration1, "m_ogrp_FATConfiguration1");
            this.m_ogrp_FATConfiguration1.Name = "m_ogrp_FATConfiguration1";
            this.m_ogrp_FATConfiguration1.TabStop = false;
            // 
            // m_ochk_rr68713
            // 
            resources.ApplyResources(this.m_ochk_rr68713, "m_ochk_rr68713");
            this.m_ochk_rr68713.Name = "m_ochk_rr68713";
            // 
            // m_ochk_rr68712
            // 
            resources.ApplyResources(this.m_ochk_rr68712, "m_ochk_rr68712");
            this.m_ochk_rr68712.Name = "m_ochk_rr68712";
            // 
            // m_ochk_rr68711
            // 
            resources.ApplyResources(this.m_ochk_rr68711, "m_ochk_rr68711");
            this.m_ochk_rr68711.Name = "m_ochk_rr68711";
            // 
            // m_ochk_rr68710
            // 
            resources.ApplyResources(this.m_ochk_rr68710, "m_ochk_rr68710");
            this.m_ochk_rr68710.Name = "m_ochk_rr68710";
            // 
            // m_ochk_rr68709
            // 
            resources.ApplyResources(this.m_ochk_rr68709, "m_ochk_rr68709");
            this.m_ochk_rr68709.Name = "m_ochk_rr68709";
            // 
            // m_ochk_rr68708
            // 
            resources.ApplyResources(this.m_ochk_rr68708, "m_ochk_rr68708");
            this.m_ochk_rr68708.Name = "m_ochk_rr68708";
            // 
            // m_ochk_rr68707
            // 
            resources.ApplyResources(this.m_ochk_rr68707, "m_ochk_rr68707");
            this.m_ochk_rr68707.Name = "m_ochk_rr68707";
            // 
            // m_ochk_rr68706
            // 
            resources.ApplyResources(this.m_ochk_rr68706, "m_ochk_rr68706");
            this.m_ochk_rr68706.Name = "m_ochk_rr68706";
            // 
            // m_ochk_rr68705
            // 
            resources.ApplyResources(this.m_ochk_rr68705, "m_ochk_rr68705");
            this.m_ochk_rr68705.Name = "m_ochk_rr68705";
            // 
            // m_ochk_rr68704
            // 
            resources.ApplyResources(this.m_ochk_rr68704, "m_ochk_rr68704");
            this.m_ochk_rr68704.Name = "m_ochk_rr68704";
            // 
            // m_ochk_rr68703
            // 
            resources.ApplyResources(this.m_ochk_rr68703, "m_ochk_rr68703");
            this.m_ochk_rr68703.Name = "m_ochk_rr68703";
            // 
            // m_ochk_rr68702
            // 
            resources.ApplyResources(this.m_ochk_rr68702, "m_ochk_rr68702");
            this.m_ochk_rr68702.Name = "m_ochk_rr68702";
            // 
            // m_otxtr_DoorHolder
            // 
            resources.ApplyResources(this.m_otxtr_DoorHolder, "m_otxtr_DoorHolder");
            this.m_otxtr_DoorHolder.Name = "m_otxtr_DoorHolder";
            // 
            // m_otxtr_HVAC
            // 
            resources.ApplyResources(this.m_otxtr_HVAC, "m_otxtr_HVAC");
            this.m_otxtr_HVAC.Name = "m_otxtr_HVAC";
            // 
            // m_otxtr_Buzzer
            // 
            resources.ApplyResources(this.m_otxtr_Buzzer, "m_otxtr_Buzzer");
            this.m_otxtr_Buzzer.Name = "m_otxtr_Buzzer";
            // 
            // m_otxtr_NAC
            // 
            resources.ApplyResources(this.m_otxtr_NAC, "m_otxtr_NAC");
            this.m_otxtr_NAC.Name = "m_otxtr_NAC";
            // 
            // m_otxtr_FireExtDevice
            // 
            resources.ApplyResources(this.m_otxtr_FireExtDevice, "m_otxtr_FireExtDevice");
            this.m_otxtr_FireExtDevice.Name = "m_otxtr_FireExtDevice";
            // 
            // m_otxtr_TransmissionDevice
            // 
            resources.ApplyResources(this.m_otxtr_TransmissionDevice, "m_otxtr_TransmissionDevice");
            this.m_otxtr_TransmissionDevice.Name = "m_otxtr_TransmissionDevice";
            // 
            // m_otxtr_Input
            // 
            resources.ApplyResources(this.m_otxtr_Input, "m_otxtr_Input");
            this.m_otxtr_Input.Name = "m_otxtr_Input";
            // 
            // m_otxtr_Control
            // 
            resources.ApplyResources(this.m_otxtr_Control, "m_otxtr_Control");
            this.m_otxtr_Control.Name = "m_otxtr_Control";
            // 
            // m_otxtr_Coupler
            // 
            resources.ApplyResources(this.m_otxtr_Coupler, "m_otxtr_Coupler");
            this.m_otxtr_Coupler.Name = "m_otxtr_Coupler";
            // 
            // m_otxtr_Module
            // 
            resources.ApplyResources(this.m_otxtr_Module, "m_otxtr_Module");
            this.m_otxtr_Module.Name = "m_otxtr_Module";
            // 
            // m_otxtr_Point
            // 
            resources.ApplyResources(this.m_otxtr_Point, "m_otxtr_Point");
            this.m_otxtr_Point.Name = "m_otxtr_Point";
            // 
            // m_otxtr_Panel
            // 
            resources.ApplyResources(this.m_otxtr_Panel, "m_otxtr_Panel");
            this.m_otxtr_Panel.Name = "m_otxtr_Panel";
            // 
            // m_ochk_rr68727
            // 
            resources.ApplyResources(this.m_ochk_rr68727, "m_ochk_rr68727");
            this.m_ochk_rr68727.Name = "m_ochk_rr68727";
            // 
            // m_ochk_rr68721
            // 
            resources.ApplyResources(this.m_ochk_rr68721, "m_ochk_rr68721");
            this.m_ochk_rr68721.Name = "m_ochk_rr68721";
            // 
            // m_ochk_rr68722
            // 
            resources.ApplyResources(this.m_ochk_rr68722, "m_ochk_rr68722");
            this.m_ochk_rr68722.Name = "m_ochk_rr68722";
            // 
            // m_ochk_rr68723
            // 
            resources.ApplyResources(this.m_ochk_rr68723, "m_ochk_rr68723");
            this.m_ochk_rr68723.Name = "m_ochk_rr68723";
            // 
            // m_ochk_rr68724
            // 
            resources.ApplyResources(this.m_ochk_rr68724, "m_ochk_rr68724");
            this.m_ochk_rr68724.Name = "m_ochk_rr68724";
            // 
            // m_ochk_rr68725
            // 
            resources.ApplyResources(this.m_ochk_rr68725, "m_ochk_rr68725");
            this.m_ochk_rr68725.Name = "m_ochk_rr68725";
            // 
            // m_ochk_rr68719
            // 
            resources.ApplyResources(this.m_ochk_rr68719, "m_ochk_rr68719");
            this.m_ochk_rr68719.Name = "m_ochk_rr68719";
            // 
            // m_ochk_rr68718
            // 
            resources.ApplyResources(this.m_ochk_rr68718, "m_ochk_rr68718");
            this.m_ochk_rr68718.Name = "m_ochk_rr68718";
            // 
            // m_ochk_rr68717
            // 
            resources.ApplyResources(this.m_ochk_rr68717, "m_ochk_rr68717");
            this.m_ochk_rr68717.Name = "m_ochk_rr68717";
            // 
            // m_ochk_rr68716
            // 
            resources.ApplyResources(this.m_ochk_rr68716, "m_ochk_rr68716");
            this.m_ochk_rr68716.Name = "m_ochk_rr68716";
            // 
            // m_ochk_rr68715
            // 
            resources.ApplyResources(this.m_ochk_rr68715, "m_ochk_rr68715");
            this.m_ochk_rr68715.Name = "m_ochk_rr68715";
            // 
            // m_ochk_rr68714
            // 
            resources.ApplyResources(this.m_ochk_rr68714, "m_ochk_rr68714");
            this.m_ochk_rr68714.Name = "m_ochk_rr68714";
            // 
            // m_otxtr_Ground
            // 
            resources.ApplyResources(this.m_otxtr_Ground, "m_otxtr_Ground");
            this.m_otxtr_Ground.Name = "m_otxtr_Ground";
            // 
            // m_otxtr_RailPower
            // 
            resources.ApplyResources(this.m_otxtr_RailPower, "m_otxtr_RailPower");
            this.m_otxtr_RailPower.Name = "m_otxtr_RailPower";
            // 
            // m_otxtr_MainPower
            // 
            resources.ApplyResources(this.m_otxtr_MainPower, "m_otxtr_MainPower");
            this.m_otxtr_MainPower.Name = "m_otxtr_MainPower";
            // 
            // m_otxtr_Battery
            // 
            resources.ApplyResources(this.m_otxtr_Battery, "m_otxtr_Battery");
            this.m_otxtr_Battery.Name = "m_otxtr_Battery";
            // 
            // m_otxtr_AuxPower
            // 
            resources.ApplyResources(this.m_otxtr_AuxPower, "m_otxtr_AuxPower");
            this.m_otxtr_AuxPower.Name = "m_otxtr_AuxPower";
            // 
            // m_otxtr_Loop
            // 
            resources.ApplyResources(this.m_otxtr_Loop, "m_otxtr_Loop");
            this.m_otxtr_Loop.Name = "m_otxtr_Loop";
            // 
            // m_otxtr_FBF
            // 
            resources.ApplyResources(this.m_otxtr_FBF, "m_otxtr_FBF");
            this.m_otxtr_FBF.Name = "m_otxtr_FBF";
            // 
            // m_otxtr_MTSInterface
            // 
            resources.ApplyResources(this.m_otxtr_MTSInterface, "m_otxtr_MTSInterface");
            this.m_otxtr_MTSInterface.Name = "m_otxtr_MTSInterface";
            // 
            // m_otxtr_Printer
            // 
            resources.ApplyResources(this.m_otxtr_Printer, "m_otxtr_Printer");
            this.m_otxtr_Printer.Name = "m_otxtr_Printer";
            // 
            // m_otxtr_Dialler
            // 
            resources.ApplyResources(this.m_otxtr_Dialler, "m_otxtr_Dialler");
            this.m_otxtr_Dialler.Name = "m_otxtr_Dialler";
            // 
            // m_otxtr_Status
            // 
            resources.ApplyResources(this.m_otxtr_Status, "m_otxtr_Status");
            this.m_otxtr_Status.Name = "m_otxtr_Status";
            // 
            // m_otxtr_KeyDepot
            // 
            resources.ApplyResources(this.m_otxtr_KeyDepot, "m_otxtr_KeyDepot");
            this.m_otxtr_KeyDepot.Name = "m_otxtr_KeyDepot";
            // 
            // m_obtn_GOT
            // 
            resources.ApplyResources(this.m_obtn_GOT, "m_obtn_GOT");
            this.m_obtn_GOT.Name = "m_obtn_GOT";
            // 
            // m_ogrp_FATConfiguration2
            // 
            resources.ApplyResources(this.m_ogrp_FATConfiguration2, "m_ogrp_FATConfiguration2");
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68727);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68721);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68722);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68723);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68724);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68725);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68719);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68718);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68717);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68716);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68715);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Ground);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_RailPower);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_MainPower);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Battery);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_AuxPower);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Loop);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_FBF);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_MTSInterface);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Printer);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Dialler);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Status);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_KeyDepot);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68714);
            this.m_ogrp_FATConfiguration2.Name = "m_ogrp_FATConfiguration2";
            this.m_ogrp_FATConfiguration2.TabStop = false;
            // 
            // AddressOffset_NonNetwork
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_FATConfiguration2);
            this.Controls.Add(this.m_obtn_GOT);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_MPP);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_FATConfiguration1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressOffset_NonNetwork";
            this.m_ogrp_FATConfiguration1.ResumeLayout(false);
            this.m_ogrp_FATConfiguration1.PerformLayout();
            this.m_ogrp_FATConfiguration2.ResumeLayout(false);
            this.m_ogrp_FATConfiguration2.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
