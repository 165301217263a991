using System;
using System.Text;

namespace AppResources
{
    partial class LEDModuleDlg_New
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEDModuleDlg_New));
            this.m_otxti_textBox16.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox16.Location")));
            this.m_otxti_textBox16.MaxLength = ((int)(resources.GetObject("m_otxti_textBox16.MaxLength")));
            this.m_otxti_textBox16.Multiline = ((bool)(resources.GetObject("m_otxti_textBox16.Multiline")));
            this.m_otxti_textBox16.Name = "m_otxti_textBox16";
            this.m_otxti_textBox16.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox16.PasswordChar")));
            this.m_otxti_textBox16.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox16.RightToLeft")));
            this.m_otxti_textBox16.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox16.ScrollBars")));
            this.m_otxti_textBox16.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox16.Size")));
            this.m_otxti_textBox16.TabIndex = ((int)(resources.GetObject("m_otxti_textBox16.TabIndex")));
            this.m_otxti_textBox16.Text = resources.GetString("m_otxti_textBox16.Text");
            this.m_otxti_textBox16.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox16.TextAlign")));
            this.m_otxti_textBox16.Visible = ((bool)(resources.GetObject("m_otxti_textBox16.Visible")));
            this.m_otxti_textBox16.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox16.WordWrap")));
            // 
            // m_otxti_textBox15
            // 
            this.m_otxti_textBox15.AccessibleDescription = resources.GetString("m_otxti_textBox15.AccessibleDescription");
            this.m_otxti_textBox15.AccessibleName = resources.GetString("m_otxti_textBox15.AccessibleName");
            this.m_otxti_textBox15.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox15.Anchor")));
            this.m_otxti_textBox15.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox15.AutoSize")));
            this.m_otxti_textBox15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox15.BackgroundImage")));
            this.m_otxti_textBox15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox15.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox15.Dock")));
            this.m_otxti_textBox15.Enabled = ((bool)(resources.GetObject("m_otxti_textBox15.Enabled")));
            this.m_otxti_textBox15.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox15.Font")));
            this.m_otxti_textBox15.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox15.ImeMode")));
            this.m_otxti_textBox15.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox15.Location")));
            this.m_otxti_textBox15.MaxLength = ((int)(resources.GetObject("m_otxti_textBox15.MaxLength")));
            this.m_otxti_textBox15.Multiline = ((bool)(resources.GetObject("m_otxti_textBox15.Multiline")));
            this.m_otxti_textBox15.Name = "m_otxti_textBox15";
            this.m_otxti_textBox15.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox15.PasswordChar")));
            this.m_otxti_textBox15.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox15.RightToLeft")));
            this.m_otxti_textBox15.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox15.ScrollBars")));
            this.m_otxti_textBox15.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox15.Size")));
            this.m_otxti_textBox15.TabIndex = ((int)(resources.GetObject("m_otxti_textBox15.TabIndex")));
            this.m_otxti_textBox15.Text = resources.GetString("m_otxti_textBox15.Text");
            this.m_otxti_textBox15.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox15.TextAlign")));
            this.m_otxti_textBox15.Visible = ((bool)(resources.GetObject("m_otxti_textBox15.Visible")));
            this.m_otxti_textBox15.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox15.WordWrap")));
            // 
            // m_otxti_textBox14
            // 
            this.m_otxti_textBox14.AccessibleDescription = resources.GetString("m_otxti_textBox14.AccessibleDescription");
            this.m_otxti_textBox14.AccessibleName = resources.GetString("m_otxti_textBox14.AccessibleName");
            this.m_otxti_textBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox14.Anchor")));
            this.m_otxti_textBox14.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox14.AutoSize")));
            this.m_otxti_textBox14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox14.BackgroundImage")));
            this.m_otxti_textBox14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox14.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox14.Dock")));
            this.m_otxti_textBox14.Enabled = ((bool)(resources.GetObject("m_otxti_textBox14.Enabled")));
            this.m_otxti_textBox14.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox14.Font")));
            this.m_otxti_textBox14.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox14.ImeMode")));
            this.m_otxti_textBox14.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox14.Location")));
            this.m_otxti_textBox14.MaxLength = ((int)(resources.GetObject("m_otxti_textBox14.MaxLength")));
            this.m_otxti_textBox14.Multiline = ((bool)(resources.GetObject("m_otxti_textBox14.Multiline")));
            this.m_otxti_textBox14.Name = "m_otxti_textBox14";
            this.m_otxti_textBox14.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox14.PasswordChar")));
            this.m_otxti_textBox14.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox14.RightToLeft")));
            this.m_otxti_textBox14.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox14.ScrollBars")));
            this.m_otxti_textBox14.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox14.Size")));
            this.m_otxti_textBox14.TabIndex = ((int)(resources.GetObject("m_otxti_textBox14.TabIndex")));
            this.m_otxti_textBox14.Text = resources.GetString("m_otxti_textBox14.Text");
            this.m_otxti_textBox14.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox14.TextAlign")));
            this.m_otxti_textBox14.Visible = ((bool)(resources.GetObject("m_otxti_textBox14.Visible")));
            this.m_otxti_textBox14.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox14.WordWrap")));
            // 
            // m_otxti_textBox13
            // 
            this.m_otxti_textBox13.AccessibleDescription = resources.GetString("m_otxti_textBox13.AccessibleDescription");
            this.m_otxti_textBox13.AccessibleName = resources.GetString("m_otxti_textBox13.AccessibleName");
            this.m_otxti_textBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox13.Anchor")));
            this.m_otxti_textBox13.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox13.AutoSize")));
            this.m_otxti_textBox13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox13.BackgroundImage")));
            this.m_otxti_textBox13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox13.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox13.Dock")));
            this.m_otxti_textBox13.Enabled = ((bool)(resources.GetObject("m_otxti_textBox13.Enabled")));
            this.m_otxti_textBox13.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox13.Font")));
            this.m_otxti_textBox13.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox13.ImeMode")));
            this.m_otxti_textBox13.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox13.Location")));
            this.m_otxti_textBox13.MaxLength = ((int)(resources.GetObject("m_otxti_textBox13.MaxLength")));
            this.m_otxti_textBox13.Multiline = ((bool)(resources.GetObject("m_otxti_textBox13.Multiline")));
            this.m_otxti_textBox13.Name = "m_otxti_textBox13";
            this.m_otxti_textBox13.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox13.PasswordChar")));
            this.m_otxti_textBox13.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox13.RightToLeft")));
            this.m_otxti_textBox13.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox13.ScrollBars")));
            this.m_otxti_textBox13.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox13.Size")));
            this.m_otxti_textBox13.TabIndex = ((int)(resources.GetObject("m_otxti_textBox13.TabIndex")));
            this.m_otxti_textBox13.Text = resources.GetString("m_otxti_textBox13.Text");
            this.m_otxti_textBox13.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox13.TextAlign")));
            this.m_otxti_textBox13.Visible = ((bool)(resources.GetObject("m_otxti_textBox13.Visible")));
            this.m_otxti_textBox13.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox13.WordWrap")));
            // 
            // m_otxti_textBox12
            // 
            this.m_otxti_textBox12.AccessibleDescription = resources.GetString("m_otxti_textBox12.AccessibleDescription");
            this.m_otxti_textBox12.AccessibleName = resources.GetString("m_otxti_textBox12.AccessibleName");
            this.m_otxti_textBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox12.Anchor")));
            this.m_otxti_textBox12.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox12.AutoSize")));
            this.m_otxti_textBox12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox12.BackgroundImage")));
            this.m_otxti_textBox12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox12.Dock")));
            this.m_otxti_textBox12.Enabled = ((bool)(resources.GetObject("m_otxti_textBox12.Enabled")));
            this.m_otxti_textBox12.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox12.Font")));
            this.m_otxti_textBox12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox12.ImeMode")));
            this.m_otxti_textBox12.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox12.Location")));
            this.m_otxti_textBox12.MaxLength = ((int)(resources.GetObject("m_otxti_textBox12.MaxLength")));
            this.m_otxti_textBox12.Multiline = ((bool)(resources.GetObject("m_otxti_textBox12.Multiline")));
            this.m_otxti_textBox12.Name = "m_otxti_textBox12";
            this.m_otxti_textBox12.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox12.PasswordChar")));
            this.m_otxti_textBox12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox12.RightToLeft")));
            this.m_otxti_textBox12.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox12.ScrollBars")));
            this.m_otxti_textBox12.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox12.Size")));
            this.m_otxti_textBox12.TabIndex = ((int)(resources.GetObject("m_otxti_textBox12.TabIndex")));
            this.m_otxti_textBox12.Text = resources.GetString("m_otxti_textBox12.Text");
            this.m_otxti_textBox12.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox12.TextAlign")));
            this.m_otxti_textBox12.Visible = ((bool)(resources.GetObject("m_otxti_textBox12.Visible")));
            this.m_otxti_textBox12.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox12.WordWrap")));
            // 
            // m_otxti_textBox11
            // 
            this.m_otxti_textBox11.AccessibleDescription = resources.GetString("m_otxti_textBox11.AccessibleDescription");
            this.m_otxti_textBox11.AccessibleName = resources.GetString("m_otxti_textBox11.AccessibleName");
            this.m_otxti_textBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox11.Anchor")));
            this.m_otxti_textBox11.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox11.AutoSize")));
            this.m_otxti_textBox11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox11.BackgroundImage")));
            this.m_otxti_textBox11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox11.Dock")));
            this.m_otxti_textBox11.Enabled = ((bool)(resources.GetObject("m_otxti_textBox11.Enabled")));
            this.m_otxti_textBox11.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox11.Font")));
            this.m_otxti_textBox11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox11.ImeMode")));
            this.m_otxti_textBox11.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox11.Location")));
            this.m_otxti_textBox11.MaxLength = ((int)(resources.GetObject("m_otxti_textBox11.MaxLength")));
            this.m_otxti_textBox11.Multiline = ((bool)(resources.GetObject("m_otxti_textBox11.Multiline")));
            this.m_otxti_textBox11.Name = "m_otxti_textBox11";
            this.m_otxti_textBox11.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox11.PasswordChar")));
            this.m_otxti_textBox11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox11.RightToLeft")));
            this.m_otxti_textBox11.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox11.ScrollBars")));
            this.m_otxti_textBox11.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox11.Size")));
            this.m_otxti_textBox11.TabIndex = ((int)(resources.GetObject("m_otxti_textBox11.TabIndex")));
            this.m_otxti_textBox11.Text = resources.GetString("m_otxti_textBox11.Text");
            this.m_otxti_textBox11.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox11.TextAlign")));
            this.m_otxti_textBox11.Visible = ((bool)(resources.GetObject("m_otxti_textBox11.Visible")));
            this.m_otxti_textBox11.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox11.WordWrap")));
            // 
            // m_otxti_textBox10
            // 
            this.m_otxti_textBox10.AccessibleDescription = resources.GetString("m_otxti_textBox10.AccessibleDescription");
            this.m_otxti_textBox10.AccessibleName = resources.GetString("m_otxti_textBox10.AccessibleName");
            this.m_otxti_textBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox10.Anchor")));
            this.m_otxti_textBox10.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox10.AutoSize")));
            this.m_otxti_textBox10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox10.BackgroundImage")));
            this.m_otxti_textBox10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox10.Dock")));
            this.m_otxti_textBox10.Enabled = ((bool)(resources.GetObject("m_otxti_textBox10.Enabled")));
            this.m_otxti_textBox10.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox10.Font")));
            this.m_otxti_textBox10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox10.ImeMode")));
            this.m_otxti_textBox10.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox10.Location")));
            this.m_otxti_textBox10.MaxLength = ((int)(resources.GetObject("m_otxti_textBox10.MaxLength")));
            this.m_otxti_textBox10.Multiline = ((bool)(resources.GetObject("m_otxti_textBox10.Multiline")));
            this.m_otxti_textBox10.Name = "m_otxti_textBox10";
            this.m_otxti_textBox10.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox10.PasswordChar")));
            this.m_otxti_textBox10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox10.RightToLeft")));
            this.m_otxti_textBox10.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox10.ScrollBars")));
            this.m_otxti_textBox10.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox10.Size")));
            this.m_otxti_textBox10.TabIndex = ((int)(resources.GetObject("m_otxti_textBox10.TabIndex")));
            this.m_otxti_textBox10.Text = resources.GetString("m_otxti_textBox10.Text");
            this.m_otxti_textBox10.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox10.TextAlign")));
            this.m_otxti_textBox10.Visible = ((bool)(resources.GetObject("m_otxti_textBox10.Visible")));
            this.m_otxti_textBox10.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox10.WordWrap")));
            // 
            // m_otxti_textBox9
            // 
            this.m_otxti_textBox9.AccessibleDescription = resources.GetString("m_otxti_textBox9.AccessibleDescription");
            this.m_otxti_textBox9.AccessibleName = resources.GetString("m_otxti_textBox9.AccessibleName");
            this.m_otxti_textBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox9.Anchor")));
            this.m_otxti_textBox9.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox9.AutoSize")));
            this.m_otxti_textBox9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox9.BackgroundImage")));
            this.m_otxti_textBox9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox9.Dock")));
            this.m_otxti_textBox9.Enabled = ((bool)(resources.GetObject("m_otxti_textBox9.Enabled")));
            this.m_otxti_textBox9.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox9.Font")));
            this.m_otxti_textBox9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox9.ImeMode")));
            this.m_otxti_textBox9.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox9.Location")));
            this.m_otxti_textBox9.MaxLength = ((int)(resources.GetObject("m_otxti_textBox9.MaxLength")));
            this.m_otxti_textBox9.Multiline = ((bool)(resources.GetObject("m_otxti_textBox9.Multiline")));
            this.m_otxti_textBox9.Name = "m_otxti_textBox9";
            this.m_otxti_textBox9.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox9.PasswordChar")));
            this.m_otxti_textBox9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox9.RightToLeft")));
            this.m_otxti_textBox9.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox9.ScrollBars")));
            this.m_otxti_textBox9.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox9.Size")));
            this.m_otxti_textBox9.TabIndex = ((int)(resources.GetObject("m_otxti_textBox9.TabIndex")));
            this.m_otxti_textBox9.Text = resources.GetString("m_otxti_textBox9.Text");
            this.m_otxti_textBox9.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox9.TextAlign")));
            this.m_otxti_textBox9.Visible = ((bool)(resources.GetObject("m_otxti_textBox9.Visible")));
            this.m_otxti_textBox9.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox9.WordWrap")));
            // 
            // m_otxti_textBox8
            // 
            this.m_otxti_textBox8.AccessibleDescription = resources.GetString("m_otxti_textBox8.AccessibleDescription");
            this.m_otxti_textBox8.AccessibleName = resources.GetString("m_otxti_textBox8.AccessibleName");
            this.m_otxti_textBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox8.Anchor")));
            this.m_otxti_textBox8.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox8.AutoSize")));
            this.m_otxti_textBox8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox8.BackgroundImage")));
            this.m_otxti_textBox8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox8.Dock")));
            this.m_otxti_textBox8.Enabled = ((bool)(resources.GetObject("m_otxti_textBox8.Enabled")));
            this.m_otxti_textBox8.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox8.Font")));
            this.m_otxti_textBox8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox8.ImeMode")));
            this.m_otxti_textBox8.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox8.Location")));
            this.m_otxti_textBox8.MaxLength = ((int)(resources.GetObject("m_otxti_textBox8.MaxLength")));
            this.m_otxti_textBox8.Multiline = ((bool)(resources.GetObject("m_otxti_textBox8.Multiline")));
            this.m_otxti_textBox8.Name = "m_otxti_textBox8";
            this.m_otxti_textBox8.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox8.PasswordChar")));
            this.m_otxti_textBox8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox8.RightToLeft")));
            this.m_otxti_textBox8.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox8.ScrollBars")));
            this.m_otxti_textBox8.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox8.Size")));
            this.m_otxti_textBox8.TabIndex = ((int)(resources.GetObject("m_otxti_textBox8.TabIndex")));
            this.m_otxti_textBox8.Text = resources.GetString("m_otxti_textBox8.Text");
            this.m_otxti_textBox8.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox8.TextAlign")));
            this.m_otxti_textBox8.Visible = ((bool)(resources.GetObject("m_otxti_textBox8.Visible")));
            this.m_otxti_textBox8.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox8.WordWrap")));
            // 
            // m_otxti_textBox7
            // 
            this.m_otxti_textBox7.AccessibleDescription = resources.GetString("m_otxti_textBox7.AccessibleDescription");
            this.m_otxti_textBox7.AccessibleName = resources.GetString("m_otxti_textBox7.AccessibleName");
            this.m_otxti_textBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox7.Anchor")));
            this.m_otxti_textBox7.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox7.AutoSize")));
            this.m_otxti_textBox7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox7.BackgroundImage")));
            this.m_otxti_textBox7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox7.Dock")));
            this.m_otxti_textBox7.Enabled = ((bool)(resources.GetObject("m_otxti_textBox7.Enabled")));
            this.m_otxti_textBox7.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox7.Font")));
            this.m_otxti_textBox7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox7.ImeMode")));
            this.m_otxti_textBox7.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox7.Location")));
            this.m_otxti_textBox7.MaxLength = ((int)(resources.GetObject("m_otxti_textBox7.MaxLength")));
            this.m_otxti_textBox7.Multiline = ((bool)(resources.GetObject("m_otxti_textBox7.Multiline")));
            this.m_otxti_textBox7.Name = "m_otxti_textBox7";
            this.m_otxti_textBox7.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox7.PasswordChar")));
            this.m_otxti_textBox7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox7.RightToLeft")));
            this.m_otxti_textBox7.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox7.ScrollBars")));
            this.m_otxti_textBox7.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox7.Size")));
            this.m_otxti_textBox7.TabIndex = ((int)(resources.GetObject("m_otxti_textBox7.TabIndex")));
            this.m_otxti_textBox7.Text = resources.GetString("m_otxti_textBox7.Text");
            this.m_otxti_textBox7.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox7.TextAlign")));
            this.m_otxti_textBox7.Visible = ((bool)(resources.GetObject("m_otxti_textBox7.Visible")));
            this.m_otxti_textBox7.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox7.WordWrap")));
            // 
            // m_otxti_textBox6
            // 
            this.m_otxti_textBox6.AccessibleDescription = resources.GetString("m_otxti_textBox6.AccessibleDescription");
            this.m_otxti_textBox6.AccessibleName = resources.GetString("m_otxti_textBox6.AccessibleName");
            this.m_otxti_textBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox6.Anchor")));
            this.m_otxti_textBox6.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox6.AutoSize")));
            this.m_otxti_textBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox6.BackgroundImage")));
            this.m_otxti_textBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox6.Dock")));
            this.m_otxti_textBox6.Enabled = ((bool)(resources.GetObject("m_otxti_textBox6.Enabled")));
            this.m_otxti_textBox6.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox6.Font")));
            this.m_otxti_textBox6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox6.ImeMode")));
            this.m_otxti_textBox6.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox6.Location")));
            this.m_otxti_textBox6.MaxLength = ((int)(resources.GetObject("m_otxti_textBox6.MaxLength")));
            this.m_otxti_textBox6.Multiline = ((bool)(resources.GetObject("m_otxti_textBox6.Multiline")));
            this.m_otxti_textBox6.Name = "m_otxti_textBox6";
            this.m_otxti_textBox6.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox6.PasswordChar")));
            this.m_otxti_textBox6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox6.RightToLeft")));
            this.m_otxti_textBox6.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox6.ScrollBars")));
            this.m_otxti_textBox6.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox6.Size")));
            this.m_otxti_textBox6.TabIndex = ((int)(resources.GetObject("m_otxti_textBox6.TabIndex")));
            this.m_otxti_textBox6.Text = resources.GetString("m_otxti_textBox6.Text");
            this.m_otxti_textBox6.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox6.TextAlign")));
            this.m_otxti_textBox6.Visible = ((bool)(resources.GetObject("m_otxti_textBox6.Visible")));
            this.m_otxti_textBox6.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox6.WordWrap")));
            // 
            // m_otxti_textBox5
            // 
            this.m_otxti_textBox5.AccessibleDescription = resources.GetString("m_otxti_textBox5.AccessibleDescription");
            this.m_otxti_textBox5.AccessibleName = resources.GetString("m_otxti_textBox5.AccessibleName");
            this.m_otxti_textBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox5.Anchor")));
            this.m_otxti_textBox5.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox5.AutoSize")));
            this.m_otxti_textBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox5.BackgroundImage")));
            this.m_otxti_textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox5.Dock")));
            this.m_otxti_textBox5.Enabled = ((bool)(resources.GetObject("m_otxti_textBox5.Enabled")));
            this.m_otxti_textBox5.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox5.Font")));
            this.m_otxti_textBox5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox5.ImeMode")));
            this.m_otxti_textBox5.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox5.Location")));
            this.m_otxti_textBox5.MaxLength = ((int)(resources.GetObject("m_otxti_textBox5.MaxLength")));
            this.m_otxti_textBox5.Multiline = ((bool)(resources.GetObject("m_otxti_textBox5.Multiline")));
            this.m_otxti_textBox5.Name = "m_otxti_textBox5";
            this.m_otxti_textBox5.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox5.PasswordChar")));
            this.m_otxti_textBox5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox5.RightToLeft")));
            this.m_otxti_textBox5.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox5.ScrollBars")));
            this.m_otxti_textBox5.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox5.Size")));
            this.m_otxti_textBox5.TabIndex = ((int)(resources.GetObject("m_otxti_textBox5.TabIndex")));
            this.m_otxti_textBox5.Text = resources.GetString("m_otxti_textBox5.Text");
            this.m_otxti_textBox5.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox5.TextAlign")));
            this.m_otxti_textBox5.Visible = ((bool)(resources.GetObject("m_otxti_textBox5.Visible")));
            this.m_otxti_textBox5.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox5.WordWrap")));
            // 
            // m_otxti_textBox4
            // 
            this.m_otxti_textBox4.AccessibleDescription = resources.GetString("m_otxti_textBox4.AccessibleDescription");
            this.m_otxti_textBox4.AccessibleName = resources.GetString("m_otxti_textBox4.AccessibleName");
            this.m_otxti_textBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox4.Anchor")));
            this.m_otxti_textBox4.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox4.AutoSize")));
            this.m_otxti_textBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox4.BackgroundImage")));
            this.m_otxti_textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox4.Dock")));
            this.m_otxti_textBox4.Enabled = ((bool)(resources.GetObject("m_otxti_textBox4.Enabled")));
            this.m_otxti_textBox4.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox4.Font")));
            this.m_otxti_textBox4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox4.ImeMode")));
            this.m_otxti_textBox4.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox4.Location")));
            this.m_otxti_textBox4.MaxLength = ((int)(resources.GetObject("m_otxti_textBox4.MaxLength")));
            this.m_otxti_textBox4.Multiline = ((bool)(resources.GetObject("m_otxti_textBox4.Multiline")));
            this.m_otxti_textBox4.Name = "m_otxti_textBox4";
            this.m_otxti_textBox4.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox4.PasswordChar")));
            this.m_otxti_textBox4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox4.RightToLeft")));
            this.m_otxti_textBox4.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox4.ScrollBars")));
            this.m_otxti_textBox4.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox4.Size")));
            this.m_otxti_textBox4.TabIndex = ((int)(resources.GetObject("m_otxti_textBox4.TabIndex")));
            this.m_otxti_textBox4.Text = resources.GetString("m_otxti_textBox4.Text");
            this.m_otxti_textBox4.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox4.TextAlign")));
            this.m_otxti_textBox4.Visible = ((bool)(resources.GetObject("m_otxti_textBox4.Visible")));
            this.m_otxti_textBox4.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox4.WordWrap")));
            // 
            // m_otxti_textBox3
            // 
            this.m_otxti_textBox3.AccessibleDescription = resources.GetString("m_otxti_textBox3.AccessibleDescription");
            this.m_otxti_textBox3.AccessibleName = resources.GetString("m_otxti_textBox3.AccessibleName");
            this.m_otxti_textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox3.Anchor")));
            this.m_otxti_textBox3.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox3.AutoSize")));
            this.m_otxti_textBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox3.BackgroundImage")));
            this.m_otxti_textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox3.Dock")));
            this.m_otxti_textBox3.Enabled = ((bool)(resources.GetObject("m_otxti_textBox3.Enabled")));
            this.m_otxti_textBox3.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox3.Font")));
            this.m_otxti_textBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox3.ImeMode")));
            this.m_otxti_textBox3.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox3.Location")));
            this.m_otxti_textBox3.MaxLength = ((int)(resources.GetObject("m_otxti_textBox3.MaxLength")));
            this.m_otxti_textBox3.Multiline = ((bool)(resources.GetObject("m_otxti_textBox3.Multiline")));
            this.m_otxti_textBox3.Name = "m_otxti_textBox3";
            this.m_otxti_textBox3.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox3.PasswordChar")));
            this.m_otxti_textBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox3.RightToLeft")));
            this.m_otxti_textBox3.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox3.ScrollBars")));
            this.m_otxti_textBox3.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox3.Size")));
            this.m_otxti_textBox3.TabIndex = ((int)(resources.GetObject("m_otxti_textBox3.TabIndex")));
            this.m_otxti_textBox3.Text = resources.GetString("m_otxti_textBox3.Text");
            this.m_otxti_textBox3.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox3.TextAlign")));
            this.m_otxti_textBox3.Visible = ((bool)(resources.GetObject("m_otxti_textBox3.Visible")));
            this.m_otxti_textBox3.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox3.WordWrap")));
            // 
            // m_otxti_textBox2
            // 
            this.m_otxti_textBox2.AccessibleDescription = resources.GetString("m_otxti_textBox2.AccessibleDescription");
            this.m_otxti_textBox2.AccessibleName = resources.GetString("m_otxti_textBox2.AccessibleName");
            this.m_otxti_textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox2.Anchor")));
            this.m_otxti_textBox2.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox2.AutoSize")));
            this.m_otxti_textBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox2.BackgroundImage")));
            this.m_otxti_textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox2.Dock")));
            this.m_otxti_textBox2.Enabled = ((bool)(resources.GetObject("m_otxti_textBox2.Enabled")));
            this.m_otxti_textBox2.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox2.Font")));
            this.m_otxti_textBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox2.ImeMode")));
            this.m_otxti_textBox2.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox2.Location")));
            this.m_otxti_textBox2.MaxLength = ((int)(resources.GetObject("m_otxti_textBox2.MaxLength")));
            this.m_otxti_textBox2.Multiline = ((bool)(resources.GetObject("m_otxti_textBox2.Multiline")));
            this.m_otxti_textBox2.Name = "m_otxti_textBox2";
            this.m_otxti_textBox2.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox2.PasswordChar")));
            this.m_otxti_textBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox2.RightToLeft")));
            this.m_otxti_textBox2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox2.ScrollBars")));
            this.m_otxti_textBox2.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox2.Size")));
            this.m_otxti_textBox2.TabIndex = ((int)(resources.GetObject("m_otxti_textBox2.TabIndex")));
            this.m_otxti_textBox2.Text = resources.GetString("m_otxti_textBox2.Text");
            this.m_otxti_textBox2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox2.TextAlign")));
            this.m_otxti_textBox2.Visible = ((bool)(resources.GetObject("m_otxti_textBox2.Visible")));
            this.m_otxti_textBox2.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox2.WordWrap")));
            // 
            // m_otxti_textBox1
            // 
            this.m_otxti_textBox1.AccessibleDescription = resources.GetString("m_otxti_textBox1.AccessibleDescription");
            this.m_otxti_textBox1.AccessibleName = resources.GetString("m_otxti_textBox1.AccessibleName");
            this.m_otxti_textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_textBox1.Anchor")));
            this.m_otxti_textBox1.AutoSize = ((bool)(resources.GetObject("m_otxti_textBox1.AutoSize")));
            this.m_otxti_textBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_textBox1.BackgroundImage")));
            this.m_otxti_textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxti_textBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_textBox1.Dock")));
            this.m_otxti_textBox1.Enabled = ((bool)(resources.GetObject("m_otxti_textBox1.Enabled")));
            this.m_otxti_textBox1.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_textBox1.Font")));
            this.m_otxti_textBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_textBox1.ImeMode")));
            this.m_otxti_textBox1.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_textBox1.Location")));
            this.m_otxti_textBox1.MaxLength = ((int)(resources.GetObject("m_otxti_textBox1.MaxLength")));
            this.m_otxti_textBox1.Multiline = ((bool)(resources.GetObject("m_otxti_textBox1.Multiline")));
            this.m_otxti_textBox1.Name = "m_otxti_textBox1";
            this.m_otxti_textBox1.PasswordChar = ((char)(resources.GetObject("m_otxti_textBox1.PasswordChar")));
            this.m_otxti_textBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_textBox1.RightToLeft")));
            this.m_otxti_textBox1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_textBox1.ScrollBars")));
            this.m_otxti_textBox1.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_textBox1.Size")));
            this.m_otxti_textBox1.TabIndex = ((int)(resources.GetObject("m_otxti_textBox1.TabIndex")));
            this.m_otxti_textBox1.Text = resources.GetString("m_otxti_textBox1.Text");
            this.m_otxti_textBox1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_textBox1.TextAlign")));
            this.m_otxti_textBox1.Visible = ((bool)(resources.GetObject("m_otxti_textBox1.Visible")));
            this.m_otxti_textBox1.WordWrap = ((bool)(resources.GetObject("m_otxti_textBox1.WordWrap")));
            // 
            // m_ocmb_comboBox32
            // 
            this.m_ocmb_comboBox32.AccessibleDescription = resources.GetString("m_ocmb_comboBox32.AccessibleDescription");
            this.m_ocmb_comboBox32.AccessibleName = resources.GetString("m_ocmb_comboBox32.AccessibleName");
            this.m_ocmb_comboBox32.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox32.Anchor")));
            this.m_ocmb_comboBox32.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox32.BackgroundImage")));
            this.m_ocmb_comboBox32.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox32.Dock")));
            this.m_ocmb_comboBox32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox32.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox32.Enabled")));
            this.m_ocmb_comboBox32.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox32.Font")));
            this.m_ocmb_comboBox32.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox32.ImeMode")));
            this.m_ocmb_comboBox32.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox32.IntegralHeight")));
            this.m_ocmb_comboBox32.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox32.ItemHeight")));
            this.m_ocmb_comboBox32.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox32.Location")));
            this.m_ocmb_comboBox32.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox32.MaxDropDownItems")));
            this.m_ocmb_comboBox32.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox32.MaxLength")));
            this.m_ocmb_comboBox32.Name = "m_ocmb_comboBox32";
            this.m_ocmb_comboBox32.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox32.RightToLeft")));
            this.m_ocmb_comboBox32.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox32.Size")));
            this.m_ocmb_comboBox32.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox32.TabIndex")));
            this.m_ocmb_comboBox32.Text = resources.GetString("m_ocmb_comboBox32.Text");
            this.m_ocmb_comboBox32.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox32.Visible")));
            // 
            // m_ocmb_comboBox31
            // 
            this.m_ocmb_comboBox31.AccessibleDescription = resources.GetString("m_ocmb_comboBox31.AccessibleDescription");
            this.m_ocmb_comboBox31.AccessibleName = resources.GetString("m_ocmb_comboBox31.AccessibleName");
            this.m_ocmb_comboBox31.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox31.Anchor")));
            this.m_ocmb_comboBox31.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox31.BackgroundImage")));
            this.m_ocmb_comboBox31.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox31.Dock")));
            this.m_ocmb_comboBox31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox31.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox31.Enabled")));
            this.m_ocmb_comboBox31.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox31.Font")));
            this.m_ocmb_comboBox31.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox31.ImeMode")));
            this.m_ocmb_comboBox31.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox31.IntegralHeight")));
            this.m_ocmb_comboBox31.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox31.ItemHeight")));
            this.m_ocmb_comboBox31.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox31.Location")));
            this.m_ocmb_comboBox31.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox31.MaxDropDownItems")));
            this.m_ocmb_comboBox31.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox31.MaxLength")));
            this.m_ocmb_comboBox31.Name = "m_ocmb_comboBox31";
            this.m_ocmb_comboBox31.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox31.RightToLeft")));
            this.m_ocmb_comboBox31.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox31.Size")));
            this.m_ocmb_comboBox31.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox31.TabIndex")));
            this.m_ocmb_comboBox31.Text = resources.GetString("m_ocmb_comboBox31.Text");
            this.m_ocmb_comboBox31.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox31.Visible")));
            // 
            // m_ocmb_comboBox30
            // 
            this.m_ocmb_comboBox30.AccessibleDescription = resources.GetString("m_ocmb_comboBox30.AccessibleDescription");
            this.m_ocmb_comboBox30.AccessibleName = resources.GetString("m_ocmb_comboBox30.AccessibleName");
            this.m_ocmb_comboBox30.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox30.Anchor")));
            this.m_ocmb_comboBox30.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox30.BackgroundImage")));
            this.m_ocmb_comboBox30.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox30.Dock")));
            this.m_ocmb_comboBox30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox30.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox30.Enabled")));
            this.m_ocmb_comboBox30.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox30.Font")));
            this.m_ocmb_comboBox30.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox30.ImeMode")));
            this.m_ocmb_comboBox30.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox30.IntegralHeight")));
            this.m_ocmb_comboBox30.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox30.ItemHeight")));
            this.m_ocmb_comboBox30.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox30.Location")));
            this.m_ocmb_comboBox30.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox30.MaxDropDownItems")));
            this.m_ocmb_comboBox30.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox30.MaxLength")));
            this.m_ocmb_comboBox30.Name = "m_ocmb_comboBox30";
            this.m_ocmb_comboBox30.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox30.RightToLeft")));
            this.m_ocmb_comboBox30.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox30.Size")));
            this.m_ocmb_comboBox30.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox30.TabIndex")));
            this.m_ocmb_comboBox30.Text = resources.GetString("m_ocmb_comboBox30.Text");
            this.m_ocmb_comboBox30.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox30.Visible")));
            // 
            // m_ocmb_comboBox29
            // 
            this.m_ocmb_comboBox29.AccessibleDescription = resources.GetString("m_ocmb_comboBox29.AccessibleDescription");
            this.m_ocmb_comboBox29.AccessibleName = resources.GetString("m_ocmb_comboBox29.AccessibleName");
            this.m_ocmb_comboBox29.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox29.Anchor")));
            this.m_ocmb_comboBox29.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox29.BackgroundImage")));
            this.m_ocmb_comboBox29.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox29.Dock")));
            this.m_ocmb_comboBox29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox29.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox29.Enabled")));
            this.m_ocmb_comboBox29.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox29.Font")));
            this.m_ocmb_comboBox29.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox29.ImeMode")));
            this.m_ocmb_comboBox29.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox29.IntegralHeight")));
            this.m_ocmb_comboBox29.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox29.ItemHeight")));
            this.m_ocmb_comboBox29.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox29.Location")));
            this.m_ocmb_comboBox29.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox29.MaxDropDownItems")));
            this.m_ocmb_comboBox29.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox29.MaxLength")));
            this.m_ocmb_comboBox29.Name = "m_ocmb_comboBox29";
            this.m_ocmb_comboBox29.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox29.RightToLeft")));
            this.m_ocmb_comboBox29.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox29.Size")));
            this.m_ocmb_comboBox29.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox29.TabIndex")));
            this.m_ocmb_comboBox29.Text = resources.GetString("m_ocmb_comboBox29.Text");
            this.m_ocmb_comboBox29.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox29.Visible")));
            // 
            // m_ocmb_comboBox28
            // 
            this.m_ocmb_comboBox28.AccessibleDescription = resources.GetString("m_ocmb_comboBox28.AccessibleDescription");
            this.m_ocmb_comboBox28.AccessibleName = resources.GetString("m_ocmb_comboBox28.AccessibleName");
            this.m_ocmb_comboBox28.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox28.Anchor")));
            this.m_ocmb_comboBox28.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox28.BackgroundImage")));
            this.m_ocmb_comboBox28.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox28.Dock")));
            this.m_ocmb_comboBox28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox28.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox28.Enabled")));
            this.m_ocmb_comboBox28.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox28.Font")));
            this.m_ocmb_comboBox28.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox28.ImeMode")));
            this.m_ocmb_comboBox28.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox28.IntegralHeight")));
            this.m_ocmb_comboBox28.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox28.ItemHeight")));
            this.m_ocmb_comboBox28.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox28.Location")));
            this.m_ocmb_comboBox28.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox28.MaxDropDownItems")));
            this.m_ocmb_comboBox28.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox28.MaxLength")));
            this.m_ocmb_comboBox28.Name = "m_ocmb_comboBox28";
            this.m_ocmb_comboBox28.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox28.RightToLeft")));
            this.m_ocmb_comboBox28.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox28.Size")));
            this.m_ocmb_comboBox28.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox28.TabIndex")));
            this.m_ocmb_comboBox28.Text = resources.GetString("m_ocmb_comboBox28.Text");
            this.m_ocmb_comboBox28.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox28.Visible")));
            // 
            // m_ocmb_comboBox27
            // 
            this.m_ocmb_comboBox27.AccessibleDescription = resources.GetString("m_ocmb_comboBox27.AccessibleDescription");
            this.m_ocmb_comboBox27.AccessibleName = resources.GetString("m_ocmb_comboBox27.AccessibleName");
            this.m_ocmb_comboBox27.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox27.Anchor")));
            this.m_ocmb_comboBox27.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox27.BackgroundImage")));
            this.m_ocmb_comboBox27.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox27.Dock")));
            this.m_ocmb_comboBox27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox27.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox27.Enabled")));
            this.m_ocmb_comboBox27.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox27.Font")));
            this.m_ocmb_comboBox27.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox27.ImeMode")));
            this.m_ocmb_comboBox27.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox27.IntegralHeight")));
            this.m_ocmb_comboBox27.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox27.ItemHeight")));
            this.m_ocmb_comboBox27.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox27.Location")));
            this.m_ocmb_comboBox27.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox27.MaxDropDownItems")));
            this.m_ocmb_comboBox27.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox27.MaxLength")));
            this.m_ocmb_comboBox27.Name = "m_ocmb_comboBox27";
            this.m_ocmb_comboBox27.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox27.RightToLeft")));
            this.m_ocmb_comboBox27.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox27.Size")));
            this.m_ocmb_comboBox27.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox27.TabIndex")));
            this.m_ocmb_comboBox27.Text = resources.GetString("m_ocmb_comboBox27.Text");
            this.m_ocmb_comboBox27.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox27.Visible")));
            // 
            // m_ocmb_comboBox26
            // 
            this.m_ocmb_comboBox26.AccessibleDescription = resources.GetString("m_ocmb_comboBox26.AccessibleDescription");
            this.m_ocmb_comboBox26.AccessibleName = resources.GetString("m_ocmb_comboBox26.AccessibleName");
            this.m_ocmb_comboBox26.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox26.Anchor")));
            this.m_ocmb_comboBox26.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox26.BackgroundImage")));
            this.m_ocmb_comboBox26.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox26.Dock")));
            this.m_ocmb_comboBox26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox26.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox26.Enabled")));
            this.m_ocmb_comboBox26.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox26.Font")));
            this.m_ocmb_comboBox26.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox26.ImeMode")));
            this.m_ocmb_comboBox26.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox26.IntegralHeight")));
            this.m_ocmb_comboBox26.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox26.ItemHeight")));
            this.m_ocmb_comboBox26.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox26.Location")));
            this.m_ocmb_comboBox26.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox26.MaxDropDownItems")));
            this.m_ocmb_comboBox26.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox26.MaxLength")));
            this.m_ocmb_comboBox26.Name = "m_ocmb_comboBox26";
            this.m_ocmb_comboBox26.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox26.RightToLeft")));
            this.m_ocmb_comboBox26.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox26.Size")));
            this.m_ocmb_comboBox26.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox26.TabIndex")));
            this.m_ocmb_comboBox26.Text = resources.GetString("m_ocmb_comboBox26.Text");
            this.m_ocmb_comboBox26.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox26.Visible")));
            this.m_ocmb_comboBox26.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_comboBox26_SelectedIndexChanged);
            // 
            // m_ocmb_comboBox25
            // 
            this.m_ocmb_comboBox25.AccessibleDescription = resources.GetString("m_ocmb_comboBox25.AccessibleDescription");
            this.m_ocmb_comboBox25.AccessibleName = resources.GetString("m_ocmb_comboBox25.AccessibleName");
            this.m_ocmb_comboBox25.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox25.Anchor")));
            this.m_ocmb_comboBox25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox25.BackgroundImage")));
            this.m_ocmb_comboBox25.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox25.Dock")));
            this.m_ocmb_comboBox25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox25.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox25.Enabled")));
            this.m_ocmb_comboBox25.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox25.Font")));
            this.m_ocmb_comboBox25.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox25.ImeMode")));
            this.m_ocmb_comboBox25.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox25.IntegralHeight")));
            this.m_ocmb_comboBox25.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox25.ItemHeight")));
            this.m_ocmb_comboBox25.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox25.Location")));
            this.m_ocmb_comboBox25.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox25.MaxDropDownItems")));
            this.m_ocmb_comboBox25.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox25.MaxLength")));
            this.m_ocmb_comboBox25.Name = "m_ocmb_comboBox25";
            this.m_ocmb_comboBox25.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox25.RightToLeft")));
            this.m_ocmb_comboBox25.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox25.Size")));
            this.m_ocmb_comboBox25.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox25.TabIndex")));
            this.m_ocmb_comboBox25.Text = resources.GetString("m_ocmb_comboBox25.Text");
            this.m_ocmb_comboBox25.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox25.Visible")));
            // 
            // m_ocmb_comboBox24
            // 
            this.m_ocmb_comboBox24.AccessibleDescription = resources.GetString("m_ocmb_comboBox24.AccessibleDescription");
            this.m_ocmb_comboBox24.AccessibleName = resources.GetString("m_ocmb_comboBox24.AccessibleName");
            this.m_ocmb_comboBox24.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox24.Anchor")));
            this.m_ocmb_comboBox24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox24.BackgroundImage")));
            this.m_ocmb_comboBox24.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox24.Dock")));
            this.m_ocmb_comboBox24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox24.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox24.Enabled")));
            this.m_ocmb_comboBox24.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox24.Font")));
            this.m_ocmb_comboBox24.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox24.ImeMode")));
            this.m_ocmb_comboBox24.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox24.IntegralHeight")));
            this.m_ocmb_comboBox24.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox24.ItemHeight")));
            this.m_ocmb_comboBox24.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox24.Location")));
            this.m_ocmb_comboBox24.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox24.MaxDropDownItems")));
            this.m_ocmb_comboBox24.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox24.MaxLength")));
            this.m_ocmb_comboBox24.Name = "m_ocmb_comboBox24";
            this.m_ocmb_comboBox24.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox24.RightToLeft")));
            this.m_ocmb_comboBox24.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox24.Size")));
            this.m_ocmb_comboBox24.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox24.TabIndex")));
            this.m_ocmb_comboBox24.Text = resources.GetString("m_ocmb_comboBox24.Text");
            this.m_ocmb_comboBox24.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox24.Visible")));
            // 
            // m_ocmb_comboBox23
            // 
            this.m_ocmb_comboBox23.AccessibleDescription = resources.GetString("m_ocmb_comboBox23.AccessibleDescription");
            this.m_ocmb_comboBox23.AccessibleName = resources.GetString("m_ocmb_comboBox23.AccessibleName");
            this.m_ocmb_comboBox23.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox23.Anchor")));
            this.m_ocmb_comboBox23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_comboBox23.BackgroundImage")));
            this.m_ocmb_comboBox23.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_comboBox23.Dock")));
            this.m_ocmb_comboBox23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_comboBox23.Enabled = ((bool)(resources.GetObject("m_ocmb_comboBox23.Enabled")));
            this.m_ocmb_comboBox23.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_comboBox23.Font")));
            this.m_ocmb_comboBox23.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_comboBox23.ImeMode")));
            this.m_ocmb_comboBox23.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_comboBox23.IntegralHeight")));
            this.m_ocmb_comboBox23.ItemHeight = ((int)(resources.GetObject("m_ocmb_comboBox23.ItemHeight")));
            this.m_ocmb_comboBox23.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_comboBox23.Location")));
            this.m_ocmb_comboBox23.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_comboBox23.MaxDropDownItems")));
            this.m_ocmb_comboBox23.MaxLength = ((int)(resources.GetObject("m_ocmb_comboBox23.MaxLength")));
            this.m_ocmb_comboBox23.Name = "m_ocmb_comboBox23";
            this.m_ocmb_comboBox23.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_comboBox23.RightToLeft")));
            this.m_ocmb_comboBox23.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_comboBox23.Size")));
            this.m_ocmb_comboBox23.TabIndex = ((int)(resources.GetObject("m_ocmb_comboBox23.TabIndex")));
            this.m_ocmb_comboBox23.Text = resources.GetString("m_ocmb_comboBox23.Text");
            this.m_ocmb_comboBox23.Visible = ((bool)(resources.GetObject("m_ocmb_comboBox23.Visible")));
            // 
            // m_ocmb_comboBox22
            // 
            this.m_ocmb_comboBox22.AccessibleDescription = resources.GetString("m_ocmb_comboBox22.AccessibleDescription");
            this.m_ocmb_comboBox22.AccessibleName = resources.GetString("m_ocmb_comboBox22.AccessibleName");
            this.m_ocmb_comboBox22.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_comboBox22.Anchor")));
        }
    }
}
