/*
 * Applies resource-stored layout, text and accessibility settings to a run of the dialog's text
 * boxes, and hooks TextChanged handlers on some of them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary> Résumé de description pour LEDModuleDlg_New. 
	/// </summary> 
	public partial class LEDModuleDlg_New : System.Windows.Forms.Form
	{
        #region Composant Designer generated code
        /// <summary>
        /// Values are looked up by "controlName.Property" keys, except Name and BorderStyle, which
        /// are fixed in code.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LEDModuleDlg_New));
            // 
            // m_otxt_textBox89
            // 
            this.m_otxt_textBox89.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox89.ScrollBars")));
            this.m_otxt_textBox89.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox89.Size")));
            this.m_otxt_textBox89.TabIndex = ((int)(resources.GetObject("m_otxt_textBox89.TabIndex")));
            this.m_otxt_textBox89.Text = resources.GetString("m_otxt_textBox89.Text");
            this.m_otxt_textBox89.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox89.TextAlign")));
            this.m_otxt_textBox89.Visible = ((bool)(resources.GetObject("m_otxt_textBox89.Visible")));
            this.m_otxt_textBox89.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox89.WordWrap")));
            // 
            // m_otxt_textBox88
            // 
            this.m_otxt_textBox88.AccessibleDescription = resources.GetString("m_otxt_textBox88.AccessibleDescription");
            this.m_otxt_textBox88.AccessibleName = resources.GetString("m_otxt_textBox88.AccessibleName");
            this.m_otxt_textBox88.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox88.Anchor")));
            this.m_otxt_textBox88.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox88.AutoSize")));
            this.m_otxt_textBox88.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox88.BackgroundImage")));
            this.m_otxt_textBox88.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox88.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox88.Dock")));
            this.m_otxt_textBox88.Enabled = ((bool)(resources.GetObject("m_otxt_textBox88.Enabled")));
            this.m_otxt_textBox88.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox88.Font")));
            this.m_otxt_textBox88.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox88.ImeMode")));
            this.m_otxt_textBox88.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox88.Location")));
            this.m_otxt_textBox88.MaxLength = ((int)(resources.GetObject("m_otxt_textBox88.MaxLength")));
            this.m_otxt_textBox88.Multiline = ((bool)(resources.GetObject("m_otxt_textBox88.Multiline")));
            this.m_otxt_textBox88.Name = "m_otxt_textBox88";
            this.m_otxt_textBox88.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox88.PasswordChar")));
            this.m_otxt_textBox88.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox88.RightToLeft")));
            this.m_otxt_textBox88.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox88.ScrollBars")));
            this.m_otxt_textBox88.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox88.Size")));
            this.m_otxt_textBox88.TabIndex = ((int)(resources.GetObject("m_otxt_textBox88.TabIndex")));
            this.m_otxt_textBox88.Text = resources.GetString("m_otxt_textBox88.Text");
            this.m_otxt_textBox88.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox88.TextAlign")));
            this.m_otxt_textBox88.Visible = ((bool)(resources.GetObject("m_otxt_textBox88.Visible")));
            this.m_otxt_textBox88.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox88.WordWrap")));
            // 
            // m_otxt_textBox87
            // 
            this.m_otxt_textBox87.AccessibleDescription = resources.GetString("m_otxt_textBox87.AccessibleDescription");
            this.m_otxt_textBox87.AccessibleName = resources.GetString("m_otxt_textBox87.AccessibleName");
            this.m_otxt_textBox87.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox87.Anchor")));
            this.m_otxt_textBox87.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox87.AutoSize")));
            this.m_otxt_textBox87.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox87.BackgroundImage")));
            this.m_otxt_textBox87.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox87.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox87.Dock")));
            this.m_otxt_textBox87.Enabled = ((bool)(resources.GetObject("m_otxt_textBox87.Enabled")));
            this.m_otxt_textBox87.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox87.Font")));
            this.m_otxt_textBox87.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox87.ImeMode")));
            this.m_otxt_textBox87.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox87.Location")));
            this.m_otxt_textBox87.MaxLength = ((int)(resources.GetObject("m_otxt_textBox87.MaxLength")));
            this.m_otxt_textBox87.Multiline = ((bool)(resources.GetObject("m_otxt_textBox87.Multiline")));
            this.m_otxt_textBox87.Name = "m_otxt_textBox87";
            this.m_otxt_textBox87.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox87.PasswordChar")));
            this.m_otxt_textBox87.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox87.RightToLeft")));
            this.m_otxt_textBox87.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox87.ScrollBars")));
            this.m_otxt_textBox87.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox87.Size")));
            this.m_otxt_textBox87.TabIndex = ((int)(resources.GetObject("m_otxt_textBox87.TabIndex")));
            this.m_otxt_textBox87.Text = resources.GetString("m_otxt_textBox87.Text");
            this.m_otxt_textBox87.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox87.TextAlign")));
            this.m_otxt_textBox87.Visible = ((bool)(resources.GetObject("m_otxt_textBox87.Visible")));
            this.m_otxt_textBox87.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox87.WordWrap")));
            // 
            // m_otxt_textBox86
            // 
            this.m_otxt_textBox86.AccessibleDescription = resources.GetString("m_otxt_textBox86.AccessibleDescription");
            this.m_otxt_textBox86.AccessibleName = resources.GetString("m_otxt_textBox86.AccessibleName");
            this.m_otxt_textBox86.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox86.Anchor")));
            this.m_otxt_textBox86.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox86.AutoSize")));
            this.m_otxt_textBox86.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox86.BackgroundImage")));
            this.m_otxt_textBox86.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox86.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox86.Dock")));
            this.m_otxt_textBox86.Enabled = ((bool)(resources.GetObject("m_otxt_textBox86.Enabled")));
            this.m_otxt_textBox86.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox86.Font")));
            this.m_otxt_textBox86.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox86.ImeMode")));
            this.m_otxt_textBox86.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox86.Location")));
            this.m_otxt_textBox86.MaxLength = ((int)(resources.GetObject("m_otxt_textBox86.MaxLength")));
            this.m_otxt_textBox86.Multiline = ((bool)(resources.GetObject("m_otxt_textBox86.Multiline")));
            this.m_otxt_textBox86.Name = "m_otxt_textBox86";
            this.m_otxt_textBox86.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox86.PasswordChar")));
            this.m_otxt_textBox86.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox86.RightToLeft")));
            this.m_otxt_textBox86.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox86.ScrollBars")));
            this.m_otxt_textBox86.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox86.Size")));
            this.m_otxt_textBox86.TabIndex = ((int)(resources.GetObject("m_otxt_textBox86.TabIndex")));
            this.m_otxt_textBox86.Text = resources.GetString("m_otxt_textBox86.Text");
            this.m_otxt_textBox86.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox86.TextAlign")));
            this.m_otxt_textBox86.Visible = ((bool)(resources.GetObject("m_otxt_textBox86.Visible")));
            this.m_otxt_textBox86.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox86.WordWrap")));
            // 
            // m_otxt_textBox85
            // 
            this.m_otxt_textBox85.AccessibleDescription = resources.GetString("m_otxt_textBox85.AccessibleDescription");
            this.m_otxt_textBox85.AccessibleName = resources.GetString("m_otxt_textBox85.AccessibleName");
            this.m_otxt_textBox85.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox85.Anchor")));
            this.m_otxt_textBox85.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox85.AutoSize")));
            this.m_otxt_textBox85.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox85.BackgroundImage")));
            this.m_otxt_textBox85.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox85.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox85.Dock")));
            this.m_otxt_textBox85.Enabled = ((bool)(resources.GetObject("m_otxt_textBox85.Enabled")));
            this.m_otxt_textBox85.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox85.Font")));
            this.m_otxt_textBox85.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox85.ImeMode")));
            this.m_otxt_textBox85.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox85.Location")));
            this.m_otxt_textBox85.MaxLength = ((int)(resources.GetObject("m_otxt_textBox85.MaxLength")));
            this.m_otxt_textBox85.Multiline = ((bool)(resources.GetObject("m_otxt_textBox85.Multiline")));
            this.m_otxt_textBox85.Name = "m_otxt_textBox85";
            this.m_otxt_textBox85.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox85.PasswordChar")));
            this.m_otxt_textBox85.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox85.RightToLeft")));
            this.m_otxt_textBox85.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox85.ScrollBars")));
            this.m_otxt_textBox85.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox85.Size")));
            this.m_otxt_textBox85.TabIndex = ((int)(resources.GetObject("m_otxt_textBox85.TabIndex")));
            this.m_otxt_textBox85.Text = resources.GetString("m_otxt_textBox85.Text");
            this.m_otxt_textBox85.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox85.TextAlign")));
            this.m_otxt_textBox85.Visible = ((bool)(resources.GetObject("m_otxt_textBox85.Visible")));
            this.m_otxt_textBox85.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox85.WordWrap")));
            // 
            // m_otxt_textBox84
            // 
            this.m_otxt_textBox84.AccessibleDescription = resources.GetString("m_otxt_textBox84.AccessibleDescription");
            this.m_otxt_textBox84.AccessibleName = resources.GetString("m_otxt_textBox84.AccessibleName");
            this.m_otxt_textBox84.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox84.Anchor")));
            this.m_otxt_textBox84.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox84.AutoSize")));
            this.m_otxt_textBox84.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox84.BackgroundImage")));
            this.m_otxt_textBox84.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox84.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox84.Dock")));
            this.m_otxt_textBox84.Enabled = ((bool)(resources.GetObject("m_otxt_textBox84.Enabled")));
            this.m_otxt_textBox84.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox84.Font")));
            this.m_otxt_textBox84.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox84.ImeMode")));
            this.m_otxt_textBox84.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox84.Location")));
            this.m_otxt_textBox84.MaxLength = ((int)(resources.GetObject("m_otxt_textBox84.MaxLength")));
            this.m_otxt_textBox84.Multiline = ((bool)(resources.GetObject("m_otxt_textBox84.Multiline")));
            this.m_otxt_textBox84.Name = "m_otxt_textBox84";
            this.m_otxt_textBox84.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox84.PasswordChar")));
            this.m_otxt_textBox84.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox84.RightToLeft")));
            this.m_otxt_textBox84.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox84.ScrollBars")));
            this.m_otxt_textBox84.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox84.Size")));
            this.m_otxt_textBox84.TabIndex = ((int)(resources.GetObject("m_otxt_textBox84.TabIndex")));
            this.m_otxt_textBox84.Text = resources.GetString("m_otxt_textBox84.Text");
            this.m_otxt_textBox84.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox84.TextAlign")));
            this.m_otxt_textBox84.Visible = ((bool)(resources.GetObject("m_otxt_textBox84.Visible")));
            this.m_otxt_textBox84.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox84.WordWrap")));
            // 
            // m_otxt_textBox83
            // 
            this.m_otxt_textBox83.AccessibleDescription = resources.GetString("m_otxt_textBox83.AccessibleDescription");
            this.m_otxt_textBox83.AccessibleName = resources.GetString("m_otxt_textBox83.AccessibleName");
            this.m_otxt_textBox83.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox83.Anchor")));
            this.m_otxt_textBox83.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox83.AutoSize")));
            this.m_otxt_textBox83.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox83.BackgroundImage")));
            this.m_otxt_textBox83.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox83.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox83.Dock")));
            this.m_otxt_textBox83.Enabled = ((bool)(resources.GetObject("m_otxt_textBox83.Enabled")));
            this.m_otxt_textBox83.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox83.Font")));
            this.m_otxt_textBox83.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox83.ImeMode")));
            this.m_otxt_textBox83.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox83.Location")));
            this.m_otxt_textBox83.MaxLength = ((int)(resources.GetObject("m_otxt_textBox83.MaxLength")));
            this.m_otxt_textBox83.Multiline = ((bool)(resources.GetObject("m_otxt_textBox83.Multiline")));
            this.m_otxt_textBox83.Name = "m_otxt_textBox83";
            this.m_otxt_textBox83.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox83.PasswordChar")));
            this.m_otxt_textBox83.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox83.RightToLeft")));
            this.m_otxt_textBox83.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox83.ScrollBars")));
            this.m_otxt_textBox83.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox83.Size")));
            this.m_otxt_textBox83.TabIndex = ((int)(resources.GetObject("m_otxt_textBox83.TabIndex")));
            this.m_otxt_textBox83.Text = resources.GetString("m_otxt_textBox83.Text");
            this.m_otxt_textBox83.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox83.TextAlign")));
            this.m_otxt_textBox83.Visible = ((bool)(resources.GetObject("m_otxt_textBox83.Visible")));
            this.m_otxt_textBox83.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox83.WordWrap")));
            this.m_otxt_textBox83.TextChanged += new System.EventHandler(this.m_otxt_textBox83_TextChanged);
            // 
            // m_otxt_textBox82
            // 
            this.m_otxt_textBox82.AccessibleDescription = resources.GetString("m_otxt_textBox82.AccessibleDescription");
            this.m_otxt_textBox82.AccessibleName = resources.GetString("m_otxt_textBox82.AccessibleName");
            this.m_otxt_textBox82.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox82.Anchor")));
            this.m_otxt_textBox82.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox82.AutoSize")));
            this.m_otxt_textBox82.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox82.BackgroundImage")));
            this.m_otxt_textBox82.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox82.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox82.Dock")));
            this.m_otxt_textBox82.Enabled = ((bool)(resources.GetObject("m_otxt_textBox82.Enabled")));
            this.m_otxt_textBox82.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox82.Font")));
            this.m_otxt_textBox82.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox82.ImeMode")));
            this.m_otxt_textBox82.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox82.Location")));
            this.m_otxt_textBox82.MaxLength = ((int)(resources.GetObject("m_otxt_textBox82.MaxLength")));
            this.m_otxt_textBox82.Multiline = ((bool)(resources.GetObject("m_otxt_textBox82.Multiline")));
            this.m_otxt_textBox82.Name = "m_otxt_textBox82";
            this.m_otxt_textBox82.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox82.PasswordChar")));
            this.m_otxt_textBox82.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox82.RightToLeft")));
            this.m_otxt_textBox82.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox82.ScrollBars")));
            this.m_otxt_textBox82.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox82.Size")));
            this.m_otxt_textBox82.TabIndex = ((int)(resources.GetObject("m_otxt_textBox82.TabIndex")));
            this.m_otxt_textBox82.Text = resources.GetString("m_otxt_textBox82.Text");
            this.m_otxt_textBox82.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox82.TextAlign")));
            this.m_otxt_textBox82.Visible = ((bool)(resources.GetObject("m_otxt_textBox82.Visible")));
            this.m_otxt_textBox82.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox82.WordWrap")));
            // 
            // m_otxt_textBox81
            // 
            this.m_otxt_textBox81.AccessibleDescription = resources.GetString("m_otxt_textBox81.AccessibleDescription");
            this.m_otxt_textBox81.AccessibleName = resources.GetString("m_otxt_textBox81.AccessibleName");
            this.m_otxt_textBox81.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox81.Anchor")));
            this.m_otxt_textBox81.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox81.AutoSize")));
            this.m_otxt_textBox81.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox81.BackgroundImage")));
            this.m_otxt_textBox81.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox81.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox81.Dock")));
            this.m_otxt_textBox81.Enabled = ((bool)(resources.GetObject("m_otxt_textBox81.Enabled")));
            this.m_otxt_textBox81.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox81.Font")));
            this.m_otxt_textBox81.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox81.ImeMode")));
            this.m_otxt_textBox81.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox81.Location")));
            this.m_otxt_textBox81.MaxLength = ((int)(resources.GetObject("m_otxt_textBox81.MaxLength")));
            this.m_otxt_textBox81.Multiline = ((bool)(resources.GetObject("m_otxt_textBox81.Multiline")));
            this.m_otxt_textBox81.Name = "m_otxt_textBox81";
            this.m_otxt_textBox81.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox81.PasswordChar")));
            this.m_otxt_textBox81.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox81.RightToLeft")));
            this.m_otxt_textBox81.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox81.ScrollBars")));
            this.m_otxt_textBox81.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox81.Size")));
            this.m_otxt_textBox81.TabIndex = ((int)(resources.GetObject("m_otxt_textBox81.TabIndex")));
            this.m_otxt_textBox81.Text = resources.GetString("m_otxt_textBox81.Text");
            this.m_otxt_textBox81.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox81.TextAlign")));
            this.m_otxt_textBox81.Visible = ((bool)(resources.GetObject("m_otxt_textBox81.Visible")));
            this.m_otxt_textBox81.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox81.WordWrap")));
            this.m_otxt_textBox81.TextChanged += new System.EventHandler(this.m_otxt_textBox81_TextChanged);
            // 
            // m_otxt_textBox80
            // 
            this.m_otxt_textBox80.AccessibleDescription = resources.GetString("m_otxt_textBox80.AccessibleDescription");
            this.m_otxt_textBox80.AccessibleName = resources.GetString("m_otxt_textBox80.AccessibleName");
            this.m_otxt_textBox80.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox80.Anchor")));
            this.m_otxt_textBox80.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox80.AutoSize")));
            this.m_otxt_textBox80.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox80.BackgroundImage")));
            this.m_otxt_textBox80.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox80.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox80.Dock")));
            this.m_otxt_textBox80.Enabled = ((bool)(resources.GetObject("m_otxt_textBox80.Enabled")));
            this.m_otxt_textBox80.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox80.Font")));
            this.m_otxt_textBox80.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox80.ImeMode")));
            this.m_otxt_textBox80.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox80.Location")));
            this.m_otxt_textBox80.MaxLength = ((int)(resources.GetObject("m_otxt_textBox80.MaxLength")));
            this.m_otxt_textBox80.Multiline = ((bool)(resources.GetObject("m_otxt_textBox80.Multiline")));
            this.m_otxt_textBox80.Name = "m_otxt_textBox80";
            this.m_otxt_textBox80.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox80.PasswordChar")));
            this.m_otxt_textBox80.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox80.RightToLeft")));
            this.m_otxt_textBox80.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox80.ScrollBars")));
            this.m_otxt_textBox80.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox80.Size")));
            this.m_otxt_textBox80.TabIndex = ((int)(resources.GetObject("m_otxt_textBox80.TabIndex")));
            this.m_otxt_textBox80.Text = resources.GetString("m_otxt_textBox80.Text");
            this.m_otxt_textBox80.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox80.TextAlign")));
            this.m_otxt_textBox80.Visible = ((bool)(resources.GetObject("m_otxt_textBox80.Visible")));
            this.m_otxt_textBox80.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox80.WordWrap")));
            // 
            // m_otxt_textBox79
            // 
            this.m_otxt_textBox79.AccessibleDescription = resources.GetString("m_otxt_textBox79.AccessibleDescription");
            this.m_otxt_textBox79.AccessibleName = resources.GetString("m_otxt_textBox79.AccessibleName");
            this.m_otxt_textBox79.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox79.Anchor")));
            this.m_otxt_textBox79.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox79.AutoSize")));
            this.m_otxt_textBox79.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox79.BackgroundImage")));
            this.m_otxt_textBox79.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox79.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox79.Dock")));
            this.m_otxt_textBox79.Enabled = ((bool)(resources.GetObject("m_otxt_textBox79.Enabled")));
            this.m_otxt_textBox79.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox79.Font")));
            this.m_otxt_textBox79.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox79.ImeMode")));
            this.m_otxt_textBox79.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox79.Location")));
            this.m_otxt_textBox79.MaxLength = ((int)(resources.GetObject("m_otxt_textBox79.MaxLength")));
            this.m_otxt_textBox79.Multiline = ((bool)(resources.GetObject("m_otxt_textBox79.Multiline")));
            this.m_otxt_textBox79.Name = "m_otxt_textBox79";
            this.m_otxt_textBox79.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox79.PasswordChar")));
            this.m_otxt_textBox79.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox79.RightToLeft")));
            this.m_otxt_textBox79.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox79.ScrollBars")));
            this.m_otxt_textBox79.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox79.Size")));
            this.m_otxt_textBox79.TabIndex = ((int)(resources.GetObject("m_otxt_textBox79.TabIndex")));
            this.m_otxt_textBox79.Text = resources.GetString("m_otxt_textBox79.Text");
            this.m_otxt_textBox79.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox79.TextAlign")));
            this.m_otxt_textBox79.Visible = ((bool)(resources.GetObject("m_otxt_textBox79.Visible")));
            this.m_otxt_textBox79.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox79.WordWrap")));
            // 
            // m_otxt_textBox78
            // 
            this.m_otxt_textBox78.AccessibleDescription = resources.GetString("m_otxt_textBox78.AccessibleDescription");
            this.m_otxt_textBox78.AccessibleName = resources.GetString("m_otxt_textBox78.AccessibleName");
            this.m_otxt_textBox78.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox78.Anchor")));
            this.m_otxt_textBox78.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox78.AutoSize")));
            this.m_otxt_textBox78.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox78.BackgroundImage")));
            this.m_otxt_textBox78.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox78.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox78.Dock")));
            this.m_otxt_textBox78.Enabled = ((bool)(resources.GetObject("m_otxt_textBox78.Enabled")));
            this.m_otxt_textBox78.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox78.Font")));
            this.m_otxt_textBox78.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox78.ImeMode")));
            this.m_otxt_textBox78.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox78.Location")));
            this.m_otxt_textBox78.MaxLength = ((int)(resources.GetObject("m_otxt_textBox78.MaxLength")));
            this.m_otxt_textBox78.Multiline = ((bool)(resources.GetObject("m_otxt_textBox78.Multiline")));
            this.m_otxt_textBox78.Name = "m_otxt_textBox78";
            this.m_otxt_textBox78.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox78.PasswordChar")));
            this.m_otxt_textBox78.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox78.RightToLeft")));
            this.m_otxt_textBox78.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox78.ScrollBars")));
            this.m_otxt_textBox78.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox78.Size")));
            this.m_otxt_textBox78.TabIndex = ((int)(resources.GetObject("m_otxt_textBox78.TabIndex")));
            this.m_otxt_textBox78.Text = resources.GetString("m_otxt_textBox78.Text");
            this.m_otxt_textBox78.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox78.TextAlign")));
            this.m_otxt_textBox78.Visible = ((bool)(resources.GetObject("m_otxt_textBox78.Visible")));
            this.m_otxt_textBox78.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox78.WordWrap")));
            this.m_otxt_textBox78.TextChanged += new System.EventHandler(this.m_otxt_textBox78_TextChanged);
            // 
            // m_otxt_textBox77
            // 
            this.m_otxt_textBox77.AccessibleDescription = resources.GetString("m_otxt_textBox77.AccessibleDescription");
            this.m_otxt_textBox77.AccessibleName = resources.GetString("m_otxt_textBox77.AccessibleName");
            this.m_otxt_textBox77.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox77.Anchor")));
            this.m_otxt_textBox77.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox77.AutoSize")));
            this.m_otxt_textBox77.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox77.BackgroundImage")));
            this.m_otxt_textBox77.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox77.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox77.Dock")));
            this.m_otxt_textBox77.Enabled = ((bool)(resources.GetObject("m_otxt_textBox77.Enabled")));
            this.m_otxt_textBox77.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox77.Font")));
            this.m_otxt_textBox77.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox77.ImeMode")));
            this.m_otxt_textBox77.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox77.Location")));
            this.m_otxt_textBox77.MaxLength = ((int)(resources.GetObject("m_otxt_textBox77.MaxLength")));
            this.m_otxt_textBox77.Multiline = ((bool)(resources.GetObject("m_otxt_textBox77.Multiline")));
            this.m_otxt_textBox77.Name = "m_otxt_textBox77";
            this.m_otxt_textBox77.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox77.PasswordChar")));
            this.m_otxt_textBox77.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox77.RightToLeft")));
            this.m_otxt_textBox77.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox77.ScrollBars")));
            this.m_otxt_textBox77.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox77.Size")));
            this.m_otxt_textBox77.TabIndex = ((int)(resources.GetObject("m_otxt_textBox77.TabIndex")));
            this.m_otxt_textBox77.Text = resources.GetString("m_otxt_textBox77.Text");
            this.m_otxt_textBox77.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox77.TextAlign")));
            this.m_otxt_textBox77.Visible = ((bool)(resources.GetObject("m_otxt_textBox77.Visible")));
            this.m_otxt_textBox77.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox77.WordWrap")));
            // 
            // m_otxt_textBox76
            // 
            this.m_otxt_textBox76.AccessibleDescription = resources.GetString("m_otxt_textBox76.AccessibleDescription");
            this.m_otxt_textBox76.AccessibleName = resources.GetString("m_otxt_textBox76.AccessibleName");
            this.m_otxt_textBox76.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox76.Anchor")));
            this.m_otxt_textBox76.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox76.AutoSize")));
            this.m_otxt_textBox76.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox76.BackgroundImage")));
            this.m_otxt_textBox76.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox76.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox76.Dock")));
            this.m_otxt_textBox76.Enabled = ((bool)(resources.GetObject("m_otxt_textBox76.Enabled")));
            this.m_otxt_textBox76.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox76.Font")));
            this.m_otxt_textBox76.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox76.ImeMode")));
            this.m_otxt_textBox76.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox76.Location")));
            this.m_otxt_textBox76.MaxLength = ((int)(resources.GetObject("m_otxt_textBox76.MaxLength")));
            this.m_otxt_textBox76.Multiline = ((bool)(resources.GetObject("m_otxt_textBox76.Multiline")));
            this.m_otxt_textBox76.Name = "m_otxt_textBox76";
            this.m_otxt_textBox76.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox76.PasswordChar")));
            this.m_otxt_textBox76.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox76.RightToLeft")));
            this.m_otxt_textBox76.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox76.ScrollBars")));
            this.m_otxt_textBox76.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox76.Size")));
            this.m_otxt_textBox76.TabIndex = ((int)(resources.GetObject("m_otxt_textBox76.TabIndex")));
            this.m_otxt_textBox76.Text = resources.GetString("m_otxt_textBox76.Text");
            this.m_otxt_textBox76.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox76.TextAlign")));
            this.m_otxt_textBox76.Visible = ((bool)(resources.GetObject("m_otxt_textBox76.Visible")));
            this.m_otxt_textBox76.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox76.WordWrap")));
            this.m_otxt_textBox76.TextChanged += new System.EventHandler(this.m_otxt_textBox76_TextChanged);
            // 
            // m_otxt_textBox75
            // 
            this.m_otxt_textBox75.AccessibleDescription = resources.GetString("m_otxt_textBox75.AccessibleDescription");
            this.m_otxt_textBox75.AccessibleName = resources.GetString("m_otxt_textBox75.AccessibleName");
            this.m_otxt_textBox75.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox75.Anchor")));
            this.m_otxt_textBox75.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox75.AutoSize")));
            this.m_otxt_textBox75.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox75.BackgroundImage")));
            this.m_otxt_textBox75.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox75.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox75.Dock")));
            this.m_otxt_textBox75.Enabled = ((bool)(resources.GetObject("m_otxt_textBox75.Enabled")));
            this.m_otxt_textBox75.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox75.Font")));
            this.m_otxt_textBox75.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox75.ImeMode")));
            this.m_otxt_textBox75.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox75.Location")));
            this.m_otxt_textBox75.MaxLength = ((int)(resources.GetObject("m_otxt_textBox75.MaxLength")));
            this.m_otxt_textBox75.Multiline = ((bool)(resources.GetObject("m_otxt_textBox75.Multiline")));
            this.m_otxt_textBox75.Name = "m_otxt_textBox75";
            this.m_otxt_textBox75.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox75.PasswordChar")));
            this.m_otxt_textBox75.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox75.RightToLeft")));
            this.m_otxt_textBox75.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox75.ScrollBars")));
            this.m_otxt_textBox75.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox75.Size")));
            this.m_otxt_textBox75.TabIndex = ((int)(resources.GetObject("m_otxt_textBox75.TabIndex")));
            this.m_otxt_textBox75.Text = resources.GetString("m_otxt_textBox75.Text");
            this.m_otxt_textBox75.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox75.TextAlign")));
            this.m_otxt_textBox75.Visible = ((bool)(resources.GetObject("m_otxt_textBox75.Visible")));
            this.m_otxt_textBox75.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox75.WordWrap")));
            // 
            // m_otxt_textBox74
            // 
            this.m_otxt_textBox74.AccessibleDescription = resources.GetString("m_otxt_textBox74.AccessibleDescription");
            this.m_otxt_textBox74.AccessibleName = resources.GetString("m_otxt_textBox74.AccessibleName");
            this.m_otxt_textBox74.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox74.Anchor")));
            this.m_otxt_textBox74.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox74.AutoSize")));
            this.m_otxt_textBox74.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox74.BackgroundImage")));
            this.m_otxt_textBox74.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox74.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox74.Dock")));
            this.m_otxt_textBox74.Enabled = ((bool)(resources.GetObject("m_otxt_textBox74.Enabled")));
            this.m_otxt_textBox74.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox74.Font")));
            this.m_otxt_textBox74.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox74.ImeMode")));
            this.m_otxt_textBox74.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox74.Location")));
            this.m_otxt_textBox74.MaxLength = ((int)(resources.GetObject("m_otxt_textBox74.MaxLength")));
            this.m_otxt_textBox74.Multiline = ((bool)(resources.GetObject("m_otxt_textBox74.Multiline")));
            this.m_otxt_textBox74.Name = "m_otxt_textBox74";
            this.m_otxt_textBox74.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox74.PasswordChar")));
            this.m_otxt_textBox74.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox74.RightToLeft")));
            this.m_otxt_textBox74.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox74.ScrollBars")));
            this.m_otxt_textBox74.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox74.Size")));
            this.m_otxt_textBox74.TabIndex = ((int)(resources.GetObject("m_otxt_textBox74.TabIndex")));
            this.m_otxt_textBox74.Text = resources.GetString("m_otxt_textBox74.Text");
            this.m_otxt_textBox74.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox74.TextAlign")));
            this.m_otxt_textBox74.Visible = ((bool)(resources.GetObject("m_otxt_textBox74.Visible")));
            this.m_otxt_textBox74.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox74.WordWrap")));
            // 
            // m_otxt_textBox73
            // 
            this.m_otxt_textBox73.AccessibleDescription = resources.GetString("m_otxt_textBox73.AccessibleDescription");
            this.m_otxt_textBox73.AccessibleName = resources.GetString("m_otxt_textBox73.AccessibleName");
            this.m_otxt_textBox73.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox73.Anchor")));
            this.m_otxt_textBox73.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox73.AutoSize")));
            this.m_otxt_textBox73.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox73.BackgroundImage")));
            this.m_otxt_textBox73.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox73.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox73.Dock")));
            this.m_otxt_textBox73.Enabled = ((bool)(resources.GetObject("m_otxt_textBox73.Enabled")));
            this.m_otxt_textBox73.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox73.Font")));
            this.m_otxt_textBox73.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox73.ImeMode")));
            this.m_otxt_textBox73.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox73.Location")));
            this.m_otxt_textBox73.MaxLength = ((int)(resources.GetObject("m_otxt_textBox73.MaxLength")));
            this.m_otxt_textBox73.Multiline = ((bool)(resources.GetObject("m_otxt_textBox73.Multiline")));
            this.m_otxt_textBox73.Name = "m_otxt_textBox73";
            this.m_otxt_textBox73.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox73.PasswordChar")));
            this.m_otxt_textBox73.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox73.RightToLeft")));
            this.m_otxt_textBox73.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox73.ScrollBars")));
            this.m_otxt_textBox73.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox73.Size")));
            this.m_otxt_textBox73.TabIndex = ((int)(resources.GetObject("m_otxt_textBox73.TabIndex")));
            this.m_otxt_textBox73.Text = resources.GetString("m_otxt_textBox73.Text");
            this.m_otxt_textBox73.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox73.TextAlign")));
            this.m_otxt_textBox73.Visible = ((bool)(resources.GetObject("m_otxt_textBox73.Visible")));
            this.m_otxt_textBox73.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox73.WordWrap")));
            // 
            // m_otxt_textBox72
            // 
            this.m_otxt_textBox72.AccessibleDescription = resources.GetString("m_otxt_textBox72.AccessibleDescription");
            this.m_otxt_textBox72.AccessibleName = resources.GetString("m_otxt_textBox72.AccessibleName");
            this.m_otxt_textBox72.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox72.Anchor")));
            this.m_otxt_textBox72.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox72.AutoSize")));
            this.m_otxt_textBox72.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox72.BackgroundImage")));
            this.m_otxt_textBox72.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox72.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox72.Dock")));
            this.m_otxt_textBox72.Enabled = ((bool)(resources.GetObject("m_otxt_textBox72.Enabled")));
            this.m_otxt_textBox72.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox72.Font")));
            this.m_otxt_textBox72.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox72.ImeMode")));
            this.m_otxt_textBox72.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox72.Location")));
            this.m_otxt_textBox72.MaxLength = ((int)(resources.GetObject("m_otxt_textBox72.MaxLength")));
            this.m_otxt_textBox72.Multiline = ((bool)(resources.GetObject("m_otxt_textBox72.Multiline")));
            this.m_otxt_textBox72.Name = "m_otxt_textBox72";
            this.m_otxt_textBox72.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox72.PasswordChar")));
            this.m_otxt_textBox72.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox72.RightToLeft")));
            this.m_otxt_textBox72.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox72.ScrollBars")));
            this.m_otxt_textBox72.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox72.Size")));
            this.m_otxt_textBox72.TabIndex = ((int)(resources.GetObject("m_otxt_textBox72.TabIndex")));
            this.m_otxt_textBox72.Text = resources.GetString("m_otxt_textBox72.Text");
            this.m_otxt_textBox72.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox72.TextAlign")));
            this.m_otxt_textBox72.Visible = ((bool)(resources.GetObject("m_otxt_textBox72.Visible")));
            this.m_otxt_textBox72.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox72.WordWrap")));
            this.m_otxt_textBox72.TextChanged += new System.EventHandler(this.m_otxt_textBox72_TextChanged);
            // 
            // m_otxt_textBox71
            // 
            this.m_otxt_textBox71.AccessibleDescription = resources.GetString("m_otxt_textBox71.AccessibleDescription");
            this.m_otxt_textBox71.AccessibleName = resources.GetString("m_otxt_textBox71.AccessibleName");
            this.m_otxt_textBox71.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox71.Anchor")));
            this.m_otxt_textBox71.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox71.AutoSize")));
            this.m_otxt_textBox71.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox71.BackgroundImage")));
            this.m_otxt_textBox71.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox71.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox71.Dock")));
            this.m_otxt_textBox71.Enabled = ((bool)(resources.GetObject("m_otxt_textBox71.Enabled")));
            this.m_otxt_textBox71.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox71.Font")));
            this.m_otxt_textBox71.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox71.ImeMode")));
            this.m_otxt_textBox71.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox71.Location")));
            this.m_otxt_textBox71.MaxLength = ((int)(resources.GetObject("m_otxt_textBox71.MaxLength")));
            this.m_otxt_textBox71.Multiline = ((bool)(resources.GetObject("m_otxt_textBox71.Multiline")));
            this.m_otxt_textBox71.Name = "m_otxt_textBox71";
            this.m_otxt_textBox71.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox71.PasswordChar")));
            this.m_otxt_textBox71.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox71.RightToLeft")));
            this.m_otxt_textBox71.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox71.ScrollBars")));
            this.m_otxt_textBox71.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox71.Size")));
            this.m_otxt_textBox71.TabIndex = ((int)(resources.GetObject("m_otxt_textBox71.TabIndex")));
            this.m_otxt_textBox71.Text = resources.GetString("m_otxt_textBox71.Text");
            this.m_otxt_textBox71.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox71.TextAlign")));
            this.m_otxt_textBox71.Visible = ((bool)(resources.GetObject("m_otxt_textBox71.Visible")));
            this.m_otxt_textBox71.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox71.WordWrap")));
            this.m_otxt_textBox71.TextChanged += new System.EventHandler(this.m_otxt_textBox71_TextChanged);
            // 
            // m_otxt_textBox70
            // 
            this.m_otxt_textBox70.AccessibleDescription = resources.GetString("m_otxt_textBox70.AccessibleDescription");
            this.m_otxt_textBox70.AccessibleName = resources.GetString("m_otxt_textBox70.AccessibleName");
            this.m_otxt_textBox70.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox70.Anchor")));
            this.m_otxt_textBox70.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox70.AutoSize")));
            this.m_otxt_textBox70.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox70.BackgroundImage")));
            this.m_otxt_textBox70.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox70.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox70.Dock")));
            this.m_otxt_textBox70.Enabled = ((bool)(resources.GetObject("m_otxt_textBox70.Enabled")));
            this.m_otxt_textBox70.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox70.Font")));
            this.m_otxt_textBox70.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox70.ImeMode")));
            this.m_otxt_textBox70.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox70.Location")));
            this.m_otxt_textBox70.MaxLength = ((int)(resources.GetObject("m_otxt_textBox70.MaxLength")));
            this.m_otxt_textBox70.Multiline = ((bool)(resources.GetObject("m_otxt_textBox70.Multiline")));
            this.m_otxt_textBox70.Name = "m_otxt_textBox70";
            this.m_otxt_textBox70.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox70.PasswordChar")));
            this.m_otxt_textBox70.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox70.RightToLeft")));
            this.m_otxt_textBox70.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox70.ScrollBars")));
            this.m_otxt_textBox70.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox70.Size")));
            this.m_otxt_textBox70.TabIndex = ((int)(resources.GetObject("m_otxt_textBox70.TabIndex")));
            this.m_otxt_textBox70.Text = resources.GetString("m_otxt_textBox70.Text");
            this.m_otxt_textBox70.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox70.TextAlign")));
            this.m_otxt_textBox70.Visible = ((bool)(resources.GetObject("m_otxt_textBox70.Visible")));
            this.m_otxt_textBox70.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox70.WordWrap")));
            // 
            // m_otxt_textBox69
            // 
            this.m_otxt_textBox69.AccessibleDescription = resources.GetString("m_otxt_textBox69.AccessibleDescription");
            this.m_otxt_textBox69.AccessibleName = resources.GetString("m_otxt_textBox69.AccessibleName");
            this.m_otxt_textBox69.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox69.Anchor")));
            this.m_otxt_textBox69.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox69.AutoSize")));
            this.m_otxt_textBox69.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox69.BackgroundImage")));
            this.m_otxt_textBox69.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox69.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox69.Dock")));
            this.m_otxt_textBox69.Enabled = ((bool)(resources.GetObject("m_otxt_textBox69.Enabled")));
            this.m_otxt_textBox69.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox69.Font")));
            this.m_otxt_textBox69.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox69.ImeMode")));
            this.m_otxt_textBox69.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox69.Location")));
            this.m_otxt_textBox69.MaxLength = ((int)(resources.GetObject("m_otxt_textBox69.MaxLength")));
            this.m_otxt_textBox69.Multiline = ((bool)(resources.GetObject("m_otxt_textBox69.Multiline")));
            this.m_otxt_textBox69.Name = "m_otxt_textBox69";
            this.m_otxt_textBox69.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox69.PasswordChar")));
            this.m_otxt_textBox69.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox69.RightToLeft")));
            this.m_otxt_textBox69.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox69.ScrollBars")));
            this.m_otxt_textBox69.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox69.Size")));
            this.m_otxt_textBox69.TabIndex = ((int)(resources.GetObject("m_otxt_textBox69.TabIndex")));
            this.m_otxt_textBox69.Text = resources.GetString("m_otxt_textBox69.Text");
            this.m_otxt_textBox69.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox69.TextAlign")));
            this.m_otxt_textBox69.Visible = ((bool)(resources.GetObject("m_otxt_textBox69.Visible")));
            this.m_otxt_textBox69.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox69.WordWrap")));
            // 
            // m_otxt_textBox68
            // 
            this.m_otxt_textBox68.AccessibleDescription = resources.GetString("m_otxt_textBox68.AccessibleDescription");
            this.m_otxt_textBox68.AccessibleName = resources.GetString("m_otxt_textBox68.AccessibleName");
            this.m_otxt_textBox68.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox68.Anchor")));
            this.m_otxt_textBox68.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox68.AutoSize")));
            this.m_otxt_textBox68.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox68.BackgroundImage")));
            this.m_otxt_textBox68.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox68.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox68.Dock")));
            this.m_otxt_textBox68.Enabled = ((bool)(resources.GetObject("m_otxt_textBox68.Enabled")));
            this.m_otxt_textBox68.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox68.Font")));
            this.m_otxt_textBox68.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox68.ImeMode")));
            this.m_otxt_textBox68.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox68.Location")));
            this.m_otxt_textBox68.MaxLength = ((int)(resources.GetObject("m_otxt_textBox68.MaxLength")));
            this.m_otxt_textBox68.Multiline = ((bool)(resources.GetObject("m_otxt_textBox68.Multiline")));
            this.m_otxt_textBox68.Name = "m_otxt_textBox68";
            this.m_otxt_textBox68.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox68.PasswordChar")));
            this.m_otxt_textBox68.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox68.RightToLeft")));
            this.m_otxt_textBox68.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox68.ScrollBars")));
            this.m_otxt_textBox68.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox68.Size")));
            this.m_otxt_textBox68.TabIndex = ((int)(resources.GetObject("m_otxt_textBox68.TabIndex")));
            this.m_otxt_textBox68.Text = resources.GetString("m_otxt_textBox68.Text");
            this.m_otxt_textBox68.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox68.TextAlign")));
            this.m_otxt_textBox68.Visible = ((bool)(resources.GetObject("m_otxt_textBox68.Visible")));
            this.m_otxt_textBox68.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox68.WordWrap")));
            // 
            // m_otxt_textBox67
            // 
            this.m_otxt_textBox67.AccessibleDescription = resources.GetString("m_otxt_textBox67.AccessibleDescription");
            this.m_otxt_textBox67.AccessibleName = resources.GetString("m_otxt_textBox67.AccessibleName");
            this.m_otxt_textBox67.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox67.Anchor")));
            this.m_otxt_textBox67.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox67.AutoSize")));
            this.m_otxt_textBox67.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox67.BackgroundImage")));
            this.m_otxt_textBox67.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox67.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox67.Dock")));
            this.m_otxt_textBox67.Enabled = ((bool)(resources.GetObject("m_otxt_textBox67.Enabled")));
            this.m_otxt_textBox67.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox67.Font")));
            this.m_otxt_textBox67.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox67.ImeMode")));
            this.m_otxt_textBox67.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox67.Location")));
            this.m_otxt_textBox67.MaxLength = ((int)(resources.GetObject("m_otxt_textBox67.MaxLength")));
            this.m_otxt_textBox67.Multiline = ((bool)(resources.GetObject("m_otxt_textBox67.Multiline")));
            this.m_otxt_textBox67.Name = "m_otxt_textBox67";
            this.m_otxt_textBox67.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox67.PasswordChar")));
            this.m_otxt_textBox67.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox67.RightToLeft")));
            this.m_otxt_textBox67.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox67.ScrollBars")));
            this.m_otxt_textBox67.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox67.Size")));
            this.m_otxt_textBox67.TabIndex = ((int)(resources.GetObject("m_otxt_textBox67.TabIndex")));
            this.m_otxt_textBox67.Text = resources.GetString("m_otxt_textBox67.Text");
            this.m_otxt_textBox67.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox67.TextAlign")));
            this.m_otxt_textBox67.Visible = ((bool)(resources.GetObject("m_otxt_textBox67.Visible")));
            this.m_otxt_textBox67.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox67.WordWrap")));
            // 
            // m_otxt_textBox66
            // 
            this.m_otxt_textBox66.AccessibleDescription = resources.GetString("m_otxt_textBox66.AccessibleDescription");
            this.m_otxt_textBox66.AccessibleName = resources.GetString("m_otxt_textBox66.AccessibleName");
            this.m_otxt_textBox66.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox66.Anchor")));
            this.m_otxt_textBox66.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox66.AutoSize")));
            this.m_otxt_textBox66.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox66.BackgroundImage")));
            this.m_otxt_textBox66.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox66.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox66.Dock")));
            this.m_otxt_textBox66.Enabled = ((bool)(resources.GetObject("m_otxt_textBox66.Enabled")));
            this.m_otxt_textBox66.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox66.Font")));
            this.m_otxt_textBox66.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox66.ImeMode")));
            this.m_otxt_textBox66.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox66.Location")));
            this.m_otxt_textBox66.MaxLength = ((int)(resources.GetObject("m_otxt_textBox66.MaxLength")));
            this.m_otxt_textBox66.Multiline = ((bool)(resources.GetObject("m_otxt_textBox66.Multiline")));
            this.m_otxt_textBox66.Name = "m_otxt_textBox66";
            this.m_otxt_textBox66.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox66.PasswordChar")));
            this.m_otxt_textBox66.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox66.RightToLeft")));
            this.m_otxt_textBox66.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox66.ScrollBars")));
            this.m_otxt_textBox66.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox66.Size")));
            this.m_otxt_textBox66.TabIndex = ((int)(resources.GetObject("m_otxt_textBox66.TabIndex")));
            this.m_otxt_textBox66.Text = resources.GetString("m_otxt_textBox66.Text");
            this.m_otxt_textBox66.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox66.TextAlign")));
            this.m_otxt_textBox66.Visible = ((bool)(resources.GetObject("m_otxt_textBox66.Visible")));
            this.m_otxt_textBox66.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox66.WordWrap")));
            // 
            // m_otxt_textBox65
            // 
            this.m_otxt_textBox65.AccessibleDescription = resources.GetString("m_otxt_textBox65.AccessibleDescription");
            this.m_otxt_textBox65.AccessibleName = resources.GetString("m_otxt_textBox65.AccessibleName");
            this.m_otxt_textBox65.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_textBox65.Anchor")));
            this.m_otxt_textBox65.AutoSize = ((bool)(resources.GetObject("m_otxt_textBox65.AutoSize")));
            this.m_otxt_textBox65.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_textBox65.BackgroundImage")));
            this.m_otxt_textBox65.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxt_textBox65.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_textBox65.Dock")));
            this.m_otxt_textBox65.Enabled = ((bool)(resources.GetObject("m_otxt_textBox65.Enabled")));
            this.m_otxt_textBox65.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_textBox65.Font")));
            this.m_otxt_textBox65.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_textBox65.ImeMode")));
            this.m_otxt_textBox65.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_textBox65.Location")));
            this.m_otxt_textBox65.MaxLength = ((int)(resources.GetObject("m_otxt_textBox65.MaxLength")));
            this.m_otxt_textBox65.Multiline = ((bool)(resources.GetObject("m_otxt_textBox65.Multiline")));
            this.m_otxt_textBox65.Name = "m_otxt_textBox65";
            this.m_otxt_textBox65.PasswordChar = ((char)(resources.GetObject("m_otxt_textBox65.PasswordChar")));
            this.m_otxt_textBox65.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_textBox65.RightToLeft")));
            this.m_otxt_textBox65.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_textBox65.ScrollBars")));
            this.m_otxt_textBox65.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_textBox65.Size")));
            this.m_otxt_textBox65.TabIndex = ((int)(resources.GetObject("m_otxt_textBox65.TabIndex")));
            this.m_otxt_textBox65.Text = resources.GetString("m_otxt_textBox65.Text");
            this.m_otxt_textBox65.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_textBox65.TextAlign")));
            this.m_otxt_textBox65.Visible = ((bool)(resources.GetObject("m_otxt_textBox65.Visible")));
            this.m_otxt_textBox65.WordWrap = ((bool)(resources.GetObject("m_otxt_textBox65.WordWrap")));
            // 
            // m_otxti_textBox64
            // 
            this.m_otxti_textBox64.AccessibleDescription = resources.GetString("m_otxti_textBox64.AccessibleDescription");
            this.m_otxti_textBox64.AccessibleName = resources.GetString("m_otxti_textBox64.AccessibleName");
        }
        #endregion
    }
}
