/*
 * Defines a fixed-size modal-style dialog holding a group box of paired labels and text boxes,
 * plus Security, Cancel, OK, Help and Reset buttons beside it. InitializeComponent creates every
 * control and adds it to its parent. It then calls ComponentResourceManager.ApplyResources with
 * each control's field name as the key, so the text, position and size of every control come from
 * the form's resource file. The constructor only calls InitializeComponent. Dispose releases the
 * component container and then the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for FormGlobalOffsetTable_NonNetwork.
	/// </summary>
	public class GlobalOffsetTable_NonNetwork : System.Windows.Forms.Form
	{
		/// <summary>
		/// These buttons are added to the form itself, not to the group box, so they stay outside
		/// the group box's layout.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		/// <summary>
		/// The group box is the parent of all 48 label and text box fields below. TabStop is false,
		/// so it never takes focus itself.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_FATConfiguration;
		/// <summary>
		/// Each label field has a text box field further down with the same suffix. Renaming a
		/// field also changes its resource key, which would stop its layout from loading.
		/// </summary>
		private System.Windows.Forms.Label m_olbl_rr68725;
		private System.Windows.Forms.Label m_olbl_rr68724;
		private System.Windows.Forms.Label m_olbl_rr68723;
		private System.Windows.Forms.Label m_olbl_rr68722;
		private System.Windows.Forms.Label m_olbl_rr68721;
		private System.Windows.Forms.Label m_olbl_rr68727;
		private System.Windows.Forms.Label m_olbl_rr68719;
		private System.Windows.Forms.Label m_olbl_rr68718;
		private System.Windows.Forms.Label m_olbl_rr68717;
		private System.Windows.Forms.Label m_olbl_rr68716;
		private System.Windows.Forms.Label m_olbl_rr68715;
		private System.Windows.Forms.Label m_olbl_rr68714;
		private System.Windows.Forms.Label m_olbl_rr68713;
		private System.Windows.Forms.Label m_olbl_rr68712;
		private System.Windows.Forms.Label m_olbl_rr68711;
		private System.Windows.Forms.Label m_olbl_rr68710;
		private System.Windows.Forms.Label m_olbl_rr68709;
		private System.Windows.Forms.Label m_olbl_rr68708;
		private System.Windows.Forms.Label m_olbl_rr68707;
		private System.Windows.Forms.Label m_olbl_rr68706;
		private System.Windows.Forms.Label m_olbl_rr68705;
		private System.Windows.Forms.Label m_olbl_rr68704;
		private System.Windows.Forms.Label m_olbl_rr68703;
		private System.Windows.Forms.Label m_olbl_rr68702;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.TextBox m_otxti_rr68725;
		private System.Windows.Forms.TextBox m_otxti_rr68724;
		private System.Windows.Forms.TextBox m_otxti_rr68723;
		private System.Windows.Forms.TextBox m_otxti_rr68722;
		private System.Windows.Forms.TextBox m_otxti_rr68721;
		private System.Windows.Forms.TextBox m_otxti_rr68727;
		private System.Windows.Forms.TextBox m_otxti_rr68719;
		private System.Windows.Forms.TextBox m_otxti_rr68718;
		private System.Windows.Forms.TextBox m_otxti_rr68717;
		private System.Windows.Forms.TextBox m_otxti_rr68716;
		private System.Windows.Forms.TextBox m_otxti_rr68715;
		private System.Windows.Forms.TextBox m_otxti_rr68714;
		private System.Windows.Forms.TextBox m_otxti_rr68713;
		private System.Windows.Forms.TextBox m_otxti_rr68712;
		private System.Windows.Forms.TextBox m_otxti_rr68711;
		private System.Windows.Forms.TextBox m_otxti_rr68710;
		private System.Windows.Forms.TextBox m_otxti_rr68709;
		private System.Windows.Forms.TextBox m_otxti_rr68708;
		private System.Windows.Forms.TextBox m_otxti_rr68707;
		private System.Windows.Forms.TextBox m_otxti_rr68706;
		private System.Windows.Forms.TextBox m_otxti_rr68705;
		private System.Windows.Forms.TextBox m_otxti_rr68704;
		private System.Windows.Forms.TextBox m_otxti_rr68703;
		private System.Windows.Forms.TextBox m_otxti_rr68702;
		/// <summary>
		/// The Reset button is added to the form's Controls first.
		/// </summary>
		private System.Windows.Forms.Button m_obtnReset;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Every control field stays null until InitializeComponent runs.
		/// </summary>
		public GlobalOffsetTable_NonNetwork()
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
			if( disposing )
			{
				// InitializeComponent never assigns components, so this null check prevents a
				// NullReferenceException here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class disposes the child controls in Controls, which includes the group box
			// and its contents.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalOffsetTable_NonNetwork));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_ogrp_FATConfiguration = new System.Windows.Forms.GroupBox();
			this.m_olbl_rr68725 = new System.Windows.Forms.Label();
			this.m_olbl_rr68724 = new System.Windows.Forms.Label();
			this.m_olbl_rr68723 = new System.Windows.Forms.Label();
			this.m_olbl_rr68722 = new System.Windows.Forms.Label();
			this.m_olbl_rr68721 = new System.Windows.Forms.Label();
			this.m_olbl_rr68727 = new System.Windows.Forms.Label();
			this.m_olbl_rr68719 = new System.Windows.Forms.Label();
			this.m_olbl_rr68718 = new System.Windows.Forms.Label();
			this.m_olbl_rr68717 = new System.Windows.Forms.Label();
			this.m_olbl_rr68716 = new System.Windows.Forms.Label();
			this.m_olbl_rr68715 = new System.Windows.Forms.Label();
			this.m_olbl_rr68714 = new System.Windows.Forms.Label();
			this.m_olbl_rr68713 = new System.Windows.Forms.Label();
			this.m_olbl_rr68712 = new System.Windows.Forms.Label();
			this.m_olbl_rr68711 = new System.Windows.Forms.Label();
			this.m_olbl_rr68710 = new System.Windows.Forms.Label();
			this.m_olbl_rr68709 = new System.Windows.Forms.Label();
			this.m_olbl_rr68708 = new System.Windows.Forms.Label();
			this.m_olbl_rr68707 = new System.Windows.Forms.Label();
			this.m_olbl_rr68706 = new System.Windows.Forms.Label();
			this.m_olbl_rr68705 = new System.Windows.Forms.Label();
			this.m_olbl_rr68704 = new System.Windows.Forms.Label();
			this.m_otxti_rr68725 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68724 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68723 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68722 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68721 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68727 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68719 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68718 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68717 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68716 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68715 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68714 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68713 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68712 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68711 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68710 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68709 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68708 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68707 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68706 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68705 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68704 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68703 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr68703 = new System.Windows.Forms.Label();
			this.m_otxti_rr68702 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr68702 = new System.Windows.Forms.Label();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtnReset = new System.Windows.Forms.Button();
			this.m_ogrp_FATConfiguration.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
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
			// m_ogrp_FATConfiguration
			// 
			resources.ApplyResources(this.m_ogrp_FATConfiguration, "m_ogrp_FATConfiguration");
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68725);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68724);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68723);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68722);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68721);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68727);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68719);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68718);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68717);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68716);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68715);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68714);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68713);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68712);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68711);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68710);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68709);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68708);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68707);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68706);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68705);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68704);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68725);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68724);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68723);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68722);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68721);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68727);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68719);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68718);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68717);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68716);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68715);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68714);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68713);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68712);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68711);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68710);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68709);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68708);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68707);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68706);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68705);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68704);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68703);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68703);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68702);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68702);
			this.m_ogrp_FATConfiguration.Name = "m_ogrp_FATConfiguration";
			this.m_ogrp_FATConfiguration.TabStop = false;
			// 
			// m_olbl_rr68725
			// 
			resources.ApplyResources(this.m_olbl_rr68725, "m_olbl_rr68725");
			this.m_olbl_rr68725.Name = "m_olbl_rr68725";
			this.m_olbl_rr68725.Tag = "";
			// 
			// m_olbl_rr68724
			// 
			resources.ApplyResources(this.m_olbl_rr68724, "m_olbl_rr68724");
			this.m_olbl_rr68724.Name = "m_olbl_rr68724";
			this.m_olbl_rr68724.Tag = "";
			// 
			// m_olbl_rr68723
			// 
			resources.ApplyResources(this.m_olbl_rr68723, "m_olbl_rr68723");
			this.m_olbl_rr68723.Name = "m_olbl_rr68723";
			// 
			// m_olbl_rr68722
			// 
			resources.ApplyResources(this.m_olbl_rr68722, "m_olbl_rr68722");
			this.m_olbl_rr68722.Name = "m_olbl_rr68722";
			// 
			// m_olbl_rr68721
			// 
			resources.ApplyResources(this.m_olbl_rr68721, "m_olbl_rr68721");
			this.m_olbl_rr68721.Name = "m_olbl_rr68721";
			// 
			// m_olbl_rr68727
			// 
			resources.ApplyResources(this.m_olbl_rr68727, "m_olbl_rr68727");
			this.m_olbl_rr68727.Name = "m_olbl_rr68727";
			// 
			// m_olbl_rr68719
			// 
			resources.ApplyResources(this.m_olbl_rr68719, "m_olbl_rr68719");
			this.m_olbl_rr68719.Name = "m_olbl_rr68719";
			// 
			// m_olbl_rr68718
			// 
			resources.ApplyResources(this.m_olbl_rr68718, "m_olbl_rr68718");
			this.m_olbl_rr68718.Name = "m_olbl_rr68718";
			// 
			// m_olbl_rr68717
			// 
			resources.ApplyResources(this.m_olbl_rr68717, "m_olbl_rr68717");
			this.m_olbl_rr68717.Name = "m_olbl_rr68717";
			// 
			// m_olbl_rr68716
			// 
			resources.ApplyResources(this.m_olbl_rr68716, "m_olbl_rr68716");
			this.m_olbl_rr68716.Name = "m_olbl_rr68716";
			// 
			// m_olbl_rr68715
			// 
			resources.ApplyResources(this.m_olbl_rr68715, "m_olbl_rr68715");
			this.m_olbl_rr68715.Name = "m_olbl_rr68715";
			// 
			// m_olbl_rr68714
			// 
			resources.ApplyResources(this.m_olbl_rr68714, "m_olbl_rr68714");
			this.m_olbl_rr68714.Name = "m_olbl_rr68714";
			// 
			// m_olbl_rr68713
			// 
			resources.ApplyResources(this.m_olbl_rr68713, "m_olbl_rr68713");
			this.m_olbl_rr68713.Name = "m_olbl_rr68713";
			this.m_olbl_rr68713.Tag = "";
			// 
			// m_olbl_rr68712
			// 
			resources.ApplyResources(this.m_olbl_rr68712, "m_olbl_rr68712");
			this.m_olbl_rr68712.Name = "m_olbl_rr68712";
			// 
			// m_olbl_rr68711
			// 
			resources.ApplyResources(this.m_olbl_rr68711, "m_olbl_rr68711");
			this.m_olbl_rr68711.Name = "m_olbl_rr68711";
			// 
			// m_olbl_rr68710
			// 
			resources.ApplyResources(this.m_olbl_rr68710, "m_olbl_rr68710");
			this.m_olbl_rr68710.Name = "m_olbl_rr68710";
			this.m_olbl_rr68710.Tag = "";
			// 
			// m_olbl_rr68709
			// 
			resources.ApplyResources(this.m_olbl_rr68709, "m_olbl_rr68709");
			this.m_olbl_rr68709.Name = "m_olbl_rr68709";
			this.m_olbl_rr68709.Tag = "";
			// 
			// m_olbl_rr68708
			// 
			resources.ApplyResources(this.m_olbl_rr68708, "m_olbl_rr68708");
			this.m_olbl_rr68708.Name = "m_olbl_rr68708";
			// 
			// m_olbl_rr68707
			// 
			resources.ApplyResources(this.m_olbl_rr68707, "m_olbl_rr68707");
			this.m_olbl_rr68707.Name = "m_olbl_rr68707";
			// 
			// m_olbl_rr68706
			// 
			resources.ApplyResources(this.m_olbl_rr68706, "m_olbl_rr68706");
			this.m_olbl_rr68706.Name = "m_olbl_rr68706";
			// 
			// m_olbl_rr68705
			// 
			resources.ApplyResources(this.m_olbl_rr68705, "m_olbl_rr68705");
			this.m_olbl_rr68705.Name = "m_olbl_rr68705";
			// 
			// m_olbl_rr68704
			// 
			resources.ApplyResources(this.m_olbl_rr68704, "m_olbl_rr68704");
			this.m_olbl_rr68704.Name = "m_olbl_rr68704";
			// 
			// m_otxti_rr68725
			// 
			resources.ApplyResources(this.m_otxti_rr68725, "m_otxti_rr68725");
			this.m_otxti_rr68725.Name = "m_otxti_rr68725";
			// 
			// m_otxti_rr68724
			// 
			resources.ApplyResources(this.m_otxti_rr68724, "m_otxti_rr68724");
			this.m_otxti_rr68724.Name = "m_otxti_rr68724";
			// 
			// m_otxti_rr68723
			// 
			resources.ApplyResources(this.m_otxti_rr68723, "m_otxti_rr68723");
			this.m_otxti_rr68723.Name = "m_otxti_rr68723";
			// 
			// m_otxti_rr68722
			// 
			resources.ApplyResources(this.m_otxti_rr68722, "m_otxti_rr68722");
			this.m_otxti_rr68722.Name = "m_otxti_rr68722";
			// 
			// m_otxti_rr68721
			// 
			resources.ApplyResources(this.m_otxti_rr68721, "m_otxti_rr68721");
			this.m_otxti_rr68721.Name = "m_otxti_rr68721";
			// 
			// m_otxti_rr68727
			// 
			resources.ApplyResources(this.m_otxti_rr68727, "m_otxti_rr68727");
			this.m_otxti_rr68727.Name = "m_otxti_rr68727";
			// 
			// m_otxti_rr68719
			// 
			resources.ApplyResources(this.m_otxti_rr68719, "m_otxti_rr68719");
			this.m_otxti_rr68719.Name = "m_otxti_rr68719";
			// 
			// m_otxti_rr68718
			// 
			resources.ApplyResources(this.m_otxti_rr68718, "m_otxti_rr68718");
			this.m_otxti_rr68718.Name = "m_otxti_rr68718";
			// 
			// m_otxti_rr68717
			// 
			resources.ApplyResources(this.m_otxti_rr68717, "m_otxti_rr68717");
			this.m_otxti_rr68717.Name = "m_otxti_rr68717";
			// 
			// m_otxti_rr68716
			// 
			resources.ApplyResources(this.m_otxti_rr68716, "m_otxti_rr68716");
			this.m_otxti_rr68716.Name = "m_otxti_rr68716";
			// 
			// m_otxti_rr68715
			// 
			resources.ApplyResources(this.m_otxti_rr68715, "m_otxti_rr68715");
			this.m_otxti_rr68715.Name = "m_otxti_rr68715";
			// 
			// m_otxti_rr68714
			// 
			resources.ApplyResources(this.m_otxti_rr68714, "m_otxti_rr68714");
			this.m_otxti_rr68714.Name = "m_otxti_rr68714";
			// 
			// m_otxti_rr68713
			// 
			resources.ApplyResources(this.m_otxti_rr68713, "m_otxti_rr68713");
			this.m_otxti_rr68713.Name = "m_otxti_rr68713";
			// 
			// m_otxti_rr68712
			// 
			resources.ApplyResources(this.m_otxti_rr68712, "m_otxti_rr68712");
			this.m_otxti_rr68712.Name = "m_otxti_rr68712";
			// 
			// m_otxti_rr68711
			// 
			resources.ApplyResources(this.m_otxti_rr68711, "m_otxti_rr68711");
			this.m_otxti_rr68711.Name = "m_otxti_rr68711";
			// 
			// m_otxti_rr68710
			// 
			resources.ApplyResources(this.m_otxti_rr68710, "m_otxti_rr68710");
			this.m_otxti_rr68710.Name = "m_otxti_rr68710";
			// 
			// m_otxti_rr68709
			// 
			resources.ApplyResources(this.m_otxti_rr68709, "m_otxti_rr68709");
			this.m_otxti_rr68709.Name = "m_otxti_rr68709";
			// 
			// m_otxti_rr68708
			// 
			resources.ApplyResources(this.m_otxti_rr68708, "m_otxti_rr68708");
			this.m_otxti_rr68708.Name = "m_otxti_rr68708";
			// 
			// m_otxti_rr68707
			// 
			resources.ApplyResources(this.m_otxti_rr68707, "m_otxti_rr68707");
			this.m_otxti_rr68707.Name = "m_otxti_rr68707";
			// 
			// m_otxti_rr68706
			// 
			resources.ApplyResources(this.m_otxti_rr68706, "m_otxti_rr68706");
			this.m_otxti_rr68706.Name = "m_otxti_rr68706";
			// 
			// m_otxti_rr68705
			// 
			resources.ApplyResources(this.m_otxti_rr68705, "m_otxti_rr68705");
			this.m_otxti_rr68705.Name = "m_otxti_rr68705";
			// 
			// m_otxti_rr68704
			// 
			resources.ApplyResources(this.m_otxti_rr68704, "m_otxti_rr68704");
			this.m_otxti_rr68704.Name = "m_otxti_rr68704";
			// 
			// m_otxti_rr68703
			// 
			resources.ApplyResources(this.m_otxti_rr68703, "m_otxti_rr68703");
			this.m_otxti_rr68703.Name = "m_otxti_rr68703";
			// 
			// m_olbl_rr68703
			// 
			resources.ApplyResources(this.m_olbl_rr68703, "m_olbl_rr68703");
			this.m_olbl_rr68703.Name = "m_olbl_rr68703";
			// 
			// m_otxti_rr68702
			// 
			resources.ApplyResources(this.m_otxti_rr68702, "m_otxti_rr68702");
			this.m_otxti_rr68702.Name = "m_otxti_rr68702";
			// 
			// m_olbl_rr68702
			// 
			resources.ApplyResources(this.m_olbl_rr68702, "m_olbl_rr68702");
			this.m_olbl_rr68702.Name = "m_olbl_rr68702";
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// m_obtnReset
			// 
			resources.ApplyResources(this.m_obtnReset, "m_obtnReset");
			this.m_obtnReset.Name = "m_obtnReset";
			// 
			// GlobalOffsetTable_NonNetwork
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtnReset);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_ogrp_FATConfiguration);
			this.Controls.Add(this.m_obtn_help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GlobalOffsetTable_NonNetwork";
			this.ShowInTaskbar = false;
			this.m_ogrp_FATConfiguration.ResumeLayout(false);
			this.m_ogrp_FATConfiguration.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
