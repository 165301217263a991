/*
 * A fixed-size dialog with no maximize or minimize box, built entirely in InitializeComponent.
 * Every control's position, size, text, visibility and enabled state is read from the resources
 * tied to the FATLD type through ResourceManager, so the layout and wording can change per culture
 * without code edits. The form holds a configuration group box of numbered label and text box
 * pairs, a hint group box with a single information label, and five buttons placed directly on the
 * form. Each resource key a property reads must exist: casting a missing object to bool, int or an
 * enum throws.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	public class FATLD : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_FATConfiguration;
		/// <summary>
		/// Text boxes and labels pair up by their numeric suffix and share the same resource key
		/// prefix. Renaming a field without renaming its resource keys loses its layout and text.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr68703;
		private System.Windows.Forms.TextBox m_otxti_rr68702;
		private System.Windows.Forms.TextBox m_otxti_rr68704;
		private System.Windows.Forms.TextBox m_otxti_rr68705;
		private System.Windows.Forms.TextBox m_otxti_rr68706;
		private System.Windows.Forms.TextBox m_otxti_rr68707;
		private System.Windows.Forms.TextBox m_otxti_rr68708;
		private System.Windows.Forms.TextBox m_otxti_rr68709;
		private System.Windows.Forms.TextBox m_otxti_rr68710;
		private System.Windows.Forms.TextBox m_otxti_rr68711;
		private System.Windows.Forms.TextBox m_otxti_rr68712;
		private System.Windows.Forms.TextBox m_otxti_rr68713;
		private System.Windows.Forms.TextBox m_otxti_rr68725;
		private System.Windows.Forms.TextBox m_otxti_rr68724;
		private System.Windows.Forms.TextBox m_otxti_rr68723;
		private System.Windows.Forms.TextBox m_otxti_rr68722;
		private System.Windows.Forms.TextBox m_otxti_rr68721;
		private System.Windows.Forms.TextBox m_otxti_rr68719;
		private System.Windows.Forms.TextBox m_otxti_rr68718;
		private System.Windows.Forms.TextBox m_otxti_rr68717;
		private System.Windows.Forms.TextBox m_otxti_rr68716;
		private System.Windows.Forms.TextBox m_otxti_rr68715;
		private System.Windows.Forms.TextBox m_otxti_rr68714;
		private System.Windows.Forms.Label m_olbl_rr68702;
		private System.Windows.Forms.Label m_olbl_rr68703;
		private System.Windows.Forms.Label m_olbl_rr68704;
		private System.Windows.Forms.Label m_olbl_rr68705;
		private System.Windows.Forms.Label m_olbl_rr68709;
		private System.Windows.Forms.Label m_olbl_rr68708;
		private System.Windows.Forms.Label m_olbl_rr68707;
		private System.Windows.Forms.Label m_olbl_rr68706;
		private System.Windows.Forms.Label m_olbl_rr68713;
		private System.Windows.Forms.Label m_olbl_rr68712;
		private System.Windows.Forms.Label m_olbl_rr68711;
		private System.Windows.Forms.Label m_olbl_rr68710;
		private System.Windows.Forms.Label m_olbl_rr68724;
		private System.Windows.Forms.Label m_olbl_rr68723;
		private System.Windows.Forms.Label m_olbl_rr68722;
		private System.Windows.Forms.Label m_olbl_rr68721;
		private System.Windows.Forms.Label m_olbl_rr68719;
		private System.Windows.Forms.Label m_olbl_rr68718;
		private System.Windows.Forms.Label m_olbl_rr68717;
		private System.Windows.Forms.Label m_olbl_rr68716;
		private System.Windows.Forms.Label m_olbl_rr68715;
		private System.Windows.Forms.Label m_olbl_rr68714;
		private System.Windows.Forms.Label m_olbl_rr68725;
		/// <summary>
		/// The only child of m_ogrp_Hint, so it moves and hides with that group box.
		/// </summary>
		private System.Windows.Forms.Label m_olbl_Information;
		private System.Windows.Forms.GroupBox m_ogrp_Hint;
		private System.Windows.Forms.Label m_olbl_rr68727;
		/// <summary>
		/// This pair and the 28 to 34 pairs are also children of m_ogrp_FATConfiguration, so their
		/// Location values are relative to that group box, not to the form.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr68727;
		/// <summary>
		/// Added to the form's own Controls alongside the security, ok, cancel and help buttons,
		/// not to either group box.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_MPP;
		private System.Windows.Forms.Label m_olbl_rr68734;
		private System.Windows.Forms.Label m_olbl_rr68733;
		private System.Windows.Forms.Label m_olbl_rr68732;
		private System.Windows.Forms.Label m_olbl_rr68731;
		private System.Windows.Forms.Label m_olbl_rr68730;
		private System.Windows.Forms.Label m_olbl_rr68729;
		private System.Windows.Forms.Label m_olbl_rr68728;
		private System.Windows.Forms.TextBox m_otxti_rr68734;
		private System.Windows.Forms.TextBox m_otxti_rr68733;
		private System.Windows.Forms.TextBox m_otxti_rr68732;
		private System.Windows.Forms.TextBox m_otxti_rr68731;
		private System.Windows.Forms.TextBox m_otxti_rr68730;
		private System.Windows.Forms.TextBox m_otxti_rr68729;
		private System.Windows.Forms.TextBox m_otxti_rr68728;

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every control field stays null until InitializeComponent runs, so no member may touch
		/// them before this call.
		/// </summary>
		public FATLD()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true only for an explicit Dispose call, the only time managed objects
			// may be released.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base Form disposes every control in its Controls collection, and the group boxes
			// dispose their own children.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FATLD));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_FATConfiguration = new System.Windows.Forms.GroupBox();
			this.m_olbl_rr68734 = new System.Windows.Forms.Label();
			this.m_olbl_rr68733 = new System.Windows.Forms.Label();
			this.m_olbl_rr68732 = new System.Windows.Forms.Label();
			this.m_olbl_rr68731 = new System.Windows.Forms.Label();
			this.m_olbl_rr68730 = new System.Windows.Forms.Label();
			this.m_olbl_rr68729 = new System.Windows.Forms.Label();
			this.m_olbl_rr68728 = new System.Windows.Forms.Label();
			this.m_otxti_rr68734 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68733 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68732 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68731 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68730 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68729 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr68728 = new System.Windows.Forms.TextBox();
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
			this.m_olbl_Information = new System.Windows.Forms.Label();
			this.m_ogrp_Hint = new System.Windows.Forms.GroupBox();
			this.m_obtn_MPP = new System.Windows.Forms.Button();
			this.m_ogrp_FATConfiguration.SuspendLayout();
			this.m_ogrp_Hint.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtn_security
			// 
			this.m_obtn_security.AccessibleDescription = resources.GetString("m_obtn_security.AccessibleDescription");
			this.m_obtn_security.AccessibleName = resources.GetString("m_obtn_security.AccessibleName");
			this.m_obtn_security.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_security.Anchor")));
			this.m_obtn_security.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_security.BackgroundImage")));
			this.m_obtn_security.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_security.Dock")));
			this.m_obtn_security.Enabled = ((bool)(resources.GetObject("m_obtn_security.Enabled")));
			this.m_obtn_security.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_security.FlatStyle")));
			this.m_obtn_security.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_security.Font")));
			this.m_obtn_security.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_security.Image")));
			this.m_obtn_security.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_security.ImageAlign")));
			this.m_obtn_security.ImageIndex = ((int)(resources.GetObject("m_obtn_security.ImageIndex")));
			this.m_obtn_security.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_security.ImeMode")));
			this.m_obtn_security.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_security.Location")));
			this.m_obtn_security.Name = "m_obtn_security";
			this.m_obtn_security.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_security.RightToLeft")));
			this.m_obtn_security.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_security.Size")));
			this.m_obtn_security.TabIndex = ((int)(resources.GetObject("m_obtn_security.TabIndex")));
			this.m_obtn_security.Text = resources.GetString("m_obtn_security.Text");
			this.m_obtn_security.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_security.TextAlign")));
			this.m_obtn_security.Visible = ((bool)(resources.GetObject("m_obtn_security.Visible")));
			// 
			// m_obtn_cancel
			// 
			this.m_obtn_cancel.AccessibleDescription = resources.GetString("m_obtn_cancel.AccessibleDescription");
			this.m_obtn_cancel.AccessibleName = resources.GetString("m_obtn_cancel.AccessibleName");
			this.m_obtn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_cancel.Anchor")));
			this.m_obtn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.BackgroundImage")));
			this.m_obtn_cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_cancel.Dock")));
			this.m_obtn_cancel.Enabled = ((bool)(resources.GetObject("m_obtn_cancel.Enabled")));
			this.m_obtn_cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_cancel.FlatStyle")));
			this.m_obtn_cancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_cancel.Font")));
			this.m_obtn_cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.Image")));
			this.m_obtn_cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.ImageAlign")));
			this.m_obtn_cancel.ImageIndex = ((int)(resources.GetObject("m_obtn_cancel.ImageIndex")));
			this.m_obtn_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_cancel.ImeMode")));
			this.m_obtn_cancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_cancel.Location")));
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			this.m_obtn_cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_cancel.RightToLeft")));
			this.m_obtn_cancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_cancel.Size")));
			this.m_obtn_cancel.TabIndex = ((int)(resources.GetObject("m_obtn_cancel.TabIndex")));
			this.m_obtn_cancel.Text = resources.GetString("m_obtn_cancel.Text");
			this.m_obtn_cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.TextAlign")));
			this.m_obtn_cancel.Visible = ((bool)(resources.GetObject("m_obtn_cancel.Visible")));
			// 
			// m_obtn_ok
			// 
			this.m_obtn_ok.AccessibleDescription = resources.GetString("m_obtn_ok.AccessibleDescription");
			this.m_obtn_ok.AccessibleName = resources.GetString("m_obtn_ok.AccessibleName");
			this.m_obtn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_ok.Anchor")));
			this.m_obtn_ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_ok.BackgroundImage")));
			this.m_obtn_ok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_ok.Dock")));
			this.m_obtn_ok.Enabled = ((bool)(resources.GetObject("m_obtn_ok.Enabled")));
			this.m_obtn_ok.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_ok.FlatStyle")));
			this.m_obtn_ok.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_ok.Font")));
			this.m_obtn_ok.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_ok.Image")));
			this.m_obtn_ok.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ok.ImageAlign")));
			this.m_obtn_ok.ImageIndex = ((int)(resources.GetObject("m_obtn_ok.ImageIndex")));
			this.m_obtn_ok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_ok.ImeMode")));
			this.m_obtn_ok.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_ok.Location")));
			this.m_obtn_ok.Name = "m_obtn_ok";
			this.m_obtn_ok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_ok.RightToLeft")));
			this.m_obtn_ok.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_ok.Size")));
			this.m_obtn_ok.TabIndex = ((int)(resources.GetObject("m_obtn_ok.TabIndex")));
			this.m_obtn_ok.Text = resources.GetString("m_obtn_ok.Text");
			this.m_obtn_ok.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ok.TextAlign")));
			this.m_obtn_ok.Visible = ((bool)(resources.GetObject("m_obtn_ok.Visible")));
			// 
			// m_obtn_help
			// 
			this.m_obtn_help.AccessibleDescription = resources.GetString("m_obtn_help.AccessibleDescription");
			this.m_obtn_help.AccessibleName = resources.GetString("m_obtn_help.AccessibleName");
			this.m_obtn_help.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_help.Anchor")));
			this.m_obtn_help.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_help.BackgroundImage")));
			this.m_obtn_help.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_help.Dock")));
			this.m_obtn_help.Enabled = ((bool)(resources.GetObject("m_obtn_help.Enabled")));
			this.m_obtn_help.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_help.FlatStyle")));
			this.m_obtn_help.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_help.Font")));
			this.m_obtn_help.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_help.Image")));
			this.m_obtn_help.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_help.ImageAlign")));
			this.m_obtn_help.ImageIndex = ((int)(resources.GetObject("m_obtn_help.ImageIndex")));
			this.m_obtn_help.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_help.ImeMode")));
			this.m_obtn_help.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_help.Location")));
			this.m_obtn_help.Name = "m_obtn_help";
			this.m_obtn_help.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_help.RightToLeft")));
			this.m_obtn_help.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_help.Size")));
			this.m_obtn_help.TabIndex = ((int)(resources.GetObject("m_obtn_help.TabIndex")));
			this.m_obtn_help.Text = resources.GetString("m_obtn_help.Text");
			this.m_obtn_help.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_help.TextAlign")));
			this.m_obtn_help.Visible = ((bool)(resources.GetObject("m_obtn_help.Visible")));
			// 
			// m_ogrp_FATConfiguration
			// 
			this.m_ogrp_FATConfiguration.AccessibleDescription = resources.GetString("m_ogrp_FATConfiguration.AccessibleDescription");
			this.m_ogrp_FATConfiguration.AccessibleName = resources.GetString("m_ogrp_FATConfiguration.AccessibleName");
			this.m_ogrp_FATConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_FATConfiguration.Anchor")));
			this.m_ogrp_FATConfiguration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_FATConfiguration.BackgroundImage")));
			this.m_ogrp_FATConfiguration.Controls.AddRange(new System.Windows.Forms.Control[] {
																								   this.m_olbl_rr68734,
																								   this.m_olbl_rr68733,
																								   this.m_olbl_rr68732,
																								   this.m_olbl_rr68731,
																								   this.m_olbl_rr68730,
																								   this.m_olbl_rr68729,
																								   this.m_olbl_rr68728,
																								   this.m_otxti_rr68734,
																								   this.m_otxti_rr68733,
																								   this.m_otxti_rr68732,
																								   this.m_otxti_rr68731,
																								   this.m_otxti_rr68730,
																								   this.m_otxti_rr68729,
																								   this.m_otxti_rr68728,
																								   this.m_olbl_rr68725,
																								   this.m_olbl_rr68724,
																								   this.m_olbl_rr68723,
																								   this.m_olbl_rr68722,
																								   this.m_olbl_rr68721,
																								   this.m_olbl_rr68727,
																								   this.m_olbl_rr68719,
																								   this.m_olbl_rr68718,
																								   this.m_olbl_rr68717,
																								   this.m_olbl_rr68716,
																								   this.m_olbl_rr68715,
																								   this.m_olbl_rr68714,
																								   this.m_olbl_rr68713,
																								   this.m_olbl_rr68712,
																								   this.m_olbl_rr68711,
																								   this.m_olbl_rr68710,
																								   this.m_olbl_rr68709,
																								   this.m_olbl_rr68708,
																								   this.m_olbl_rr68707,
																								   this.m_olbl_rr68706,
																								   this.m_olbl_rr68705,
																								   this.m_olbl_rr68704,
																								   this.m_otxti_rr68725,
																								   this.m_otxti_rr68724,
																								   this.m_otxti_rr68723,
																								   this.m_otxti_rr68722,
																								   this.m_otxti_rr68721,
																								   this.m_otxti_rr68727,
																								   this.m_otxti_rr68719,
																								   this.m_otxti_rr68718,
																								   this.m_otxti_rr68717,
																								   this.m_otxti_rr68716,
																								   this.m_otxti_rr68715,
																								   this.m_otxti_rr68714,
																								   this.m_otxti_rr68713,
																								   this.m_otxti_rr68712,
																								   this.m_otxti_rr68711,
																								   this.m_otxti_rr68710,
																								   this.m_otxti_rr68709,
																								   this.m_otxti_rr68708,
																								   this.m_otxti_rr68707,
																								   this.m_otxti_rr68706,
																								   this.m_otxti_rr68705,
																								   this.m_otxti_rr68704,
																								   this.m_otxti_rr68703,
																								   this.m_olbl_rr68703,
																								   this.m_otxti_rr68702,
																								   this.m_olbl_rr68702});
			this.m_ogrp_FATConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_FATConfiguration.Dock")));
			this.m_ogrp_FATConfiguration.Enabled = ((bool)(resources.GetObject("m_ogrp_FATConfiguration.Enabled")));
			this.m_ogrp_FATConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_FATConfiguration.Font")));
			this.m_ogrp_FATConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_FATConfiguration.ImeMode")));
			this.m_ogrp_FATConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_FATConfiguration.Location")));
			this.m_ogrp_FATConfiguration.Name = "m_ogrp_FATConfiguration";
			this.m_ogrp_FATConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_FATConfiguration.RightToLeft")));
			this.m_ogrp_FATConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_FATConfiguration.Size")));
			this.m_ogrp_FATConfiguration.TabIndex = ((int)(resources.GetObject("m_ogrp_FATConfiguration.TabIndex")));
			this.m_ogrp_FATConfiguration.TabStop = false;
			this.m_ogrp_FATConfiguration.Text = resources.GetString("m_ogrp_FATConfiguration.Text");
			this.m_ogrp_FATConfiguration.Visible = ((bool)(resources.GetObject("m_ogrp_FATConfiguration.Visible")));
			// 
			// m_olbl_rr68734
			// 
			this.m_olbl_rr68734.AccessibleDescription = resources.GetString("m_olbl_rr68734.AccessibleDescription");
			this.m_olbl_rr68734.AccessibleName = resources.GetString("m_olbl_rr68734.AccessibleName");
			this.m_olbl_rr68734.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68734.Anchor")));
			this.m_olbl_rr68734.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68734.AutoSize")));
			this.m_olbl_rr68734.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68734.Dock")));
			this.m_olbl_rr68734.Enabled = ((bool)(resources.GetObject("m_olbl_rr68734.Enabled")));
			this.m_olbl_rr68734.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68734.Font")));
			this.m_olbl_rr68734.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68734.Image")));
			this.m_olbl_rr68734.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68734.ImageAlign")));
			this.m_olbl_rr68734.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68734.ImageIndex")));
			this.m_olbl_rr68734.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68734.ImeMode")));
			this.m_olbl_rr68734.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68734.Location")));
			this.m_olbl_rr68734.Name = "m_olbl_rr68734";
			this.m_olbl_rr68734.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68734.RightToLeft")));
			this.m_olbl_rr68734.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68734.Size")));
			this.m_olbl_rr68734.TabIndex = ((int)(resources.GetObject("m_olbl_rr68734.TabIndex")));
			this.m_olbl_rr68734.Tag = "";
			this.m_olbl_rr68734.Text = resources.GetString("m_olbl_rr68734.Text");
			this.m_olbl_rr68734.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68734.TextAlign")));
			this.m_olbl_rr68734.Visible = ((bool)(resources.GetObject("m_olbl_rr68734.Visible")));
			// 
			// m_olbl_rr68733
			// 
			this.m_olbl_rr68733.AccessibleDescription = resources.GetString("m_olbl_rr68733.AccessibleDescription");
			this.m_olbl_rr68733.AccessibleName = resources.GetString("m_olbl_rr68733.AccessibleName");
			this.m_olbl_rr68733.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68733.Anchor")));
			this.m_olbl_rr68733.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68733.AutoSize")));
			this.m_olbl_rr68733.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68733.Dock")));
			this.m_olbl_rr68733.Enabled = ((bool)(resources.GetObject("m_olbl_rr68733.Enabled")));
			this.m_olbl_rr68733.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68733.Font")));
			this.m_olbl_rr68733.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68733.Image")));
			this.m_olbl_rr68733.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68733.ImageAlign")));
			this.m_olbl_rr68733.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68733.ImageIndex")));
			this.m_olbl_rr68733.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68733.ImeMode")));
			this.m_olbl_rr68733.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68733.Location")));
			this.m_olbl_rr68733.Name = "m_olbl_rr68733";
			this.m_olbl_rr68733.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68733.RightToLeft")));
			this.m_olbl_rr68733.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68733.Size")));
			this.m_olbl_rr68733.TabIndex = ((int)(resources.GetObject("m_olbl_rr68733.TabIndex")));
			this.m_olbl_rr68733.Text = resources.GetString("m_olbl_rr68733.Text");
			this.m_olbl_rr68733.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68733.TextAlign")));
			this.m_olbl_rr68733.Visible = ((bool)(resources.GetObject("m_olbl_rr68733.Visible")));
			// 
			// m_olbl_rr68732
			// 
			this.m_olbl_rr68732.AccessibleDescription = resources.GetString("m_olbl_rr68732.AccessibleDescription");
			this.m_olbl_rr68732.AccessibleName = resources.GetString("m_olbl_rr68732.AccessibleName");
			this.m_olbl_rr68732.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68732.Anchor")));
			this.m_olbl_rr68732.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68732.AutoSize")));
			this.m_olbl_rr68732.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68732.Dock")));
			this.m_olbl_rr68732.Enabled = ((bool)(resources.GetObject("m_olbl_rr68732.Enabled")));
			this.m_olbl_rr68732.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68732.Font")));
			this.m_olbl_rr68732.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68732.Image")));
			this.m_olbl_rr68732.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68732.ImageAlign")));
			this.m_olbl_rr68732.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68732.ImageIndex")));
			this.m_olbl_rr68732.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68732.ImeMode")));
			this.m_olbl_rr68732.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68732.Location")));
			this.m_olbl_rr68732.Name = "m_olbl_rr68732";
			this.m_olbl_rr68732.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68732.RightToLeft")));
			this.m_olbl_rr68732.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68732.Size")));
			this.m_olbl_rr68732.TabIndex = ((int)(resources.GetObject("m_olbl_rr68732.TabIndex")));
			this.m_olbl_rr68732.Text = resources.GetString("m_olbl_rr68732.Text");
			this.m_olbl_rr68732.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68732.TextAlign")));
			this.m_olbl_rr68732.Visible = ((bool)(resources.GetObject("m_olbl_rr68732.Visible")));
			// 
			// m_olbl_rr68731
			// 
			this.m_olbl_rr68731.AccessibleDescription = resources.GetString("m_olbl_rr68731.AccessibleDescription");
			this.m_olbl_rr68731.AccessibleName = resources.GetString("m_olbl_rr68731.AccessibleName");
			this.m_olbl_rr68731.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68731.Anchor")));
			this.m_olbl_rr68731.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68731.AutoSize")));
			this.m_olbl_rr68731.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68731.Dock")));
			this.m_olbl_rr68731.Enabled = ((bool)(resources.GetObject("m_olbl_rr68731.Enabled")));
			this.m_olbl_rr68731.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68731.Font")));
			this.m_olbl_rr68731.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68731.Image")));
			this.m_olbl_rr68731.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68731.ImageAlign")));
			this.m_olbl_rr68731.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68731.ImageIndex")));
			this.m_olbl_rr68731.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68731.ImeMode")));
			this.m_olbl_rr68731.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68731.Location")));
			this.m_olbl_rr68731.Name = "m_olbl_rr68731";
			this.m_olbl_rr68731.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68731.RightToLeft")));
			this.m_olbl_rr68731.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68731.Size")));
			this.m_olbl_rr68731.TabIndex = ((int)(resources.GetObject("m_olbl_rr68731.TabIndex")));
			this.m_olbl_rr68731.Text = resources.GetString("m_olbl_rr68731.Text");
			this.m_olbl_rr68731.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68731.TextAlign")));
			this.m_olbl_rr68731.Visible = ((bool)(resources.GetObject("m_olbl_rr68731.Visible")));
			// 
			// m_olbl_rr68730
			// 
			this.m_olbl_rr68730.AccessibleDescription = resources.GetString("m_olbl_rr68730.AccessibleDescription");
			this.m_olbl_rr68730.AccessibleName = resources.GetString("m_olbl_rr68730.AccessibleName");
			this.m_olbl_rr68730.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68730.Anchor")));
			this.m_olbl_rr68730.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68730.AutoSize")));
			this.m_olbl_rr68730.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68730.Dock")));
			this.m_olbl_rr68730.Enabled = ((bool)(resources.GetObject("m_olbl_rr68730.Enabled")));
			this.m_olbl_rr68730.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68730.Font")));
			this.m_olbl_rr68730.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68730.Image")));
			this.m_olbl_rr68730.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68730.ImageAlign")));
			this.m_olbl_rr68730.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68730.ImageIndex")));
			this.m_olbl_rr68730.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68730.ImeMode")));
			this.m_olbl_rr68730.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68730.Location")));
			this.m_olbl_rr68730.Name = "m_olbl_rr68730";
			this.m_olbl_rr68730.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68730.RightToLeft")));
			this.m_olbl_rr68730.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68730.Size")));
			this.m_olbl_rr68730.TabIndex = ((int)(resources.GetObject("m_olbl_rr68730.TabIndex")));
			this.m_olbl_rr68730.Text = resources.GetString("m_olbl_rr68730.Text");
			this.m_olbl_rr68730.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68730.TextAlign")));
			this.m_olbl_rr68730.Visible = ((bool)(resources.GetObject("m_olbl_rr68730.Visible")));
			// 
			// m_olbl_rr68729
			// 
			this.m_olbl_rr68729.AccessibleDescription = resources.GetString("m_olbl_rr68729.AccessibleDescription");
			this.m_olbl_rr68729.AccessibleName = resources.GetString("m_olbl_rr68729.AccessibleName");
			this.m_olbl_rr68729.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68729.Anchor")));
			this.m_olbl_rr68729.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68729.AutoSize")));
			this.m_olbl_rr68729.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68729.Dock")));
			this.m_olbl_rr68729.Enabled = ((bool)(resources.GetObject("m_olbl_rr68729.Enabled")));
			this.m_olbl_rr68729.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68729.Font")));
			this.m_olbl_rr68729.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68729.Image")));
			this.m_olbl_rr68729.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68729.ImageAlign")));
			this.m_olbl_rr68729.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68729.ImageIndex")));
			this.m_olbl_rr68729.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68729.ImeMode")));
			this.m_olbl_rr68729.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68729.Location")));
			this.m_olbl_rr68729.Name = "m_olbl_rr68729";
			this.m_olbl_rr68729.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68729.RightToLeft")));
			this.m_olbl_rr68729.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68729.Size")));
			this.m_olbl_rr68729.TabIndex = ((int)(resources.GetObject("m_olbl_rr68729.TabIndex")));
			this.m_olbl_rr68729.Text = resources.GetString("m_olbl_rr68729.Text");
			this.m_olbl_rr68729.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68729.TextAlign")));
			this.m_olbl_rr68729.Visible = ((bool)(resources.GetObject("m_olbl_rr68729.Visible")));
			// 
			// m_olbl_rr68728
			// 
			this.m_olbl_rr68728.AccessibleDescription = resources.GetString("m_olbl_rr68728.AccessibleDescription");
			this.m_olbl_rr68728.AccessibleName = resources.GetString("m_olbl_rr68728.AccessibleName");
			this.m_olbl_rr68728.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68728.Anchor")));
			this.m_olbl_rr68728.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68728.AutoSize")));
			this.m_olbl_rr68728.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68728.Dock")));
			this.m_olbl_rr68728.Enabled = ((bool)(resources.GetObject("m_olbl_rr68728.Enabled")));
			this.m_olbl_rr68728.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68728.Font")));
			this.m_olbl_rr68728.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68728.Image")));
			this.m_olbl_rr68728.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68728.ImageAlign")));
			this.m_olbl_rr68728.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68728.ImageIndex")));
			this.m_olbl_rr68728.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68728.ImeMode")));
			this.m_olbl_rr68728.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68728.Location")));
			this.m_olbl_rr68728.Name = "m_olbl_rr68728";
			this.m_olbl_rr68728.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68728.RightToLeft")));
			this.m_olbl_rr68728.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68728.Size")));
			this.m_olbl_rr68728.TabIndex = ((int)(resources.GetObject("m_olbl_rr68728.TabIndex")));
			this.m_olbl_rr68728.Text = resources.GetString("m_olbl_rr68728.Text");
			this.m_olbl_rr68728.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68728.TextAlign")));
			this.m_olbl_rr68728.Visible = ((bool)(resources.GetObject("m_olbl_rr68728.Visible")));
			// 
			// m_otxti_rr68734
			// 
			this.m_otxti_rr68734.AccessibleDescription = resources.GetString("m_otxti_rr68734.AccessibleDescription");
			this.m_otxti_rr68734.AccessibleName = resources.GetString("m_otxti_rr68734.AccessibleName");
			this.m_otxti_rr68734.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68734.Anchor")));
			this.m_otxti_rr68734.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68734.AutoSize")));
			this.m_otxti_rr68734.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68734.BackgroundImage")));
			this.m_otxti_rr68734.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68734.Dock")));
			this.m_otxti_rr68734.Enabled = ((bool)(resources.GetObject("m_otxti_rr68734.Enabled")));
			this.m_otxti_rr68734.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68734.Font")));
			this.m_otxti_rr68734.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68734.ImeMode")));
			this.m_otxti_rr68734.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68734.Location")));
			this.m_otxti_rr68734.MaxLength = ((int)(resources.GetObject("m_otxti_rr68734.MaxLength")));
			this.m_otxti_rr68734.Multiline = ((bool)(resources.GetObject("m_otxti_rr68734.Multiline")));
			this.m_otxti_rr68734.Name = "m_otxti_rr68734";
			this.m_otxti_rr68734.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68734.PasswordChar")));
			this.m_otxti_rr68734.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68734.RightToLeft")));
			this.m_otxti_rr68734.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68734.ScrollBars")));
			this.m_otxti_rr68734.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68734.Size")));
			this.m_otxti_rr68734.TabIndex = ((int)(resources.GetObject("m_otxti_rr68734.TabIndex")));
			this.m_otxti_rr68734.Text = resources.GetString("m_otxti_rr68734.Text");
			this.m_otxti_rr68734.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68734.TextAlign")));
			this.m_otxti_rr68734.Visible = ((bool)(resources.GetObject("m_otxti_rr68734.Visible")));
			this.m_otxti_rr68734.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68734.WordWrap")));
			// 
			// m_otxti_rr68733
			// 
			this.m_otxti_rr68733.AccessibleDescription = resources.GetString("m_otxti_rr68733.AccessibleDescription");
			this.m_otxti_rr68733.AccessibleName = resources.GetString("m_otxti_rr68733.AccessibleName");
			this.m_otxti_rr68733.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68733.Anchor")));
			this.m_otxti_rr68733.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68733.AutoSize")));
			this.m_otxti_rr68733.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68733.BackgroundImage")));
			this.m_otxti_rr68733.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68733.Dock")));
			this.m_otxti_rr68733.Enabled = ((bool)(resources.GetObject("m_otxti_rr68733.Enabled")));
			this.m_otxti_rr68733.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68733.Font")));
			this.m_otxti_rr68733.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68733.ImeMode")));
			this.m_otxti_rr68733.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68733.Location")));
			this.m_otxti_rr68733.MaxLength = ((int)(resources.GetObject("m_otxti_rr68733.MaxLength")));
			this.m_otxti_rr68733.Multiline = ((bool)(resources.GetObject("m_otxti_rr68733.Multiline")));
			this.m_otxti_rr68733.Name = "m_otxti_rr68733";
			this.m_otxti_rr68733.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68733.PasswordChar")));
			this.m_otxti_rr68733.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68733.RightToLeft")));
			this.m_otxti_rr68733.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68733.ScrollBars")));
			this.m_otxti_rr68733.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68733.Size")));
			this.m_otxti_rr68733.TabIndex = ((int)(resources.GetObject("m_otxti_rr68733.TabIndex")));
			this.m_otxti_rr68733.Text = resources.GetString("m_otxti_rr68733.Text");
			this.m_otxti_rr68733.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68733.TextAlign")));
			this.m_otxti_rr68733.Visible = ((bool)(resources.GetObject("m_otxti_rr68733.Visible")));
			this.m_otxti_rr68733.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68733.WordWrap")));
			// 
			// m_otxti_rr68732
			// 
			this.m_otxti_rr68732.AccessibleDescription = resources.GetString("m_otxti_rr68732.AccessibleDescription");
			this.m_otxti_rr68732.AccessibleName = resources.GetString("m_otxti_rr68732.AccessibleName");
			this.m_otxti_rr68732.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68732.Anchor")));
			this.m_otxti_rr68732.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68732.AutoSize")));
			this.m_otxti_rr68732.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68732.BackgroundImage")));
			this.m_otxti_rr68732.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68732.Dock")));
			this.m_otxti_rr68732.Enabled = ((bool)(resources.GetObject("m_otxti_rr68732.Enabled")));
			this.m_otxti_rr68732.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68732.Font")));
			this.m_otxti_rr68732.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68732.ImeMode")));
			this.m_otxti_rr68732.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68732.Location")));
			this.m_otxti_rr68732.MaxLength = ((int)(resources.GetObject("m_otxti_rr68732.MaxLength")));
			this.m_otxti_rr68732.Multiline = ((bool)(resources.GetObject("m_otxti_rr68732.Multiline")));
			this.m_otxti_rr68732.Name = "m_otxti_rr68732";
			this.m_otxti_rr68732.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68732.PasswordChar")));
			this.m_otxti_rr68732.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68732.RightToLeft")));
			this.m_otxti_rr68732.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68732.ScrollBars")));
			this.m_otxti_rr68732.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68732.Size")));
			this.m_otxti_rr68732.TabIndex = ((int)(resources.GetObject("m_otxti_rr68732.TabIndex")));
			this.m_otxti_rr68732.Text = resources.GetString("m_otxti_rr68732.Text");
			this.m_otxti_rr68732.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68732.TextAlign")));
			this.m_otxti_rr68732.Visible = ((bool)(resources.GetObject("m_otxti_rr68732.Visible")));
			this.m_otxti_rr68732.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68732.WordWrap")));
			// 
			// m_otxti_rr68731
			// 
			this.m_otxti_rr68731.AccessibleDescription = resources.GetString("m_otxti_rr68731.AccessibleDescription");
			this.m_otxti_rr68731.AccessibleName = resources.GetString("m_otxti_rr68731.AccessibleName");
			this.m_otxti_rr68731.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68731.Anchor")));
			this.m_otxti_rr68731.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68731.AutoSize")));
			this.m_otxti_rr68731.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68731.BackgroundImage")));
			this.m_otxti_rr68731.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68731.Dock")));
			this.m_otxti_rr68731.Enabled = ((bool)(resources.GetObject("m_otxti_rr68731.Enabled")));
			this.m_otxti_rr68731.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68731.Font")));
			this.m_otxti_rr68731.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68731.ImeMode")));
			this.m_otxti_rr68731.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68731.Location")));
			this.m_otxti_rr68731.MaxLength = ((int)(resources.GetObject("m_otxti_rr68731.MaxLength")));
			this.m_otxti_rr68731.Multiline = ((bool)(resources.GetObject("m_otxti_rr68731.Multiline")));
			this.m_otxti_rr68731.Name = "m_otxti_rr68731";
			this.m_otxti_rr68731.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68731.PasswordChar")));
			this.m_otxti_rr68731.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68731.RightToLeft")));
			this.m_otxti_rr68731.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68731.ScrollBars")));
			this.m_otxti_rr68731.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68731.Size")));
			this.m_otxti_rr68731.TabIndex = ((int)(resources.GetObject("m_otxti_rr68731.TabIndex")));
			this.m_otxti_rr68731.Text = resources.GetString("m_otxti_rr68731.Text");
			this.m_otxti_rr68731.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68731.TextAlign")));
			this.m_otxti_rr68731.Visible = ((bool)(resources.GetObject("m_otxti_rr68731.Visible")));
			this.m_otxti_rr68731.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68731.WordWrap")));
			// 
			// m_otxti_rr68730
			// 
			this.m_otxti_rr68730.AccessibleDescription = resources.GetString("m_otxti_rr68730.AccessibleDescription");
			this.m_otxti_rr68730.AccessibleName = resources.GetString("m_otxti_rr68730.AccessibleName");
			this.m_otxti_rr68730.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68730.Anchor")));
			this.m_otxti_rr68730.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68730.AutoSize")));
			this.m_otxti_rr68730.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68730.BackgroundImage")));
			this.m_otxti_rr68730.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68730.Dock")));
			this.m_otxti_rr68730.Enabled = ((bool)(resources.GetObject("m_otxti_rr68730.Enabled")));
			this.m_otxti_rr68730.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68730.Font")));
			this.m_otxti_rr68730.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68730.ImeMode")));
			this.m_otxti_rr68730.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68730.Location")));
			this.m_otxti_rr68730.MaxLength = ((int)(resources.GetObject("m_otxti_rr68730.MaxLength")));
			this.m_otxti_rr68730.Multiline = ((bool)(resources.GetObject("m_otxti_rr68730.Multiline")));
			this.m_otxti_rr68730.Name = "m_otxti_rr68730";
			this.m_otxti_rr68730.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68730.PasswordChar")));
			this.m_otxti_rr68730.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68730.RightToLeft")));
			this.m_otxti_rr68730.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68730.ScrollBars")));
			this.m_otxti_rr68730.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68730.Size")));
			this.m_otxti_rr68730.TabIndex = ((int)(resources.GetObject("m_otxti_rr68730.TabIndex")));
			this.m_otxti_rr68730.Text = resources.GetString("m_otxti_rr68730.Text");
			this.m_otxti_rr68730.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68730.TextAlign")));
			this.m_otxti_rr68730.Visible = ((bool)(resources.GetObject("m_otxti_rr68730.Visible")));
			this.m_otxti_rr68730.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68730.WordWrap")));
			// 
			// m_otxti_rr68729
			// 
			this.m_otxti_rr68729.AccessibleDescription = resources.GetString("m_otxti_rr68729.AccessibleDescription");
			this.m_otxti_rr68729.AccessibleName = resources.GetString("m_otxti_rr68729.AccessibleName");
			this.m_otxti_rr68729.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68729.Anchor")));
			this.m_otxti_rr68729.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68729.AutoSize")));
			this.m_otxti_rr68729.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68729.BackgroundImage")));
			this.m_otxti_rr68729.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68729.Dock")));
			this.m_otxti_rr68729.Enabled = ((bool)(resources.GetObject("m_otxti_rr68729.Enabled")));
			this.m_otxti_rr68729.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68729.Font")));
			this.m_otxti_rr68729.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68729.ImeMode")));
			this.m_otxti_rr68729.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68729.Location")));
			this.m_otxti_rr68729.MaxLength = ((int)(resources.GetObject("m_otxti_rr68729.MaxLength")));
			this.m_otxti_rr68729.Multiline = ((bool)(resources.GetObject("m_otxti_rr68729.Multiline")));
			this.m_otxti_rr68729.Name = "m_otxti_rr68729";
			this.m_otxti_rr68729.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68729.PasswordChar")));
			this.m_otxti_rr68729.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68729.RightToLeft")));
			this.m_otxti_rr68729.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68729.ScrollBars")));
			this.m_otxti_rr68729.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68729.Size")));
			this.m_otxti_rr68729.TabIndex = ((int)(resources.GetObject("m_otxti_rr68729.TabIndex")));
			this.m_otxti_rr68729.Text = resources.GetString("m_otxti_rr68729.Text");
			this.m_otxti_rr68729.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68729.TextAlign")));
			this.m_otxti_rr68729.Visible = ((bool)(resources.GetObject("m_otxti_rr68729.Visible")));
			this.m_otxti_rr68729.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68729.WordWrap")));
			// 
			// m_otxti_rr68728
			// 
			this.m_otxti_rr68728.AccessibleDescription = resources.GetString("m_otxti_rr68728.AccessibleDescription");
			this.m_otxti_rr68728.AccessibleName = resources.GetString("m_otxti_rr68728.AccessibleName");
			this.m_otxti_rr68728.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68728.Anchor")));
			this.m_otxti_rr68728.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68728.AutoSize")));
			this.m_otxti_rr68728.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68728.BackgroundImage")));
			this.m_otxti_rr68728.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68728.Dock")));
			this.m_otxti_rr68728.Enabled = ((bool)(resources.GetObject("m_otxti_rr68728.Enabled")));
			this.m_otxti_rr68728.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68728.Font")));
			this.m_otxti_rr68728.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68728.ImeMode")));
			this.m_otxti_rr68728.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68728.Location")));
			this.m_otxti_rr68728.MaxLength = ((int)(resources.GetObject("m_otxti_rr68728.MaxLength")));
			this.m_otxti_rr68728.Multiline = ((bool)(resources.GetObject("m_otxti_rr68728.Multiline")));
			this.m_otxti_rr68728.Name = "m_otxti_rr68728";
			this.m_otxti_rr68728.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68728.PasswordChar")));
			this.m_otxti_rr68728.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68728.RightToLeft")));
			this.m_otxti_rr68728.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68728.ScrollBars")));
			this.m_otxti_rr68728.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68728.Size")));
			this.m_otxti_rr68728.TabIndex = ((int)(resources.GetObject("m_otxti_rr68728.TabIndex")));
			this.m_otxti_rr68728.Text = resources.GetString("m_otxti_rr68728.Text");
			this.m_otxti_rr68728.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68728.TextAlign")));
			this.m_otxti_rr68728.Visible = ((bool)(resources.GetObject("m_otxti_rr68728.Visible")));
			this.m_otxti_rr68728.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68728.WordWrap")));
			// 
			// m_olbl_rr68725
			// 
			this.m_olbl_rr68725.AccessibleDescription = resources.GetString("m_olbl_rr68725.AccessibleDescription");
			this.m_olbl_rr68725.AccessibleName = resources.GetString("m_olbl_rr68725.AccessibleName");
			this.m_olbl_rr68725.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68725.Anchor")));
			this.m_olbl_rr68725.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68725.AutoSize")));
			this.m_olbl_rr68725.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68725.Dock")));
			this.m_olbl_rr68725.Enabled = ((bool)(resources.GetObject("m_olbl_rr68725.Enabled")));
			this.m_olbl_rr68725.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68725.Font")));
			this.m_olbl_rr68725.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68725.Image")));
			this.m_olbl_rr68725.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68725.ImageAlign")));
			this.m_olbl_rr68725.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68725.ImageIndex")));
			this.m_olbl_rr68725.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68725.ImeMode")));
			this.m_olbl_rr68725.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68725.Location")));
			this.m_olbl_rr68725.Name = "m_olbl_rr68725";
			this.m_olbl_rr68725.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68725.RightToLeft")));
			this.m_olbl_rr68725.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68725.Size")));
			this.m_olbl_rr68725.TabIndex = ((int)(resources.GetObject("m_olbl_rr68725.TabIndex")));
			this.m_olbl_rr68725.Tag = "";
			this.m_olbl_rr68725.Text = resources.GetString("m_olbl_rr68725.Text");
			this.m_olbl_rr68725.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68725.TextAlign")));
			this.m_olbl_rr68725.Visible = ((bool)(resources.GetObject("m_olbl_rr68725.Visible")));
			// 
			// m_olbl_rr68724
			// 
			this.m_olbl_rr68724.AccessibleDescription = resources.GetString("m_olbl_rr68724.AccessibleDescription");
			this.m_olbl_rr68724.AccessibleName = resources.GetString("m_olbl_rr68724.AccessibleName");
			this.m_olbl_rr68724.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68724.Anchor")));
			this.m_olbl_rr68724.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68724.AutoSize")));
			this.m_olbl_rr68724.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68724.Dock")));
			this.m_olbl_rr68724.Enabled = ((bool)(resources.GetObject("m_olbl_rr68724.Enabled")));
			this.m_olbl_rr68724.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68724.Font")));
			this.m_olbl_rr68724.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68724.Image")));
			this.m_olbl_rr68724.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68724.ImageAlign")));
			this.m_olbl_rr68724.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68724.ImageIndex")));
			this.m_olbl_rr68724.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68724.ImeMode")));
			this.m_olbl_rr68724.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68724.Location")));
			this.m_olbl_rr68724.Name = "m_olbl_rr68724";
			this.m_olbl_rr68724.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68724.RightToLeft")));
			this.m_olbl_rr68724.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68724.Size")));
			this.m_olbl_rr68724.TabIndex = ((int)(resources.GetObject("m_olbl_rr68724.TabIndex")));
			this.m_olbl_rr68724.Tag = "";
			this.m_olbl_rr68724.Text = resources.GetString("m_olbl_rr68724.Text");
			this.m_olbl_rr68724.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68724.TextAlign")));
			this.m_olbl_rr68724.Visible = ((bool)(resources.GetObject("m_olbl_rr68724.Visible")));
			// 
			// m_olbl_rr68723
			// 
			this.m_olbl_rr68723.AccessibleDescription = resources.GetString("m_olbl_rr68723.AccessibleDescription");
			this.m_olbl_rr68723.AccessibleName = resources.GetString("m_olbl_rr68723.AccessibleName");
			this.m_olbl_rr68723.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68723.Anchor")));
			this.m_olbl_rr68723.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68723.AutoSize")));
			this.m_olbl_rr68723.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68723.Dock")));
			this.m_olbl_rr68723.Enabled = ((bool)(resources.GetObject("m_olbl_rr68723.Enabled")));
			this.m_olbl_rr68723.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68723.Font")));
			this.m_olbl_rr68723.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68723.Image")));
			this.m_olbl_rr68723.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68723.ImageAlign")));
			this.m_olbl_rr68723.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68723.ImageIndex")));
			this.m_olbl_rr68723.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68723.ImeMode")));
			this.m_olbl_rr68723.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68723.Location")));
			this.m_olbl_rr68723.Name = "m_olbl_rr68723";
			this.m_olbl_rr68723.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68723.RightToLeft")));
			this.m_olbl_rr68723.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68723.Size")));
			this.m_olbl_rr68723.TabIndex = ((int)(resources.GetObject("m_olbl_rr68723.TabIndex")));
			this.m_olbl_rr68723.Text = resources.GetString("m_olbl_rr68723.Text");
			this.m_olbl_rr68723.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68723.TextAlign")));
			this.m_olbl_rr68723.Visible = ((bool)(resources.GetObject("m_olbl_rr68723.Visible")));
			// 
			// m_olbl_rr68722
			// 
			this.m_olbl_rr68722.AccessibleDescription = resources.GetString("m_olbl_rr68722.AccessibleDescription");
			this.m_olbl_rr68722.AccessibleName = resources.GetString("m_olbl_rr68722.AccessibleName");
			this.m_olbl_rr68722.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68722.Anchor")));
			this.m_olbl_rr68722.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68722.AutoSize")));
			this.m_olbl_rr68722.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68722.Dock")));
			this.m_olbl_rr68722.Enabled = ((bool)(resources.GetObject("m_olbl_rr68722.Enabled")));
			this.m_olbl_rr68722.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68722.Font")));
			this.m_olbl_rr68722.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68722.Image")));
			this.m_olbl_rr68722.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68722.ImageAlign")));
			this.m_olbl_rr68722.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68722.ImageIndex")));
			this.m_olbl_rr68722.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68722.ImeMode")));
			this.m_olbl_rr68722.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68722.Location")));
			this.m_olbl_rr68722.Name = "m_olbl_rr68722";
			this.m_olbl_rr68722.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68722.RightToLeft")));
			this.m_olbl_rr68722.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68722.Size")));
			this.m_olbl_rr68722.TabIndex = ((int)(resources.GetObject("m_olbl_rr68722.TabIndex")));
			this.m_olbl_rr68722.Text = resources.GetString("m_olbl_rr68722.Text");
			this.m_olbl_rr68722.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68722.TextAlign")));
			this.m_olbl_rr68722.Visible = ((bool)(resources.GetObject("m_olbl_rr68722.Visible")));
			// 
			// m_olbl_rr68721
			// 
			this.m_olbl_rr68721.AccessibleDescription = resources.GetString("m_olbl_rr68721.AccessibleDescription");
			this.m_olbl_rr68721.AccessibleName = resources.GetString("m_olbl_rr68721.AccessibleName");
			this.m_olbl_rr68721.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68721.Anchor")));
			this.m_olbl_rr68721.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68721.AutoSize")));
			this.m_olbl_rr68721.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68721.Dock")));
			this.m_olbl_rr68721.Enabled = ((bool)(resources.GetObject("m_olbl_rr68721.Enabled")));
			this.m_olbl_rr68721.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68721.Font")));
			this.m_olbl_rr68721.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68721.Image")));
			this.m_olbl_rr68721.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68721.ImageAlign")));
			this.m_olbl_rr68721.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68721.ImageIndex")));
			this.m_olbl_rr68721.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68721.ImeMode")));
			this.m_olbl_rr68721.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68721.Location")));
			this.m_olbl_rr68721.Name = "m_olbl_rr68721";
			this.m_olbl_rr68721.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68721.RightToLeft")));
			this.m_olbl_rr68721.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68721.Size")));
			this.m_olbl_rr68721.TabIndex = ((int)(resources.GetObject("m_olbl_rr68721.TabIndex")));
			this.m_olbl_rr68721.Text = resources.GetString("m_olbl_rr68721.Text");
			this.m_olbl_rr68721.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68721.TextAlign")));
			this.m_olbl_rr68721.Visible = ((bool)(resources.GetObject("m_olbl_rr68721.Visible")));
			// 
			// m_olbl_rr68727
			// 
			this.m_olbl_rr68727.AccessibleDescription = resources.GetString("m_olbl_rr68727.AccessibleDescription");
			this.m_olbl_rr68727.AccessibleName = resources.GetString("m_olbl_rr68727.AccessibleName");
			this.m_olbl_rr68727.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68727.Anchor")));
			this.m_olbl_rr68727.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68727.AutoSize")));
			this.m_olbl_rr68727.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68727.Dock")));
			this.m_olbl_rr68727.Enabled = ((bool)(resources.GetObject("m_olbl_rr68727.Enabled")));
			this.m_olbl_rr68727.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68727.Font")));
			this.m_olbl_rr68727.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68727.Image")));
			this.m_olbl_rr68727.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68727.ImageAlign")));
			this.m_olbl_rr68727.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68727.ImageIndex")));
			this.m_olbl_rr68727.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68727.ImeMode")));
			this.m_olbl_rr68727.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68727.Location")));
			this.m_olbl_rr68727.Name = "m_olbl_rr68727";
			this.m_olbl_rr68727.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68727.RightToLeft")));
			this.m_olbl_rr68727.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68727.Size")));
			this.m_olbl_rr68727.TabIndex = ((int)(resources.GetObject("m_olbl_rr68727.TabIndex")));
			this.m_olbl_rr68727.Text = resources.GetString("m_olbl_rr68727.Text");
			this.m_olbl_rr68727.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68727.TextAlign")));
			this.m_olbl_rr68727.Visible = ((bool)(resources.GetObject("m_olbl_rr68727.Visible")));
			// 
			// m_olbl_rr68719
			// 
			this.m_olbl_rr68719.AccessibleDescription = resources.GetString("m_olbl_rr68719.AccessibleDescription");
			this.m_olbl_rr68719.AccessibleName = resources.GetString("m_olbl_rr68719.AccessibleName");
			this.m_olbl_rr68719.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68719.Anchor")));
			this.m_olbl_rr68719.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68719.AutoSize")));
			this.m_olbl_rr68719.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68719.Dock")));
			this.m_olbl_rr68719.Enabled = ((bool)(resources.GetObject("m_olbl_rr68719.Enabled")));
			this.m_olbl_rr68719.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68719.Font")));
			this.m_olbl_rr68719.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68719.Image")));
			this.m_olbl_rr68719.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68719.ImageAlign")));
			this.m_olbl_rr68719.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68719.ImageIndex")));
			this.m_olbl_rr68719.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68719.ImeMode")));
			this.m_olbl_rr68719.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68719.Location")));
			this.m_olbl_rr68719.Name = "m_olbl_rr68719";
			this.m_olbl_rr68719.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68719.RightToLeft")));
			this.m_olbl_rr68719.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68719.Size")));
			this.m_olbl_rr68719.TabIndex = ((int)(resources.GetObject("m_olbl_rr68719.TabIndex")));
			this.m_olbl_rr68719.Text = resources.GetString("m_olbl_rr68719.Text");
			this.m_olbl_rr68719.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68719.TextAlign")));
			this.m_olbl_rr68719.Visible = ((bool)(resources.GetObject("m_olbl_rr68719.Visible")));
			// 
			// m_olbl_rr68718
			// 
			this.m_olbl_rr68718.AccessibleDescription = resources.GetString("m_olbl_rr68718.AccessibleDescription");
			this.m_olbl_rr68718.AccessibleName = resources.GetString("m_olbl_rr68718.AccessibleName");
			this.m_olbl_rr68718.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68718.Anchor")));
			this.m_olbl_rr68718.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68718.AutoSize")));
			this.m_olbl_rr68718.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68718.Dock")));
			this.m_olbl_rr68718.Enabled = ((bool)(resources.GetObject("m_olbl_rr68718.Enabled")));
			this.m_olbl_rr68718.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68718.Font")));
			this.m_olbl_rr68718.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68718.Image")));
			this.m_olbl_rr68718.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68718.ImageAlign")));
			this.m_olbl_rr68718.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68718.ImageIndex")));
			this.m_olbl_rr68718.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68718.ImeMode")));
			this.m_olbl_rr68718.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68718.Location")));
			this.m_olbl_rr68718.Name = "m_olbl_rr68718";
			this.m_olbl_rr68718.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68718.RightToLeft")));
			this.m_olbl_rr68718.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68718.Size")));
			this.m_olbl_rr68718.TabIndex = ((int)(resources.GetObject("m_olbl_rr68718.TabIndex")));
			this.m_olbl_rr68718.Text = resources.GetString("m_olbl_rr68718.Text");
			this.m_olbl_rr68718.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68718.TextAlign")));
			this.m_olbl_rr68718.Visible = ((bool)(resources.GetObject("m_olbl_rr68718.Visible")));
			// 
			// m_olbl_rr68717
			// 
			this.m_olbl_rr68717.AccessibleDescription = resources.GetString("m_olbl_rr68717.AccessibleDescription");
			this.m_olbl_rr68717.AccessibleName = resources.GetString("m_olbl_rr68717.AccessibleName");
			this.m_olbl_rr68717.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68717.Anchor")));
			this.m_olbl_rr68717.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68717.AutoSize")));
			this.m_olbl_rr68717.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68717.Dock")));
			this.m_olbl_rr68717.Enabled = ((bool)(resources.GetObject("m_olbl_rr68717.Enabled")));
			this.m_olbl_rr68717.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68717.Font")));
			this.m_olbl_rr68717.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68717.Image")));
			this.m_olbl_rr68717.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68717.ImageAlign")));
			this.m_olbl_rr68717.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68717.ImageIndex")));
			this.m_olbl_rr68717.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68717.ImeMode")));
			this.m_olbl_rr68717.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68717.Location")));
			this.m_olbl_rr68717.Name = "m_olbl_rr68717";
			this.m_olbl_rr68717.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68717.RightToLeft")));
			this.m_olbl_rr68717.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68717.Size")));
			this.m_olbl_rr68717.TabIndex = ((int)(resources.GetObject("m_olbl_rr68717.TabIndex")));
			this.m_olbl_rr68717.Text = resources.GetString("m_olbl_rr68717.Text");
			this.m_olbl_rr68717.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68717.TextAlign")));
			this.m_olbl_rr68717.Visible = ((bool)(resources.GetObject("m_olbl_rr68717.Visible")));
			// 
			// m_olbl_rr68716
			// 
			this.m_olbl_rr68716.AccessibleDescription = resources.GetString("m_olbl_rr68716.AccessibleDescription");
			this.m_olbl_rr68716.AccessibleName = resources.GetString("m_olbl_rr68716.AccessibleName");
			this.m_olbl_rr68716.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68716.Anchor")));
			this.m_olbl_rr68716.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68716.AutoSize")));
			this.m_olbl_rr68716.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68716.Dock")));
			this.m_olbl_rr68716.Enabled = ((bool)(resources.GetObject("m_olbl_rr68716.Enabled")));
			this.m_olbl_rr68716.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68716.Font")));
			this.m_olbl_rr68716.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68716.Image")));
			this.m_olbl_rr68716.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68716.ImageAlign")));
			this.m_olbl_rr68716.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68716.ImageIndex")));
			this.m_olbl_rr68716.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68716.ImeMode")));
			this.m_olbl_rr68716.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68716.Location")));
			this.m_olbl_rr68716.Name = "m_olbl_rr68716";
			this.m_olbl_rr68716.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68716.RightToLeft")));
			this.m_olbl_rr68716.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68716.Size")));
			this.m_olbl_rr68716.TabIndex = ((int)(resources.GetObject("m_olbl_rr68716.TabIndex")));
			this.m_olbl_rr68716.Text = resources.GetString("m_olbl_rr68716.Text");
			this.m_olbl_rr68716.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68716.TextAlign")));
			this.m_olbl_rr68716.Visible = ((bool)(resources.GetObject("m_olbl_rr68716.Visible")));
			// 
			// m_olbl_rr68715
			// 
			this.m_olbl_rr68715.AccessibleDescription = resources.GetString("m_olbl_rr68715.AccessibleDescription");
			this.m_olbl_rr68715.AccessibleName = resources.GetString("m_olbl_rr68715.AccessibleName");
			this.m_olbl_rr68715.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68715.Anchor")));
			this.m_olbl_rr68715.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68715.AutoSize")));
			this.m_olbl_rr68715.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68715.Dock")));
			this.m_olbl_rr68715.Enabled = ((bool)(resources.GetObject("m_olbl_rr68715.Enabled")));
			this.m_olbl_rr68715.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68715.Font")));
			this.m_olbl_rr68715.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68715.Image")));
			this.m_olbl_rr68715.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68715.ImageAlign")));
			this.m_olbl_rr68715.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68715.ImageIndex")));
			this.m_olbl_rr68715.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68715.ImeMode")));
			this.m_olbl_rr68715.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68715.Location")));
			this.m_olbl_rr68715.Name = "m_olbl_rr68715";
			this.m_olbl_rr68715.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68715.RightToLeft")));
			this.m_olbl_rr68715.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68715.Size")));
			this.m_olbl_rr68715.TabIndex = ((int)(resources.GetObject("m_olbl_rr68715.TabIndex")));
			this.m_olbl_rr68715.Text = resources.GetString("m_olbl_rr68715.Text");
			this.m_olbl_rr68715.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68715.TextAlign")));
			this.m_olbl_rr68715.Visible = ((bool)(resources.GetObject("m_olbl_rr68715.Visible")));
			// 
			// m_olbl_rr68714
			// 
			this.m_olbl_rr68714.AccessibleDescription = resources.GetString("m_olbl_rr68714.AccessibleDescription");
			this.m_olbl_rr68714.AccessibleName = resources.GetString("m_olbl_rr68714.AccessibleName");
			this.m_olbl_rr68714.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68714.Anchor")));
			this.m_olbl_rr68714.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68714.AutoSize")));
			this.m_olbl_rr68714.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68714.Dock")));
			this.m_olbl_rr68714.Enabled = ((bool)(resources.GetObject("m_olbl_rr68714.Enabled")));
			this.m_olbl_rr68714.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68714.Font")));
			this.m_olbl_rr68714.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68714.Image")));
			this.m_olbl_rr68714.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68714.ImageAlign")));
			this.m_olbl_rr68714.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68714.ImageIndex")));
			this.m_olbl_rr68714.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68714.ImeMode")));
			this.m_olbl_rr68714.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68714.Location")));
			this.m_olbl_rr68714.Name = "m_olbl_rr68714";
			this.m_olbl_rr68714.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68714.RightToLeft")));
			this.m_olbl_rr68714.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68714.Size")));
			this.m_olbl_rr68714.TabIndex = ((int)(resources.GetObject("m_olbl_rr68714.TabIndex")));
			this.m_olbl_rr68714.Text = resources.GetString("m_olbl_rr68714.Text");
			this.m_olbl_rr68714.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68714.TextAlign")));
			this.m_olbl_rr68714.Visible = ((bool)(resources.GetObject("m_olbl_rr68714.Visible")));
			// 
			// m_olbl_rr68713
			// 
			this.m_olbl_rr68713.AccessibleDescription = resources.GetString("m_olbl_rr68713.AccessibleDescription");
			this.m_olbl_rr68713.AccessibleName = resources.GetString("m_olbl_rr68713.AccessibleName");
			this.m_olbl_rr68713.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68713.Anchor")));
			this.m_olbl_rr68713.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68713.AutoSize")));
			this.m_olbl_rr68713.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68713.Dock")));
			this.m_olbl_rr68713.Enabled = ((bool)(resources.GetObject("m_olbl_rr68713.Enabled")));
			this.m_olbl_rr68713.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68713.Font")));
			this.m_olbl_rr68713.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68713.Image")));
			this.m_olbl_rr68713.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68713.ImageAlign")));
			this.m_olbl_rr68713.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68713.ImageIndex")));
			this.m_olbl_rr68713.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68713.ImeMode")));
			this.m_olbl_rr68713.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68713.Location")));
			this.m_olbl_rr68713.Name = "m_olbl_rr68713";
			this.m_olbl_rr68713.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68713.RightToLeft")));
			this.m_olbl_rr68713.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68713.Size")));
			this.m_olbl_rr68713.TabIndex = ((int)(resources.GetObject("m_olbl_rr68713.TabIndex")));
			this.m_olbl_rr68713.Tag = "";
			this.m_olbl_rr68713.Text = resources.GetString("m_olbl_rr68713.Text");
			this.m_olbl_rr68713.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68713.TextAlign")));
			this.m_olbl_rr68713.Visible = ((bool)(resources.GetObject("m_olbl_rr68713.Visible")));
			// 
			// m_olbl_rr68712
			// 
			this.m_olbl_rr68712.AccessibleDescription = resources.GetString("m_olbl_rr68712.AccessibleDescription");
			this.m_olbl_rr68712.AccessibleName = resources.GetString("m_olbl_rr68712.AccessibleName");
			this.m_olbl_rr68712.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68712.Anchor")));
			this.m_olbl_rr68712.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68712.AutoSize")));
			this.m_olbl_rr68712.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68712.Dock")));
			this.m_olbl_rr68712.Enabled = ((bool)(resources.GetObject("m_olbl_rr68712.Enabled")));
			this.m_olbl_rr68712.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68712.Font")));
			this.m_olbl_rr68712.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68712.Image")));
			this.m_olbl_rr68712.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68712.ImageAlign")));
			this.m_olbl_rr68712.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68712.ImageIndex")));
			this.m_olbl_rr68712.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68712.ImeMode")));
			this.m_olbl_rr68712.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68712.Location")));
			this.m_olbl_rr68712.Name = "m_olbl_rr68712";
			this.m_olbl_rr68712.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68712.RightToLeft")));
			this.m_olbl_rr68712.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68712.Size")));
			this.m_olbl_rr68712.TabIndex = ((int)(resources.GetObject("m_olbl_rr68712.TabIndex")));
			this.m_olbl_rr68712.Text = resources.GetString("m_olbl_rr68712.Text");
			this.m_olbl_rr68712.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68712.TextAlign")));
			this.m_olbl_rr68712.Visible = ((bool)(resources.GetObject("m_olbl_rr68712.Visible")));
			// 
			// m_olbl_rr68711
			// 
			this.m_olbl_rr68711.AccessibleDescription = resources.GetString("m_olbl_rr68711.AccessibleDescription");
			this.m_olbl_rr68711.AccessibleName = resources.GetString("m_olbl_rr68711.AccessibleName");
			this.m_olbl_rr68711.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68711.Anchor")));
			this.m_olbl_rr68711.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68711.AutoSize")));
			this.m_olbl_rr68711.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68711.Dock")));
			this.m_olbl_rr68711.Enabled = ((bool)(resources.GetObject("m_olbl_rr68711.Enabled")));
			this.m_olbl_rr68711.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68711.Font")));
			this.m_olbl_rr68711.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68711.Image")));
			this.m_olbl_rr68711.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68711.ImageAlign")));
			this.m_olbl_rr68711.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68711.ImageIndex")));
			this.m_olbl_rr68711.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68711.ImeMode")));
			this.m_olbl_rr68711.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68711.Location")));
			this.m_olbl_rr68711.Name = "m_olbl_rr68711";
			this.m_olbl_rr68711.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68711.RightToLeft")));
			this.m_olbl_rr68711.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68711.Size")));
			this.m_olbl_rr68711.TabIndex = ((int)(resources.GetObject("m_olbl_rr68711.TabIndex")));
			this.m_olbl_rr68711.Text = resources.GetString("m_olbl_rr68711.Text");
			this.m_olbl_rr68711.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68711.TextAlign")));
			this.m_olbl_rr68711.Visible = ((bool)(resources.GetObject("m_olbl_rr68711.Visible")));
			// 
			// m_olbl_rr68710
			// 
			this.m_olbl_rr68710.AccessibleDescription = resources.GetString("m_olbl_rr68710.AccessibleDescription");
			this.m_olbl_rr68710.AccessibleName = resources.GetString("m_olbl_rr68710.AccessibleName");
			this.m_olbl_rr68710.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68710.Anchor")));
			this.m_olbl_rr68710.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68710.AutoSize")));
			this.m_olbl_rr68710.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68710.Dock")));
			this.m_olbl_rr68710.Enabled = ((bool)(resources.GetObject("m_olbl_rr68710.Enabled")));
			this.m_olbl_rr68710.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68710.Font")));
			this.m_olbl_rr68710.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68710.Image")));
			this.m_olbl_rr68710.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68710.ImageAlign")));
			this.m_olbl_rr68710.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68710.ImageIndex")));
			this.m_olbl_rr68710.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68710.ImeMode")));
			this.m_olbl_rr68710.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68710.Location")));
			this.m_olbl_rr68710.Name = "m_olbl_rr68710";
			this.m_olbl_rr68710.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68710.RightToLeft")));
			this.m_olbl_rr68710.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68710.Size")));
			this.m_olbl_rr68710.TabIndex = ((int)(resources.GetObject("m_olbl_rr68710.TabIndex")));
			this.m_olbl_rr68710.Tag = "";
			this.m_olbl_rr68710.Text = resources.GetString("m_olbl_rr68710.Text");
			this.m_olbl_rr68710.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68710.TextAlign")));
			this.m_olbl_rr68710.Visible = ((bool)(resources.GetObject("m_olbl_rr68710.Visible")));
			// 
			// m_olbl_rr68709
			// 
			this.m_olbl_rr68709.AccessibleDescription = resources.GetString("m_olbl_rr68709.AccessibleDescription");
			this.m_olbl_rr68709.AccessibleName = resources.GetString("m_olbl_rr68709.AccessibleName");
			this.m_olbl_rr68709.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68709.Anchor")));
			this.m_olbl_rr68709.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68709.AutoSize")));
			this.m_olbl_rr68709.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68709.Dock")));
			this.m_olbl_rr68709.Enabled = ((bool)(resources.GetObject("m_olbl_rr68709.Enabled")));
			this.m_olbl_rr68709.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68709.Font")));
			this.m_olbl_rr68709.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68709.Image")));
			this.m_olbl_rr68709.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68709.ImageAlign")));
			this.m_olbl_rr68709.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68709.ImageIndex")));
			this.m_olbl_rr68709.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68709.ImeMode")));
			this.m_olbl_rr68709.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68709.Location")));
			this.m_olbl_rr68709.Name = "m_olbl_rr68709";
			this.m_olbl_rr68709.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68709.RightToLeft")));
			this.m_olbl_rr68709.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68709.Size")));
			this.m_olbl_rr68709.TabIndex = ((int)(resources.GetObject("m_olbl_rr68709.TabIndex")));
			this.m_olbl_rr68709.Tag = "";
			this.m_olbl_rr68709.Text = resources.GetString("m_olbl_rr68709.Text");
			this.m_olbl_rr68709.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68709.TextAlign")));
			this.m_olbl_rr68709.Visible = ((bool)(resources.GetObject("m_olbl_rr68709.Visible")));
			// 
			// m_olbl_rr68708
			// 
			this.m_olbl_rr68708.AccessibleDescription = resources.GetString("m_olbl_rr68708.AccessibleDescription");
			this.m_olbl_rr68708.AccessibleName = resources.GetString("m_olbl_rr68708.AccessibleName");
			this.m_olbl_rr68708.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68708.Anchor")));
			this.m_olbl_rr68708.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68708.AutoSize")));
			this.m_olbl_rr68708.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68708.Dock")));
			this.m_olbl_rr68708.Enabled = ((bool)(resources.GetObject("m_olbl_rr68708.Enabled")));
			this.m_olbl_rr68708.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68708.Font")));
			this.m_olbl_rr68708.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68708.Image")));
			this.m_olbl_rr68708.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68708.ImageAlign")));
			this.m_olbl_rr68708.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68708.ImageIndex")));
			this.m_olbl_rr68708.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68708.ImeMode")));
			this.m_olbl_rr68708.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68708.Location")));
			this.m_olbl_rr68708.Name = "m_olbl_rr68708";
			this.m_olbl_rr68708.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68708.RightToLeft")));
			this.m_olbl_rr68708.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68708.Size")));
			this.m_olbl_rr68708.TabIndex = ((int)(resources.GetObject("m_olbl_rr68708.TabIndex")));
			this.m_olbl_rr68708.Text = resources.GetString("m_olbl_rr68708.Text");
			this.m_olbl_rr68708.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68708.TextAlign")));
			this.m_olbl_rr68708.Visible = ((bool)(resources.GetObject("m_olbl_rr68708.Visible")));
			// 
			// m_olbl_rr68707
			// 
			this.m_olbl_rr68707.AccessibleDescription = resources.GetString("m_olbl_rr68707.AccessibleDescription");
			this.m_olbl_rr68707.AccessibleName = resources.GetString("m_olbl_rr68707.AccessibleName");
			this.m_olbl_rr68707.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68707.Anchor")));
			this.m_olbl_rr68707.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68707.AutoSize")));
			this.m_olbl_rr68707.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68707.Dock")));
			this.m_olbl_rr68707.Enabled = ((bool)(resources.GetObject("m_olbl_rr68707.Enabled")));
			this.m_olbl_rr68707.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68707.Font")));
			this.m_olbl_rr68707.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68707.Image")));
			this.m_olbl_rr68707.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68707.ImageAlign")));
			this.m_olbl_rr68707.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68707.ImageIndex")));
			this.m_olbl_rr68707.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68707.ImeMode")));
			this.m_olbl_rr68707.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68707.Location")));
			this.m_olbl_rr68707.Name = "m_olbl_rr68707";
			this.m_olbl_rr68707.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68707.RightToLeft")));
			this.m_olbl_rr68707.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68707.Size")));
			this.m_olbl_rr68707.TabIndex = ((int)(resources.GetObject("m_olbl_rr68707.TabIndex")));
			this.m_olbl_rr68707.Text = resources.GetString("m_olbl_rr68707.Text");
			this.m_olbl_rr68707.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68707.TextAlign")));
			this.m_olbl_rr68707.Visible = ((bool)(resources.GetObject("m_olbl_rr68707.Visible")));
			// 
			// m_olbl_rr68706
			// 
			this.m_olbl_rr68706.AccessibleDescription = resources.GetString("m_olbl_rr68706.AccessibleDescription");
			this.m_olbl_rr68706.AccessibleName = resources.GetString("m_olbl_rr68706.AccessibleName");
			this.m_olbl_rr68706.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68706.Anchor")));
			this.m_olbl_rr68706.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68706.AutoSize")));
			this.m_olbl_rr68706.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68706.Dock")));
			this.m_olbl_rr68706.Enabled = ((bool)(resources.GetObject("m_olbl_rr68706.Enabled")));
			this.m_olbl_rr68706.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68706.Font")));
			this.m_olbl_rr68706.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68706.Image")));
			this.m_olbl_rr68706.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68706.ImageAlign")));
			this.m_olbl_rr68706.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68706.ImageIndex")));
			this.m_olbl_rr68706.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68706.ImeMode")));
			this.m_olbl_rr68706.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68706.Location")));
			this.m_olbl_rr68706.Name = "m_olbl_rr68706";
			this.m_olbl_rr68706.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68706.RightToLeft")));
			this.m_olbl_rr68706.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68706.Size")));
			this.m_olbl_rr68706.TabIndex = ((int)(resources.GetObject("m_olbl_rr68706.TabIndex")));
			this.m_olbl_rr68706.Text = resources.GetString("m_olbl_rr68706.Text");
			this.m_olbl_rr68706.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68706.TextAlign")));
			this.m_olbl_rr68706.Visible = ((bool)(resources.GetObject("m_olbl_rr68706.Visible")));
			// 
			// m_olbl_rr68705
			// 
			this.m_olbl_rr68705.AccessibleDescription = resources.GetString("m_olbl_rr68705.AccessibleDescription");
			this.m_olbl_rr68705.AccessibleName = resources.GetString("m_olbl_rr68705.AccessibleName");
			this.m_olbl_rr68705.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68705.Anchor")));
			this.m_olbl_rr68705.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68705.AutoSize")));
			this.m_olbl_rr68705.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68705.Dock")));
			this.m_olbl_rr68705.Enabled = ((bool)(resources.GetObject("m_olbl_rr68705.Enabled")));
			this.m_olbl_rr68705.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68705.Font")));
			this.m_olbl_rr68705.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68705.Image")));
			this.m_olbl_rr68705.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68705.ImageAlign")));
			this.m_olbl_rr68705.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68705.ImageIndex")));
			this.m_olbl_rr68705.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68705.ImeMode")));
			this.m_olbl_rr68705.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68705.Location")));
			this.m_olbl_rr68705.Name = "m_olbl_rr68705";
			this.m_olbl_rr68705.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68705.RightToLeft")));
			this.m_olbl_rr68705.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68705.Size")));
			this.m_olbl_rr68705.TabIndex = ((int)(resources.GetObject("m_olbl_rr68705.TabIndex")));
			this.m_olbl_rr68705.Text = resources.GetString("m_olbl_rr68705.Text");
			this.m_olbl_rr68705.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68705.TextAlign")));
			this.m_olbl_rr68705.Visible = ((bool)(resources.GetObject("m_olbl_rr68705.Visible")));
			// 
			// m_olbl_rr68704
			// 
			this.m_olbl_rr68704.AccessibleDescription = resources.GetString("m_olbl_rr68704.AccessibleDescription");
			this.m_olbl_rr68704.AccessibleName = resources.GetString("m_olbl_rr68704.AccessibleName");
			this.m_olbl_rr68704.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68704.Anchor")));
			this.m_olbl_rr68704.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68704.AutoSize")));
			this.m_olbl_rr68704.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68704.Dock")));
			this.m_olbl_rr68704.Enabled = ((bool)(resources.GetObject("m_olbl_rr68704.Enabled")));
			this.m_olbl_rr68704.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68704.Font")));
			this.m_olbl_rr68704.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68704.Image")));
			this.m_olbl_rr68704.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68704.ImageAlign")));
			this.m_olbl_rr68704.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68704.ImageIndex")));
			this.m_olbl_rr68704.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68704.ImeMode")));
			this.m_olbl_rr68704.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68704.Location")));
			this.m_olbl_rr68704.Name = "m_olbl_rr68704";
			this.m_olbl_rr68704.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68704.RightToLeft")));
			this.m_olbl_rr68704.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68704.Size")));
			this.m_olbl_rr68704.TabIndex = ((int)(resources.GetObject("m_olbl_rr68704.TabIndex")));
			this.m_olbl_rr68704.Text = resources.GetString("m_olbl_rr68704.Text");
			this.m_olbl_rr68704.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68704.TextAlign")));
			this.m_olbl_rr68704.Visible = ((bool)(resources.GetObject("m_olbl_rr68704.Visible")));
			// 
			// m_otxti_rr68725
			// 
			this.m_otxti_rr68725.AccessibleDescription = resources.GetString("m_otxti_rr68725.AccessibleDescription");
			this.m_otxti_rr68725.AccessibleName = resources.GetString("m_otxti_rr68725.AccessibleName");
			this.m_otxti_rr68725.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68725.Anchor")));
			this.m_otxti_rr68725.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68725.AutoSize")));
			this.m_otxti_rr68725.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68725.BackgroundImage")));
			this.m_otxti_rr68725.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68725.Dock")));
			this.m_otxti_rr68725.Enabled = ((bool)(resources.GetObject("m_otxti_rr68725.Enabled")));
			this.m_otxti_rr68725.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68725.Font")));
			this.m_otxti_rr68725.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68725.ImeMode")));
			this.m_otxti_rr68725.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68725.Location")));
			this.m_otxti_rr68725.MaxLength = ((int)(resources.GetObject("m_otxti_rr68725.MaxLength")));
			this.m_otxti_rr68725.Multiline = ((bool)(resources.GetObject("m_otxti_rr68725.Multiline")));
			this.m_otxti_rr68725.Name = "m_otxti_rr68725";
			this.m_otxti_rr68725.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68725.PasswordChar")));
			this.m_otxti_rr68725.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68725.RightToLeft")));
			this.m_otxti_rr68725.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68725.ScrollBars")));
			this.m_otxti_rr68725.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68725.Size")));
			this.m_otxti_rr68725.TabIndex = ((int)(resources.GetObject("m_otxti_rr68725.TabIndex")));
			this.m_otxti_rr68725.Text = resources.GetString("m_otxti_rr68725.Text");
			this.m_otxti_rr68725.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68725.TextAlign")));
			this.m_otxti_rr68725.Visible = ((bool)(resources.GetObject("m_otxti_rr68725.Visible")));
			this.m_otxti_rr68725.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68725.WordWrap")));
			// 
			// m_otxti_rr68724
			// 
			this.m_otxti_rr68724.AccessibleDescription = resources.GetString("m_otxti_rr68724.AccessibleDescription");
			this.m_otxti_rr68724.AccessibleName = resources.GetString("m_otxti_rr68724.AccessibleName");
			this.m_otxti_rr68724.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68724.Anchor")));
			this.m_otxti_rr68724.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68724.AutoSize")));
			this.m_otxti_rr68724.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68724.BackgroundImage")));
			this.m_otxti_rr68724.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68724.Dock")));
			this.m_otxti_rr68724.Enabled = ((bool)(resources.GetObject("m_otxti_rr68724.Enabled")));
			this.m_otxti_rr68724.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68724.Font")));
			this.m_otxti_rr68724.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68724.ImeMode")));
			this.m_otxti_rr68724.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68724.Location")));
			this.m_otxti_rr68724.MaxLength = ((int)(resources.GetObject("m_otxti_rr68724.MaxLength")));
			this.m_otxti_rr68724.Multiline = ((bool)(resources.GetObject("m_otxti_rr68724.Multiline")));
			this.m_otxti_rr68724.Name = "m_otxti_rr68724";
			this.m_otxti_rr68724.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68724.PasswordChar")));
			this.m_otxti_rr68724.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68724.RightToLeft")));
			this.m_otxti_rr68724.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68724.ScrollBars")));
			this.m_otxti_rr68724.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68724.Size")));
			this.m_otxti_rr68724.TabIndex = ((int)(resources.GetObject("m_otxti_rr68724.TabIndex")));
			this.m_otxti_rr68724.Text = resources.GetString("m_otxti_rr68724.Text");
			this.m_otxti_rr68724.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68724.TextAlign")));
			this.m_otxti_rr68724.Visible = ((bool)(resources.GetObject("m_otxti_rr68724.Visible")));
			this.m_otxti_rr68724.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68724.WordWrap")));
			// 
			// m_otxti_rr68723
			// 
			this.m_otxti_rr68723.AccessibleDescription = resources.GetString("m_otxti_rr68723.AccessibleDescription");
			this.m_otxti_rr68723.AccessibleName = resources.GetString("m_otxti_rr68723.AccessibleName");
			this.m_otxti_rr68723.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68723.Anchor")));
			this.m_otxti_rr68723.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68723.AutoSize")));
			this.m_otxti_rr68723.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68723.BackgroundImage")));
			this.m_otxti_rr68723.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68723.Dock")));
			this.m_otxti_rr68723.Enabled = ((bool)(resources.GetObject("m_otxti_rr68723.Enabled")));
			this.m_otxti_rr68723.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68723.Font")));
			this.m_otxti_rr68723.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68723.ImeMode")));
			this.m_otxti_rr68723.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68723.Location")));
			this.m_otxti_rr68723.MaxLength = ((int)(resources.GetObject("m_otxti_rr68723.MaxLength")));
			this.m_otxti_rr68723.Multiline = ((bool)(resources.GetObject("m_otxti_rr68723.Multiline")));
			this.m_otxti_rr68723.Name = "m_otxti_rr68723";
			this.m_otxti_rr68723.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68723.PasswordChar")));
			this.m_otxti_rr68723.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68723.RightToLeft")));
			this.m_otxti_rr68723.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68723.ScrollBars")));
			this.m_otxti_rr68723.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68723.Size")));
			this.m_otxti_rr68723.TabIndex = ((int)(resources.GetObject("m_otxti_rr68723.TabIndex")));
			this.m_otxti_rr68723.Text = resources.GetString("m_otxti_rr68723.Text");
			this.m_otxti_rr68723.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68723.TextAlign")));
			this.m_otxti_rr68723.Visible = ((bool)(resources.GetObject("m_otxti_rr68723.Visible")));
			this.m_otxti_rr68723.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68723.WordWrap")));
			// 
			// m_otxti_rr68722
			// 
			this.m_otxti_rr68722.AccessibleDescription = resources.GetString("m_otxti_rr68722.AccessibleDescription");
			this.m_otxti_rr68722.AccessibleName = resources.GetString("m_otxti_rr68722.AccessibleName");
			this.m_otxti_rr68722.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68722.Anchor")));
			this.m_otxti_rr68722.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68722.AutoSize")));
			this.m_otxti_rr68722.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68722.BackgroundImage")));
			this.m_otxti_rr68722.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68722.Dock")));
			this.m_otxti_rr68722.Enabled = ((bool)(resources.GetObject("m_otxti_rr68722.Enabled")));
			this.m_otxti_rr68722.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68722.Font")));
			this.m_otxti_rr68722.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68722.ImeMode")));
			this.m_otxti_rr68722.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68722.Location")));
			this.m_otxti_rr68722.MaxLength = ((int)(resources.GetObject("m_otxti_rr68722.MaxLength")));
			this.m_otxti_rr68722.Multiline = ((bool)(resources.GetObject("m_otxti_rr68722.Multiline")));
			this.m_otxti_rr68722.Name = "m_otxti_rr68722";
			this.m_otxti_rr68722.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68722.PasswordChar")));
			this.m_otxti_rr68722.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68722.RightToLeft")));
			this.m_otxti_rr68722.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68722.ScrollBars")));
			this.m_otxti_rr68722.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68722.Size")));
			this.m_otxti_rr68722.TabIndex = ((int)(resources.GetObject("m_otxti_rr68722.TabIndex")));
			this.m_otxti_rr68722.Text = resources.GetString("m_otxti_rr68722.Text");
			this.m_otxti_rr68722.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68722.TextAlign")));
			this.m_otxti_rr68722.Visible = ((bool)(resources.GetObject("m_otxti_rr68722.Visible")));
			this.m_otxti_rr68722.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68722.WordWrap")));
			// 
			// m_otxti_rr68721
			// 
			this.m_otxti_rr68721.AccessibleDescription = resources.GetString("m_otxti_rr68721.AccessibleDescription");
			this.m_otxti_rr68721.AccessibleName = resources.GetString("m_otxti_rr68721.AccessibleName");
			this.m_otxti_rr68721.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68721.Anchor")));
			this.m_otxti_rr68721.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68721.AutoSize")));
			this.m_otxti_rr68721.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68721.BackgroundImage")));
			this.m_otxti_rr68721.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68721.Dock")));
			this.m_otxti_rr68721.Enabled = ((bool)(resources.GetObject("m_otxti_rr68721.Enabled")));
			this.m_otxti_rr68721.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68721.Font")));
			this.m_otxti_rr68721.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68721.ImeMode")));
			this.m_otxti_rr68721.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68721.Location")));
			this.m_otxti_rr68721.MaxLength = ((int)(resources.GetObject("m_otxti_rr68721.MaxLength")));
			this.m_otxti_rr68721.Multiline = ((bool)(resources.GetObject("m_otxti_rr68721.Multiline")));
			this.m_otxti_rr68721.Name = "m_otxti_rr68721";
			this.m_otxti_rr68721.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68721.PasswordChar")));
			this.m_otxti_rr68721.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68721.RightToLeft")));
			this.m_otxti_rr68721.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68721.ScrollBars")));
			this.m_otxti_rr68721.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68721.Size")));
			this.m_otxti_rr68721.TabIndex = ((int)(resources.GetObject("m_otxti_rr68721.TabIndex")));
			this.m_otxti_rr68721.Text = resources.GetString("m_otxti_rr68721.Text");
			this.m_otxti_rr68721.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68721.TextAlign")));
			this.m_otxti_rr68721.Visible = ((bool)(resources.GetObject("m_otxti_rr68721.Visible")));
			this.m_otxti_rr68721.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68721.WordWrap")));
			// 
			// m_otxti_rr68727
			// 
			this.m_otxti_rr68727.AccessibleDescription = resources.GetString("m_otxti_rr68727.AccessibleDescription");
			this.m_otxti_rr68727.AccessibleName = resources.GetString("m_otxti_rr68727.AccessibleName");
			this.m_otxti_rr68727.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68727.Anchor")));
			this.m_otxti_rr68727.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68727.AutoSize")));
			this.m_otxti_rr68727.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68727.BackgroundImage")));
			this.m_otxti_rr68727.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68727.Dock")));
			this.m_otxti_rr68727.Enabled = ((bool)(resources.GetObject("m_otxti_rr68727.Enabled")));
			this.m_otxti_rr68727.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68727.Font")));
			this.m_otxti_rr68727.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68727.ImeMode")));
			this.m_otxti_rr68727.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68727.Location")));
			this.m_otxti_rr68727.MaxLength = ((int)(resources.GetObject("m_otxti_rr68727.MaxLength")));
			this.m_otxti_rr68727.Multiline = ((bool)(resources.GetObject("m_otxti_rr68727.Multiline")));
			this.m_otxti_rr68727.Name = "m_otxti_rr68727";
			this.m_otxti_rr68727.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68727.PasswordChar")));
			this.m_otxti_rr68727.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68727.RightToLeft")));
			this.m_otxti_rr68727.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68727.ScrollBars")));
			this.m_otxti_rr68727.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68727.Size")));
			this.m_otxti_rr68727.TabIndex = ((int)(resources.GetObject("m_otxti_rr68727.TabIndex")));
			this.m_otxti_rr68727.Text = resources.GetString("m_otxti_rr68727.Text");
			this.m_otxti_rr68727.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68727.TextAlign")));
			this.m_otxti_rr68727.Visible = ((bool)(resources.GetObject("m_otxti_rr68727.Visible")));
			this.m_otxti_rr68727.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68727.WordWrap")));
			// 
			// m_otxti_rr68719
			// 
			this.m_otxti_rr68719.AccessibleDescription = resources.GetString("m_otxti_rr68719.AccessibleDescription");
			this.m_otxti_rr68719.AccessibleName = resources.GetString("m_otxti_rr68719.AccessibleName");
			this.m_otxti_rr68719.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68719.Anchor")));
			this.m_otxti_rr68719.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68719.AutoSize")));
			this.m_otxti_rr68719.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68719.BackgroundImage")));
			this.m_otxti_rr68719.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68719.Dock")));
			this.m_otxti_rr68719.Enabled = ((bool)(resources.GetObject("m_otxti_rr68719.Enabled")));
			this.m_otxti_rr68719.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68719.Font")));
			this.m_otxti_rr68719.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68719.ImeMode")));
			this.m_otxti_rr68719.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68719.Location")));
			this.m_otxti_rr68719.MaxLength = ((int)(resources.GetObject("m_otxti_rr68719.MaxLength")));
			this.m_otxti_rr68719.Multiline = ((bool)(resources.GetObject("m_otxti_rr68719.Multiline")));
			this.m_otxti_rr68719.Name = "m_otxti_rr68719";
			this.m_otxti_rr68719.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68719.PasswordChar")));
			this.m_otxti_rr68719.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68719.RightToLeft")));
			this.m_otxti_rr68719.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68719.ScrollBars")));
			this.m_otxti_rr68719.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68719.Size")));
			this.m_otxti_rr68719.TabIndex = ((int)(resources.GetObject("m_otxti_rr68719.TabIndex")));
			this.m_otxti_rr68719.Text = resources.GetString("m_otxti_rr68719.Text");
			this.m_otxti_rr68719.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68719.TextAlign")));
			this.m_otxti_rr68719.Visible = ((bool)(resources.GetObject("m_otxti_rr68719.Visible")));
			this.m_otxti_rr68719.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68719.WordWrap")));
			// 
			// m_otxti_rr68718
			// 
			this.m_otxti_rr68718.AccessibleDescription = resources.GetString("m_otxti_rr68718.AccessibleDescription");
			this.m_otxti_rr68718.AccessibleName = resources.GetString("m_otxti_rr68718.AccessibleName");
			this.m_otxti_rr68718.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68718.Anchor")));
			this.m_otxti_rr68718.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68718.AutoSize")));
			this.m_otxti_rr68718.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68718.BackgroundImage")));
			this.m_otxti_rr68718.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68718.Dock")));
			this.m_otxti_rr68718.Enabled = ((bool)(resources.GetObject("m_otxti_rr68718.Enabled")));
			this.m_otxti_rr68718.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68718.Font")));
			this.m_otxti_rr68718.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68718.ImeMode")));
			this.m_otxti_rr68718.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68718.Location")));
			this.m_otxti_rr68718.MaxLength = ((int)(resources.GetObject("m_otxti_rr68718.MaxLength")));
			this.m_otxti_rr68718.Multiline = ((bool)(resources.GetObject("m_otxti_rr68718.Multiline")));
			this.m_otxti_rr68718.Name = "m_otxti_rr68718";
			this.m_otxti_rr68718.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68718.PasswordChar")));
			this.m_otxti_rr68718.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68718.RightToLeft")));
			this.m_otxti_rr68718.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68718.ScrollBars")));
			this.m_otxti_rr68718.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68718.Size")));
			this.m_otxti_rr68718.TabIndex = ((int)(resources.GetObject("m_otxti_rr68718.TabIndex")));
			this.m_otxti_rr68718.Text = resources.GetString("m_otxti_rr68718.Text");
			this.m_otxti_rr68718.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68718.TextAlign")));
			this.m_otxti_rr68718.Visible = ((bool)(resources.GetObject("m_otxti_rr68718.Visible")));
			this.m_otxti_rr68718.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68718.WordWrap")));
			// 
			// m_otxti_rr68717
			// 
			this.m_otxti_rr68717.AccessibleDescription = resources.GetString("m_otxti_rr68717.AccessibleDescription");
			this.m_otxti_rr68717.AccessibleName = resources.GetString("m_otxti_rr68717.AccessibleName");
			this.m_otxti_rr68717.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68717.Anchor")));
			this.m_otxti_rr68717.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68717.AutoSize")));
			this.m_otxti_rr68717.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68717.BackgroundImage")));
			this.m_otxti_rr68717.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68717.Dock")));
			this.m_otxti_rr68717.Enabled = ((bool)(resources.GetObject("m_otxti_rr68717.Enabled")));
			this.m_otxti_rr68717.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68717.Font")));
			this.m_otxti_rr68717.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68717.ImeMode")));
			this.m_otxti_rr68717.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68717.Location")));
			this.m_otxti_rr68717.MaxLength = ((int)(resources.GetObject("m_otxti_rr68717.MaxLength")));
			this.m_otxti_rr68717.Multiline = ((bool)(resources.GetObject("m_otxti_rr68717.Multiline")));
			this.m_otxti_rr68717.Name = "m_otxti_rr68717";
			this.m_otxti_rr68717.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68717.PasswordChar")));
			this.m_otxti_rr68717.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68717.RightToLeft")));
			this.m_otxti_rr68717.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68717.ScrollBars")));
			this.m_otxti_rr68717.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68717.Size")));
			this.m_otxti_rr68717.TabIndex = ((int)(resources.GetObject("m_otxti_rr68717.TabIndex")));
			this.m_otxti_rr68717.Text = resources.GetString("m_otxti_rr68717.Text");
			this.m_otxti_rr68717.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68717.TextAlign")));
			this.m_otxti_rr68717.Visible = ((bool)(resources.GetObject("m_otxti_rr68717.Visible")));
			this.m_otxti_rr68717.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68717.WordWrap")));
			// 
			// m_otxti_rr68716
			// 
			this.m_otxti_rr68716.AccessibleDescription = resources.GetString("m_otxti_rr68716.AccessibleDescription");
			this.m_otxti_rr68716.AccessibleName = resources.GetString("m_otxti_rr68716.AccessibleName");
			this.m_otxti_rr68716.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68716.Anchor")));
			this.m_otxti_rr68716.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68716.AutoSize")));
			this.m_otxti_rr68716.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68716.BackgroundImage")));
			this.m_otxti_rr68716.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68716.Dock")));
			this.m_otxti_rr68716.Enabled = ((bool)(resources.GetObject("m_otxti_rr68716.Enabled")));
			this.m_otxti_rr68716.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68716.Font")));
			this.m_otxti_rr68716.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68716.ImeMode")));
			this.m_otxti_rr68716.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68716.Location")));
			this.m_otxti_rr68716.MaxLength = ((int)(resources.GetObject("m_otxti_rr68716.MaxLength")));
			this.m_otxti_rr68716.Multiline = ((bool)(resources.GetObject("m_otxti_rr68716.Multiline")));
			this.m_otxti_rr68716.Name = "m_otxti_rr68716";
			this.m_otxti_rr68716.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68716.PasswordChar")));
			this.m_otxti_rr68716.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68716.RightToLeft")));
			this.m_otxti_rr68716.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68716.ScrollBars")));
			this.m_otxti_rr68716.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68716.Size")));
			this.m_otxti_rr68716.TabIndex = ((int)(resources.GetObject("m_otxti_rr68716.TabIndex")));
			this.m_otxti_rr68716.Text = resources.GetString("m_otxti_rr68716.Text");
			this.m_otxti_rr68716.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68716.TextAlign")));
			this.m_otxti_rr68716.Visible = ((bool)(resources.GetObject("m_otxti_rr68716.Visible")));
			this.m_otxti_rr68716.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68716.WordWrap")));
			// 
			// m_otxti_rr68715
			// 
			this.m_otxti_rr68715.AccessibleDescription = resources.GetString("m_otxti_rr68715.AccessibleDescription");
			this.m_otxti_rr68715.AccessibleName = resources.GetString("m_otxti_rr68715.AccessibleName");
			this.m_otxti_rr68715.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68715.Anchor")));
			this.m_otxti_rr68715.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68715.AutoSize")));
			this.m_otxti_rr68715.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68715.BackgroundImage")));
			this.m_otxti_rr68715.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68715.Dock")));
			this.m_otxti_rr68715.Enabled = ((bool)(resources.GetObject("m_otxti_rr68715.Enabled")));
			this.m_otxti_rr68715.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68715.Font")));
			this.m_otxti_rr68715.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68715.ImeMode")));
			this.m_otxti_rr68715.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68715.Location")));
			this.m_otxti_rr68715.MaxLength = ((int)(resources.GetObject("m_otxti_rr68715.MaxLength")));
			this.m_otxti_rr68715.Multiline = ((bool)(resources.GetObject("m_otxti_rr68715.Multiline")));
			this.m_otxti_rr68715.Name = "m_otxti_rr68715";
			this.m_otxti_rr68715.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68715.PasswordChar")));
			this.m_otxti_rr68715.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68715.RightToLeft")));
			this.m_otxti_rr68715.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68715.ScrollBars")));
			this.m_otxti_rr68715.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68715.Size")));
			this.m_otxti_rr68715.TabIndex = ((int)(resources.GetObject("m_otxti_rr68715.TabIndex")));
			this.m_otxti_rr68715.Text = resources.GetString("m_otxti_rr68715.Text");
			this.m_otxti_rr68715.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68715.TextAlign")));
			this.m_otxti_rr68715.Visible = ((bool)(resources.GetObject("m_otxti_rr68715.Visible")));
			this.m_otxti_rr68715.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68715.WordWrap")));
			// 
			// m_otxti_rr68714
			// 
			this.m_otxti_rr68714.AccessibleDescription = resources.GetString("m_otxti_rr68714.AccessibleDescription");
			this.m_otxti_rr68714.AccessibleName = resources.GetString("m_otxti_rr68714.AccessibleName");
			this.m_otxti_rr68714.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68714.Anchor")));
			this.m_otxti_rr68714.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68714.AutoSize")));
			this.m_otxti_rr68714.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68714.BackgroundImage")));
			this.m_otxti_rr68714.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68714.Dock")));
			this.m_otxti_rr68714.Enabled = ((bool)(resources.GetObject("m_otxti_rr68714.Enabled")));
			this.m_otxti_rr68714.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68714.Font")));
			this.m_otxti_rr68714.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68714.ImeMode")));
			this.m_otxti_rr68714.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68714.Location")));
			this.m_otxti_rr68714.MaxLength = ((int)(resources.GetObject("m_otxti_rr68714.MaxLength")));
			this.m_otxti_rr68714.Multiline = ((bool)(resources.GetObject("m_otxti_rr68714.Multiline")));
			this.m_otxti_rr68714.Name = "m_otxti_rr68714";
			this.m_otxti_rr68714.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68714.PasswordChar")));
			this.m_otxti_rr68714.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68714.RightToLeft")));
			this.m_otxti_rr68714.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68714.ScrollBars")));
			this.m_otxti_rr68714.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68714.Size")));
			this.m_otxti_rr68714.TabIndex = ((int)(resources.GetObject("m_otxti_rr68714.TabIndex")));
			this.m_otxti_rr68714.Text = resources.GetString("m_otxti_rr68714.Text");
			this.m_otxti_rr68714.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68714.TextAlign")));
			this.m_otxti_rr68714.Visible = ((bool)(resources.GetObject("m_otxti_rr68714.Visible")));
			this.m_otxti_rr68714.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68714.WordWrap")));
			// 
			// m_otxti_rr68713
			// 
			this.m_otxti_rr68713.AccessibleDescription = resources.GetString("m_otxti_rr68713.AccessibleDescription");
			this.m_otxti_rr68713.AccessibleName = resources.GetString("m_otxti_rr68713.AccessibleName");
			this.m_otxti_rr68713.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68713.Anchor")));
			this.m_otxti_rr68713.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68713.AutoSize")));
			this.m_otxti_rr68713.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68713.BackgroundImage")));
			this.m_otxti_rr68713.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68713.Dock")));
			this.m_otxti_rr68713.Enabled = ((bool)(resources.GetObject("m_otxti_rr68713.Enabled")));
			this.m_otxti_rr68713.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68713.Font")));
			this.m_otxti_rr68713.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68713.ImeMode")));
			this.m_otxti_rr68713.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68713.Location")));
			this.m_otxti_rr68713.MaxLength = ((int)(resources.GetObject("m_otxti_rr68713.MaxLength")));
			this.m_otxti_rr68713.Multiline = ((bool)(resources.GetObject("m_otxti_rr68713.Multiline")));
			this.m_otxti_rr68713.Name = "m_otxti_rr68713";
			this.m_otxti_rr68713.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68713.PasswordChar")));
			this.m_otxti_rr68713.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68713.RightToLeft")));
			this.m_otxti_rr68713.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68713.ScrollBars")));
			this.m_otxti_rr68713.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68713.Size")));
			this.m_otxti_rr68713.TabIndex = ((int)(resources.GetObject("m_otxti_rr68713.TabIndex")));
			this.m_otxti_rr68713.Text = resources.GetString("m_otxti_rr68713.Text");
			this.m_otxti_rr68713.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68713.TextAlign")));
			this.m_otxti_rr68713.Visible = ((bool)(resources.GetObject("m_otxti_rr68713.Visible")));
			this.m_otxti_rr68713.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68713.WordWrap")));
			// 
			// m_otxti_rr68712
			// 
			this.m_otxti_rr68712.AccessibleDescription = resources.GetString("m_otxti_rr68712.AccessibleDescription");
			this.m_otxti_rr68712.AccessibleName = resources.GetString("m_otxti_rr68712.AccessibleName");
			this.m_otxti_rr68712.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68712.Anchor")));
			this.m_otxti_rr68712.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68712.AutoSize")));
			this.m_otxti_rr68712.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68712.BackgroundImage")));
			this.m_otxti_rr68712.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68712.Dock")));
			this.m_otxti_rr68712.Enabled = ((bool)(resources.GetObject("m_otxti_rr68712.Enabled")));
			this.m_otxti_rr68712.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68712.Font")));
			this.m_otxti_rr68712.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68712.ImeMode")));
			this.m_otxti_rr68712.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68712.Location")));
			this.m_otxti_rr68712.MaxLength = ((int)(resources.GetObject("m_otxti_rr68712.MaxLength")));
			this.m_otxti_rr68712.Multiline = ((bool)(resources.GetObject("m_otxti_rr68712.Multiline")));
			this.m_otxti_rr68712.Name = "m_otxti_rr68712";
			this.m_otxti_rr68712.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68712.PasswordChar")));
			this.m_otxti_rr68712.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68712.RightToLeft")));
			this.m_otxti_rr68712.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68712.ScrollBars")));
			this.m_otxti_rr68712.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68712.Size")));
			this.m_otxti_rr68712.TabIndex = ((int)(resources.GetObject("m_otxti_rr68712.TabIndex")));
			this.m_otxti_rr68712.Text = resources.GetString("m_otxti_rr68712.Text");
			this.m_otxti_rr68712.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68712.TextAlign")));
			this.m_otxti_rr68712.Visible = ((bool)(resources.GetObject("m_otxti_rr68712.Visible")));
			this.m_otxti_rr68712.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68712.WordWrap")));
			// 
			// m_otxti_rr68711
			// 
			this.m_otxti_rr68711.AccessibleDescription = resources.GetString("m_otxti_rr68711.AccessibleDescription");
			this.m_otxti_rr68711.AccessibleName = resources.GetString("m_otxti_rr68711.AccessibleName");
			this.m_otxti_rr68711.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68711.Anchor")));
			this.m_otxti_rr68711.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68711.AutoSize")));
			this.m_otxti_rr68711.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68711.BackgroundImage")));
			this.m_otxti_rr68711.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68711.Dock")));
			this.m_otxti_rr68711.Enabled = ((bool)(resources.GetObject("m_otxti_rr68711.Enabled")));
			this.m_otxti_rr68711.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68711.Font")));
			this.m_otxti_rr68711.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68711.ImeMode")));
			this.m_otxti_rr68711.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68711.Location")));
			this.m_otxti_rr68711.MaxLength = ((int)(resources.GetObject("m_otxti_rr68711.MaxLength")));
			this.m_otxti_rr68711.Multiline = ((bool)(resources.GetObject("m_otxti_rr68711.Multiline")));
			this.m_otxti_rr68711.Name = "m_otxti_rr68711";
			this.m_otxti_rr68711.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68711.PasswordChar")));
			this.m_otxti_rr68711.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68711.RightToLeft")));
			this.m_otxti_rr68711.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68711.ScrollBars")));
			this.m_otxti_rr68711.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68711.Size")));
			this.m_otxti_rr68711.TabIndex = ((int)(resources.GetObject("m_otxti_rr68711.TabIndex")));
			this.m_otxti_rr68711.Text = resources.GetString("m_otxti_rr68711.Text");
			this.m_otxti_rr68711.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68711.TextAlign")));
			this.m_otxti_rr68711.Visible = ((bool)(resources.GetObject("m_otxti_rr68711.Visible")));
			this.m_otxti_rr68711.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68711.WordWrap")));
			// 
			// m_otxti_rr68710
			// 
			this.m_otxti_rr68710.AccessibleDescription = resources.GetString("m_otxti_rr68710.AccessibleDescription");
			this.m_otxti_rr68710.AccessibleName = resources.GetString("m_otxti_rr68710.AccessibleName");
			this.m_otxti_rr68710.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68710.Anchor")));
			this.m_otxti_rr68710.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68710.AutoSize")));
			this.m_otxti_rr68710.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68710.BackgroundImage")));
			this.m_otxti_rr68710.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68710.Dock")));
			this.m_otxti_rr68710.Enabled = ((bool)(resources.GetObject("m_otxti_rr68710.Enabled")));
			this.m_otxti_rr68710.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68710.Font")));
			this.m_otxti_rr68710.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68710.ImeMode")));
			this.m_otxti_rr68710.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68710.Location")));
			this.m_otxti_rr68710.MaxLength = ((int)(resources.GetObject("m_otxti_rr68710.MaxLength")));
			this.m_otxti_rr68710.Multiline = ((bool)(resources.GetObject("m_otxti_rr68710.Multiline")));
			this.m_otxti_rr68710.Name = "m_otxti_rr68710";
			this.m_otxti_rr68710.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68710.PasswordChar")));
			this.m_otxti_rr68710.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68710.RightToLeft")));
			this.m_otxti_rr68710.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68710.ScrollBars")));
			this.m_otxti_rr68710.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68710.Size")));
			this.m_otxti_rr68710.TabIndex = ((int)(resources.GetObject("m_otxti_rr68710.TabIndex")));
			this.m_otxti_rr68710.Text = resources.GetString("m_otxti_rr68710.Text");
			this.m_otxti_rr68710.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68710.TextAlign")));
			this.m_otxti_rr68710.Visible = ((bool)(resources.GetObject("m_otxti_rr68710.Visible")));
			this.m_otxti_rr68710.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68710.WordWrap")));
			// 
			// m_otxti_rr68709
			// 
			this.m_otxti_rr68709.AccessibleDescription = resources.GetString("m_otxti_rr68709.AccessibleDescription");
			this.m_otxti_rr68709.AccessibleName = resources.GetString("m_otxti_rr68709.AccessibleName");
			this.m_otxti_rr68709.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68709.Anchor")));
			this.m_otxti_rr68709.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68709.AutoSize")));
			this.m_otxti_rr68709.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68709.BackgroundImage")));
			this.m_otxti_rr68709.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68709.Dock")));
			this.m_otxti_rr68709.Enabled = ((bool)(resources.GetObject("m_otxti_rr68709.Enabled")));
			this.m_otxti_rr68709.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68709.Font")));
			this.m_otxti_rr68709.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68709.ImeMode")));
			this.m_otxti_rr68709.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68709.Location")));
			this.m_otxti_rr68709.MaxLength = ((int)(resources.GetObject("m_otxti_rr68709.MaxLength")));
			this.m_otxti_rr68709.Multiline = ((bool)(resources.GetObject("m_otxti_rr68709.Multiline")));
			this.m_otxti_rr68709.Name = "m_otxti_rr68709";
			this.m_otxti_rr68709.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68709.PasswordChar")));
			this.m_otxti_rr68709.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68709.RightToLeft")));
			this.m_otxti_rr68709.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68709.ScrollBars")));
			this.m_otxti_rr68709.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68709.Size")));
			this.m_otxti_rr68709.TabIndex = ((int)(resources.GetObject("m_otxti_rr68709.TabIndex")));
			this.m_otxti_rr68709.Text = resources.GetString("m_otxti_rr68709.Text");
			this.m_otxti_rr68709.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68709.TextAlign")));
			this.m_otxti_rr68709.Visible = ((bool)(resources.GetObject("m_otxti_rr68709.Visible")));
			this.m_otxti_rr68709.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68709.WordWrap")));
			// 
			// m_otxti_rr68708
			// 
			this.m_otxti_rr68708.AccessibleDescription = resources.GetString("m_otxti_rr68708.AccessibleDescription");
			this.m_otxti_rr68708.AccessibleName = resources.GetString("m_otxti_rr68708.AccessibleName");
			this.m_otxti_rr68708.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68708.Anchor")));
			this.m_otxti_rr68708.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68708.AutoSize")));
			this.m_otxti_rr68708.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68708.BackgroundImage")));
			this.m_otxti_rr68708.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68708.Dock")));
			this.m_otxti_rr68708.Enabled = ((bool)(resources.GetObject("m_otxti_rr68708.Enabled")));
			this.m_otxti_rr68708.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68708.Font")));
			this.m_otxti_rr68708.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68708.ImeMode")));
			this.m_otxti_rr68708.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68708.Location")));
			this.m_otxti_rr68708.MaxLength = ((int)(resources.GetObject("m_otxti_rr68708.MaxLength")));
			this.m_otxti_rr68708.Multiline = ((bool)(resources.GetObject("m_otxti_rr68708.Multiline")));
			this.m_otxti_rr68708.Name = "m_otxti_rr68708";
			this.m_otxti_rr68708.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68708.PasswordChar")));
			this.m_otxti_rr68708.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68708.RightToLeft")));
			this.m_otxti_rr68708.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68708.ScrollBars")));
			this.m_otxti_rr68708.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68708.Size")));
			this.m_otxti_rr68708.TabIndex = ((int)(resources.GetObject("m_otxti_rr68708.TabIndex")));
			this.m_otxti_rr68708.Text = resources.GetString("m_otxti_rr68708.Text");
			this.m_otxti_rr68708.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68708.TextAlign")));
			this.m_otxti_rr68708.Visible = ((bool)(resources.GetObject("m_otxti_rr68708.Visible")));
			this.m_otxti_rr68708.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68708.WordWrap")));
			// 
			// m_otxti_rr68707
			// 
			this.m_otxti_rr68707.AccessibleDescription = resources.GetString("m_otxti_rr68707.AccessibleDescription");
			this.m_otxti_rr68707.AccessibleName = resources.GetString("m_otxti_rr68707.AccessibleName");
			this.m_otxti_rr68707.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68707.Anchor")));
			this.m_otxti_rr68707.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68707.AutoSize")));
			this.m_otxti_rr68707.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68707.BackgroundImage")));
			this.m_otxti_rr68707.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68707.Dock")));
			this.m_otxti_rr68707.Enabled = ((bool)(resources.GetObject("m_otxti_rr68707.Enabled")));
			this.m_otxti_rr68707.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68707.Font")));
			this.m_otxti_rr68707.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68707.ImeMode")));
			this.m_otxti_rr68707.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68707.Location")));
			this.m_otxti_rr68707.MaxLength = ((int)(resources.GetObject("m_otxti_rr68707.MaxLength")));
			this.m_otxti_rr68707.Multiline = ((bool)(resources.GetObject("m_otxti_rr68707.Multiline")));
			this.m_otxti_rr68707.Name = "m_otxti_rr68707";
			this.m_otxti_rr68707.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68707.PasswordChar")));
			this.m_otxti_rr68707.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68707.RightToLeft")));
			this.m_otxti_rr68707.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68707.ScrollBars")));
			this.m_otxti_rr68707.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68707.Size")));
			this.m_otxti_rr68707.TabIndex = ((int)(resources.GetObject("m_otxti_rr68707.TabIndex")));
			this.m_otxti_rr68707.Text = resources.GetString("m_otxti_rr68707.Text");
			this.m_otxti_rr68707.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68707.TextAlign")));
			this.m_otxti_rr68707.Visible = ((bool)(resources.GetObject("m_otxti_rr68707.Visible")));
			this.m_otxti_rr68707.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68707.WordWrap")));
			// 
			// m_otxti_rr68706
			// 
			this.m_otxti_rr68706.AccessibleDescription = resources.GetString("m_otxti_rr68706.AccessibleDescription");
			this.m_otxti_rr68706.AccessibleName = resources.GetString("m_otxti_rr68706.AccessibleName");
			this.m_otxti_rr68706.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68706.Anchor")));
			this.m_otxti_rr68706.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68706.AutoSize")));
			this.m_otxti_rr68706.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68706.BackgroundImage")));
			this.m_otxti_rr68706.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68706.Dock")));
			this.m_otxti_rr68706.Enabled = ((bool)(resources.GetObject("m_otxti_rr68706.Enabled")));
			this.m_otxti_rr68706.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68706.Font")));
			this.m_otxti_rr68706.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68706.ImeMode")));
			this.m_otxti_rr68706.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68706.Location")));
			this.m_otxti_rr68706.MaxLength = ((int)(resources.GetObject("m_otxti_rr68706.MaxLength")));
			this.m_otxti_rr68706.Multiline = ((bool)(resources.GetObject("m_otxti_rr68706.Multiline")));
			this.m_otxti_rr68706.Name = "m_otxti_rr68706";
			this.m_otxti_rr68706.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68706.PasswordChar")));
			this.m_otxti_rr68706.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68706.RightToLeft")));
			this.m_otxti_rr68706.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68706.ScrollBars")));
			this.m_otxti_rr68706.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68706.Size")));
			this.m_otxti_rr68706.TabIndex = ((int)(resources.GetObject("m_otxti_rr68706.TabIndex")));
			this.m_otxti_rr68706.Text = resources.GetString("m_otxti_rr68706.Text");
			this.m_otxti_rr68706.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68706.TextAlign")));
			this.m_otxti_rr68706.Visible = ((bool)(resources.GetObject("m_otxti_rr68706.Visible")));
			this.m_otxti_rr68706.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68706.WordWrap")));
			// 
			// m_otxti_rr68705
			// 
			this.m_otxti_rr68705.AccessibleDescription = resources.GetString("m_otxti_rr68705.AccessibleDescription");
			this.m_otxti_rr68705.AccessibleName = resources.GetString("m_otxti_rr68705.AccessibleName");
			this.m_otxti_rr68705.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68705.Anchor")));
			this.m_otxti_rr68705.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68705.AutoSize")));
			this.m_otxti_rr68705.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68705.BackgroundImage")));
			this.m_otxti_rr68705.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68705.Dock")));
			this.m_otxti_rr68705.Enabled = ((bool)(resources.GetObject("m_otxti_rr68705.Enabled")));
			this.m_otxti_rr68705.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68705.Font")));
			this.m_otxti_rr68705.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68705.ImeMode")));
			this.m_otxti_rr68705.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68705.Location")));
			this.m_otxti_rr68705.MaxLength = ((int)(resources.GetObject("m_otxti_rr68705.MaxLength")));
			this.m_otxti_rr68705.Multiline = ((bool)(resources.GetObject("m_otxti_rr68705.Multiline")));
			this.m_otxti_rr68705.Name = "m_otxti_rr68705";
			this.m_otxti_rr68705.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68705.PasswordChar")));
			this.m_otxti_rr68705.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68705.RightToLeft")));
			this.m_otxti_rr68705.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68705.ScrollBars")));
			this.m_otxti_rr68705.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68705.Size")));
			this.m_otxti_rr68705.TabIndex = ((int)(resources.GetObject("m_otxti_rr68705.TabIndex")));
			this.m_otxti_rr68705.Text = resources.GetString("m_otxti_rr68705.Text");
			this.m_otxti_rr68705.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68705.TextAlign")));
			this.m_otxti_rr68705.Visible = ((bool)(resources.GetObject("m_otxti_rr68705.Visible")));
			this.m_otxti_rr68705.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68705.WordWrap")));
			// 
			// m_otxti_rr68704
			// 
			this.m_otxti_rr68704.AccessibleDescription = resources.GetString("m_otxti_rr68704.AccessibleDescription");
			this.m_otxti_rr68704.AccessibleName = resources.GetString("m_otxti_rr68704.AccessibleName");
			this.m_otxti_rr68704.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68704.Anchor")));
			this.m_otxti_rr68704.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68704.AutoSize")));
			this.m_otxti_rr68704.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68704.BackgroundImage")));
			this.m_otxti_rr68704.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68704.Dock")));
			this.m_otxti_rr68704.Enabled = ((bool)(resources.GetObject("m_otxti_rr68704.Enabled")));
			this.m_otxti_rr68704.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68704.Font")));
			this.m_otxti_rr68704.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68704.ImeMode")));
			this.m_otxti_rr68704.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68704.Location")));
			this.m_otxti_rr68704.MaxLength = ((int)(resources.GetObject("m_otxti_rr68704.MaxLength")));
			this.m_otxti_rr68704.Multiline = ((bool)(resources.GetObject("m_otxti_rr68704.Multiline")));
			this.m_otxti_rr68704.Name = "m_otxti_rr68704";
			this.m_otxti_rr68704.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68704.PasswordChar")));
			this.m_otxti_rr68704.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68704.RightToLeft")));
			this.m_otxti_rr68704.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68704.ScrollBars")));
			this.m_otxti_rr68704.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68704.Size")));
			this.m_otxti_rr68704.TabIndex = ((int)(resources.GetObject("m_otxti_rr68704.TabIndex")));
			this.m_otxti_rr68704.Text = resources.GetString("m_otxti_rr68704.Text");
			this.m_otxti_rr68704.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68704.TextAlign")));
			this.m_otxti_rr68704.Visible = ((bool)(resources.GetObject("m_otxti_rr68704.Visible")));
			this.m_otxti_rr68704.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68704.WordWrap")));
			// 
			// m_otxti_rr68703
			// 
			this.m_otxti_rr68703.AccessibleDescription = resources.GetString("m_otxti_rr68703.AccessibleDescription");
			this.m_otxti_rr68703.AccessibleName = resources.GetString("m_otxti_rr68703.AccessibleName");
			this.m_otxti_rr68703.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68703.Anchor")));
			this.m_otxti_rr68703.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68703.AutoSize")));
			this.m_otxti_rr68703.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68703.BackgroundImage")));
			this.m_otxti_rr68703.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68703.Dock")));
			this.m_otxti_rr68703.Enabled = ((bool)(resources.GetObject("m_otxti_rr68703.Enabled")));
			this.m_otxti_rr68703.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68703.Font")));
			this.m_otxti_rr68703.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68703.ImeMode")));
			this.m_otxti_rr68703.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68703.Location")));
			this.m_otxti_rr68703.MaxLength = ((int)(resources.GetObject("m_otxti_rr68703.MaxLength")));
			this.m_otxti_rr68703.Multiline = ((bool)(resources.GetObject("m_otxti_rr68703.Multiline")));
			this.m_otxti_rr68703.Name = "m_otxti_rr68703";
			this.m_otxti_rr68703.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68703.PasswordChar")));
			this.m_otxti_rr68703.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68703.RightToLeft")));
			this.m_otxti_rr68703.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68703.ScrollBars")));
			this.m_otxti_rr68703.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68703.Size")));
			this.m_otxti_rr68703.TabIndex = ((int)(resources.GetObject("m_otxti_rr68703.TabIndex")));
			this.m_otxti_rr68703.Text = resources.GetString("m_otxti_rr68703.Text");
			this.m_otxti_rr68703.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68703.TextAlign")));
			this.m_otxti_rr68703.Visible = ((bool)(resources.GetObject("m_otxti_rr68703.Visible")));
			this.m_otxti_rr68703.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68703.WordWrap")));
			// 
			// m_olbl_rr68703
			// 
			this.m_olbl_rr68703.AccessibleDescription = resources.GetString("m_olbl_rr68703.AccessibleDescription");
			this.m_olbl_rr68703.AccessibleName = resources.GetString("m_olbl_rr68703.AccessibleName");
			this.m_olbl_rr68703.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68703.Anchor")));
			this.m_olbl_rr68703.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68703.AutoSize")));
			this.m_olbl_rr68703.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68703.Dock")));
			this.m_olbl_rr68703.Enabled = ((bool)(resources.GetObject("m_olbl_rr68703.Enabled")));
			this.m_olbl_rr68703.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68703.Font")));
			this.m_olbl_rr68703.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68703.Image")));
			this.m_olbl_rr68703.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68703.ImageAlign")));
			this.m_olbl_rr68703.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68703.ImageIndex")));
			this.m_olbl_rr68703.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68703.ImeMode")));
			this.m_olbl_rr68703.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68703.Location")));
			this.m_olbl_rr68703.Name = "m_olbl_rr68703";
			this.m_olbl_rr68703.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68703.RightToLeft")));
			this.m_olbl_rr68703.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68703.Size")));
			this.m_olbl_rr68703.TabIndex = ((int)(resources.GetObject("m_olbl_rr68703.TabIndex")));
			this.m_olbl_rr68703.Text = resources.GetString("m_olbl_rr68703.Text");
			this.m_olbl_rr68703.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68703.TextAlign")));
			this.m_olbl_rr68703.Visible = ((bool)(resources.GetObject("m_olbl_rr68703.Visible")));
			// 
			// m_otxti_rr68702
			// 
			this.m_otxti_rr68702.AccessibleDescription = resources.GetString("m_otxti_rr68702.AccessibleDescription");
			this.m_otxti_rr68702.AccessibleName = resources.GetString("m_otxti_rr68702.AccessibleName");
			this.m_otxti_rr68702.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68702.Anchor")));
			this.m_otxti_rr68702.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68702.AutoSize")));
			this.m_otxti_rr68702.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68702.BackgroundImage")));
			this.m_otxti_rr68702.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68702.Dock")));
			this.m_otxti_rr68702.Enabled = ((bool)(resources.GetObject("m_otxti_rr68702.Enabled")));
			this.m_otxti_rr68702.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68702.Font")));
			this.m_otxti_rr68702.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68702.ImeMode")));
			this.m_otxti_rr68702.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68702.Location")));
			this.m_otxti_rr68702.MaxLength = ((int)(resources.GetObject("m_otxti_rr68702.MaxLength")));
			this.m_otxti_rr68702.Multiline = ((bool)(resources.GetObject("m_otxti_rr68702.Multiline")));
			this.m_otxti_rr68702.Name = "m_otxti_rr68702";
			this.m_otxti_rr68702.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68702.PasswordChar")));
			this.m_otxti_rr68702.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68702.RightToLeft")));
			this.m_otxti_rr68702.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68702.ScrollBars")));
			this.m_otxti_rr68702.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68702.Size")));
			this.m_otxti_rr68702.TabIndex = ((int)(resources.GetObject("m_otxti_rr68702.TabIndex")));
			this.m_otxti_rr68702.Text = resources.GetString("m_otxti_rr68702.Text");
			this.m_otxti_rr68702.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68702.TextAlign")));
			this.m_otxti_rr68702.Visible = ((bool)(resources.GetObject("m_otxti_rr68702.Visible")));
			this.m_otxti_rr68702.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68702.WordWrap")));
			// 
			// m_olbl_rr68702
			// 
			this.m_olbl_rr68702.AccessibleDescription = resources.GetString("m_olbl_rr68702.AccessibleDescription");
			this.m_olbl_rr68702.AccessibleName = resources.GetString("m_olbl_rr68702.AccessibleName");
			this.m_olbl_rr68702.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68702.Anchor")));
			this.m_olbl_rr68702.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68702.AutoSize")));
			this.m_olbl_rr68702.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68702.Dock")));
			this.m_olbl_rr68702.Enabled = ((bool)(resources.GetObject("m_olbl_rr68702.Enabled")));
			this.m_olbl_rr68702.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68702.Font")));
			this.m_olbl_rr68702.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68702.Image")));
			this.m_olbl_rr68702.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68702.ImageAlign")));
			this.m_olbl_rr68702.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68702.ImageIndex")));
			this.m_olbl_rr68702.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68702.ImeMode")));
			this.m_olbl_rr68702.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68702.Location")));
			this.m_olbl_rr68702.Name = "m_olbl_rr68702";
			this.m_olbl_rr68702.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68702.RightToLeft")));
			this.m_olbl_rr68702.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68702.Size")));
			this.m_olbl_rr68702.TabIndex = ((int)(resources.GetObject("m_olbl_rr68702.TabIndex")));
			this.m_olbl_rr68702.Text = resources.GetString("m_olbl_rr68702.Text");
			this.m_olbl_rr68702.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68702.TextAlign")));
			this.m_olbl_rr68702.Visible = ((bool)(resources.GetObject("m_olbl_rr68702.Visible")));
			// 
			// m_olbl_Information
			// 
			this.m_olbl_Information.AccessibleDescription = resources.GetString("m_olbl_Information.AccessibleDescription");
			this.m_olbl_Information.AccessibleName = resources.GetString("m_olbl_Information.AccessibleName");
			this.m_olbl_Information.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Information.Anchor")));
			this.m_olbl_Information.AutoSize = ((bool)(resources.GetObject("m_olbl_Information.AutoSize")));
			this.m_olbl_Information.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Information.Dock")));
			this.m_olbl_Information.Enabled = ((bool)(resources.GetObject("m_olbl_Information.Enabled")));
			this.m_olbl_Information.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Information.Font")));
			this.m_olbl_Information.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Information.Image")));
			this.m_olbl_Information.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Information.ImageAlign")));
			this.m_olbl_Information.ImageIndex = ((int)(resources.GetObject("m_olbl_Information.ImageIndex")));
			this.m_olbl_Information.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Information.ImeMode")));
			this.m_olbl_Information.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Information.Location")));
			this.m_olbl_Information.Name = "m_olbl_Information";
			this.m_olbl_Information.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Information.RightToLeft")));
			this.m_olbl_Information.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Information.Size")));
			this.m_olbl_Information.TabIndex = ((int)(resources.GetObject("m_olbl_Information.TabIndex")));
			this.m_olbl_Information.Text = resources.GetString("m_olbl_Information.Text");
			this.m_olbl_Information.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Information.TextAlign")));
			this.m_olbl_Information.Visible = ((bool)(resources.GetObject("m_olbl_Information.Visible")));
			// 
			// m_ogrp_Hint
			// 
			this.m_ogrp_Hint.AccessibleDescription = resources.GetString("m_ogrp_Hint.AccessibleDescription");
			this.m_ogrp_Hint.AccessibleName = resources.GetString("m_ogrp_Hint.AccessibleName");
			this.m_ogrp_Hint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Hint.Anchor")));
			this.m_ogrp_Hint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Hint.BackgroundImage")));
			this.m_ogrp_Hint.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.m_olbl_Information});
			this.m_ogrp_Hint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Hint.Dock")));
			this.m_ogrp_Hint.Enabled = ((bool)(resources.GetObject("m_ogrp_Hint.Enabled")));
			this.m_ogrp_Hint.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Hint.Font")));
			this.m_ogrp_Hint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Hint.ImeMode")));
			this.m_ogrp_Hint.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Hint.Location")));
			this.m_ogrp_Hint.Name = "m_ogrp_Hint";
			this.m_ogrp_Hint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Hint.RightToLeft")));
			this.m_ogrp_Hint.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Hint.Size")));
			this.m_ogrp_Hint.TabIndex = ((int)(resources.GetObject("m_ogrp_Hint.TabIndex")));
			this.m_ogrp_Hint.TabStop = false;
			this.m_ogrp_Hint.Text = resources.GetString("m_ogrp_Hint.Text");
			this.m_ogrp_Hint.Visible = ((bool)(resources.GetObject("m_ogrp_Hint.Visible")));
			// 
			// m_obtn_MPP
			// 
			this.m_obtn_MPP.AccessibleDescription = resources.GetString("m_obtn_MPP.AccessibleDescription");
			this.m_obtn_MPP.AccessibleName = resources.GetString("m_obtn_MPP.AccessibleName");
			this.m_obtn_MPP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_MPP.Anchor")));
			this.m_obtn_MPP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_MPP.BackgroundImage")));
			this.m_obtn_MPP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_MPP.Dock")));
			this.m_obtn_MPP.Enabled = ((bool)(resources.GetObject("m_obtn_MPP.Enabled")));
			this.m_obtn_MPP.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_MPP.FlatStyle")));
			this.m_obtn_MPP.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_MPP.Font")));
			this.m_obtn_MPP.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_MPP.Image")));
			this.m_obtn_MPP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_MPP.ImageAlign")));
			this.m_obtn_MPP.ImageIndex = ((int)(resources.GetObject("m_obtn_MPP.ImageIndex")));
			this.m_obtn_MPP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_MPP.ImeMode")));
			this.m_obtn_MPP.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_MPP.Location")));
			this.m_obtn_MPP.Name = "m_obtn_MPP";
			this.m_obtn_MPP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_MPP.RightToLeft")));
			this.m_obtn_MPP.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_MPP.Size")));
			this.m_obtn_MPP.TabIndex = ((int)(resources.GetObject("m_obtn_MPP.TabIndex")));
			this.m_obtn_MPP.Text = resources.GetString("m_obtn_MPP.Text");
			this.m_obtn_MPP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_MPP.TextAlign")));
			this.m_obtn_MPP.Visible = ((bool)(resources.GetObject("m_obtn_MPP.Visible")));
			// 
			// FATLD
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_obtn_security,
																		  this.m_obtn_MPP,
																		  this.m_ogrp_Hint,
																		  this.m_ogrp_FATConfiguration,
																		  this.m_obtn_cancel,
																		  this.m_obtn_ok,
																		  this.m_obtn_help});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FATLD";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.FATLD_Load);
			this.m_ogrp_FATConfiguration.ResumeLayout(false);
			this.m_ogrp_Hint.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Attached at the end of InitializeComponent and raised once before the form is first
		/// shown.
		/// </summary>
		private void FATLD_Load(object sender, System.EventArgs e)
		{
			
		}
	}
}
