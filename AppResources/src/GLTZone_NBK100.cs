/*
 * Defines a Windows Forms dialog whose controls are all created, nested and placed in
 * InitializeComponent, which the constructor calls once. Each control's sizes, positions and texts
 * are applied from the form's resource file through a ComponentResourceManager, keyed by a string
 * equal to the control's name, so renaming a field means renaming its resource keys too. Group
 * boxes hold most controls, and layout is suspended while they are filled and resumed once the
 * whole form is built. The only event wired up is CheckedChanged on m_ochk_rr61401.
 */
using System;
using System.Windows.Forms;

namespace AppResources
{
    public class GLTZone_NBK100 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Group box whose only child is m_otxt_rr20003; like every control here, it gets its text
        /// and bounds from resources.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_allowed_administration;
        private System.Windows.Forms.GroupBox m_ogrp_resetaction;
        private System.Windows.Forms.TextBox m_otxti_rr62471;
        private System.Windows.Forms.Label m_olbl_rr62471;
        private System.Windows.Forms.Label m_olbl_rr62466;
        private System.Windows.Forms.GroupBox m_ogrp_Alarm_verification;
        private System.Windows.Forms.TextBox m_otxti_rr62461;
        private System.Windows.Forms.Label m_olbl_rr62461;
        private System.Windows.Forms.CheckBox m_ochk_rr62460;
        private System.Windows.Forms.GroupBox m_ogrp_Address;
        private System.Windows.Forms.TextBox m_otxti_rr20012;
        private System.Windows.Forms.Label m_olbl_rr20012;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.Button m_obtn_pickone;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.CheckBox m_ochk_rr20079;
        private System.Windows.Forms.CheckBox m_ochk_rr20077;

        private System.Windows.Forms.CheckBox m_ochk_rr61401;
        private System.Windows.Forms.TextBox m_otxtr_rr62466;
        private System.Windows.Forms.Button m_obtn_clear;
        private System.Windows.Forms.Label m_olbl_seconds;
        private System.Windows.Forms.Label m_olbl_Unit;
        /// <summary>
        /// Group box holding m_ochk_rr20094, m_ochk_ANDZONING, m_ochk_rr62458 and m_otxti_rr62459.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_and;
        private System.Windows.Forms.CheckBox m_ochk_ANDZONING;
        private System.Windows.Forms.CheckBox m_ochk_rr62458;
        private System.Windows.Forms.TextBox m_otxti_rr62459;
        private System.Windows.Forms.CheckBox m_ochk_rr20094;
        private System.Windows.Forms.GroupBox m_ogrp_rr61403;
        private System.Windows.Forms.ComboBox m_ocmb_rr61403;
        private System.Windows.Forms.GroupBox m_ogrp_rr20059;
        private System.Windows.Forms.ComboBox m_ocmb_rr20059;

        /// <summary>
        /// InitializeComponent does not create this container, so Dispose has to check it for null
        /// before disposing it.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Every control field stays null until InitializeComponent returns, so no code may touch
        /// the controls before this call.
        /// </summary>
        public GLTZone_NBK100()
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
            // Owned components are released only on an explicit Dispose call, not when the
            // finalizer runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class then disposes the form's window handle and the controls in its
            // Controls collection.
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GLTZone_NBK100));

            m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
            m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
            m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
            m_ogrp_resetaction = new System.Windows.Forms.GroupBox();
            m_obtn_clear = new Button();
            m_olbl_Unit = new System.Windows.Forms.Label();
            m_obtn_pickone = new System.Windows.Forms.Button();
            m_otxti_rr62471 = new System.Windows.Forms.TextBox();
            m_olbl_rr62471 = new System.Windows.Forms.Label();
            m_otxtr_rr62466 = new System.Windows.Forms.TextBox();
            m_olbl_rr62466 = new System.Windows.Forms.Label();
            m_ogrp_Alarm_verification = new System.Windows.Forms.GroupBox();
            m_olbl_seconds = new Label();
            m_otxti_rr62461 = new System.Windows.Forms.TextBox();
            m_olbl_rr62461 = new System.Windows.Forms.Label();
            m_ochk_rr62460 = new System.Windows.Forms.CheckBox();
            m_ogrp_Address = new System.Windows.Forms.GroupBox();
            m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            m_olbl_rr20012 = new System.Windows.Forms.Label();
            m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            m_olbl_rr20005 = new System.Windows.Forms.Label();
            m_ochk_rr61401 = new System.Windows.Forms.CheckBox();
            m_obtn_security = new System.Windows.Forms.Button();
            m_obtn_cancel = new System.Windows.Forms.Button();
            m_obtn_ok = new System.Windows.Forms.Button();
            m_obtn_help = new System.Windows.Forms.Button();
            m_ogrp_and = new System.Windows.Forms.GroupBox();
            m_ochk_rr20094 = new System.Windows.Forms.CheckBox();
            m_ochk_ANDZONING = new System.Windows.Forms.CheckBox();
            m_ochk_rr62458 = new System.Windows.Forms.CheckBox();
            m_otxti_rr62459 = new System.Windows.Forms.TextBox();
            m_ogrp_rr61403 = new System.Windows.Forms.GroupBox();
            m_ocmb_rr61403 = new System.Windows.Forms.ComboBox();
            m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
            m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
            m_ogrp_rr20003.SuspendLayout();
            m_ogrp_allowed_administration.SuspendLayout();
            m_ogrp_resetaction.SuspendLayout();
            m_ogrp_Alarm_verification.SuspendLayout();
            m_ogrp_Address.SuspendLayout();
            m_ogrp_and.SuspendLayout();
            m_ogrp_rr61403.SuspendLayout();
            m_ogrp_rr20059.SuspendLayout();
            SuspendLayout();
            // 
            // m_ogrp_rr20003
            // 
            resources.ApplyResources(m_ogrp_rr20003, "m_ogrp_rr20003");
            m_ogrp_rr20003.Controls.Add(m_otxt_rr20003);
            m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            m_ogrp_rr20003.TabStop = false;
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(m_otxt_rr20003, "m_otxt_rr20003");
            m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_ogrp_allowed_administration
            // 
            m_ogrp_allowed_administration.Controls.Add(m_ochk_rr20077);
            m_ogrp_allowed_administration.Controls.Add(m_ochk_rr20079);
            resources.ApplyResources(m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
            m_ogrp_allowed_administration.Name = "m_ogrp_allowed_administration";
            m_ogrp_allowed_administration.TabStop = false;
            // 
            // m_ochk_rr20077
            // 
            resources.ApplyResources(m_ochk_rr20077, "m_ochk_rr20077");
            m_ochk_rr20077.Name = "m_ochk_rr20077";
            // 
            // m_ochk_rr20079
            // 
            resources.ApplyResources(m_ochk_rr20079, "m_ochk_rr20079");
            m_ochk_rr20079.Name = "m_ochk_rr20079";
            // 
            // m_ogrp_resetaction
            // 
            resources.ApplyResources(m_ogrp_resetaction, "m_ogrp_resetaction");
            m_ogrp_resetaction.Controls.Add(m_obtn_clear);
            m_ogrp_resetaction.Controls.Add(m_olbl_Unit);
            m_ogrp_resetaction.Controls.Add(m_obtn_pickone);
            m_ogrp_resetaction.Controls.Add(m_otxti_rr62471);
            m_ogrp_resetaction.Controls.Add(m_olbl_rr62471);
            
            m_ogrp_resetaction.Controls.Add(m_otxtr_rr62466);
            m_ogrp_resetaction.Controls.Add(m_olbl_rr62466);
            m_ogrp_resetaction.Name = "m_ogrp_resetaction";
            m_ogrp_resetaction.TabStop = false;
            // 
            // m_obtn_clear
            // 
            resources.ApplyResources(m_obtn_clear, "m_obtn_clear");
            m_obtn_clear.Name = "m_obtn_clear";
            // 
            // m_olbl_Unit
            // 
            resources.ApplyResources(m_olbl_Unit, "m_olbl_Unit");
            m_olbl_Unit.Name = "m_olbl_Unit";
            // 
            // m_obtn_pickone
            // 
            resources.ApplyResources(m_obtn_pickone, "m_obtn_pickone");
            m_obtn_pickone.Name = "m_obtn_pickone";
            // 
            // m_otxti_rr62471
            // 
            resources.ApplyResources(m_otxti_rr62471, "m_otxti_rr62471");
            m_otxti_rr62471.Name = "m_otxti_rr62471";
            // 
            // m_olbl_rr62471
            // 
            resources.ApplyResources(m_olbl_rr62471, "m_olbl_rr62471");
            m_olbl_rr62471.Name = "m_olbl_rr62471";
            // 
            // m_otxtr_rr62466
            // 
            resources.ApplyResources(m_otxtr_rr62466, "m_otxtr_rr62466");
            m_otxtr_rr62466.Name = "m_otxtr_rr62466";
            // 
            // m_olbl_rr62466
            // 
            resources.ApplyResources(m_olbl_rr62466, "m_olbl_rr62466");
            m_olbl_rr62466.Name = "m_olbl_rr62466";
            // 
            // m_ogrp_Alarm_verification
            // 
            m_ogrp_Alarm_verification.Controls.Add(m_olbl_seconds);
            m_ogrp_Alarm_verification.Controls.Add(m_otxti_rr62461);
            m_ogrp_Alarm_verification.Controls.Add(m_olbl_rr62461);
            m_ogrp_Alarm_verification.Controls.Add(m_ochk_rr62460);
            resources.ApplyResources(m_ogrp_Alarm_verification, "m_ogrp_Alarm_verification");
            m_ogrp_Alarm_verification.Name = "m_ogrp_Alarm_verification";
            m_ogrp_Alarm_verification.TabStop = false;
            // 
            // m_olbl_seconds
            //
            resources.ApplyResources(m_olbl_seconds, "m_olbl_seconds");
            m_olbl_seconds.Name = "m_olbl_seconds";
            // 
            // m_otxti_rr62461
            // 
            resources.ApplyResources(m_otxti_rr62461, "m_otxti_rr62461");
            m_otxti_rr62461.Name = "m_otxti_rr62461";
            // 
            // m_olbl_rr62461
            // 
            resources.ApplyResources(m_olbl_rr62461, "m_olbl_rr62461");
            m_olbl_rr62461.Name = "m_olbl_rr62461";
            // 
            // m_ochk_rr62460
            // 
            resources.ApplyResources(m_ochk_rr62460, "m_ochk_rr62460");
            m_ochk_rr62460.Name = "m_ochk_rr62460";
            // 
            // m_ogrp_Address
            // 
            m_ogrp_Address.Controls.Add(m_otxti_rr20012);
            m_ogrp_Address.Controls.Add(m_olbl_rr20012);
            m_ogrp_Address.Controls.Add(m_otxti_rr20005);
            m_ogrp_Address.Controls.Add(m_olbl_rr20005);
            resources.ApplyResources(m_ogrp_Address, "m_ogrp_Address");
            m_ogrp_Address.Name = "m_ogrp_Address";
            m_ogrp_Address.TabStop = false;
            // 
            // m_otxti_rr20012
            // 
            resources.ApplyResources(m_otxti_rr20012, "m_otxti_rr20012");
            m_otxti_rr20012.Name = "m_otxti_rr20012";
            // 
            // m_olbl_rr20012
            // 
            resources.ApplyResources(m_olbl_rr20012, "m_olbl_rr20012");
            m_olbl_rr20012.Name = "m_olbl_rr20012";
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(m_otxti_rr20005, "m_otxti_rr20005");
            m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_olbl_rr20005
            // 
            resources.ApplyResources(m_olbl_rr20005, "m_olbl_rr20005");
            m_olbl_rr20005.Name = "m_olbl_rr20005";
            // 
            // m_ochk_rr61401
            // 
            resources.ApplyResources(m_ochk_rr61401, "m_ochk_rr61401");
            m_ochk_rr61401.Name = "m_ochk_rr61401";
            m_ochk_rr61401.CheckedChanged += new System.EventHandler(this.m_ochk_rr61401_CheckedChanged);
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(m_obtn_security, "m_obtn_security");
            m_obtn_security.Name = "m_obtn_security";
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(m_obtn_cancel, "m_obtn_cancel");
            m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(m_obtn_ok, "m_obtn_ok");
            m_obtn_ok.Name = "m_obtn_ok";
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(m_obtn_help, "m_obtn_help");
            m_obtn_help.Name = "m_obtn_help";
            // 
            // m_ogrp_and
            // 
            resources.ApplyResources(m_ogrp_and, "m_ogrp_and");
            m_ogrp_and.Controls.Add(m_ochk_rr20094);
            m_ogrp_and.Controls.Add(m_ochk_ANDZONING);
            m_ogrp_and.Controls.Add(m_ochk_rr62458);
            m_ogrp_and.Controls.Add(m_otxti_rr62459);
            m_ogrp_and.Name = "m_ogrp_and";
            m_ogrp_and.TabStop = false;
            // 
            // m_ochk_rr20094
            // 
            resources.ApplyResources(m_ochk_rr20094, "m_ochk_rr20094");
            m_ochk_rr20094.Name = "m_ochk_rr20094";
            // 
            // m_ochk_ANDZONING
            // 
            resources.ApplyResources(m_ochk_ANDZONING, "m_ochk_ANDZONING");
            m_ochk_ANDZONING.Name = "m_ochk_ANDZONING";
            // 
            // m_ochk_rr62458
            // 
            resources.ApplyResources(m_ochk_rr62458, "m_ochk_rr62458");
            m_ochk_rr62458.Name = "m_ochk_rr62458";
            // 
            // m_otxti_rr62459
            // 
            resources.ApplyResources(m_otxti_rr62459, "m_otxti_rr62459");
            m_otxti_rr62459.Name = "m_otxti_rr62459";
            //
            // m_ogrp_rr61403
            //
            resources.ApplyResources(m_ogrp_rr61403, "m_ogrp_rr61403");
            m_ogrp_rr61403.Controls.Add(m_ocmb_rr61403);
            m_ogrp_rr61403.Name = "m_ogrp_rr61403";
            m_ogrp_rr61403.TabStop = false;
            // 
            // m_ocmb_rr61403
            // 
            resources.ApplyResources(m_ocmb_rr61403, "m_ocmb_rr61403");
            m_ocmb_rr61403.Name = "m_ocmb_rr61403";
            // 
            // m_ogrp_rr20059
            // 
            m_ogrp_rr20059.Controls.Add(m_ocmb_rr20059);
            resources.ApplyResources(m_ogrp_rr20059, "m_ogrp_rr20059");
            m_ogrp_rr20059.Name = "m_ogrp_rr20059";
            m_ogrp_rr20059.TabStop = false;
            // 
            // m_ocmb_rr20059
            // 
            resources.ApplyResources(m_ocmb_rr20059, "m_ocmb_rr20059");
            m_ocmb_rr20059.Name = "m_ocmb_rr20059";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(m_ogrp_allowed_administration);
            this.Controls.Add(m_ogrp_rr20059);
            this.Controls.Add(m_ogrp_rr61403);
            this.Controls.Add(m_ogrp_and);
            this.Controls.Add(m_obtn_security);
            this.Controls.Add(m_obtn_cancel);
            this.Controls.Add(m_obtn_ok);
            this.Controls.Add(m_obtn_help);
            this.Controls.Add(m_ochk_rr61401);
            this.Controls.Add(m_ogrp_rr20003);
            this.Controls.Add(m_ogrp_resetaction);
            this.Controls.Add(m_ogrp_Alarm_verification);
            this.Controls.Add(m_ogrp_Address);
            this.Name = "GLTZone_NBK100";
            m_ogrp_rr20003.ResumeLayout(false);
            m_ogrp_rr20003.PerformLayout();
            m_ogrp_allowed_administration.ResumeLayout(false);
            m_ogrp_resetaction.ResumeLayout(false);
            m_ogrp_resetaction.PerformLayout();
            m_ogrp_Alarm_verification.ResumeLayout(false);
            m_ogrp_Alarm_verification.PerformLayout();
            m_ogrp_Address.ResumeLayout(false);
            m_ogrp_Address.PerformLayout();
            m_ogrp_and.ResumeLayout(false);
            m_ogrp_and.PerformLayout();
            m_ogrp_rr61403.ResumeLayout(false);
            m_ogrp_rr20059.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion



        /// <summary>
        /// InitializeComponent subscribes this to m_ochk_rr61401.CheckedChanged, so it runs on each
        /// check or uncheck, whether by the user or by code setting Checked.
        /// </summary>
        private void m_ochk_rr61401_CheckedChanged(object sender, System.EventArgs e)
        {

        }
    }

}
