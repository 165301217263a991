namespace BRATEZA.PanelConfig.Common.UI.Dialog.ImportExport
{
    partial class ExportSafetySystemsOverviewDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSafetySystemsOverviewDialog));
            this.groupPanelInterface = new System.Windows.Forms.GroupBox();
            this.panelsListComboBox = new BRATEZA.PanelConfig.Common.UI.Dialog.Control.ComboBoxExtended();
            this.radioSpecificNetwork = new System.Windows.Forms.RadioButton();
            this.radioAllNetwork = new System.Windows.Forms.RadioButton();
            this.titleLabel = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.acceptButton = new BRATEZA.PanelConfig.Common.UI.Dialog.Control.ButtonPrimary();
            this.closeButton = new BRATEZA.PanelConfig.Common.UI.Dialog.Control.ButtonBasic();
            this.topSupergraphic = new BRATEZA.PanelConfig.Common.UI.Dialog.Control.TopSupergraphic();
            this.groupPanelInterface.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelInterface
            // 
            resources.ApplyResources(this.groupPanelInterface, "groupPanelInterface");
            this.groupPanelInterface.Controls.Add(this.panelsListComboBox);
            this.groupPanelInterface.Controls.Add(this.radioSpecificNetwork);
            this.groupPanelInterface.Controls.Add(this.radioAllNetwork);
            this.groupPanelInterface.Name = "groupPanelInterface";
            this.groupPanelInterface.TabStop = false;
            // 
            // panelsListComboBox
            // 
            this.panelsListComboBox.AutoDropDownWidth = false;
            this.panelsListComboBox.AutoMaxDropDownWidth = 0;
            this.panelsListComboBox.Context = null;
            this.panelsListComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.panelsListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.panelsListComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.panelsListComboBox, "panelsListComboBox");
            this.panelsListComboBox.Name = "panelsListComboBox";
            this.panelsListComboBox.OnPersistValue = null;
            this.panelsListComboBox.SelectFirstEnabledItem = false;
            this.panelsListComboBox.ShowTooltip = false;
            // 
            // radioSpecificNetwork
            // 
            resources.ApplyResources(this.radioSpecificNetwork, "radioSpecificNetwork");
            this.radioSpecificNetwork.Name = "radioSpecificNetwork";
            this.radioSpecificNetwork.UseVisualStyleBackColor = true;
            this.radioSpecificNetwork.CheckedChanged += new System.EventHandler(this.radioSpecificNetwork_CheckedChanged);
            // 
            // radioAllNetwork
            // 
            resources.ApplyResources(this.radioAllNetwork, "radioAllNetwork");
            this.radioAllNetwork.Checked = true;
            this.radioAllNetwork.Name = "radioAllNetwork";
            this.radioAllNetwork.TabStop = true;
            this.radioAllNetwork.UseVisualStyleBackColor = true;
            this.radioAllNetwork.CheckedChanged += new System.EventHandler(this.radioAllNetwork_CheckedChanged);
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.AutoEllipsis = true;
            this.titleLabel.Name = "titleLabel";
            // 
            // acceptButton
            // 
            resources.ApplyResources(this.acceptButton, "acceptButton");
            this.acceptButton.AutoEllipsis = true;
            this.acceptButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.acceptButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 142, 207);
            this.acceptButton.ForeColor = System.Drawing.Color.White;
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.AutoEllipsis = true;
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.closeButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.ForeColor = System.Drawing.Color.FromArgb(0, 123, 192);
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // topSupergraphic
            // 
            resources.ApplyResources(this.topSupergraphic, "topSupergraphic");
            this.topSupergraphic.Name = "topSupergraphic";
            // 
            // ExportSafetySystemsOverviewDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupPanelInterface);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.topSupergraphic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportSafetySystemsOverviewDialog";
            this.groupPanelInterface.ResumeLayout(false);
            this.groupPanelInterface.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupPanelInterface;
        private BRATEZA.PanelConfig.Common.UI.Dialog.Control.ComboBoxExtended panelsListComboBox;
        private System.Windows.Forms.RadioButton radioSpecificNetwork;
        private System.Windows.Forms.RadioButton radioAllNetwork;
        private BRATEZA.PanelConfig.Common.UI.Dialog.Control.ButtonPrimary acceptButton;
        private BRATEZA.PanelConfig.Common.UI.Dialog.Control.ButtonBasic closeButton;
        private System.Windows.Forms.Label titleLabel;
        private BRATEZA.PanelConfig.Common.UI.Dialog.Control.TopSupergraphic topSupergraphic;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
