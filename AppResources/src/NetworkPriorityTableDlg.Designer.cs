using System.Windows.Forms;

namespace AppResources
{
    public class NetworkPriorityTableDlg : Form
    {
        public NetworkPriorityTableDlg()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AppResources.NetworkPriorityTableDlg));
            m_ogrp_Priority = new GroupBox();
            m_ochk_Warning = new CheckBox();
            m_otxtr_rr69804 = new TextBox();
            m_olbl_rr69804 = new Label();
            m_ochk_missingItem = new CheckBox();
            m_ochk_WatchDog = new CheckBox();
            m_otxtr_rr69813 = new TextBox();
            m_olbl_rr69813 = new Label();
            m_otxtr_rr69808 = new TextBox();
            m_olbl_rr69808 = new Label();
            m_ochk_FireIntern = new CheckBox();
            m_otxtr_rr69769 = new TextBox();
            m_olbl_rr69769 = new Label();
            m_ochk_FirePrealarm = new CheckBox();
            m_ochk_Tamper = new CheckBox();
            m_ochk_ActFailed = new CheckBox();
            m_ochk_Water = new CheckBox();
            m_ochk_Smoke = new CheckBox();
            m_ochk_Heat = new CheckBox();
            m_ochk_Fire = new CheckBox();
            m_ochk_Supervisory = new CheckBox();
            m_ochk_TroubleIndication = new CheckBox();
            m_otxtr_rr69807 = new TextBox();
            m_olbl_rr69807 = new Label();
            m_olbl_rr89769 = new Label();
            m_ochk_Pollution = new CheckBox();
            m_ochk_Powerfail = new CheckBox();
            m_ochk_Trouble = new CheckBox();
            m_ochk_CoverOpen = new CheckBox();
            m_ochk_PaperOut = new CheckBox();
            m_olbl_rr69765 = new Label();
            m_otxtr_rr69765 = new TextBox();
            m_otxtr_rr69764 = new TextBox();
            m_olbl_rr69764 = new Label();
            m_otxtr_rr69766 = new TextBox();
            m_olbl_rr69766 = new Label();
            m_otxtr_rr69763 = new TextBox();
            m_olbl_rr69763 = new Label();
            m_otxtr_rr69758 = new TextBox();
            m_olbl_rr69758 = new Label();
            m_otxtr_rr69768 = new TextBox();
            m_olbl_rr69768 = new Label();
            m_otxtr_rr69756 = new TextBox();
            m_olbl_rr69756 = new Label();
            m_otxtr_rr69761 = new TextBox();
            m_olbl_rr69761 = new Label();
            m_otxtr_rr69760 = new TextBox();
            m_olbl_rr69760 = new Label();
            m_otxtr_rr69759 = new TextBox();
            m_olbl_rr69759 = new Label();
            m_otxtr_rr69757 = new TextBox();
            m_olbl_rr69757 = new Label();
            m_otxtr_rr69755 = new TextBox();
            m_olbl_rr69755 = new Label();
            m_otxtr_rr69762 = new TextBox();
            m_olbl_rr69762 = new Label();
            m_otxtr_rr69754 = new TextBox();
            m_olbl_rr69754 = new Label();
            m_otxtr_rr69753 = new TextBox();
            m_olbl_rr69753 = new Label();
            m_otxtr_rr69752 = new TextBox();
            m_olbl_rr69752 = new Label();
            m_otxtr_rr69751 = new TextBox();
            m_olbl_rr69751 = new Label();
            m_obtn_cancel = new Button();
            m_obtn_help = new Button();
            m_obtn_ok = new Button();
            m_obtn_security = new Button();
            m_ogrp_Priority.SuspendLayout();
            SuspendLayout();
            //
            // m_ogrp_Priority
            //
            resources.ApplyResources(m_ogrp_Priority, "m_ogrp_Priority");
            m_ogrp_Priority.Controls.Add(m_ochk_Warning);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69804);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69804);
            m_ogrp_Priority.Controls.Add(m_ochk_missingItem);
            m_ogrp_Priority.Controls.Add(m_ochk_WatchDog);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69813);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69813);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69808);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69808);
            m_ogrp_Priority.Controls.Add(m_ochk_FireIntern);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69769);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69769);
            m_ogrp_Priority.Controls.Add(m_ochk_FirePrealarm);
            m_ogrp_Priority.Controls.Add(m_ochk_Tamper);
            m_ogrp_Priority.Controls.Add(m_ochk_ActFailed);
            m_ogrp_Priority.Controls.Add(m_ochk_Water);
            m_ogrp_Priority.Controls.Add(m_ochk_Smoke);
            m_ogrp_Priority.Controls.Add(m_ochk_Heat);
            m_ogrp_Priority.Controls.Add(m_ochk_Fire);
            m_ogrp_Priority.Controls.Add(m_ochk_Supervisory);
            m_ogrp_Priority.Controls.Add(m_ochk_TroubleIndication);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69807);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69807);
            m_ogrp_Priority.Controls.Add(m_olbl_rr89769);
            m_ogrp_Priority.Controls.Add(m_ochk_Pollution);
            m_ogrp_Priority.Controls.Add(m_ochk_Powerfail);
            m_ogrp_Priority.Controls.Add(m_ochk_Trouble);
            m_ogrp_Priority.Controls.Add(m_ochk_CoverOpen);
            m_ogrp_Priority.Controls.Add(m_ochk_PaperOut);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69765);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69765);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69764);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69764);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69766);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69766);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69763);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69763);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69758);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69758);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69768);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69768);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69756);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69756);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69761);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69761);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69760);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69760);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69759);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69759);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69757);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69757);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69755);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69755);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69762);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69762);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69754);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69754);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69753);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69753);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69752);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69752);
            m_ogrp_Priority.Controls.Add(m_otxtr_rr69751);
            m_ogrp_Priority.Controls.Add(m_olbl_rr69751);
            m_ogrp_Priority.Name = "m_ogrp_Priority";
            m_ogrp_Priority.TabStop = false;
            //
            // m_ochk_Warning
            //
            resources.ApplyResources(m_ochk_Warning, "m_ochk_Warning");
            m_ochk_Warning.Name = "m_ochk_Warning";
            //
            // m_otxtr_rr69804
            //
            resources.ApplyResources(m_otxtr_rr69804, "m_otxtr_rr69804");
            m_otxtr_rr69804.Name = "m_otxtr_rr69804";
            //
            // m_olbl_rr69804
            //
            resources.ApplyResources(m_olbl_rr69804, "m_olbl_rr69804");
            m_olbl_rr69804.Name = "m_olbl_rr69804";
            //
            // m_ochk_missingItem
            //
            resources.ApplyResources(m_ochk_missingItem, "m_ochk_missingItem");
            m_ochk_missingItem.Name = "m_ochk_missingItem";
            //
            // m_ochk_WatchDog
            //
            resources.ApplyResources(m_ochk_WatchDog, "m_ochk_WatchDog");
            m_ochk_WatchDog.Name = "m_ochk_WatchDog";
            //
            // m_otxtr_rr69813
            //
            resources.ApplyResources(m_otxtr_rr69813, "m_otxtr_rr69813");
            m_otxtr_rr69813.Name = "m_otxtr_rr69813";
            //
            // m_olbl_rr69813
            //
            resources.ApplyResources(m_olbl_rr69813, "m_olbl_rr69813");
            m_olbl_rr69813.Name = "m_olbl_rr69813";
            //
            // m_otxtr_rr69808
            //
            resources.ApplyResources(m_otxtr_rr69808, "m_otxtr_rr69808");
            m_otxtr_rr69808.Name = "m_otxtr_rr69808";
            //
            // m_olbl_rr69808
            //
            resources.ApplyResources(m_olbl_rr69808, "m_olbl_rr69808");
            m_olbl_rr69808.Name = "m_olbl_rr69808";
            //
            // m_ochk_FireIntern
            //
            m_ochk_FireIntern.Checked = true;
            m_ochk_FireIntern.CheckState = CheckState.Checked;
            resources.ApplyResources(m_ochk_FireIntern, "m_ochk_FireIntern");
            m_ochk_FireIntern.Name = "m_ochk_FireIntern";
            //
            // m_otxtr_rr69769
            //
            resources.ApplyResources(m_otxtr_rr69769, "m_otxtr_rr69769");
            m_otxtr_rr69769.Name = "m_otxtr_rr69769";
            //
            // m_olbl_rr69769
            //
            resources.ApplyResources(m_olbl_rr69769, "m_olbl_rr69769");
            m_olbl_rr69769.Name = "m_olbl_rr69769";
            //
            // m_ochk_FirePrealarm
            //
            m_ochk_FirePrealarm.Checked = true;
            m_ochk_FirePrealarm.CheckState = CheckState.Checked;
            resources.ApplyResources(m_ochk_FirePrealarm, "m_ochk_FirePrealarm");
            m_ochk_FirePrealarm.Name = "m_ochk_FirePrealarm";
            //
            // m_ochk_Tamper
            //
            m_ochk_Tamper.Checked = true;
            m_ochk_Tamper.CheckState = CheckState.Checked;
            resources.ApplyResources(m_ochk_Tamper, "m_ochk_Tamper");
            m_ochk_Tamper.Name = "m_ochk_Tamper";
            //
            // m_ochk_ActFailed
            //
            m_ochk_ActFailed.Checked = true;
            m_ochk_ActFailed.CheckState = CheckState.Checked;
            resources.ApplyResources(m_ochk_ActFailed, "m_ochk_ActFailed");
            m_ochk_ActFailed.Name = "m_ochk_ActFailed";
            //
            // m_ochk_Water
            //
            m_ochk_Water.Checked = true;
            m_ochk_Water.CheckState = CheckState.Checked;
            resources.ApplyResources(m_ochk_Water, "m_ochk_Water");
            m_ochk_Water.Name = "m_ochk_Water";
            //
            // m_ochk_Smoke
            //
            m_ochk_Smoke.Checked = true;
            m_ochk_Smoke.CheckState = CheckState.Checked;
            resources.ApplyResources(m_ochk_Smoke, "m_ochk_Smoke");
            m_ochk_Smoke.Name = "m_ochk_Smoke";
            //
            // m_ochk_Heat
            //
            m_ochk_Heat.Checked = true;
            m_ochk_Heat.CheckState = CheckState.Checked;
            resources.ApplyResources(m_ochk_Heat, "m_ochk_Heat");
            m_ochk_Heat.Name = "m_ochk_Heat";
            //
            // m_ochk_Fire
            //
            m_ochk_Fire.Checked = true;
            m_ochk_Fire.CheckState = CheckState.Checked;
            resources.ApplyResources(m_ochk_Fire, "m_ochk_Fire");
            m_ochk_Fire.Name = "m_ochk_Fire";
            //
            // m_ochk_Supervisory
            //
            resources.ApplyResources(m_ochk_Supervisory, "m_ochk_Supervisory");
            m_ochk_Supervisory.Name = "m_ochk_Supervisory";
            //
            // m_ochk_TroubleIndication
            //
            resources.ApplyResources(m_ochk_TroubleIndication, "m_ochk_TroubleIndication");
            m_ochk_TroubleIndication.Name = "m_ochk_TroubleIndication";
            //
            // m_otxtr_rr69807
            //
            resources.ApplyResources(m_otxtr_rr69807, "m_otxtr_rr69807");
            m_otxtr_rr69807.Name = "m_otxtr_rr69807";
            //
            // m_olbl_rr69807
            //
            resources.ApplyResources(m_olbl_rr69807, "m_olbl_rr69807");
            m_olbl_rr69807.Name = "m_olbl_rr69807";
            //
            // m_olbl_rr89769
            //
            resources.ApplyResources(m_olbl_rr89769, "m_olbl_rr89769");
            m_olbl_rr89769.Name = "m_olbl_rr89769";
            //
            // m_ochk_Pollution
            //
            resources.ApplyResources(m_ochk_Pollution, "m_ochk_Pollution");
            m_ochk_Pollution.Name = "m_ochk_Pollution";
            //
            // m_ochk_Powerfail
            //
            resources.ApplyResources(m_ochk_Powerfail, "m_ochk_Powerfail");
            m_ochk_Powerfail.Name = "m_ochk_Powerfail";
            //
            // m_ochk_Trouble
            //
            resources.ApplyResources(m_ochk_Trouble, "m_ochk_Trouble");
            m_ochk_Trouble.Name = "m_ochk_Trouble";
            //
            // m_ochk_CoverOpen
            //
            resources.ApplyResources(m_ochk_CoverOpen, "m_ochk_CoverOpen");
            m_ochk_CoverOpen.Name = "m_ochk_CoverOpen";
            //
            // m_ochk_PaperOut
            //
            resources.ApplyResources(m_ochk_PaperOut, "m_ochk_PaperOut");
            m_ochk_PaperOut.Name = "m_ochk_PaperOut";
            //
            // m_olbl_rr69765
            //
            resources.ApplyResources(m_olbl_rr69765, "m_olbl_rr69765");
            m_olbl_rr69765.Name = "m_olbl_rr69765";
            //
            // m_otxtr_rr69765
            //
            resources.ApplyResources(m_otxtr_rr69765, "m_otxtr_rr69765");
            m_otxtr_rr69765.Name = "m_otxtr_rr69765";
            //
            // m_otxtr_rr69764
            //
            resources.ApplyResources(m_otxtr_rr69764, "m_otxtr_rr69764");
            m_otxtr_rr69764.Name = "m_otxtr_rr69764";
            //
            // m_olbl_rr69764
            //
            resources.ApplyResources(m_olbl_rr69764, "m_olbl_rr69764");
            m_olbl_rr69764.Name = "m_olbl_rr69764";
            //
            // m_otxtr_rr69766
            //
            resources.ApplyResources(m_otxtr_rr69766, "m_otxtr_rr69766");
            m_otxtr_rr69766.Name = "m_otxtr_rr69766";
            //
            // m_olbl_rr69766
            //
            resources.ApplyResources(m_olbl_rr69766, "m_olbl_rr69766");
            m_olbl_rr69766.Name = "m_olbl_rr69766";
            //
            // m_otxtr_rr69763
            //
            resources.ApplyResources(m_otxtr_rr69763, "m_otxtr_rr69763");
            m_otxtr_rr69763.Name = "m_otxtr_rr69763";
            //
            // m_olbl_rr69763
            //
            resources.ApplyResources(m_olbl_rr69763, "m_olbl_rr69763");
            m_olbl_rr69763.Name = "m_olbl_rr69763";
            //
            // m_otxtr_rr69758
            //
            resources.ApplyResources(m_otxtr_rr69758, "m_otxtr_rr69758");
            m_otxtr_rr69758.Name = "m_otxtr_rr69758";
            //
            // m_olbl_rr69758
            //
            resources.ApplyResources(m_olbl_rr69758, "m_olbl_rr69758");
            m_olbl_rr69758.Name = "m_olbl_rr69758";
            //
            // m_otxtr_rr69768
            //
            resources.ApplyResources(m_otxtr_rr69768, "m_otxtr_rr69768");
            m_otxtr_rr69768.Name = "m_otxtr_rr69768";
            //
            // m_olbl_rr69768
            //
            resources.ApplyResources(m_olbl_rr69768, "m_olbl_rr69768");
            m_olbl_rr69768.Name = "m_olbl_rr69768";
            //
            // m_otxtr_rr69756
            //
            resources.ApplyResources(m_otxtr_rr69756, "m_otxtr_rr69756");
            m_otxtr_rr69756.Name = "m_otxtr_rr69756";
            //
            // m_olbl_rr69756
            //
            resources.ApplyResources(m_olbl_rr69756, "m_olbl_rr69756");
            m_olbl_rr69756.Name = "m_olbl_rr69756";
            //
            // m_otxtr_rr69761
            //
            resources.ApplyResources(m_otxtr_rr69761, "m_otxtr_rr69761");
            m_otxtr_rr69761.Name = "m_otxtr_rr69761";
            //
            // m_olbl_rr69761
            //
            resources.ApplyResources(m_olbl_rr69761, "m_olbl_rr69761");
            m_olbl_rr69761.Name = "m_olbl_rr69761";
            //
            // m_otxtr_rr69760
            //
            resources.ApplyResources(m_otxtr_rr69760, "m_otxtr_rr69760");
            m_otxtr_rr69760.Name = "m_otxtr_rr69760";
            //
            // m_olbl_rr69760
            //
            resources.ApplyResources(m_olbl_rr69760, "m_olbl_rr69760");
            m_olbl_rr69760.Name = "m_olbl_rr69760";
            //
            // m_otxtr_rr69759
            //
            resources.ApplyResources(m_otxtr_rr69759, "m_otxtr_rr69759");
            m_otxtr_rr69759.Name = "m_otxtr_rr69759";
            //
            // m_olbl_rr69759
            //
            resources.ApplyResources(m_olbl_rr69759, "m_olbl_rr69759");
            m_olbl_rr69759.Name = "m_olbl_rr69759";
            //
            // m_otxtr_rr69757
            //
            resources.ApplyResources(m_otxtr_rr69757, "m_otxtr_rr69757");
            m_otxtr_rr69757.Name = "m_otxtr_rr69757";
            //
            // m_olbl_rr69757
            //
            resources.ApplyResources(m_olbl_rr69757, "m_olbl_rr69757");
            m_olbl_rr69757.Name = "m_olbl_rr69757";
            //
            // m_otxtr_rr69755
            //
            resources.ApplyResources(m_otxtr_rr69755, "m_otxtr_rr69755");
            m_otxtr_rr69755.Name = "m_otxtr_rr69755";
            //
            // m_olbl_rr69755
            //
            resources.ApplyResources(m_olbl_rr69755, "m_olbl_rr69755");
            m_olbl_rr69755.Name = "m_olbl_rr69755";
            //
            // m_otxtr_rr69762
            //
            resources.ApplyResources(m_otxtr_rr69762, "m_otxtr_rr69762");
            m_otxtr_rr69762.Name = "m_otxtr_rr69762";
            //
            // m_olbl_rr69762
            //
            resources.ApplyResources(m_olbl_rr69762, "m_olbl_rr69762");
            m_olbl_rr69762.Name = "m_olbl_rr69762";
            //
            // m_otxtr_rr69754
            //
            resources.ApplyResources(m_otxtr_rr69754, "m_otxtr_rr69754");
            m_otxtr_rr69754.Name = "m_otxtr_rr69754";
            //
            // m_olbl_rr69754
            //
            resources.ApplyResources(m_olbl_rr69754, "m_olbl_rr69754");
            m_olbl_rr69754.Name = "m_olbl_rr69754";
            //
            // m_otxtr_rr69753
            //
            resources.ApplyResources(m_otxtr_rr69753, "m_otxtr_rr69753");
            m_otxtr_rr69753.Name = "m_otxtr_rr69753";
            //
            // m_olbl_rr69753
            //
            resources.ApplyResources(m_olbl_rr69753, "m_olbl_rr69753");
            m_olbl_rr69753.Name = "m_olbl_rr69753";
            //
            // m_otxtr_rr69752
            //
            resources.ApplyResources(m_otxtr_rr69752, "m_otxtr_rr69752");
            m_otxtr_rr69752.Name = "m_otxtr_rr69752";
            //
            // m_olbl_rr69752
            //
            resources.ApplyResources(m_olbl_rr69752, "m_olbl_rr69752");
            m_olbl_rr69752.Name = "m_olbl_rr69752";
            //
            // m_otxtr_rr69751
            //
            resources.ApplyResources(m_otxtr_rr69751, "m_otxtr_rr69751");
            m_otxtr_rr69751.Name = "m_otxtr_rr69751";
            //
            // m_olbl_rr69751
            //
            resources.ApplyResources(m_olbl_rr69751, "m_olbl_rr69751");
            m_olbl_rr69751.Name = "m_olbl_rr69751";
            //
            // m_obtn_cancel
            //
            m_obtn_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(m_obtn_cancel, "m_obtn_cancel");
            m_obtn_cancel.Name = "m_obtn_cancel";
            //
            // m_obtn_help
            //
            resources.ApplyResources(m_obtn_help, "m_obtn_help");
            m_obtn_help.Name = "m_obtn_help";
            //
            // m_obtn_ok
            //
            resources.ApplyResources(m_obtn_ok, "m_obtn_ok");
            m_obtn_ok.Name = "m_obtn_ok";
            //
            // m_obtn_security
            //
            resources.ApplyResources(m_obtn_security, "m_obtn_security");
            m_obtn_security.Name = "m_obtn_security";
            //
            // NetworkPriorityTableDlg
            //
            resources.ApplyResources(this, "$this");
            CancelButton = m_obtn_cancel;
            Controls.Add(m_obtn_cancel);
            Controls.Add(m_obtn_help);
            Controls.Add(m_ogrp_Priority);
            Controls.Add(m_obtn_ok);
            Controls.Add(m_obtn_security);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NetworkPriorityTableDlg";
            m_ogrp_Priority.ResumeLayout(false);
            m_ogrp_Priority.PerformLayout();
            ResumeLayout(false);
        }

        private Label m_olbl_rr69757;
        private Label m_olbl_rr69753;
        private Label m_olbl_rr69752;
        private Label m_olbl_rr69751;
        private Label m_olbl_rr69754;
        private Button m_obtn_cancel;
        private Button m_obtn_help;
        private Button m_obtn_ok;
        private Button m_obtn_security;
        private TextBox m_otxtr_rr69752;
        private TextBox m_otxtr_rr69757;
        private TextBox m_otxtr_rr69754;
        private TextBox m_otxtr_rr69753;
        private Label m_olbl_rr69763;
        private TextBox m_otxtr_rr69751;
        private Label m_olbl_rr69765;
        private Label m_olbl_rr69764;
        private Label m_olbl_rr69766;
        private Label m_olbl_rr69758;
        private Label m_olbl_rr69768;
        private Label m_olbl_rr69756;
        private Label m_olbl_rr69761;
        private Label m_olbl_rr69760;
        private Label m_olbl_rr69759;
        private Label m_olbl_rr69755;
        private Label m_olbl_rr69762;
        private TextBox m_otxtr_rr69765;
        private TextBox m_otxtr_rr69764;
        private TextBox m_otxtr_rr69766;
        private TextBox m_otxtr_rr69763;
        private TextBox m_otxtr_rr69758;
        private TextBox m_otxtr_rr69768;
        private TextBox m_otxtr_rr69756;
        private TextBox m_otxtr_rr69761;
        private TextBox m_otxtr_rr69760;
        private TextBox m_otxtr_rr69759;
        private TextBox m_otxtr_rr69755;
        private TextBox m_otxtr_rr69762;
        private Label m_olbl_rr89769;
        private CheckBox m_ochk_Pollution;
        private CheckBox m_ochk_Powerfail;
        private CheckBox m_ochk_Trouble;
        private CheckBox m_ochk_CoverOpen;
        private CheckBox m_ochk_PaperOut;
        private Label m_olbl_rr69807;
        private TextBox m_otxtr_rr69807;
        private CheckBox m_ochk_TroubleIndication;
        private CheckBox m_ochk_Fire;
        private CheckBox m_ochk_Heat;
        private CheckBox m_ochk_Smoke;
        private CheckBox m_ochk_Water;
        private CheckBox m_ochk_ActFailed;
        private CheckBox m_ochk_Tamper;
        private CheckBox m_ochk_FirePrealarm;
        private CheckBox m_ochk_Supervisory;
        private CheckBox m_ochk_FireIntern;
        private TextBox m_otxtr_rr69769;
        private Label m_olbl_rr69769;
        private Label m_olbl_rr69808;
        private Label m_olbl_rr69813;
        private CheckBox m_ochk_missingItem;
        private CheckBox m_ochk_WatchDog;
        private TextBox m_otxtr_rr69813;
        private TextBox m_otxtr_rr69808;
        private CheckBox m_ochk_Warning;
        private TextBox m_otxtr_rr69804;
        private Label m_olbl_rr69804;
        private GroupBox m_ogrp_Priority;
        private System.ComponentModel.Container components = null;
    }
}
