using System.Windows.Forms;

namespace BRATEZA.PanelConfig.ConfigControl
{
    partial class TemplateRuleAddition
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TemplateRuleAddition));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_ordo2 = new System.Windows.Forms.RadioButton();
            this.m_ordo1 = new System.Windows.Forms.RadioButton();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this.m_ordo2);
            this.groupBox1.Controls.Add(this.m_ordo1);
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // m_ordo2
            // 
            this.m_ordo2.AccessibleDescription = resources.GetString("m_ordo2.AccessibleDescription");
            this.m_ordo2.AccessibleName = resources.GetString("m_ordo2.AccessibleName");
            this.m_ordo2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ordo2.Anchor")));
            this.m_ordo2.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_ordo2.Appearance")));
            this.m_ordo2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ordo2.BackgroundImage")));
            this.m_ordo2.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ordo2.CheckAlign")));
            this.m_ordo2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ordo2.Dock")));
            this.m_ordo2.Enabled = ((bool)(resources.GetObject("m_ordo2.Enabled")));
            this.m_ordo2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ordo2.FlatStyle")));
            this.m_ordo2.Font = ((System.Drawing.Font)(resources.GetObject("m_ordo2.Font")));
            this.m_ordo2.Image = ((System.Drawing.Image)(resources.GetObject("m_ordo2.Image")));
            this.m_ordo2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ordo2.ImageAlign")));
            this.m_ordo2.ImageIndex = ((int)(resources.GetObject("m_ordo2.ImageIndex")));
            this.m_ordo2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ordo2.ImeMode")));
            this.m_ordo2.Location = ((System.Drawing.Point)(resources.GetObject("m_ordo2.Location")));
            this.m_ordo2.Name = "m_ordo2";
            this.m_ordo2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ordo2.RightToLeft")));
            this.m_ordo2.Size = ((System.Drawing.Size)(resources.GetObject("m_ordo2.Size")));
            this.m_ordo2.TabIndex = ((int)(resources.GetObject("m_ordo2.TabIndex")));
            this.m_ordo2.Text = resources.GetString("m_ordo2.Text");
            this.m_ordo2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ordo2.TextAlign")));
            this.m_ordo2.Visible = ((bool)(resources.GetObject("m_ordo2.Visible")));
            // 
            // m_ordo1
            // 
            this.m_ordo1.AccessibleDescription = resources.GetString("m_ordo1.AccessibleDescription");
            this.m_ordo1.AccessibleName = resources.GetString("m_ordo1.AccessibleName");
            this.m_ordo1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ordo1.Anchor")));
            this.m_ordo1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_ordo1.Appearance")));
            this.m_ordo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ordo1.BackgroundImage")));
            this.m_ordo1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ordo1.CheckAlign")));
            this.m_ordo1.Checked = true;
            this.m_ordo1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ordo1.Dock")));
            this.m_ordo1.Enabled = ((bool)(resources.GetObject("m_ordo1.Enabled")));
            this.m_ordo1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ordo1.FlatStyle")));
            this.m_ordo1.Font = ((System.Drawing.Font)(resources.GetObject("m_ordo1.Font")));
            this.m_ordo1.Image = ((System.Drawing.Image)(resources.GetObject("m_ordo1.Image")));
            this.m_ordo1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ordo1.ImageAlign")));
            this.m_ordo1.ImageIndex = ((int)(resources.GetObject("m_ordo1.ImageIndex")));
            this.m_ordo1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ordo1.ImeMode")));
            this.m_ordo1.Location = ((System.Drawing.Point)(resources.GetObject("m_ordo1.Location")));
            this.m_ordo1.Name = "m_ordo1";
            this.m_ordo1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ordo1.RightToLeft")));
            this.m_ordo1.Size = ((System.Drawing.Size)(resources.GetObject("m_ordo1.Size")));
            this.m_ordo1.TabIndex = ((int)(resources.GetObject("m_ordo1.TabIndex")));
            this.m_ordo1.TabStop = true;
            this.m_ordo1.Tag = "";
            this.m_ordo1.Text = resources.GetString("m_ordo1.Text");
            this.m_ordo1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ordo1.TextAlign")));
            this.m_ordo1.Visible = ((bool)(resources.GetObject("m_ordo1.Visible")));
            // 
            // m_obtn_ok
            // 
            this.m_obtn_ok.AccessibleDescription = resources.GetString("m_obtn_ok.AccessibleDescription");
            this.m_obtn_ok.AccessibleName = resources.GetString("m_obtn_ok.AccessibleName");
            this.m_obtn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_ok.Anchor")));
            this.m_obtn_ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_ok.BackgroundImage")));
            this.m_obtn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            // TemplateRuleAddition
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.groupBox1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "TemplateRuleAddition";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.DialogResult GetValues(ref int radioselected)
        {
            this.Text = base.m_oEnv.m_sGeneralCaption;
            System.Windows.Forms.DialogResult retval1 = this.ShowDialog();
            if (m_ordo1.Checked == true)
            {
                radioselected = CTemplateEnums.AddtoOldConfiguration;
            }
            else
            {
                radioselected = CTemplateEnums.DeleteOldConfiguration;
            }
                if (retval1 == DialogResult.OK)
                {
                    this.Close();
                }
                return retval1;
        }

        private GroupBox groupBox1;
        private Button m_obtn_ok;
        private RadioButton m_ordo1;
        private RadioButton m_ordo2;
    }
}
