namespace Ixdalin.HistoryViewer.UI
{
    partial class CPreferencesDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPreferencesDlg));
            this.m_ogbOnProgramStart = new System.Windows.Forms.GroupBox();
            this.m_ocbLoadColumnSettings = new System.Windows.Forms.CheckBox();
            this.m_obtnReset4 = new System.Windows.Forms.Button();
            this.m_obtnReset3 = new System.Windows.Forms.Button();
            this.m_obtnReset2 = new System.Windows.Forms.Button();
            this.m_obtnReset1 = new System.Windows.Forms.Button();
            this.m_ocbLoadWindowAppearane = new System.Windows.Forms.CheckBox();
            this.m_ocbLoadFilterSettings = new System.Windows.Forms.CheckBox();
            this.m_ocbLoadSearchOptions = new System.Windows.Forms.CheckBox();
            this.m_ogbLoadingXML = new System.Windows.Forms.GroupBox();
            this.m_ocbInformMissing = new System.Windows.Forms.CheckBox();
            this.m_ocbInformUnknown = new System.Windows.Forms.CheckBox();
            this.m_ocbAsk = new System.Windows.Forms.CheckBox();
            this.m_ocbContinueMissing = new System.Windows.Forms.CheckBox();
            this.m_ocbContinueUnknown = new System.Windows.Forms.CheckBox();
            this.m_ocbAutomatically = new System.Windows.Forms.CheckBox();
            this.m_oAppearance = new System.Windows.Forms.GroupBox();
            this.m_ocbUseSysColors = new System.Windows.Forms.CheckBox();
            this.m_obtnOK = new System.Windows.Forms.Button();
            this.m_obtnCancel = new System.Windows.Forms.Button();
            this.m_obtnHelp = new System.Windows.Forms.Button();
            this.m_ogbOnProgramStart.SuspendLayout();
            this.m_ogbLoadingXML.SuspendLayout();
            this.m_oAppearance.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogbOnProgramStart
            // 
            resources.ApplyResources(this.m_ogbOnProgramStart, "m_ogbOnProgramStart");
            this.m_ogbOnProgramStart.Controls.Add(this.m_ocbLoadColumnSettings);
            this.m_ogbOnProgramStart.Controls.Add(this.m_obtnReset4);
            this.m_ogbOnProgramStart.Controls.Add(this.m_obtnReset3);
            this.m_ogbOnProgramStart.Controls.Add(this.m_obtnReset2);
            this.m_ogbOnProgramStart.Controls.Add(this.m_obtnReset1);
            this.m_ogbOnProgramStart.Controls.Add(this.m_ocbLoadWindowAppearane);
            this.m_ogbOnProgramStart.Controls.Add(this.m_ocbLoadFilterSettings);
            this.m_ogbOnProgramStart.Controls.Add(this.m_ocbLoadSearchOptions);
            this.m_ogbOnProgramStart.Name = "m_ogbOnProgramStart";
            this.m_ogbOnProgramStart.TabStop = false;
            // 
            // m_ocbLoadColumnSettings
            // 
            resources.ApplyResources(this.m_ocbLoadColumnSettings, "m_ocbLoadColumnSettings");
            this.m_ocbLoadColumnSettings.Name = "m_ocbLoadColumnSettings";
            this.m_ocbLoadColumnSettings.UseVisualStyleBackColor = true;
            // 
            // m_obtnReset4
            // 
            resources.ApplyResources(this.m_obtnReset4, "m_obtnReset4");
            this.m_obtnReset4.Name = "m_obtnReset4";
            this.m_obtnReset4.UseVisualStyleBackColor = true;
            this.m_obtnReset4.Click += new System.EventHandler(this.m_obtnReset4_Click);
            // 
            // m_obtnReset3
            // 
            resources.ApplyResources(this.m_obtnReset3, "m_obtnReset3");
            this.m_obtnReset3.Name = "m_obtnReset3";
            this.m_obtnReset3.UseVisualStyleBackColor = true;
            this.m_obtnReset3.Click += new System.EventHandler(this.m_obtnReset3_Click);
            // 
            // m_obtnReset2
            // 
            resources.ApplyResources(this.m_obtnReset2, "m_obtnReset2");
            this.m_obtnReset2.Name = "m_obtnReset2";
            this.m_obtnReset2.UseVisualStyleBackColor = true;
            this.m_obtnReset2.Click += new System.EventHandler(this.m_obtnReset2_Click);
            // 
            // m_obtnReset1
            // 
            resources.ApplyResources(this.m_obtnReset1, "m_obtnReset1");
            this.m_obtnReset1.Name = "m_obtnReset1";
            this.m_obtnReset1.UseVisualStyleBackColor = true;
            this.m_obtnReset1.Click += new System.EventHandler(this.m_obtnReset1_Click);
            // 
            // m_ocbLoadWindowAppearane
            // 
            resources.ApplyResources(this.m_ocbLoadWindowAppearane, "m_ocbLoadWindowAppearane");
            this.m_ocbLoadWindowAppearane.Name = "m_ocbLoadWindowAppearane";
            this.m_ocbLoadWindowAppearane.UseVisualStyleBackColor = true;
            // 
            // m_ocbLoadFilterSettings
            // 
            resources.ApplyResources(this.m_ocbLoadFilterSettings, "m_ocbLoadFilterSettings");
            this.m_ocbLoadFilterSettings.Name = "m_ocbLoadFilterSettings";
            this.m_ocbLoadFilterSettings.UseVisualStyleBackColor = true;
            // 
            // m_ocbLoadSearchOptions
            // 
            resources.ApplyResources(this.m_ocbLoadSearchOptions, "m_ocbLoadSearchOptions");
            this.m_ocbLoadSearchOptions.Name = "m_ocbLoadSearchOptions";
            this.m_ocbLoadSearchOptions.UseVisualStyleBackColor = true;
            // 
            // m_ogbLoadingXML
            // 
            resources.ApplyResources(this.m_ogbLoadingXML, "m_ogbLoadingXML");
            this.m_ogbLoadingXML.Controls.Add(this.m_ocbInformMissing);
            this.m_ogbLoadingXML.Controls.Add(this.m_ocbInformUnknown);
            this.m_ogbLoadingXML.Controls.Add(this.m_ocbAsk);
            this.m_ogbLoadingXML.Controls.Add(this.m_ocbContinueMissing);
            this.m_ogbLoadingXML.Controls.Add(this.m_ocbContinueUnknown);
            this.m_ogbLoadingXML.Controls.Add(this.m_ocbAutomatically);
            this.m_ogbLoadingXML.Name = "m_ogbLoadingXML";
            this.m_ogbLoadingXML.TabStop = false;
            // 
            // m_ocbInformMissing
            // 
            resources.ApplyResources(this.m_ocbInformMissing, "m_ocbInformMissing");
            this.m_ocbInformMissing.Name = "m_ocbInformMissing";
            this.m_ocbInformMissing.UseVisualStyleBackColor = true;
            // 
            // m_ocbInformUnknown
            // 
            resources.ApplyResources(this.m_ocbInformUnknown, "m_ocbInformUnknown");
            this.m_ocbInformUnknown.Name = "m_ocbInformUnknown";
            this.m_ocbInformUnknown.UseVisualStyleBackColor = true;
            // 
            // m_ocbAsk
            // 
            resources.ApplyResources(this.m_ocbAsk, "m_ocbAsk");
            this.m_ocbAsk.Name = "m_ocbAsk";
            this.m_ocbAsk.UseVisualStyleBackColor = true;
            // 
            // m_ocbContinueMissing
            // 
            resources.ApplyResources(this.m_ocbContinueMissing, "m_ocbContinueMissing");
            this.m_ocbContinueMissing.Name = "m_ocbContinueMissing";
            this.m_ocbContinueMissing.UseVisualStyleBackColor = true;
            this.m_ocbContinueMissing.CheckedChanged += new System.EventHandler(this.m_ocbContinueMissing_CheckedChanged);
            // 
            // m_ocbContinueUnknown
            // 
            resources.ApplyResources(this.m_ocbContinueUnknown, "m_ocbContinueUnknown");
            this.m_ocbContinueUnknown.Name = "m_ocbContinueUnknown";
            this.m_ocbContinueUnknown.UseVisualStyleBackColor = true;
            this.m_ocbContinueUnknown.CheckedChanged += new System.EventHandler(this.m_ocbContinueUnknown_CheckedChanged);
            // 
            // m_ocbAutomatically
            // 
            resources.ApplyResources(this.m_ocbAutomatically, "m_ocbAutomatically");
            this.m_ocbAutomatically.Name = "m_ocbAutomatically";
            this.m_ocbAutomatically.UseVisualStyleBackColor = true;
            this.m_ocbAutomatically.CheckedChanged += new System.EventHandler(this.m_ocbAutomatically_CheckedChanged);
            // 
            // m_oAppearance
            // 
            resources.ApplyResources(this.m_oAppearance, "m_oAppearance");
            this.m_oAppearance.Controls.Add(this.m_ocbUseSysColors);
            this.m_oAppearance.Name = "m_oAppearance";
            this.m_oAppearance.TabStop = false;
            // 
            // m_ocbUseSysColors
            // 
            resources.ApplyResources(this.m_ocbUseSysColors, "m_ocbUseSysColors");
            this.m_ocbUseSysColors.Name = "m_ocbUseSysColors";
            this.m_ocbUseSysColors.UseVisualStyleBackColor = true;
            // 
            // m_obtnOK
            // 
            resources.ApplyResources(this.m_obtnOK, "m_obtnOK");
            this.m_obtnOK.Name = "m_obtnOK";
            this.m_obtnOK.UseVisualStyleBackColor = true;
            this.m_obtnOK.Click += new System.EventHandler(this.m_obtnOK_Click);
            // 
            // m_obtnCancel
            // 
            resources.ApplyResources(this.m_obtnCancel, "m_obtnCancel");
            this.m_obtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtnCancel.Name = "m_obtnCancel";
            this.m_obtnCancel.UseVisualStyleBackColor = true;
            this.m_obtnCancel.Click += new System.EventHandler(this.m_obtnCancel_Click);
            // 
            // m_obtnHelp
            // 
            resources.ApplyResources(this.m_obtnHelp, "m_obtnHelp");
            this.m_obtnHelp.Name = "m_obtnHelp";
            this.m_obtnHelp.UseVisualStyleBackColor = true;
            this.m_obtnHelp.Click += new System.EventHandler(this.m_obtnHelp_Click);
            // 
            // CPreferencesDlg
            // 
            this.AcceptButton = this.m_obtnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_obtnCancel;
            this.Controls.Add(this.m_obtnHelp);
            this.Controls.Add(this.m_obtnCancel);
            this.Controls.Add(this.m_obtnOK);
            this.Controls.Add(this.m_oAppearance);
            this.Controls.Add(this.m_ogbLoadingXML);
            this.Controls.Add(this.m_ogbOnProgramStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPreferencesDlg";
            this.Tag = "";
            this.Load += new System.EventHandler(this.CPreferencesDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CPreferencesDlg_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CPreferencesDlg_KeyDown);
            this.m_ogbOnProgramStart.ResumeLayout(false);
            this.m_ogbOnProgramStart.PerformLayout();
            this.m_ogbLoadingXML.ResumeLayout(false);
            this.m_ogbLoadingXML.PerformLayout();
            this.m_oAppearance.ResumeLayout(false);
            this.m_oAppearance.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox m_ogbOnProgramStart;
        private System.Windows.Forms.CheckBox m_ocbLoadColumnSettings;
        private System.Windows.Forms.Button m_obtnReset4;
        private System.Windows.Forms.Button m_obtnReset3;
        private System.Windows.Forms.Button m_obtnReset2;
        private System.Windows.Forms.Button m_obtnReset1;
        private System.Windows.Forms.CheckBox m_ocbLoadWindowAppearane;
        private System.Windows.Forms.CheckBox m_ocbLoadFilterSettings;
        private System.Windows.Forms.CheckBox m_ocbLoadSearchOptions;
        private System.Windows.Forms.GroupBox m_ogbLoadingXML;
        private System.Windows.Forms.CheckBox m_ocbInformMissing;
        private System.Windows.Forms.CheckBox m_ocbInformUnknown;
        private System.Windows.Forms.CheckBox m_ocbAsk;
        private System.Windows.Forms.CheckBox m_ocbContinueMissing;
        private System.Windows.Forms.CheckBox m_ocbContinueUnknown;
        private System.Windows.Forms.CheckBox m_ocbAutomatically;
        private System.Windows.Forms.GroupBox m_oAppearance;
        private System.Windows.Forms.CheckBox m_ocbUseSysColors;
        private System.Windows.Forms.Button m_obtnOK;
        private System.Windows.Forms.Button m_obtnCancel;
        private System.Windows.Forms.Button m_obtnHelp;
    }
}
