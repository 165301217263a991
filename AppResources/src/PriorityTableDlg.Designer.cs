namespace AppResources
{
    partial class PriorityTableDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public PriorityTableDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriorityTableDlg));
            this.m_ogrp_Priority = new System.Windows.Forms.GroupBox();
            this.m_ochk_Warning = new System.Windows.Forms.CheckBox();
            this.m_otxtr_rr69804 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69804 = new System.Windows.Forms.Label();
            this.m_ochk_FireIntern = new System.Windows.Forms.CheckBox();
            this.m_otxtr_rr69769 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69769 = new System.Windows.Forms.Label();
            this.m_ochk_FirePrealarm = new System.Windows.Forms.CheckBox();
            this.m_ochk_Tamper = new System.Windows.Forms.CheckBox();
            this.m_ochk_ActFailed = new System.Windows.Forms.CheckBox();
            this.m_ochk_Water = new System.Windows.Forms.CheckBox();
            this.m_ochk_Smoke = new System.Windows.Forms.CheckBox();
            this.m_ochk_Heat = new System.Windows.Forms.CheckBox();
            this.m_ochk_Fire = new System.Windows.Forms.CheckBox();
            this.m_ochk_Supervisory = new System.Windows.Forms.CheckBox();
            this.m_ochk_TroubleIndication = new System.Windows.Forms.CheckBox();
            this.m_otxtr_rr69807 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69807 = new System.Windows.Forms.Label();
            this.m_olbl_rr89769 = new System.Windows.Forms.Label();
            this.m_ochk_Pollution = new System.Windows.Forms.CheckBox();
            this.m_ochk_Powerfail = new System.Windows.Forms.CheckBox();
            this.m_ochk_Trouble = new System.Windows.Forms.CheckBox();
            this.m_ochk_CoverOpen = new System.Windows.Forms.CheckBox();
            this.m_ochk_PaperOut = new System.Windows.Forms.CheckBox();
            this.m_olbl_rr69765 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69765 = new System.Windows.Forms.TextBox();
            this.m_otxtr_rr69764 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69764 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69766 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69766 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69763 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69763 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69758 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69758 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69768 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69768 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69756 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69756 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69761 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69761 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69760 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69760 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69759 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69759 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69757 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69757 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69755 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69755 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69762 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69762 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69754 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69754 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69753 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69753 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69752 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69752 = new System.Windows.Forms.Label();
            this.m_otxtr_rr69751 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69751 = new System.Windows.Forms.Label();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_ogrp_Priority.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_Priority
            // 
            resources.ApplyResources(this.m_ogrp_Priority, "m_ogrp_Priority");
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Warning);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69804);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69804);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_FireIntern);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69769);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69769);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_FirePrealarm);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Tamper);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_ActFailed);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Water);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Smoke);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Heat);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Fire);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Supervisory);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_TroubleIndication);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69807);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69807);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr89769);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Pollution);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Powerfail);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_Trouble);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_CoverOpen);
            this.m_ogrp_Priority.Controls.Add(this.m_ochk_PaperOut);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69765);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69765);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69764);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69764);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69766);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69766);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69763);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69763);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69758);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69758);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69768);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69768);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69756);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69756);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69761);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69761);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69760);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69760);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69759);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69759);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69757);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69757);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69755);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69755);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69762);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69762);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69754);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69754);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69753);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69753);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69752);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69752);
            this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69751);
            this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69751);
            this.m_ogrp_Priority.Name = "m_ogrp_Priority";
            this.m_ogrp_Priority.TabStop = false;
            // 
            // m_ochk_Warning
            // 
            resources.ApplyResources(this.m_ochk_Warning, "m_ochk_Warning");
            this.m_ochk_Warning.Name = "m_ochk_Warning";
            this.m_ochk_Warning.CheckedChanged += new System.EventHandler(this.m_ochk_Warning_CheckedChanged);
            // 
            // m_otxtr_rr69804
            // 
            resources.ApplyResources(this.m_otxtr_rr69804, "m_otxtr_rr69804");
            this.m_otxtr_rr69804.Name = "m_otxtr_rr69804";
            // 
            // m_olbl_rr69804
            // 
            resources.ApplyResources(this.m_olbl_rr69804, "m_olbl_rr69804");
            this.m_olbl_rr69804.Name = "m_olbl_rr69804";
            // 
            // m_ochk_FireIntern
            // 
            this.m_ochk_FireIntern.Checked = true;
            this.m_ochk_FireIntern.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_FireIntern, "m_ochk_FireIntern");
            this.m_ochk_FireIntern.Name = "m_ochk_FireIntern";
            this.m_ochk_FireIntern.CheckedChanged += new System.EventHandler(this.m_ochk_FireIntern_CheckedChanged);
            // 
            // m_otxtr_rr69769
            // 
            resources.ApplyResources(this.m_otxtr_rr69769, "m_otxtr_rr69769");
            this.m_otxtr_rr69769.Name = "m_otxtr_rr69769";
            // 
            // m_olbl_rr69769
            // 
            resources.ApplyResources(this.m_olbl_rr69769, "m_olbl_rr69769");
            this.m_olbl_rr69769.Name = "m_olbl_rr69769";
            // 
            // m_ochk_FirePrealarm
            // 
            this.m_ochk_FirePrealarm.Checked = true;
            this.m_ochk_FirePrealarm.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_FirePrealarm, "m_ochk_FirePrealarm");
            this.m_ochk_FirePrealarm.Name = "m_ochk_FirePrealarm";
            this.m_ochk_FirePrealarm.CheckedChanged += new System.EventHandler(this.m_ochk_FirePrealarm_CheckedChanged);
            // 
            // m_ochk_Tamper
            // 
            this.m_ochk_Tamper.Checked = true;
            this.m_ochk_Tamper.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_Tamper, "m_ochk_Tamper");
            this.m_ochk_Tamper.Name = "m_ochk_Tamper";
            this.m_ochk_Tamper.CheckedChanged += new System.EventHandler(this.m_ochk_Tamper_CheckedChanged);
            // 
            // m_ochk_ActFailed
            // 
            this.m_ochk_ActFailed.Checked = true;
            this.m_ochk_ActFailed.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_ActFailed, "m_ochk_ActFailed");
            this.m_ochk_ActFailed.Name = "m_ochk_ActFailed";
            this.m_ochk_ActFailed.CheckedChanged += new System.EventHandler(this.m_ochk_ActFailed_CheckedChanged);
            // 
            // m_ochk_Water
            // 
            this.m_ochk_Water.Checked = true;
            this.m_ochk_Water.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_Water, "m_ochk_Water");
            this.m_ochk_Water.Name = "m_ochk_Water";
            this.m_ochk_Water.CheckedChanged += new System.EventHandler(this.m_ochk_Water_CheckedChanged);
            // 
            // m_ochk_Smoke
            // 
            this.m_ochk_Smoke.Checked = true;
            this.m_ochk_Smoke.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_Smoke, "m_ochk_Smoke");
            this.m_ochk_Smoke.Name = "m_ochk_Smoke";
            this.m_ochk_Smoke.CheckedChanged += new System.EventHandler(this.m_ochk_Smoke_CheckedChanged);
            // 
            // m_ochk_Heat
            // 
            this.m_ochk_Heat.Checked = true;
            this.m_ochk_Heat.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_Heat, "m_ochk_Heat");
            this.m_ochk_Heat.Name = "m_ochk_Heat";
            this.m_ochk_Heat.CheckedChanged += new System.EventHandler(this.m_ochk_Heat_CheckedChanged);
            // 
            // m_ochk_Fire
            // 
            this.m_ochk_Fire.Checked = true;
            this.m_ochk_Fire.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ochk_Fire, "m_ochk_Fire");
            this.m_ochk_Fire.Name = "m_ochk_Fire";
            this.m_ochk_Fire.CheckedChanged += new System.EventHandler(this.m_ochk_Fire_CheckedChanged);
            // 
            // m_ochk_Supervisory
            // 
            resources.ApplyResources(this.m_ochk_Supervisory, "m_ochk_Supervisory");
            this.m_ochk_Supervisory.Name = "m_ochk_Supervisory";
            this.m_ochk_Supervisory.CheckedChanged += new System.EventHandler(this.m_ochk_Supervisory_CheckedChanged);
            // 
            // m_ochk_TroubleIndication
            // 
            resources.ApplyResources(this.m_ochk_TroubleIndication, "m_ochk_TroubleIndication");
            this.m_ochk_TroubleIndication.Name = "m_ochk_TroubleIndication";
            this.m_ochk_TroubleIndication.CheckedChanged += new System.EventHandler(this.m_ochk_TroubleIndication_CheckedChanged);
            // 
            // m_otxtr_rr69807
            // 
            resources.ApplyResources(this.m_otxtr_rr69807, "m_otxtr_rr69807");
            this.m_otxtr_rr69807.Name = "m_otxtr_rr69807";
            // 
            // m_olbl_rr69807
            // 
            resources.ApplyResources(this.m_olbl_rr69807, "m_olbl_rr69807");
            this.m_olbl_rr69807.Name = "m_olbl_rr69807";
            // 
            // m_olbl_rr89769
            // 
            resources.ApplyResources(this.m_olbl_rr89769, "m_olbl_rr89769");
            this.m_olbl_rr89769.Name = "m_olbl_rr89769";
            // 
            // m_ochk_Pollution
            // 
            resources.ApplyResources(this.m_ochk_Pollution, "m_ochk_Pollution");
            this.m_ochk_Pollution.Name = "m_ochk_Pollution";
            this.m_ochk_Pollution.CheckedChanged += new System.EventHandler(this.m_ochk_Pollution_CheckedChanged);
            // 
            // m_ochk_Powerfail
            // 
            resources.ApplyResources(this.m_ochk_Powerfail, "m_ochk_Powerfail");
            this.m_ochk_Powerfail.Name = "m_ochk_Powerfail";
            this.m_ochk_Powerfail.CheckedChanged += new System.EventHandler(this.m_ochk_Powerfail_CheckedChanged);
            // 
            // m_ochk_Trouble
            // 
            resources.ApplyResources(this.m_ochk_Trouble, "m_ochk_Trouble");
            this.m_ochk_Trouble.Name = "m_ochk_Trouble";
            this.m_ochk_Trouble.CheckedChanged += new System.EventHandler(this.m_ochk_Trouble_CheckedChanged);
            // 
            // m_ochk_CoverOpen
            // 
            resources.ApplyResources(this.m_ochk_CoverOpen, "m_ochk_CoverOpen");
            this.m_ochk_CoverOpen.Name = "m_ochk_CoverOpen";
            this.m_ochk_CoverOpen.CheckedChanged += new System.EventHandler(this.m_ochk_CoverOpen_CheckedChanged);
            // 
            // m_ochk_PaperOut
            // 
            resources.ApplyResources(this.m_ochk_PaperOut, "m_ochk_PaperOut");
            this.m_ochk_PaperOut.Name = "m_ochk_PaperOut";
            this.m_ochk_PaperOut.CheckedChanged += new System.EventHandler(this.m_ochk_PaperOut_CheckedChanged);
            // 
            // m_olbl_rr69765
            // 
            resources.ApplyResources(this.m_olbl_rr69765, "m_olbl_rr69765");
            this.m_olbl_rr69765.Name = "m_olbl_rr69765";
            // 
            // m_otxtr_rr69765
            // 
            resources.ApplyResources(this.m_otxtr_rr69765, "m_otxtr_rr69765");
            this.m_otxtr_rr69765.Name = "m_otxtr_rr69765";
            // 
            // m_otxtr_rr69764
            // 
            resources.ApplyResources(this.m_otxtr_rr69764, "m_otxtr_rr69764");
            this.m_otxtr_rr69764.Name = "m_otxtr_rr69764";
            // 
            // m_olbl_rr69764
            // 
            resources.ApplyResources(this.m_olbl_rr69764, "m_olbl_rr69764");
            this.m_olbl_rr69764.Name = "m_olbl_rr69764";
            // 
            // m_otxtr_rr69766
            // 
            resources.ApplyResources(this.m_otxtr_rr69766, "m_otxtr_rr69766");
            this.m_otxtr_rr69766.Name = "m_otxtr_rr69766";
            // 
            // m_olbl_rr69766
            // 
            resources.ApplyResources(this.m_olbl_rr69766, "m_olbl_rr69766");
            this.m_olbl_rr69766.Name = "m_olbl_rr69766";
            // 
            // m_otxtr_rr69763
            // 
            resources.ApplyResources(this.m_otxtr_rr69763, "m_otxtr_rr69763");
            this.m_otxtr_rr69763.Name = "m_otxtr_rr69763";
            // 
            // m_olbl_rr69763
            // 
            resources.ApplyResources(this.m_olbl_rr69763, "m_olbl_rr69763");
            this.m_olbl_rr69763.Name = "m_olbl_rr69763";
            // 
            // m_otxtr_rr69758
            // 
            resources.ApplyResources(this.m_otxtr_rr69758, "m_otxtr_rr69758");
            this.m_otxtr_rr69758.Name = "m_otxtr_rr69758";
            // 
            // m_olbl_rr69758
            // 
            resources.ApplyResources(this.m_olbl_rr69758, "m_olbl_rr69758");
            this.m_olbl_rr69758.Name = "m_olbl_rr69758";
            // 
            // m_otxtr_rr69768
            // 
            resources.ApplyResources(this.m_otxtr_rr69768, "m_otxtr_rr69768");
            this.m_otxtr_rr69768.Name = "m_otxtr_rr69768";
            // 
            // m_olbl_rr69768
            // 
            resources.ApplyResources(this.m_olbl_rr69768, "m_olbl_rr69768");
            this.m_olbl_rr69768.Name = "m_olbl_rr69768";
            // 
            // m_otxtr_rr69756
            // 
            resources.ApplyResources(this.m_otxtr_rr69756, "m_otxtr_rr69756");
            this.m_otxtr_rr69756.Name = "m_otxtr_rr69756";
            // 
            // m_olbl_rr69756
            // 
            resources.ApplyResources(this.m_olbl_rr69756, "m_olbl_rr69756");
            this.m_olbl_rr69756.Name = "m_olbl_rr69756";
            // 
            // m_otxtr_rr69761
            // 
            resources.ApplyResources(this.m_otxtr_rr69761, "m_otxtr_rr69761");
            this.m_otxtr_rr69761.Name = "m_otxtr_rr69761";
            // 
            // m_olbl_rr69761
            // 
            resources.ApplyResources(this.m_olbl_rr69761, "m_olbl_rr69761");
            this.m_olbl_rr69761.Name = "m_olbl_rr69761";
            // 
            // m_otxtr_rr69760
            // 
            resources.ApplyResources(this.m_otxtr_rr69760, "m_otxtr_rr69760");
            this.m_otxtr_rr69760.Name = "m_otxtr_rr69760";
            // 
            // m_olbl_rr69760
            // 
            resources.ApplyResources(this.m_olbl_rr69760, "m_olbl_rr69760");
            this.m_olbl_rr69760.Name = "m_olbl_rr69760";
            // 
            // m_otxtr_rr69759
            // 
            resources.ApplyResources(this.m_otxtr_rr69759, "m_otxtr_rr69759");
            this.m_otxtr_rr69759.Name = "m_otxtr_rr69759";
            // 
            // m_olbl_rr69759
            // 
            resources.ApplyResources(this.m_olbl_rr69759, "m_olbl_rr69759");
            this.m_olbl_rr69759.Name = "m_olbl_rr69759";
            // 
            // m_otxtr_rr69757
            // 
            resources.ApplyResources(this.m_otxtr_rr69757, "m_otxtr_rr69757");
            this.m_otxtr_rr69757.Name = "m_otxtr_rr69757";
            // 
            // m_olbl_rr69757
            // 
            resources.ApplyResources(this.m_olbl_rr69757, "m_olbl_rr69757");
            this.m_olbl_rr69757.Name = "m_olbl_rr69757";
            // 
            // m_otxtr_rr69755
            // 
            resources.ApplyResources(this.m_otxtr_rr69755, "m_otxtr_rr69755");
            this.m_otxtr_rr69755.Name = "m_otxtr_rr69755";
            // 
            // m_olbl_rr69755
            // 
            resources.ApplyResources(this.m_olbl_rr69755, "m_olbl_rr69755");
            this.m_olbl_rr69755.Name = "m_olbl_rr69755";
            // 
            // m_otxtr_rr69762
            // 
            resources.ApplyResources(this.m_otxtr_rr69762, "m_otxtr_rr69762");
            this.m_otxtr_rr69762.Name = "m_otxtr_rr69762";
            // 
            // m_olbl_rr69762
            // 
            resources.ApplyResources(this.m_olbl_rr69762, "m_olbl_rr69762");
            this.m_olbl_rr69762.Name = "m_olbl_rr69762";
            // 
            // m_otxtr_rr69754
            // 
            resources.ApplyResources(this.m_otxtr_rr69754, "m_otxtr_rr69754");
            this.m_otxtr_rr69754.Name = "m_otxtr_rr69754";
            // 
            // m_olbl_rr69754
            // 
            resources.ApplyResources(this.m_olbl_rr69754, "m_olbl_rr69754");
            this.m_olbl_rr69754.Name = "m_olbl_rr69754";
            // 
            // m_otxtr_rr69753
            // 
            resources.ApplyResources(this.m_otxtr_rr69753, "m_otxtr_rr69753");
            this.m_otxtr_rr69753.Name = "m_otxtr_rr69753";
            // 
            // m_olbl_rr69753
            // 
            resources.ApplyResources(this.m_olbl_rr69753, "m_olbl_rr69753");
            this.m_olbl_rr69753.Name = "m_olbl_rr69753";
            // 
            // m_otxtr_rr69752
            // 
            resources.ApplyResources(this.m_otxtr_rr69752, "m_otxtr_rr69752");
            this.m_otxtr_rr69752.Name = "m_otxtr_rr69752";
            // 
            // m_olbl_rr69752
            // 
            resources.ApplyResources(this.m_olbl_rr69752, "m_olbl_rr69752");
            this.m_olbl_rr69752.Name = "m_olbl_rr69752";
            // 
            // m_otxtr_rr69751
            // 
            resources.ApplyResources(this.m_otxtr_rr69751, "m_otxtr_rr69751");
            this.m_otxtr_rr69751.Name = "m_otxtr_rr69751";
            // 
            // m_olbl_rr69751
            // 
            resources.ApplyResources(this.m_olbl_rr69751, "m_olbl_rr69751");
            this.m_olbl_rr69751.Name = "m_olbl_rr69751";
            // 
            // m_obtn_cancel
            // 
            this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // PriorityTableDlg
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_obtn_cancel;
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_Priority);
            this.Controls.Add(this.m_obtn_security);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PriorityTableDlg";
            this.Load += new System.EventHandler(this.PriorityTableDlg_Load);
            this.m_ogrp_Priority.ResumeLayout(false);
            this.m_ogrp_Priority.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label m_olbl_rr69757;
        private System.Windows.Forms.Label m_olbl_rr69753;
        private System.Windows.Forms.Label m_olbl_rr69752;
        private System.Windows.Forms.Label m_olbl_rr69751;
        private System.Windows.Forms.Label m_olbl_rr69754;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.TextBox m_otxtr_rr69752;
        private System.Windows.Forms.TextBox m_otxtr_rr69757;
        private System.Windows.Forms.TextBox m_otxtr_rr69754;
        private System.Windows.Forms.TextBox m_otxtr_rr69753;
        private System.Windows.Forms.Label m_olbl_rr69763;
        private System.Windows.Forms.TextBox m_otxtr_rr69751;
        private System.Windows.Forms.Label m_olbl_rr69765;
        private System.Windows.Forms.Label m_olbl_rr69764;
        private System.Windows.Forms.Label m_olbl_rr69766;
        private System.Windows.Forms.Label m_olbl_rr69758;
        private System.Windows.Forms.Label m_olbl_rr69768;
        private System.Windows.Forms.Label m_olbl_rr69756;
        private System.Windows.Forms.Label m_olbl_rr69761;
        private System.Windows.Forms.Label m_olbl_rr69760;
        private System.Windows.Forms.Label m_olbl_rr69759;
        private System.Windows.Forms.Label m_olbl_rr69755;
        private System.Windows.Forms.Label m_olbl_rr69762;
        private System.Windows.Forms.TextBox m_otxtr_rr69765;
        private System.Windows.Forms.TextBox m_otxtr_rr69764;
        private System.Windows.Forms.TextBox m_otxtr_rr69766;
        private System.Windows.Forms.TextBox m_otxtr_rr69763;
        private System.Windows.Forms.TextBox m_otxtr_rr69758;
        private System.Windows.Forms.TextBox m_otxtr_rr69768;
        private System.Windows.Forms.TextBox m_otxtr_rr69756;
        private System.Windows.Forms.TextBox m_otxtr_rr69761;
        private System.Windows.Forms.TextBox m_otxtr_rr69760;
        private System.Windows.Forms.TextBox m_otxtr_rr69759;
        private System.Windows.Forms.TextBox m_otxtr_rr69755;
        private System.Windows.Forms.TextBox m_otxtr_rr69762;
        private System.Windows.Forms.Label m_olbl_rr89769;
        private System.Windows.Forms.CheckBox m_ochk_Pollution;
        private System.Windows.Forms.CheckBox m_ochk_Powerfail;
        private System.Windows.Forms.CheckBox m_ochk_Trouble;
        private System.Windows.Forms.CheckBox m_ochk_CoverOpen;
        private System.Windows.Forms.CheckBox m_ochk_PaperOut;
        private System.Windows.Forms.Label m_olbl_rr69807;
        private System.Windows.Forms.TextBox m_otxtr_rr69807;
        private System.Windows.Forms.CheckBox m_ochk_TroubleIndication;
        private System.Windows.Forms.CheckBox m_ochk_Fire;
        private System.Windows.Forms.CheckBox m_ochk_Heat;
        private System.Windows.Forms.CheckBox m_ochk_Smoke;
        private System.Windows.Forms.CheckBox m_ochk_Water;
        private System.Windows.Forms.CheckBox m_ochk_ActFailed;
        private System.Windows.Forms.CheckBox m_ochk_Tamper;
        private System.Windows.Forms.CheckBox m_ochk_FirePrealarm;
        private System.Windows.Forms.CheckBox m_ochk_Supervisory;
        private System.Windows.Forms.CheckBox m_ochk_FireIntern;
        private System.Windows.Forms.TextBox m_otxtr_rr69769;
        private System.Windows.Forms.Label m_olbl_rr69769;
        private System.Windows.Forms.CheckBox m_ochk_Warning;
        private System.Windows.Forms.TextBox m_otxtr_rr69804;
        private System.Windows.Forms.Label m_olbl_rr69804;
        private System.Windows.Forms.GroupBox m_ogrp_Priority;
    }
}
