namespace AppResources
{
    public partial class LEDModuleDlg_New : System.Windows.Forms.Form
    {
        private void InitializeComponentPart8()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppResources.LEDModuleDlg_New));
            this.m_olbl_rr40157.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr40157.Font")));
            this.m_olbl_rr40157.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr40157.Image")));
            this.m_olbl_rr40157.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr40157.ImageAlign")));
            this.m_olbl_rr40157.ImageIndex = ((int)(resources.GetObject("m_olbl_rr40157.ImageIndex")));
            this.m_olbl_rr40157.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr40157.ImeMode")));
            this.m_olbl_rr40157.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr40157.Location")));
            this.m_olbl_rr40157.Name = "m_olbl_rr40157";
            this.m_olbl_rr40157.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr40157.RightToLeft")));
            this.m_olbl_rr40157.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr40157.Size")));
            this.m_olbl_rr40157.TabIndex = ((int)(resources.GetObject("m_olbl_rr40157.TabIndex")));
            this.m_olbl_rr40157.Text = resources.GetString("m_olbl_rr40157.Text");
            this.m_olbl_rr40157.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr40157.TextAlign")));
            this.m_olbl_rr40157.Visible = ((bool)(resources.GetObject("m_olbl_rr40157.Visible")));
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
            // m_obtn_cancel
            // 
            this.m_obtn_cancel.AccessibleDescription = resources.GetString("m_obtn_cancel.AccessibleDescription");
            this.m_obtn_cancel.AccessibleName = resources.GetString("m_obtn_cancel.AccessibleName");
            this.m_obtn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_cancel.Anchor")));
            this.m_obtn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.BackgroundImage")));
            this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // m_ogrp_AutoNumbering
            // 
            this.m_ogrp_AutoNumbering.AccessibleDescription = resources.GetString("m_ogrp_AutoNumbering.AccessibleDescription");
            this.m_ogrp_AutoNumbering.AccessibleName = resources.GetString("m_ogrp_AutoNumbering.AccessibleName");
            this.m_ogrp_AutoNumbering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_AutoNumbering.Anchor")));
            this.m_ogrp_AutoNumbering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_AutoNumbering.BackgroundImage")));
            this.m_ogrp_AutoNumbering.Controls.Add(this.m_olbl_StartFrom);
            this.m_ogrp_AutoNumbering.Controls.Add(this.m_obtn_AutoNumbering);
            this.m_ogrp_AutoNumbering.Controls.Add(this.m_ocmb_StartFrom);
            this.m_ogrp_AutoNumbering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_AutoNumbering.Dock")));
            this.m_ogrp_AutoNumbering.Enabled = ((bool)(resources.GetObject("m_ogrp_AutoNumbering.Enabled")));
            this.m_ogrp_AutoNumbering.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_AutoNumbering.Font")));
            this.m_ogrp_AutoNumbering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_AutoNumbering.ImeMode")));
            this.m_ogrp_AutoNumbering.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_AutoNumbering.Location")));
            this.m_ogrp_AutoNumbering.Name = "m_ogrp_AutoNumbering";
            this.m_ogrp_AutoNumbering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_AutoNumbering.RightToLeft")));
            this.m_ogrp_AutoNumbering.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_AutoNumbering.Size")));
            this.m_ogrp_AutoNumbering.TabIndex = ((int)(resources.GetObject("m_ogrp_AutoNumbering.TabIndex")));
            this.m_ogrp_AutoNumbering.TabStop = false;
            this.m_ogrp_AutoNumbering.Text = resources.GetString("m_ogrp_AutoNumbering.Text");
            this.m_ogrp_AutoNumbering.Visible = ((bool)(resources.GetObject("m_ogrp_AutoNumbering.Visible")));
            // 
            // m_olbl_StartFrom
            // 
            this.m_olbl_StartFrom.AccessibleDescription = resources.GetString("m_olbl_StartFrom.AccessibleDescription");
            this.m_olbl_StartFrom.AccessibleName = resources.GetString("m_olbl_StartFrom.AccessibleName");
            this.m_olbl_StartFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_StartFrom.Anchor")));
            this.m_olbl_StartFrom.AutoSize = ((bool)(resources.GetObject("m_olbl_StartFrom.AutoSize")));
            this.m_olbl_StartFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_StartFrom.Dock")));
            this.m_olbl_StartFrom.Enabled = ((bool)(resources.GetObject("m_olbl_StartFrom.Enabled")));
            this.m_olbl_StartFrom.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_StartFrom.Font")));
            this.m_olbl_StartFrom.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_StartFrom.Image")));
            this.m_olbl_StartFrom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_StartFrom.ImageAlign")));
            this.m_olbl_StartFrom.ImageIndex = ((int)(resources.GetObject("m_olbl_StartFrom.ImageIndex")));
            this.m_olbl_StartFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_StartFrom.ImeMode")));
            this.m_olbl_StartFrom.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_StartFrom.Location")));
            this.m_olbl_StartFrom.Name = "m_olbl_StartFrom";
            this.m_olbl_StartFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_StartFrom.RightToLeft")));
            this.m_olbl_StartFrom.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_StartFrom.Size")));
            this.m_olbl_StartFrom.TabIndex = ((int)(resources.GetObject("m_olbl_StartFrom.TabIndex")));
            this.m_olbl_StartFrom.Text = resources.GetString("m_olbl_StartFrom.Text");
            this.m_olbl_StartFrom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_StartFrom.TextAlign")));
            this.m_olbl_StartFrom.Visible = ((bool)(resources.GetObject("m_olbl_StartFrom.Visible")));
            // 
            // m_obtn_AutoNumbering
            // 
            this.m_obtn_AutoNumbering.AccessibleDescription = resources.GetString("m_obtn_AutoNumbering.AccessibleDescription");
            this.m_obtn_AutoNumbering.AccessibleName = resources.GetString("m_obtn_AutoNumbering.AccessibleName");
            this.m_obtn_AutoNumbering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_AutoNumbering.Anchor")));
            this.m_obtn_AutoNumbering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_AutoNumbering.BackgroundImage")));
            this.m_obtn_AutoNumbering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_AutoNumbering.Dock")));
            this.m_obtn_AutoNumbering.Enabled = ((bool)(resources.GetObject("m_obtn_AutoNumbering.Enabled")));
            this.m_obtn_AutoNumbering.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_AutoNumbering.FlatStyle")));
            this.m_obtn_AutoNumbering.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_AutoNumbering.Font")));
            this.m_obtn_AutoNumbering.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_AutoNumbering.Image")));
            this.m_obtn_AutoNumbering.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_AutoNumbering.ImageAlign")));
            this.m_obtn_AutoNumbering.ImageIndex = ((int)(resources.GetObject("m_obtn_AutoNumbering.ImageIndex")));
            this.m_obtn_AutoNumbering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_AutoNumbering.ImeMode")));
            this.m_obtn_AutoNumbering.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_AutoNumbering.Location")));
            this.m_obtn_AutoNumbering.Name = "m_obtn_AutoNumbering";
            this.m_obtn_AutoNumbering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_AutoNumbering.RightToLeft")));
            this.m_obtn_AutoNumbering.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_AutoNumbering.Size")));
            this.m_obtn_AutoNumbering.TabIndex = ((int)(resources.GetObject("m_obtn_AutoNumbering.TabIndex")));
            this.m_obtn_AutoNumbering.Text = resources.GetString("m_obtn_AutoNumbering.Text");
            this.m_obtn_AutoNumbering.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_AutoNumbering.TextAlign")));
            this.m_obtn_AutoNumbering.Visible = ((bool)(resources.GetObject("m_obtn_AutoNumbering.Visible")));
            // 
            // m_ocmb_StartFrom
            // 
            this.m_ocmb_StartFrom.AccessibleDescription = resources.GetString("m_ocmb_StartFrom.AccessibleDescription");
            this.m_ocmb_StartFrom.AccessibleName = resources.GetString("m_ocmb_StartFrom.AccessibleName");
            this.m_ocmb_StartFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_StartFrom.Anchor")));
            this.m_ocmb_StartFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_StartFrom.BackgroundImage")));
            this.m_ocmb_StartFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_StartFrom.Dock")));
            this.m_ocmb_StartFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_StartFrom.Enabled = ((bool)(resources.GetObject("m_ocmb_StartFrom.Enabled")));
            this.m_ocmb_StartFrom.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_StartFrom.Font")));
            this.m_ocmb_StartFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_StartFrom.ImeMode")));
            this.m_ocmb_StartFrom.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_StartFrom.IntegralHeight")));
            this.m_ocmb_StartFrom.ItemHeight = ((int)(resources.GetObject("m_ocmb_StartFrom.ItemHeight")));
            this.m_ocmb_StartFrom.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_StartFrom.Location")));
            this.m_ocmb_StartFrom.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_StartFrom.MaxDropDownItems")));
            this.m_ocmb_StartFrom.MaxLength = ((int)(resources.GetObject("m_ocmb_StartFrom.MaxLength")));
            this.m_ocmb_StartFrom.Name = "m_ocmb_StartFrom";
            this.m_ocmb_StartFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_StartFrom.RightToLeft")));
            this.m_ocmb_StartFrom.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_StartFrom.Size")));
            this.m_ocmb_StartFrom.TabIndex = ((int)(resources.GetObject("m_ocmb_StartFrom.TabIndex")));
            this.m_ocmb_StartFrom.Text = resources.GetString("m_ocmb_StartFrom.Text");
            this.m_ocmb_StartFrom.Visible = ((bool)(resources.GetObject("m_ocmb_StartFrom.Visible")));
            // 
            // m_ogrp_MainContainer
            // 
            this.m_ogrp_MainContainer.AccessibleDescription = resources.GetString("m_ogrp_MainContainer.AccessibleDescription");
            this.m_ogrp_MainContainer.AccessibleName = resources.GetString("m_ogrp_MainContainer.AccessibleName");
            this.m_ogrp_MainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_MainContainer.Anchor")));
            this.m_ogrp_MainContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_MainContainer.BackgroundImage")));
            this.m_ogrp_MainContainer.Controls.Add(this.m_opnl_Panel);
            this.m_ogrp_MainContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_MainContainer.Dock")));
            this.m_ogrp_MainContainer.Enabled = ((bool)(resources.GetObject("m_ogrp_MainContainer.Enabled")));
            this.m_ogrp_MainContainer.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_MainContainer.Font")));
            this.m_ogrp_MainContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_MainContainer.ImeMode")));
            this.m_ogrp_MainContainer.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_MainContainer.Location")));
            this.m_ogrp_MainContainer.Name = "m_ogrp_MainContainer";
            this.m_ogrp_MainContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_MainContainer.RightToLeft")));
            this.m_ogrp_MainContainer.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_MainContainer.Size")));
            this.m_ogrp_MainContainer.TabIndex = ((int)(resources.GetObject("m_ogrp_MainContainer.TabIndex")));
            this.m_ogrp_MainContainer.TabStop = false;
            this.m_ogrp_MainContainer.Text = resources.GetString("m_ogrp_MainContainer.Text");
            this.m_ogrp_MainContainer.Visible = ((bool)(resources.GetObject("m_ogrp_MainContainer.Visible")));
            this.m_ogrp_MainContainer.Enter += new System.EventHandler(this.m_ogrp_MainContainer_Enter);
            // 
            // LEDModuleDlg_New
            // 
            this.AcceptButton = this.m_obtn_ok;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.m_obtn_cancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.m_ogrp_MainContainer);
            this.Controls.Add(this.m_ogrp_AutoNumbering);
            this.Controls.Add(this.m_ogrp_GroupBox1);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "LEDModuleDlg_New";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.m_ogrp_GroupBox1.ResumeLayout(false);
            this.m_opnl_Panel.ResumeLayout(false);
            this.m_ogrp_AutoNumbering.ResumeLayout(false);
            this.m_ogrp_MainContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
