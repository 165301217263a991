namespace AppResources
{
    partial class Net_InterfaceDlg_2_8
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Net_InterfaceDlg_2_8));
            this.m_ogrp_rr70057 = new System.Windows.Forms.GroupBox();
            this.m_otxtr_rr70057 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr70058 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr70058 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr70056 = new System.Windows.Forms.GroupBox();
            this.m_ocmbr_rr70056 = new System.Windows.Forms.ComboBox();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rrGroup = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr91410 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr91296 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr91296 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr70057.SuspendLayout();
            this.m_ogrp_rr70058.SuspendLayout();
            this.m_ogrp_rr70056.SuspendLayout();
            this.m_ogrp_rrGroup.SuspendLayout();
            this.m_ogrp_rr91296.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr70057
            // 
            this.m_ogrp_rr70057.Controls.Add(this.m_otxtr_rr70057);
            resources.ApplyResources(this.m_ogrp_rr70057, "m_ogrp_rr70057");
            this.m_ogrp_rr70057.Name = "m_ogrp_rr70057";
            this.m_ogrp_rr70057.TabStop = false;
            // 
            // m_otxtr_rr70057
            // 
            resources.ApplyResources(this.m_otxtr_rr70057, "m_otxtr_rr70057");
            this.m_otxtr_rr70057.Name = "m_otxtr_rr70057";
            // 
            // m_ogrp_rr70058
            // 
            resources.ApplyResources(this.m_ogrp_rr70058, "m_ogrp_rr70058");
            this.m_ogrp_rr70058.Controls.Add(this.m_otxti_rr70058);
            this.m_ogrp_rr70058.Name = "m_ogrp_rr70058";
            this.m_ogrp_rr70058.TabStop = false;
            // 
            // m_otxti_rr70058
            // 
            resources.ApplyResources(this.m_otxti_rr70058, "m_otxti_rr70058");
            this.m_otxti_rr70058.Name = "m_otxti_rr70058";
            // 
            // m_ogrp_rr70056
            // 
            resources.ApplyResources(this.m_ogrp_rr70056, "m_ogrp_rr70056");
            this.m_ogrp_rr70056.Controls.Add(this.m_ocmbr_rr70056);
            this.m_ogrp_rr70056.Name = "m_ogrp_rr70056";
            this.m_ogrp_rr70056.TabStop = false;
            // 
            // m_ocmbr_rr70056
            // 
            resources.ApplyResources(this.m_ocmbr_rr70056, "m_ocmbr_rr70056");
            this.m_ocmbr_rr70056.Name = "m_ocmbr_rr70056";
            this.m_ocmbr_rr70056.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_rr70056_SelectedIndexChanged);
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click_1);
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_ogrp_rrGroup
            // 
            resources.ApplyResources(this.m_ogrp_rrGroup, "m_ogrp_rrGroup");
            this.m_ogrp_rrGroup.Controls.Add(this.m_ochk_rr91410);
            this.m_ogrp_rrGroup.Controls.Add(this.m_ogrp_rr70057);
            this.m_ogrp_rrGroup.Controls.Add(this.m_ogrp_rr70058);
            this.m_ogrp_rrGroup.Controls.Add(this.m_ogrp_rr70056);
            this.m_ogrp_rrGroup.Controls.Add(this.m_ogrp_rr91296);
            this.m_ogrp_rrGroup.Name = "m_ogrp_rrGroup";
            this.m_ogrp_rrGroup.TabStop = false;
            // 
            // m_ochk_rr91410
            // 
            resources.ApplyResources(this.m_ochk_rr91410, "m_ochk_rr91410");
            this.m_ochk_rr91410.Name = "m_ochk_rr91410";
            this.m_ochk_rr91410.UseVisualStyleBackColor = true;
            // 
            // m_ogrp_rr91296
            // 
            this.m_ogrp_rr91296.Controls.Add(this.m_ocmb_rr91296);
            resources.ApplyResources(this.m_ogrp_rr91296, "m_ogrp_rr91296");
            this.m_ogrp_rr91296.Name = "m_ogrp_rr91296";
            this.m_ogrp_rr91296.TabStop = false;
            // 
            // m_ocmb_rr91296
            // 
            resources.ApplyResources(this.m_ocmb_rr91296, "m_ocmb_rr91296");
            this.m_ocmb_rr91296.Name = "m_ocmb_rr91296";
            // 
            // Net_InterfaceDlg_2_8
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_ogrp_rrGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Net_InterfaceDlg_2_8";
            this.m_ogrp_rr70057.ResumeLayout(false);
            this.m_ogrp_rr70057.PerformLayout();
            this.m_ogrp_rr70058.ResumeLayout(false);
            this.m_ogrp_rr70058.PerformLayout();
            this.m_ogrp_rr70056.ResumeLayout(false);
            this.m_ogrp_rrGroup.ResumeLayout(false);
            this.m_ogrp_rr91296.ResumeLayout(false);
            this.ResumeLayout(false);

        }

#endregion

        private System.Windows.Forms.GroupBox m_ogrp_rr70056;
        private System.Windows.Forms.GroupBox m_ogrp_rr70057;
        private System.Windows.Forms.GroupBox m_ogrp_rr70058;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.TextBox m_otxtr_rr70057;
        private System.Windows.Forms.TextBox m_otxti_rr70058;
        private System.Windows.Forms.GroupBox m_ogrp_rrGroup;
        private System.Windows.Forms.GroupBox m_ogrp_rr91296;
        private System.Windows.Forms.ComboBox m_ocmb_rr91296;
        private System.Windows.Forms.ComboBox m_ocmbr_rr70056;
        private System.Windows.Forms.CheckBox m_ochk_rr91410;
    }
}
