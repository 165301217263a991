/*
 * Builds a fixed dialog whose controls get all their text, size and position from the form's
 * resource file through ComponentResourceManager. The constructor calls InitializeComponent once;
 * it creates every control, suspends layout on the form and each group, applies resources, nests
 * the controls into their groups, and then resumes layout. A main group holds the number and type
 * fields. Two matching groups hold the settings for the on action and the off action. Click and
 * Enter events are wired to handlers with empty bodies, so nothing in this class reads the values
 * the user enters.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace AppResources
{
	/// <summary>
	/// Summary description for ChannelDlg.
	/// </summary>
	public class ChannelDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// The four dialog buttons go straight onto the form rather than into a group, so their
		/// resource positions are form coordinates.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// This group and the number/type group below both sit inside m_ogrp_Main, so moving
		/// m_ogrp_Main moves both.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr69602;
		/// <summary>
		/// This text box is the only control inside m_ogrp_rr69602.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr69602;
		/// <summary>
		/// Validate sits inside m_ogrp_rr69603 with Select, the number fields and the type combo
		/// box; neither button has a Click handler wired.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_Validate;
		private System.Windows.Forms.GroupBox m_ogrp_rr69603;

		private System.Windows.Forms.Button m_obtn_Select;
		private System.Windows.Forms.Label m_olbl_Subnumber;
		private System.Windows.Forms.Label m_olbl_Number;
		/// <summary>
		/// The number and subnumber boxes are plain text boxes, each paired with its label in
		/// m_ogrp_rr69603.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_Number;
		private System.Windows.Forms.TextBox m_otxti_SubNumber;
		private System.Windows.Forms.ComboBox m_ocmb_SiType;
		private System.Windows.Forms.GroupBox m_ogrp_Main;
		/// <summary>
		/// Controls with no suffix or ending in 1 belong to the on action. Those ending in 2 repeat
		/// the same set for the off action.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_OnAction;
		/// <summary>
		/// Only the off-action group has an Enter handler wired; the on-action group has none.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_OffAction;
		private System.Windows.Forms.GroupBox m_ogrp_Direction;
		private System.Windows.Forms.ComboBox m_ocmb_Direction;
		private System.Windows.Forms.GroupBox m_ogrp_Duration;
		private System.Windows.Forms.Label m_olbl_Range;
		private System.Windows.Forms.Label m_olbl_Seconds;
		/// <summary>
		/// Nothing in this class parses or limits what is typed into either duration box.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_Duration;
		private System.Windows.Forms.GroupBox m_ogrp_Action;
		private System.Windows.Forms.ComboBox m_ocmb_Action;
		private System.Windows.Forms.GroupBox m_ogrp_Action2;
		private System.Windows.Forms.ComboBox m_ocmb_Action2;
		private System.Windows.Forms.GroupBox m_ogrp_Duration2;
		private System.Windows.Forms.Label m_olbl_Range2;
		private System.Windows.Forms.Label m_olbl_Seconds2;
		private System.Windows.Forms.TextBox m_otxti_Duration2;
		private System.Windows.Forms.GroupBox m_ogrp_Direction2;
		private System.Windows.Forms.ComboBox m_ocmb_Direction2;
		/// <summary>
		/// The steady check box sits in the duration group beside the seconds box and range label.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_Steady1;
		/// <summary>
		/// Matches m_ochk_Steady1, but sits in m_ogrp_Duration2.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_Steady2;
		private System.Windows.Forms.GroupBox m_ogrp_Volume;
		private System.Windows.Forms.ComboBox m_ocmb_Volume;
		private System.Windows.Forms.GroupBox m_ogrp_Volume2;
		private System.Windows.Forms.ComboBox m_ocmb_Volume2;
		/// <summary>
		/// Play and Stop sit directly in their action group rather than in a sub-group, and no
		/// Click handlers are wired to them.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_Stop1;
		private System.Windows.Forms.Button m_obtn_Play1;
		private System.Windows.Forms.Button m_obtn_Stop2;
		private System.Windows.Forms.Button m_obtn_Play2;
		private System.Windows.Forms.GroupBox m_ogrp_color2;
		/// <summary>
		/// Despite the ImgCmb prefix, both colour pickers are plain ComboBox controls.
		/// </summary>
		private System.Windows.Forms.ComboBox m_oImgCmb_color2;
		/// <summary>
		/// Each colour group holds only its combo box and sits inside its action group.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_color1;
		private System.Windows.Forms.ComboBox m_oImgCmb_color1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The controls exist only after InitializeComponent returns, so code that touches them
		/// must run after this call.
		/// </summary>
		public ChannelDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null. base.Dispose still
			// releases the child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// This runs whether or not disposing is true, so the base form's own cleanup is never
			// skipped.
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelDlg));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr69602 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr69602 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr69603 = new System.Windows.Forms.GroupBox();
			this.m_obtn_Select = new System.Windows.Forms.Button();
			this.m_obtn_Validate = new System.Windows.Forms.Button();
			this.m_olbl_Number = new System.Windows.Forms.Label();
			this.m_ocmb_SiType = new System.Windows.Forms.ComboBox();
			this.m_otxti_SubNumber = new System.Windows.Forms.TextBox();
			this.m_otxti_Number = new System.Windows.Forms.TextBox();
			this.m_olbl_Subnumber = new System.Windows.Forms.Label();
			this.m_ogrp_Main = new System.Windows.Forms.GroupBox();
			this.m_ogrp_OnAction = new System.Windows.Forms.GroupBox();
			this.m_ogrp_color1 = new System.Windows.Forms.GroupBox();
			this.m_oImgCmb_color1 = new System.Windows.Forms.ComboBox();
			this.m_obtn_Stop1 = new System.Windows.Forms.Button();
			this.m_obtn_Play1 = new System.Windows.Forms.Button();
			this.m_ogrp_Action = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Action = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Duration = new System.Windows.Forms.GroupBox();
			this.m_ochk_Steady1 = new System.Windows.Forms.CheckBox();
			this.m_olbl_Range = new System.Windows.Forms.Label();
			this.m_olbl_Seconds = new System.Windows.Forms.Label();
			this.m_otxti_Duration = new System.Windows.Forms.TextBox();
			this.m_ogrp_Direction = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Direction = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Volume = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Volume = new System.Windows.Forms.ComboBox();
			this.m_ogrp_OffAction = new System.Windows.Forms.GroupBox();
			this.m_ogrp_color2 = new System.Windows.Forms.GroupBox();
			this.m_oImgCmb_color2 = new System.Windows.Forms.ComboBox();
			this.m_obtn_Stop2 = new System.Windows.Forms.Button();
			this.m_obtn_Play2 = new System.Windows.Forms.Button();
			this.m_ogrp_Action2 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Action2 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Duration2 = new System.Windows.Forms.GroupBox();
			this.m_ochk_Steady2 = new System.Windows.Forms.CheckBox();
			this.m_olbl_Range2 = new System.Windows.Forms.Label();
			this.m_olbl_Seconds2 = new System.Windows.Forms.Label();
			this.m_otxti_Duration2 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Direction2 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Direction2 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Volume2 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Volume2 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr69602.SuspendLayout();
			this.m_ogrp_rr69603.SuspendLayout();
			this.m_ogrp_Main.SuspendLayout();
			this.m_ogrp_OnAction.SuspendLayout();
			this.m_ogrp_color1.SuspendLayout();
			this.m_ogrp_Action.SuspendLayout();
			this.m_ogrp_Duration.SuspendLayout();
			this.m_ogrp_Direction.SuspendLayout();
			this.m_ogrp_Volume.SuspendLayout();
			this.m_ogrp_OffAction.SuspendLayout();
			this.m_ogrp_color2.SuspendLayout();
			this.m_ogrp_Action2.SuspendLayout();
			this.m_ogrp_Duration2.SuspendLayout();
			this.m_ogrp_Direction2.SuspendLayout();
			this.m_ogrp_Volume2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			this.m_obtn_security.Click += new System.EventHandler(this.m_obtn_security_Click);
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
			this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			this.m_obtn_help.Click += new System.EventHandler(this.m_obtn_help_Click);
			// 
			// m_ogrp_rr69602
			// 
			this.m_ogrp_rr69602.Controls.Add(this.m_otxti_rr69602);
			resources.ApplyResources(this.m_ogrp_rr69602, "m_ogrp_rr69602");
			this.m_ogrp_rr69602.Name = "m_ogrp_rr69602";
			this.m_ogrp_rr69602.TabStop = false;
			// 
			// m_otxti_rr69602
			// 
			resources.ApplyResources(this.m_otxti_rr69602, "m_otxti_rr69602");
			this.m_otxti_rr69602.Name = "m_otxti_rr69602";
			// 
			// m_ogrp_rr69603
			// 
			resources.ApplyResources(this.m_ogrp_rr69603, "m_ogrp_rr69603");
			this.m_ogrp_rr69603.Controls.Add(this.m_obtn_Select);
			this.m_ogrp_rr69603.Controls.Add(this.m_obtn_Validate);
			this.m_ogrp_rr69603.Controls.Add(this.m_olbl_Number);
			this.m_ogrp_rr69603.Controls.Add(this.m_ocmb_SiType);
			this.m_ogrp_rr69603.Controls.Add(this.m_otxti_SubNumber);
			this.m_ogrp_rr69603.Controls.Add(this.m_otxti_Number);
			this.m_ogrp_rr69603.Controls.Add(this.m_olbl_Subnumber);
			this.m_ogrp_rr69603.Name = "m_ogrp_rr69603";
			this.m_ogrp_rr69603.TabStop = false;
			// 
			// m_obtn_Select
			// 
			resources.ApplyResources(this.m_obtn_Select, "m_obtn_Select");
			this.m_obtn_Select.Name = "m_obtn_Select";
			// 
			// m_obtn_Validate
			// 
			resources.ApplyResources(this.m_obtn_Validate, "m_obtn_Validate");
			this.m_obtn_Validate.Name = "m_obtn_Validate";
			// 
			// m_olbl_Number
			// 
			resources.ApplyResources(this.m_olbl_Number, "m_olbl_Number");
			this.m_olbl_Number.Name = "m_olbl_Number";
			// 
			// m_ocmb_SiType
			// 
			resources.ApplyResources(this.m_ocmb_SiType, "m_ocmb_SiType");
			this.m_ocmb_SiType.Name = "m_ocmb_SiType";
			// 
			// m_otxti_SubNumber
			// 
			resources.ApplyResources(this.m_otxti_SubNumber, "m_otxti_SubNumber");
			this.m_otxti_SubNumber.Name = "m_otxti_SubNumber";
			// 
			// m_otxti_Number
			// 
			resources.ApplyResources(this.m_otxti_Number, "m_otxti_Number");
			this.m_otxti_Number.Name = "m_otxti_Number";
			// 
			// m_olbl_Subnumber
			// 
			resources.ApplyResources(this.m_olbl_Subnumber, "m_olbl_Subnumber");
			this.m_olbl_Subnumber.Name = "m_olbl_Subnumber";
			// 
			// m_ogrp_Main
			// 
			resources.ApplyResources(this.m_ogrp_Main, "m_ogrp_Main");
			this.m_ogrp_Main.Controls.Add(this.m_ogrp_rr69602);
			this.m_ogrp_Main.Controls.Add(this.m_ogrp_rr69603);
			this.m_ogrp_Main.Name = "m_ogrp_Main";
			this.m_ogrp_Main.TabStop = false;
			// 
			// m_ogrp_OnAction
			// 
			resources.ApplyResources(this.m_ogrp_OnAction, "m_ogrp_OnAction");
			this.m_ogrp_OnAction.Controls.Add(this.m_ogrp_color1);
			this.m_ogrp_OnAction.Controls.Add(this.m_obtn_Stop1);
			this.m_ogrp_OnAction.Controls.Add(this.m_obtn_Play1);
			this.m_ogrp_OnAction.Controls.Add(this.m_ogrp_Action);
			this.m_ogrp_OnAction.Controls.Add(this.m_ogrp_Duration);
			this.m_ogrp_OnAction.Controls.Add(this.m_ogrp_Direction);
			this.m_ogrp_OnAction.Controls.Add(this.m_ogrp_Volume);
			this.m_ogrp_OnAction.Name = "m_ogrp_OnAction";
			this.m_ogrp_OnAction.TabStop = false;
			// 
			// m_ogrp_color1
			// 
			resources.ApplyResources(this.m_ogrp_color1, "m_ogrp_color1");
			this.m_ogrp_color1.Controls.Add(this.m_oImgCmb_color1);
			this.m_ogrp_color1.Name = "m_ogrp_color1";
			this.m_ogrp_color1.TabStop = false;
			// 
			// m_oImgCmb_color1
			// 
			resources.ApplyResources(this.m_oImgCmb_color1, "m_oImgCmb_color1");
			this.m_oImgCmb_color1.Name = "m_oImgCmb_color1";
			// 
			// m_obtn_Stop1
			// 
			resources.ApplyResources(this.m_obtn_Stop1, "m_obtn_Stop1");
			this.m_obtn_Stop1.Name = "m_obtn_Stop1";
			this.m_obtn_Stop1.UseVisualStyleBackColor = true;
			// 
			// m_obtn_Play1
			// 
			resources.ApplyResources(this.m_obtn_Play1, "m_obtn_Play1");
			this.m_obtn_Play1.Name = "m_obtn_Play1";
			this.m_obtn_Play1.UseVisualStyleBackColor = true;
			// 
			// m_ogrp_Action
			// 
			resources.ApplyResources(this.m_ogrp_Action, "m_ogrp_Action");
			this.m_ogrp_Action.Controls.Add(this.m_ocmb_Action);
			this.m_ogrp_Action.Name = "m_ogrp_Action";
			this.m_ogrp_Action.TabStop = false;
			// 
			// m_ocmb_Action
			// 
			resources.ApplyResources(this.m_ocmb_Action, "m_ocmb_Action");
			this.m_ocmb_Action.Name = "m_ocmb_Action";
			// 
			// m_ogrp_Duration
			// 
			this.m_ogrp_Duration.Controls.Add(this.m_ochk_Steady1);
			this.m_ogrp_Duration.Controls.Add(this.m_olbl_Range);
			this.m_ogrp_Duration.Controls.Add(this.m_olbl_Seconds);
			this.m_ogrp_Duration.Controls.Add(this.m_otxti_Duration);
			resources.ApplyResources(this.m_ogrp_Duration, "m_ogrp_Duration");
			this.m_ogrp_Duration.Name = "m_ogrp_Duration";
			this.m_ogrp_Duration.TabStop = false;
			// 
			// m_ochk_Steady1
			// 
			resources.ApplyResources(this.m_ochk_Steady1, "m_ochk_Steady1");
			this.m_ochk_Steady1.Name = "m_ochk_Steady1";
			// 
			// m_olbl_Range
			// 
			resources.ApplyResources(this.m_olbl_Range, "m_olbl_Range");
			this.m_olbl_Range.Name = "m_olbl_Range";
			// 
			// m_olbl_Seconds
			// 
			resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
			this.m_olbl_Seconds.Name = "m_olbl_Seconds";
			// 
			// m_otxti_Duration
			// 
			resources.ApplyResources(this.m_otxti_Duration, "m_otxti_Duration");
			this.m_otxti_Duration.Name = "m_otxti_Duration";
			// 
			// m_ogrp_Direction
			// 
			resources.ApplyResources(this.m_ogrp_Direction, "m_ogrp_Direction");
			this.m_ogrp_Direction.Controls.Add(this.m_ocmb_Direction);
			this.m_ogrp_Direction.Name = "m_ogrp_Direction";
			this.m_ogrp_Direction.TabStop = false;
			// 
			// m_ocmb_Direction
			// 
			resources.ApplyResources(this.m_ocmb_Direction, "m_ocmb_Direction");
			this.m_ocmb_Direction.Name = "m_ocmb_Direction";
			// 
			// m_ogrp_Volume
			// 
			resources.ApplyResources(this.m_ogrp_Volume, "m_ogrp_Volume");
			this.m_ogrp_Volume.Controls.Add(this.m_ocmb_Volume);
			this.m_ogrp_Volume.Name = "m_ogrp_Volume";
			this.m_ogrp_Volume.TabStop = false;
			this.m_ogrp_Volume.Enter += new System.EventHandler(this.m_ogrp_Volume_Enter);
			// 
			// m_ocmb_Volume
			// 
			resources.ApplyResources(this.m_ocmb_Volume, "m_ocmb_Volume");
			this.m_ocmb_Volume.Name = "m_ocmb_Volume";
			// 
			// m_ogrp_OffAction
			// 
			resources.ApplyResources(this.m_ogrp_OffAction, "m_ogrp_OffAction");
			this.m_ogrp_OffAction.Controls.Add(this.m_ogrp_color2);
			this.m_ogrp_OffAction.Controls.Add(this.m_obtn_Stop2);
			this.m_ogrp_OffAction.Controls.Add(this.m_obtn_Play2);
			this.m_ogrp_OffAction.Controls.Add(this.m_ogrp_Action2);
			this.m_ogrp_OffAction.Controls.Add(this.m_ogrp_Duration2);
			this.m_ogrp_OffAction.Controls.Add(this.m_ogrp_Direction2);
			this.m_ogrp_OffAction.Controls.Add(this.m_ogrp_Volume2);
			this.m_ogrp_OffAction.Name = "m_ogrp_OffAction";
			this.m_ogrp_OffAction.TabStop = false;
			this.m_ogrp_OffAction.Enter += new System.EventHandler(this.m_ogrp_OffAction_Enter);
			// 
			// m_ogrp_color2
			// 
			resources.ApplyResources(this.m_ogrp_color2, "m_ogrp_color2");
			this.m_ogrp_color2.Controls.Add(this.m_oImgCmb_color2);
			this.m_ogrp_color2.Name = "m_ogrp_color2";
			this.m_ogrp_color2.TabStop = false;
			// 
			// m_oImgCmb_color2
			// 
			resources.ApplyResources(this.m_oImgCmb_color2, "m_oImgCmb_color2");
			this.m_oImgCmb_color2.Name = "m_oImgCmb_color2";
			// 
			// m_obtn_Stop2
			// 
			resources.ApplyResources(this.m_obtn_Stop2, "m_obtn_Stop2");
			this.m_obtn_Stop2.Name = "m_obtn_Stop2";
			this.m_obtn_Stop2.UseVisualStyleBackColor = true;
			// 
			// m_obtn_Play2
			// 
			resources.ApplyResources(this.m_obtn_Play2, "m_obtn_Play2");
			this.m_obtn_Play2.Name = "m_obtn_Play2";
			this.m_obtn_Play2.UseVisualStyleBackColor = true;
			// 
			// m_ogrp_Action2
			// 
			resources.ApplyResources(this.m_ogrp_Action2, "m_ogrp_Action2");
			this.m_ogrp_Action2.Controls.Add(this.m_ocmb_Action2);
			this.m_ogrp_Action2.Name = "m_ogrp_Action2";
			this.m_ogrp_Action2.TabStop = false;
			// 
			// m_ocmb_Action2
			// 
			resources.ApplyResources(this.m_ocmb_Action2, "m_ocmb_Action2");
			this.m_ocmb_Action2.Name = "m_ocmb_Action2";
			// 
			// m_ogrp_Duration2
			// 
			this.m_ogrp_Duration2.Controls.Add(this.m_ochk_Steady2);
			this.m_ogrp_Duration2.Controls.Add(this.m_olbl_Range2);
			this.m_ogrp_Duration2.Controls.Add(this.m_olbl_Seconds2);
			this.m_ogrp_Duration2.Controls.Add(this.m_otxti_Duration2);
			resources.ApplyResources(this.m_ogrp_Duration2, "m_ogrp_Duration2");
			this.m_ogrp_Duration2.Name = "m_ogrp_Duration2";
			this.m_ogrp_Duration2.TabStop = false;
			// 
			// m_ochk_Steady2
			// 
			resources.ApplyResources(this.m_ochk_Steady2, "m_ochk_Steady2");
			this.m_ochk_Steady2.Name = "m_ochk_Steady2";
			// 
			// m_olbl_Range2
			// 
			resources.ApplyResources(this.m_olbl_Range2, "m_olbl_Range2");
			this.m_olbl_Range2.Name = "m_olbl_Range2";
			// 
			// m_olbl_Seconds2
			// 
			resources.ApplyResources(this.m_olbl_Seconds2, "m_olbl_Seconds2");
			this.m_olbl_Seconds2.Name = "m_olbl_Seconds2";
			// 
			// m_otxti_Duration2
			// 
			resources.ApplyResources(this.m_otxti_Duration2, "m_otxti_Duration2");
			this.m_otxti_Duration2.Name = "m_otxti_Duration2";
			// 
			// m_ogrp_Direction2
			// 
			resources.ApplyResources(this.m_ogrp_Direction2, "m_ogrp_Direction2");
			this.m_ogrp_Direction2.Controls.Add(this.m_ocmb_Direction2);
			this.m_ogrp_Direction2.Name = "m_ogrp_Direction2";
			this.m_ogrp_Direction2.TabStop = false;
			// 
			// m_ocmb_Direction2
			// 
			resources.ApplyResources(this.m_ocmb_Direction2, "m_ocmb_Direction2");
			this.m_ocmb_Direction2.Name = "m_ocmb_Direction2";
			// 
			// m_ogrp_Volume2
			// 
			resources.ApplyResources(this.m_ogrp_Volume2, "m_ogrp_Volume2");
			this.m_ogrp_Volume2.Controls.Add(this.m_ocmb_Volume2);
			this.m_ogrp_Volume2.Name = "m_ogrp_Volume2";
			this.m_ogrp_Volume2.TabStop = false;
			this.m_ogrp_Volume2.Enter += new System.EventHandler(this.m_ogrp_Volume2_Enter);
			// 
			// m_ocmb_Volume2
			// 
			resources.ApplyResources(this.m_ocmb_Volume2, "m_ocmb_Volume2");
			this.m_ocmb_Volume2.Name = "m_ocmb_Volume2";
			// 
			// ChannelDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_OffAction);
			this.Controls.Add(this.m_ogrp_OnAction);
			this.Controls.Add(this.m_ogrp_Main);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_help);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChannelDlg";
			this.m_ogrp_rr69602.ResumeLayout(false);
			this.m_ogrp_rr69602.PerformLayout();
			this.m_ogrp_rr69603.ResumeLayout(false);
			this.m_ogrp_rr69603.PerformLayout();
			this.m_ogrp_Main.ResumeLayout(false);
			this.m_ogrp_OnAction.ResumeLayout(false);
			this.m_ogrp_color1.ResumeLayout(false);
			this.m_ogrp_Action.ResumeLayout(false);
			this.m_ogrp_Duration.ResumeLayout(false);
			this.m_ogrp_Duration.PerformLayout();
			this.m_ogrp_Direction.ResumeLayout(false);
			this.m_ogrp_Volume.ResumeLayout(false);
			this.m_ogrp_OffAction.ResumeLayout(false);
			this.m_ogrp_color2.ResumeLayout(false);
			this.m_ogrp_Action2.ResumeLayout(false);
			this.m_ogrp_Duration2.ResumeLayout(false);
			this.m_ogrp_Duration2.PerformLayout();
			this.m_ogrp_Direction2.ResumeLayout(false);
			this.m_ogrp_Volume2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Enter fires when focus moves into this group or any control inside it, not on a mouse
		/// hover.
		/// </summary>
		private void m_ogrp_OffAction_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Wired to the on-action volume group; the one below is wired to the off-action volume
		/// group.
		/// </summary>
		private void m_ogrp_Volume_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The body is empty, so entering this group changes nothing beyond the normal focus move.
		/// </summary>
		private void m_ogrp_Volume2_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Security, OK and Help clicks are wired to these handlers. Cancel has no Click handler.
		/// </summary>
		private void m_obtn_security_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The body is empty, so clicking OK runs no code in this class.
		/// </summary>
		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// This is also empty, so a Help click does nothing in this class.
		/// </summary>
		private void m_obtn_help_Click(object sender, System.EventArgs e)
		{
		}


	} // End of Class
} // End of Namespace
