/*
 * A fixed-size dialog whose whole layout is built in InitializeComponent: it creates buttons and
 * two group boxes filled with check boxes and text boxes, then loads each control's text, size and
 * position from the form's resource file by control name. Only the OK button, the Cancel button
 * and the form's Load event have handlers attached, and nothing here reads or writes the check
 * boxes or text boxes.
 */
using System;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for AddressOffset.
	/// </summary>
	public class AddressOffset : Form
	{
	
		#region Constructor
		/// <summary>
		/// InitializeComponent must run before any control field is touched, because every field
		/// stays null until it is created there.
		/// </summary>
		public AddressOffset()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Dispose		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The disposing flag is true only for an explicit Dispose call, so managed components
			// are released on that path alone.
			if( disposing )
			{
				// InitializeComponent never assigns components, so this null check stops the call
				// from throwing.
				if( components != null )
					components.Dispose();
			}
			// The base call always runs; it disposes the child controls held in Controls and
			// releases the window handle.
			base.Dispose( disposing );
		}

		#endregion

		#region Methods
		/// <summary>
		/// Layout is suspended on both groups and the form before the property changes and resumed
		/// at the end, so the many changes cause one layout pass instead of many. Each
		/// ApplyResources call looks up entries keyed by the string given, which matches the field
		/// name, so renaming a field also means renaming its resource keys. The "$this" key applies
		/// the form's own entries.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressOffset));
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
			this.m_ochk_rr68716 = new System.Windows.Forms.CheckBox();
			this.m_otxtr_Printer = new System.Windows.Forms.TextBox();
			this.m_ochk_rr68715 = new System.Windows.Forms.CheckBox();
			this.m_otxtr_Dialler = new System.Windows.Forms.TextBox();
			this.m_ochk_rr68714 = new System.Windows.Forms.CheckBox();
			this.m_otxtr_Status = new System.Windows.Forms.TextBox();
			this.m_otxtr_KeyDepot = new System.Windows.Forms.TextBox();
			this.m_ochk_rr68717 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68727 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68721 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68722 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68723 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68724 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68725 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68719 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68718 = new System.Windows.Forms.CheckBox();
			this.m_otxtr_Ground = new System.Windows.Forms.TextBox();
			this.m_otxtr_RailPower = new System.Windows.Forms.TextBox();
			this.m_otxtr_MainPower = new System.Windows.Forms.TextBox();
			this.m_otxtr_Battery = new System.Windows.Forms.TextBox();
			this.m_otxtr_AuxPower = new System.Windows.Forms.TextBox();
			this.m_otxtr_Loop = new System.Windows.Forms.TextBox();
			this.m_otxtr_FBF = new System.Windows.Forms.TextBox();
			this.m_otxtr_MTSInterface = new System.Windows.Forms.TextBox();
			this.m_obtn_GOT = new System.Windows.Forms.Button();
			this.m_ogrp_FATConfiguration2 = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr68729 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68730 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68731 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68732 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68733 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68734 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr68728 = new System.Windows.Forms.CheckBox();
			this.m_otxtr_Netaddress = new System.Windows.Forms.TextBox();
			this.m_otxtr_Topology = new System.Windows.Forms.TextBox();
			this.m_otxtr_Network_line = new System.Windows.Forms.TextBox();
			this.m_otxtr_Networknode = new System.Windows.Forms.TextBox();
			this.m_otxtr_Network = new System.Windows.Forms.TextBox();
			this.m_otxtr_Canbus = new System.Windows.Forms.TextBox();
			this.m_otxtr_Memory = new System.Windows.Forms.TextBox();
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
			this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			this.m_obtn_cancel.Click += new System.EventHandler(this.m_obtn_cancel_Click);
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
			this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68716);
			this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Printer);
			this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68715);
			this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Dialler);
			this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68714);
			this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_Status);
			this.m_ogrp_FATConfiguration1.Controls.Add(this.m_otxtr_KeyDepot);
			this.m_ogrp_FATConfiguration1.Controls.Add(this.m_ochk_rr68717);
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
			// m_ochk_rr68716
			// 
			resources.ApplyResources(this.m_ochk_rr68716, "m_ochk_rr68716");
			this.m_ochk_rr68716.Name = "m_ochk_rr68716";
			// 
			// m_otxtr_Printer
			// 
			resources.ApplyResources(this.m_otxtr_Printer, "m_otxtr_Printer");
			this.m_otxtr_Printer.Name = "m_otxtr_Printer";
			// 
			// m_ochk_rr68715
			// 
			resources.ApplyResources(this.m_ochk_rr68715, "m_ochk_rr68715");
			this.m_ochk_rr68715.Name = "m_ochk_rr68715";
			// 
			// m_otxtr_Dialler
			// 
			resources.ApplyResources(this.m_otxtr_Dialler, "m_otxtr_Dialler");
			this.m_otxtr_Dialler.Name = "m_otxtr_Dialler";
			// 
			// m_ochk_rr68714
			// 
			resources.ApplyResources(this.m_ochk_rr68714, "m_ochk_rr68714");
			this.m_ochk_rr68714.Name = "m_ochk_rr68714";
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
			// m_ochk_rr68717
			// 
			resources.ApplyResources(this.m_ochk_rr68717, "m_ochk_rr68717");
			this.m_ochk_rr68717.Name = "m_ochk_rr68717";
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
			// m_obtn_GOT
			// 
			resources.ApplyResources(this.m_obtn_GOT, "m_obtn_GOT");
			this.m_obtn_GOT.Name = "m_obtn_GOT";
			// 
			// m_ogrp_FATConfiguration2
			// 
			resources.ApplyResources(this.m_ogrp_FATConfiguration2, "m_ogrp_FATConfiguration2");
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68729);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68730);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68731);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68732);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68733);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68734);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68728);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Netaddress);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Topology);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Network_line);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Networknode);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Network);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Canbus);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Memory);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68727);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68721);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68722);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68723);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68724);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68725);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68719);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_ochk_rr68718);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Ground);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_RailPower);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_MainPower);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Battery);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_AuxPower);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_Loop);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_FBF);
			this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxtr_MTSInterface);
			this.m_ogrp_FATConfiguration2.Name = "m_ogrp_FATConfiguration2";
			this.m_ogrp_FATConfiguration2.TabStop = false;
			// 
			// m_ochk_rr68729
			// 
			resources.ApplyResources(this.m_ochk_rr68729, "m_ochk_rr68729");
			this.m_ochk_rr68729.Name = "m_ochk_rr68729";
			// 
			// m_ochk_rr68730
			// 
			resources.ApplyResources(this.m_ochk_rr68730, "m_ochk_rr68730");
			this.m_ochk_rr68730.Name = "m_ochk_rr68730";
			// 
			// m_ochk_rr68731
			// 
			resources.ApplyResources(this.m_ochk_rr68731, "m_ochk_rr68731");
			this.m_ochk_rr68731.Name = "m_ochk_rr68731";
			// 
			// m_ochk_rr68732
			// 
			resources.ApplyResources(this.m_ochk_rr68732, "m_ochk_rr68732");
			this.m_ochk_rr68732.Name = "m_ochk_rr68732";
			// 
			// m_ochk_rr68733
			// 
			resources.ApplyResources(this.m_ochk_rr68733, "m_ochk_rr68733");
			this.m_ochk_rr68733.Name = "m_ochk_rr68733";
			// 
			// m_ochk_rr68734
			// 
			resources.ApplyResources(this.m_ochk_rr68734, "m_ochk_rr68734");
			this.m_ochk_rr68734.Name = "m_ochk_rr68734";
			// 
			// m_ochk_rr68728
			// 
			resources.ApplyResources(this.m_ochk_rr68728, "m_ochk_rr68728");
			this.m_ochk_rr68728.Name = "m_ochk_rr68728";
			// 
			// m_otxtr_Netaddress
			// 
			resources.ApplyResources(this.m_otxtr_Netaddress, "m_otxtr_Netaddress");
			this.m_otxtr_Netaddress.Name = "m_otxtr_Netaddress";
			// 
			// m_otxtr_Topology
			// 
			resources.ApplyResources(this.m_otxtr_Topology, "m_otxtr_Topology");
			this.m_otxtr_Topology.Name = "m_otxtr_Topology";
			// 
			// m_otxtr_Network_line
			// 
			resources.ApplyResources(this.m_otxtr_Network_line, "m_otxtr_Network_line");
			this.m_otxtr_Network_line.Name = "m_otxtr_Network_line";
			// 
			// m_otxtr_Networknode
			// 
			resources.ApplyResources(this.m_otxtr_Networknode, "m_otxtr_Networknode");
			this.m_otxtr_Networknode.Name = "m_otxtr_Networknode";
			// 
			// m_otxtr_Network
			// 
			resources.ApplyResources(this.m_otxtr_Network, "m_otxtr_Network");
			this.m_otxtr_Network.Name = "m_otxtr_Network";
			// 
			// m_otxtr_Canbus
			// 
			resources.ApplyResources(this.m_otxtr_Canbus, "m_otxtr_Canbus");
			this.m_otxtr_Canbus.Name = "m_otxtr_Canbus";
			// 
			// m_otxtr_Memory
			// 
			resources.ApplyResources(this.m_otxtr_Memory, "m_otxtr_Memory");
			this.m_otxtr_Memory.Name = "m_otxtr_Memory";
			// 
			// AddressOffset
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
			this.Name = "AddressOffset";
			this.Load += new System.EventHandler(this.AddressOffset_Load);
			this.m_ogrp_FATConfiguration1.ResumeLayout(false);
			this.m_ogrp_FATConfiguration1.PerformLayout();
			this.m_ogrp_FATConfiguration2.ResumeLayout(false);
			this.m_ogrp_FATConfiguration2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Variables
		#region Security Button
		/// <summary>
		/// This button, along with MPP, Help and GOT, has no Click handler attached in
		/// InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_security;
		#endregion

		#region OK Button
		private System.Windows.Forms.Button m_obtn_ok;
		#endregion

		#region Cancel Button
		private System.Windows.Forms.Button m_obtn_cancel;
		#endregion

		#region MPP Button
		private System.Windows.Forms.Button m_obtn_MPP;
		#endregion

		#region Help Button
		private System.Windows.Forms.Button m_obtn_help;
		#endregion

		#region Group Boxes
		/// <summary>
		/// Each group box owns its check boxes and text boxes through its Controls collection,
		/// while the form directly holds only the two groups and the buttons.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_FATConfiguration1;
		private System.Windows.Forms.GroupBox m_ogrp_FATConfiguration2;
		#endregion

		#region FAT Configuration 1 Check Boxes
		private System.Windows.Forms.CheckBox m_ochk_rr68713;
		private System.Windows.Forms.CheckBox m_ochk_rr68712;
		private System.Windows.Forms.CheckBox m_ochk_rr68711;
		private System.Windows.Forms.CheckBox m_ochk_rr68710;
		private System.Windows.Forms.CheckBox m_ochk_rr68709;
		private System.Windows.Forms.CheckBox m_ochk_rr68708;
		private System.Windows.Forms.CheckBox m_ochk_rr68707;
		private System.Windows.Forms.CheckBox m_ochk_rr68706;
		private System.Windows.Forms.CheckBox m_ochk_rr68705;
		private System.Windows.Forms.CheckBox m_ochk_rr68704;
		private System.Windows.Forms.CheckBox m_ochk_rr68703;
		private System.Windows.Forms.CheckBox m_ochk_rr68702;
		#endregion

		#region FAT Configuration 1 Text Boxes
		private System.Windows.Forms.TextBox m_otxtr_DoorHolder;
		private System.Windows.Forms.TextBox m_otxtr_HVAC;
		private System.Windows.Forms.TextBox m_otxtr_Buzzer;
		private System.Windows.Forms.TextBox m_otxtr_NAC;
		private System.Windows.Forms.TextBox m_otxtr_FireExtDevice;
		private System.Windows.Forms.TextBox m_otxtr_TransmissionDevice;
		private System.Windows.Forms.TextBox m_otxtr_Input;
		private System.Windows.Forms.TextBox m_otxtr_Control;
		private System.Windows.Forms.TextBox m_otxtr_Coupler;
		private System.Windows.Forms.TextBox m_otxtr_Module;
		private System.Windows.Forms.TextBox m_otxtr_Point;
		private System.Windows.Forms.TextBox m_otxtr_Panel;
		#endregion

		#region FAT Configuration 1 Further Controls
		private System.Windows.Forms.CheckBox m_ochk_rr68716;
		private System.Windows.Forms.TextBox m_otxtr_Printer;
		private System.Windows.Forms.CheckBox m_ochk_rr68715;
		private System.Windows.Forms.TextBox m_otxtr_Dialler;
		private System.Windows.Forms.CheckBox m_ochk_rr68714;
		private System.Windows.Forms.TextBox m_otxtr_Status;
		private System.Windows.Forms.TextBox m_otxtr_KeyDepot;
		private System.Windows.Forms.CheckBox m_ochk_rr68717;
		#endregion

		#region FAT Configuration 2 Controls
		private System.Windows.Forms.CheckBox m_ochk_rr68727;
		private System.Windows.Forms.CheckBox m_ochk_rr68721;
		private System.Windows.Forms.CheckBox m_ochk_rr68722;
		private System.Windows.Forms.CheckBox m_ochk_rr68723;
		private System.Windows.Forms.CheckBox m_ochk_rr68724;
		private System.Windows.Forms.CheckBox m_ochk_rr68725;
		private System.Windows.Forms.CheckBox m_ochk_rr68719;
		private System.Windows.Forms.CheckBox m_ochk_rr68718;
		private System.Windows.Forms.TextBox m_otxtr_Ground;
		private System.Windows.Forms.TextBox m_otxtr_RailPower;
		private System.Windows.Forms.TextBox m_otxtr_MainPower;
		private System.Windows.Forms.TextBox m_otxtr_Battery;
		private System.Windows.Forms.TextBox m_otxtr_AuxPower;
		private System.Windows.Forms.TextBox m_otxtr_Loop;
		private System.Windows.Forms.TextBox m_otxtr_FBF;
		private System.Windows.Forms.TextBox m_otxtr_MTSInterface;
		#endregion

		#region GOT Button
		private System.Windows.Forms.Button m_obtn_GOT;
		#endregion

		#region FAT Configuration 2 Network Controls
		private System.Windows.Forms.CheckBox m_ochk_rr68729;
		private System.Windows.Forms.CheckBox m_ochk_rr68730;
		private System.Windows.Forms.CheckBox m_ochk_rr68731;
		private System.Windows.Forms.CheckBox m_ochk_rr68732;
		private System.Windows.Forms.CheckBox m_ochk_rr68733;
		private System.Windows.Forms.CheckBox m_ochk_rr68734;
		private System.Windows.Forms.CheckBox m_ochk_rr68728;
		private System.Windows.Forms.TextBox m_otxtr_Netaddress;
		private System.Windows.Forms.TextBox m_otxtr_Topology;
		private System.Windows.Forms.TextBox m_otxtr_Network_line;
		private System.Windows.Forms.TextBox m_otxtr_Networknode;
		private System.Windows.Forms.TextBox m_otxtr_Network;
		private System.Windows.Forms.TextBox m_otxtr_Canbus;
		private System.Windows.Forms.TextBox m_otxtr_Memory;
		#endregion

		#region Components
		/// <summary>
		/// Holds non-visual components for disposal; it stays null here because nothing is ever
		/// added to it.
		/// </summary>
		private System.ComponentModel.Container components;
		#endregion

		#endregion

		#region Methods

		/// <summary>
		/// Attached to Load in InitializeComponent, so it runs once before the form is first shown,
		/// when all controls already exist.
		/// </summary>
		private void AddressOffset_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Attached to the OK button's Click event in InitializeComponent.
		/// </summary>
		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Attached to the Cancel button's Click event in InitializeComponent.
		/// </summary>
		private void m_obtn_cancel_Click(object sender, System.EventArgs e)
		{

		}
		#endregion

	}
}
