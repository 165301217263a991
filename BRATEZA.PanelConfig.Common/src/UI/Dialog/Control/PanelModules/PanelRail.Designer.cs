namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules
{
    partial class PanelRail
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.railSlot1 = new BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules.RailSlot();
            this.railSlot2 = new BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules.RailSlot();
            this.railSlot3 = new BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules.RailSlot();
            this.railSlot4 = new BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules.RailSlot();
            this.labelTop = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // railSlot1
            // 
            this.railSlot1.AllowDrop = true;
            this.railSlot1.BackColor = System.Drawing.Color.Transparent;
            this.railSlot1.Location = new System.Drawing.Point(50, 20);
            this.railSlot1.Margin = new System.Windows.Forms.Padding(50, 20, 50, 20);
            this.railSlot1.Name = "railSlot1";
            this.railSlot1.Size = new System.Drawing.Size(80, 97);
            this.railSlot1.Slot = 0;
            this.railSlot1.TabIndex = 0;
            // 
            // railSlot2
            // 
            this.railSlot2.AllowDrop = true;
            this.railSlot2.BackColor = System.Drawing.Color.Transparent;
            this.railSlot2.Location = new System.Drawing.Point(200, 20);
            this.railSlot2.Margin = new System.Windows.Forms.Padding(20, 20, 50, 20);
            this.railSlot2.Name = "railSlot2";
            this.railSlot2.Size = new System.Drawing.Size(80, 97);
            this.railSlot2.Slot = 0;
            this.railSlot2.TabIndex = 1;
            // 
            // railSlot3
            // 
            this.railSlot3.AllowDrop = true;
            this.railSlot3.BackColor = System.Drawing.Color.Transparent;
            this.railSlot3.Location = new System.Drawing.Point(350, 20);
            this.railSlot3.Margin = new System.Windows.Forms.Padding(20, 20, 50, 20);
            this.railSlot3.Name = "railSlot3";
            this.railSlot3.Size = new System.Drawing.Size(80, 97);
            this.railSlot3.Slot = 0;
            this.railSlot3.TabIndex = 2;
            // 
            // railSlot4
            // 
            this.railSlot4.AllowDrop = true;
            this.railSlot4.BackColor = System.Drawing.Color.Transparent;
            this.railSlot4.Location = new System.Drawing.Point(500, 20);
            this.railSlot4.Margin = new System.Windows.Forms.Padding(20, 20, 50, 20);
            this.railSlot4.Name = "railSlot4";
            this.railSlot4.Size = new System.Drawing.Size(80, 97);
            this.railSlot4.Slot = 0;
            this.railSlot4.TabIndex = 3;
            // 
            // labelTop
            // 
            this.labelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTop.BackColor = System.Drawing.Color.Transparent;
            this.labelTop.Location = new System.Drawing.Point(0, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Padding = new System.Windows.Forms.Padding(12, 6, 12, 0);
            this.labelTop.Size = new System.Drawing.Size(635, 24);
            this.labelTop.TabIndex = 4;
            this.labelTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelRail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTop);
            this.Controls.Add(this.railSlot4);
            this.Controls.Add(this.railSlot3);
            this.Controls.Add(this.railSlot2);
            this.Controls.Add(this.railSlot1);
            this.Name = "PanelRail";
            this.Size = new System.Drawing.Size(635, 140);
            this.ResumeLayout(false);

        }

        #endregion

        private RailSlot railSlot1;
        private RailSlot railSlot2;
        private RailSlot railSlot3;
        private RailSlot railSlot4;
        private System.Windows.Forms.Label labelTop;
    }
}
