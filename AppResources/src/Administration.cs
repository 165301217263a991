/*
 * A settings dialog whose only content is a group box with two labelled combo boxes and four
 * buttons. All text and placement come from the form's resources, keyed by control name. No items
 * are added to the combo boxes and no handlers are attached.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;

namespace AppResources
{
    public class Administration : System.Windows.Forms.Form
    {
        private Button m_obtn_security;
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private Button m_obtn_help;
        private GroupBox m_ogrp_Main;

        /// <summary>
        /// Both combo boxes start empty. Each sits in `m_ogrp_Main`, next to the label whose name
        /// ends in the same number.
        /// </summary>
        private ComboBox m_ocmb_rr63822;
        private ComboBox m_ocmb_rr63823;

        /// <summary>
        /// Label captions are read from resources, not set in code.
        /// </summary>
        private Label m_olbl_rr63822;
        private Label m_olbl_rr63823;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Administration()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit `Dispose` call.
            if (disposing)
            {
                // `components` stays null because `InitializeComponent` never sets it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Administration));
            this.m_ogrp_Main = new System.Windows.Forms.GroupBox();
            this.m_olbl_rr63823 = new System.Windows.Forms.Label();
            this.m_olbl_rr63822 = new System.Windows.Forms.Label();
            this.m_ocmb_rr63823 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_rr63822 = new System.Windows.Forms.ComboBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_Main
            // 
            this.m_ogrp_Main.Controls.Add(this.m_olbl_rr63823);
            this.m_ogrp_Main.Controls.Add(this.m_olbl_rr63822);
            this.m_ogrp_Main.Controls.Add(this.m_ocmb_rr63823);
            this.m_ogrp_Main.Controls.Add(this.m_ocmb_rr63822);
            resources.ApplyResources(this.m_ogrp_Main, "m_ogrp_Main");
            this.m_ogrp_Main.Name = "m_ogrp_Main";
            this.m_ogrp_Main.TabStop = false;
            // 
            // m_olbl_rr63823
            // 
            resources.ApplyResources(this.m_olbl_rr63823, "m_olbl_rr63823");
            this.m_olbl_rr63823.Name = "m_olbl_rr63823";
            // 
            // m_olbl_rr63822
            // 
            resources.ApplyResources(this.m_olbl_rr63822, "m_olbl_rr63822");
            this.m_olbl_rr63822.Name = "m_olbl_rr63822";
            // 
            // m_ocmb_rr63823
            // 
            resources.ApplyResources(this.m_ocmb_rr63823, "m_ocmb_rr63823");
            this.m_ocmb_rr63823.Name = "m_ocmb_rr63823";
            // 
            // m_ocmb_rr63822
            // 
            resources.ApplyResources(this.m_ocmb_rr63822, "m_ocmb_rr63822");
            this.m_ocmb_rr63822.Name = "m_ocmb_rr63822";
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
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
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // Administration
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_Main);
            this.Name = "Administration";
            this.m_ogrp_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
