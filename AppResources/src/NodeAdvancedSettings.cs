/*
 * A fixed-size dialog with no maximize or minimize box, holding three address boxes with labels in
 * a group box plus OK, Cancel and Help buttons. Nearly every control property is read from
 * resources at construction, and no event handlers are attached, so the form runs no logic of its
 * own.
 */
namespace AppResources
{
    using System.Windows.Forms;
    using BRATEZA.UTIL;
    
    
    /// <summary>
    /// Summary description for NodeAdvancedSettings.
    /// </summary>
    public class NodeAdvancedSettings : System.Windows.Forms.Form {
		#region Constructor & Distructor	


		/// <summary>
		/// Layout and text come from resources keyed by control name; a missing key for a bool, int
		/// or enum property throws on unboxing.
		/// </summary>
		public NodeAdvancedSettings() {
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
			protected override void Dispose( bool disposing ) {
				// Owned components are released only on explicit disposal, not from the finalizer.
				if( disposing ) {
					if (components != null) {
						components.Dispose();
					}
				}
				// Runs on both disposal paths so the base form still releases its own state.
				base.Dispose( disposing );
			}
		#endregion

		    /// <summary>
		    /// Parent of the labels and address boxes; the buttons sit directly on the form.
		    /// </summary>
		    private System.Windows.Forms.GroupBox m_ogrp_Configuration;
    		private System.Windows.Forms.Button m_obtn_cancel;
			private System.Windows.Forms.Button m_obtn_ok;
    		private System.Windows.Forms.Button m_obtn_help;
			private System.Windows.Forms.Label m_olbl_IPAddress;
            private System.Windows.Forms.Label m_olbl_SubnetMask;
            private System.Windows.Forms.Label m_olbl_Gateway;

		    private CIPAddressTextBox m_oIPtxt_IPAddress;
		    private CIPAddressTextBox m_oIPtxt_SubnetMask;
		    private CIPAddressTextBox m_oIPtxt_Gateway;

        #region Generated Code

		/// <summary>
		/// InitializeComponent never assigns this, so the null check in Dispose is what keeps
		/// disposal from failing.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NodeAdvancedSettings));
			this.m_ogrp_Configuration = new System.Windows.Forms.GroupBox();
			this.m_oIPtxt_Gateway = new CIPAddressTextBox();
			this.m_oIPtxt_SubnetMask = new CIPAddressTextBox();
			this.m_oIPtxt_IPAddress = new CIPAddressTextBox();
			this.m_olbl_Gateway = new System.Windows.Forms.Label();
			this.m_olbl_SubnetMask = new System.Windows.Forms.Label();
			this.m_olbl_IPAddress = new System.Windows.Forms.Label();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_Configuration.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_Configuration
			// 
			this.m_ogrp_Configuration.AccessibleDescription = resources.GetString("m_ogrp_Configuration.AccessibleDescription");
			this.m_ogrp_Configuration.AccessibleName = resources.GetString("m_ogrp_Configuration.AccessibleName");
			this.m_ogrp_Configuration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Configuration.Anchor")));
			this.m_ogrp_Configuration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Configuration.BackgroundImage")));
			this.m_ogrp_Configuration.Controls.Add(this.m_oIPtxt_Gateway);
			this.m_ogrp_Configuration.Controls.Add(this.m_oIPtxt_SubnetMask);
			this.m_ogrp_Configuration.Controls.Add(this.m_oIPtxt_IPAddress);
			this.m_ogrp_Configuration.Controls.Add(this.m_olbl_Gateway);
			this.m_ogrp_Configuration.Controls.Add(this.m_olbl_SubnetMask);
			this.m_ogrp_Configuration.Controls.Add(this.m_olbl_IPAddress);
			this.m_ogrp_Configuration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Configuration.Dock")));
			this.m_ogrp_Configuration.Enabled = ((bool)(resources.GetObject("m_ogrp_Configuration.Enabled")));
			this.m_ogrp_Configuration.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Configuration.Font")));
			this.m_ogrp_Configuration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Configuration.ImeMode")));
			this.m_ogrp_Configuration.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Configuration.Location")));
			this.m_ogrp_Configuration.Name = "m_ogrp_Configuration";
			this.m_ogrp_Configuration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Configuration.RightToLeft")));
			this.m_ogrp_Configuration.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Configuration.Size")));
			this.m_ogrp_Configuration.TabIndex = ((int)(resources.GetObject("m_ogrp_Configuration.TabIndex")));
			this.m_ogrp_Configuration.TabStop = false;
			this.m_ogrp_Configuration.Text = resources.GetString("m_ogrp_Configuration.Text");
			this.m_ogrp_Configuration.Visible = ((bool)(resources.GetObject("m_ogrp_Configuration.Visible")));
			// 
			// m_oIPtxt_Gateway
			// 
			this.m_oIPtxt_Gateway.AccessibleDescription = resources.GetString("m_oIPtxt_Gateway.AccessibleDescription");
			this.m_oIPtxt_Gateway.AccessibleName = resources.GetString("m_oIPtxt_Gateway.AccessibleName");
			this.m_oIPtxt_Gateway.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oIPtxt_Gateway.Anchor")));
			this.m_oIPtxt_Gateway.AutoScroll = ((bool)(resources.GetObject("m_oIPtxt_Gateway.AutoScroll")));
			this.m_oIPtxt_Gateway.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oIPtxt_Gateway.AutoScrollMargin")));
			this.m_oIPtxt_Gateway.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oIPtxt_Gateway.AutoScrollMinSize")));
			this.m_oIPtxt_Gateway.BackColor = System.Drawing.Color.White;
			this.m_oIPtxt_Gateway.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oIPtxt_Gateway.BackgroundImage")));
			this.m_oIPtxt_Gateway.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oIPtxt_Gateway.Dock")));
			this.m_oIPtxt_Gateway.Enabled = ((bool)(resources.GetObject("m_oIPtxt_Gateway.Enabled")));
			this.m_oIPtxt_Gateway.Font = ((System.Drawing.Font)(resources.GetObject("m_oIPtxt_Gateway.Font")));
			this.m_oIPtxt_Gateway.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oIPtxt_Gateway.ImeMode")));
			this.m_oIPtxt_Gateway.IPAddressTextChanged = null;
			this.m_oIPtxt_Gateway.Location = ((System.Drawing.Point)(resources.GetObject("m_oIPtxt_Gateway.Location")));
			this.m_oIPtxt_Gateway.m_sIPAddress = "0.0.0.0";
			this.m_oIPtxt_Gateway.Name = "m_oIPtxt_Gateway";
			this.m_oIPtxt_Gateway.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oIPtxt_Gateway.RightToLeft")));
			this.m_oIPtxt_Gateway.Size = ((System.Drawing.Size)(resources.GetObject("m_oIPtxt_Gateway.Size")));
			this.m_oIPtxt_Gateway.TabIndex = ((int)(resources.GetObject("m_oIPtxt_Gateway.TabIndex")));
			this.m_oIPtxt_Gateway.Visible = ((bool)(resources.GetObject("m_oIPtxt_Gateway.Visible")));
			// 
			// m_oIPtxt_SubnetMask
			// 
			this.m_oIPtxt_SubnetMask.AccessibleDescription = resources.GetString("m_oIPtxt_SubnetMask.AccessibleDescription");
			this.m_oIPtxt_SubnetMask.AccessibleName = resources.GetString("m_oIPtxt_SubnetMask.AccessibleName");
			this.m_oIPtxt_SubnetMask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oIPtxt_SubnetMask.Anchor")));
			this.m_oIPtxt_SubnetMask.AutoScroll = ((bool)(resources.GetObject("m_oIPtxt_SubnetMask.AutoScroll")));
			this.m_oIPtxt_SubnetMask.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oIPtxt_SubnetMask.AutoScrollMargin")));
			this.m_oIPtxt_SubnetMask.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oIPtxt_SubnetMask.AutoScrollMinSize")));
			this.m_oIPtxt_SubnetMask.BackColor = System.Drawing.Color.White;
			this.m_oIPtxt_SubnetMask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oIPtxt_SubnetMask.BackgroundImage")));
			this.m_oIPtxt_SubnetMask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oIPtxt_SubnetMask.Dock")));
			this.m_oIPtxt_SubnetMask.Enabled = ((bool)(resources.GetObject("m_oIPtxt_SubnetMask.Enabled")));
			this.m_oIPtxt_SubnetMask.Font = ((System.Drawing.Font)(resources.GetObject("m_oIPtxt_SubnetMask.Font")));
			this.m_oIPtxt_SubnetMask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oIPtxt_SubnetMask.ImeMode")));
			this.m_oIPtxt_SubnetMask.IPAddressTextChanged = null;
			this.m_oIPtxt_SubnetMask.Location = ((System.Drawing.Point)(resources.GetObject("m_oIPtxt_SubnetMask.Location")));
			this.m_oIPtxt_SubnetMask.m_sIPAddress = "0.0.0.0";
			this.m_oIPtxt_SubnetMask.Name = "m_oIPtxt_SubnetMask";
			this.m_oIPtxt_SubnetMask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oIPtxt_SubnetMask.RightToLeft")));
			this.m_oIPtxt_SubnetMask.Size = ((System.Drawing.Size)(resources.GetObject("m_oIPtxt_SubnetMask.Size")));
			this.m_oIPtxt_SubnetMask.TabIndex = ((int)(resources.GetObject("m_oIPtxt_SubnetMask.TabIndex")));
			this.m_oIPtxt_SubnetMask.Visible = ((bool)(resources.GetObject("m_oIPtxt_SubnetMask.Visible")));
			// 
			// m_oIPtxt_IPAddress
			// 
			this.m_oIPtxt_IPAddress.AccessibleDescription = resources.GetString("m_oIPtxt_IPAddress.AccessibleDescription");
			this.m_oIPtxt_IPAddress.AccessibleName = resources.GetString("m_oIPtxt_IPAddress.AccessibleName");
			this.m_oIPtxt_IPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oIPtxt_IPAddress.Anchor")));
			this.m_oIPtxt_IPAddress.AutoScroll = ((bool)(resources.GetObject("m_oIPtxt_IPAddress.AutoScroll")));
			this.m_oIPtxt_IPAddress.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oIPtxt_IPAddress.AutoScrollMargin")));
			this.m_oIPtxt_IPAddress.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oIPtxt_IPAddress.AutoScrollMinSize")));
			this.m_oIPtxt_IPAddress.BackColor = System.Drawing.Color.White;
			this.m_oIPtxt_IPAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oIPtxt_IPAddress.BackgroundImage")));
			this.m_oIPtxt_IPAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oIPtxt_IPAddress.Dock")));
			this.m_oIPtxt_IPAddress.Enabled = ((bool)(resources.GetObject("m_oIPtxt_IPAddress.Enabled")));
			this.m_oIPtxt_IPAddress.Font = ((System.Drawing.Font)(resources.GetObject("m_oIPtxt_IPAddress.Font")));
			this.m_oIPtxt_IPAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oIPtxt_IPAddress.ImeMode")));
			this.m_oIPtxt_IPAddress.IPAddressTextChanged = null;
			this.m_oIPtxt_IPAddress.Location = ((System.Drawing.Point)(resources.GetObject("m_oIPtxt_IPAddress.Location")));
			this.m_oIPtxt_IPAddress.m_sIPAddress = "0.0.0.0";
			this.m_oIPtxt_IPAddress.Name = "m_oIPtxt_IPAddress";
			this.m_oIPtxt_IPAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oIPtxt_IPAddress.RightToLeft")));
			this.m_oIPtxt_IPAddress.Size = ((System.Drawing.Size)(resources.GetObject("m_oIPtxt_IPAddress.Size")));
			this.m_oIPtxt_IPAddress.TabIndex = ((int)(resources.GetObject("m_oIPtxt_IPAddress.TabIndex")));
			this.m_oIPtxt_IPAddress.Visible = ((bool)(resources.GetObject("m_oIPtxt_IPAddress.Visible")));
			// 
			// m_olbl_Gateway
			// 
			this.m_olbl_Gateway.AccessibleDescription = resources.GetString("m_olbl_Gateway.AccessibleDescription");
			this.m_olbl_Gateway.AccessibleName = resources.GetString("m_olbl_Gateway.AccessibleName");
			this.m_olbl_Gateway.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Gateway.Anchor")));
			this.m_olbl_Gateway.AutoSize = ((bool)(resources.GetObject("m_olbl_Gateway.AutoSize")));
			this.m_olbl_Gateway.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Gateway.Dock")));
			this.m_olbl_Gateway.Enabled = ((bool)(resources.GetObject("m_olbl_Gateway.Enabled")));
			this.m_olbl_Gateway.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Gateway.Font")));
			this.m_olbl_Gateway.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Gateway.Image")));
			this.m_olbl_Gateway.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Gateway.ImageAlign")));
			this.m_olbl_Gateway.ImageIndex = ((int)(resources.GetObject("m_olbl_Gateway.ImageIndex")));
			this.m_olbl_Gateway.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Gateway.ImeMode")));
			this.m_olbl_Gateway.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Gateway.Location")));
			this.m_olbl_Gateway.Name = "m_olbl_Gateway";
			this.m_olbl_Gateway.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Gateway.RightToLeft")));
			this.m_olbl_Gateway.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Gateway.Size")));
			this.m_olbl_Gateway.TabIndex = ((int)(resources.GetObject("m_olbl_Gateway.TabIndex")));
			this.m_olbl_Gateway.Text = resources.GetString("m_olbl_Gateway.Text");
			this.m_olbl_Gateway.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Gateway.TextAlign")));
			this.m_olbl_Gateway.Visible = ((bool)(resources.GetObject("m_olbl_Gateway.Visible")));
			// 
			// m_olbl_SubnetMask
			// 
			this.m_olbl_SubnetMask.AccessibleDescription = resources.GetString("m_olbl_SubnetMask.AccessibleDescription");
			this.m_olbl_SubnetMask.AccessibleName = resources.GetString("m_olbl_SubnetMask.AccessibleName");
			this.m_olbl_SubnetMask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_SubnetMask.Anchor")));
			this.m_olbl_SubnetMask.AutoSize = ((bool)(resources.GetObject("m_olbl_SubnetMask.AutoSize")));
			this.m_olbl_SubnetMask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_SubnetMask.Dock")));
			this.m_olbl_SubnetMask.Enabled = ((bool)(resources.GetObject("m_olbl_SubnetMask.Enabled")));
			this.m_olbl_SubnetMask.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_SubnetMask.Font")));
			this.m_olbl_SubnetMask.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_SubnetMask.Image")));
			this.m_olbl_SubnetMask.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SubnetMask.ImageAlign")));
			this.m_olbl_SubnetMask.ImageIndex = ((int)(resources.GetObject("m_olbl_SubnetMask.ImageIndex")));
			this.m_olbl_SubnetMask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_SubnetMask.ImeMode")));
			this.m_olbl_SubnetMask.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_SubnetMask.Location")));
			this.m_olbl_SubnetMask.Name = "m_olbl_SubnetMask";
			this.m_olbl_SubnetMask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_SubnetMask.RightToLeft")));
			this.m_olbl_SubnetMask.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_SubnetMask.Size")));
			this.m_olbl_SubnetMask.TabIndex = ((int)(resources.GetObject("m_olbl_SubnetMask.TabIndex")));
			this.m_olbl_SubnetMask.Text = resources.GetString("m_olbl_SubnetMask.Text");
			this.m_olbl_SubnetMask.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SubnetMask.TextAlign")));
			this.m_olbl_SubnetMask.Visible = ((bool)(resources.GetObject("m_olbl_SubnetMask.Visible")));
			// 
			// m_olbl_IPAddress
			// 
			this.m_olbl_IPAddress.AccessibleDescription = resources.GetString("m_olbl_IPAddress.AccessibleDescription");
			this.m_olbl_IPAddress.AccessibleName = resources.GetString("m_olbl_IPAddress.AccessibleName");
			this.m_olbl_IPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_IPAddress.Anchor")));
			this.m_olbl_IPAddress.AutoSize = ((bool)(resources.GetObject("m_olbl_IPAddress.AutoSize")));
			this.m_olbl_IPAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_IPAddress.Dock")));
			this.m_olbl_IPAddress.Enabled = ((bool)(resources.GetObject("m_olbl_IPAddress.Enabled")));
			this.m_olbl_IPAddress.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_IPAddress.Font")));
			this.m_olbl_IPAddress.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_IPAddress.Image")));
			this.m_olbl_IPAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_IPAddress.ImageAlign")));
			this.m_olbl_IPAddress.ImageIndex = ((int)(resources.GetObject("m_olbl_IPAddress.ImageIndex")));
			this.m_olbl_IPAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_IPAddress.ImeMode")));
			this.m_olbl_IPAddress.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_IPAddress.Location")));
			this.m_olbl_IPAddress.Name = "m_olbl_IPAddress";
			this.m_olbl_IPAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_IPAddress.RightToLeft")));
			this.m_olbl_IPAddress.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_IPAddress.Size")));
			this.m_olbl_IPAddress.TabIndex = ((int)(resources.GetObject("m_olbl_IPAddress.TabIndex")));
			this.m_olbl_IPAddress.Text = resources.GetString("m_olbl_IPAddress.Text");
			this.m_olbl_IPAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_IPAddress.TextAlign")));
			this.m_olbl_IPAddress.Visible = ((bool)(resources.GetObject("m_olbl_IPAddress.Visible")));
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
			// NodeAdvancedSettings
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_ogrp_Configuration);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_ok);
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
			this.Name = "NodeAdvancedSettings";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.m_ogrp_Configuration.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
