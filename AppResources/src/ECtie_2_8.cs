/*
 * Builds a fixed-size dialog whose controls are nested in group boxes and take their text, size
 * and position from the form's resources, looked up by control name. The constructor runs that
 * setup once, and Dispose releases the components container.
 */
using System.Windows.Forms;

namespace AppResources
{
    public class ECtie_2_8 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Never assigned in the shown setup, so Dispose skips it unless other code sets it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label m_olbl_Ohm;
        private Label m_olbl_Second2;
        private TextBox m_otxti_rr20030;
        private GroupBox m_ogrp_label;
        private TextBox m_otxt_rr20003;
        private ComboBox m_ocmb_TimeValue;
        /// <summary>
        /// AutoCheck is false, so clicking does not toggle this box; only code changes its checked
        /// state.
        /// </summary>
        private CheckBox m_ochk_rr20029;
        private GroupBox m_ogrp_rr64653;
        private TextBox m_otxti_rr64653;
        private Label m_olbl_Seconds;
        private GroupBox m_ogrp_rr66858;
        private TextBox m_otxti_rr66858;
        private CheckBox m_ochk_rr66854;
        private CheckBox m_ochk_Steady;
        private GroupBox m_ogrp_Feedback;
        private GroupBox m_ogrp_rr20030;
        private GroupBox m_ogrp_activation;
        private GroupBox m_ogrp_rr66857;
        private ComboBox m_ocmb_rr66857;
        private GroupBox m_ogrp_rr66856;
        private ComboBox m_ocmb_rr66856;
        private GroupBox m_ogrp_rr20005;
        private TextBox m_otxti_rr20005;
        private Button m_obtn_security;
        private Button m_obtn_ok;
        private Button m_obtn_cancel;
        private Button m_obtn_help;
        private CheckBox m_ochk_rr91421;

        public ECtie_2_8()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on each group box and the form before children are added, then
        /// resumed, so sizes applied from resources lay out once. ApplyResources keys must match
        /// the resource entries.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECtie_2_8));
            this.m_olbl_Ohm = new System.Windows.Forms.Label();
            this.m_olbl_Second2 = new System.Windows.Forms.Label();
            this.m_otxti_rr20030 = new System.Windows.Forms.TextBox();
            this.m_ogrp_label = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ocmb_TimeValue = new System.Windows.Forms.ComboBox();
            this.m_ochk_rr20029 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr64653 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr64653 = new System.Windows.Forms.TextBox();
            this.m_olbl_Seconds = new System.Windows.Forms.Label();
            this.m_ogrp_rr66858 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr66858 = new System.Windows.Forms.TextBox();
            this.m_ochk_rr66854 = new System.Windows.Forms.CheckBox();
            this.m_ochk_Steady = new System.Windows.Forms.CheckBox();
            this.m_ogrp_Feedback = new System.Windows.Forms.GroupBox();
            this.m_ogrp_rr20030 = new System.Windows.Forms.GroupBox();
            this.m_ogrp_activation = new System.Windows.Forms.GroupBox();
            this.m_ogrp_rr66857 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr66857 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr66856 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr66856 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ochk_rr91421 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_label.SuspendLayout();
            this.m_ogrp_rr64653.SuspendLayout();
            this.m_ogrp_rr66858.SuspendLayout();
            this.m_ogrp_Feedback.SuspendLayout();
            this.m_ogrp_rr20030.SuspendLayout();
            this.m_ogrp_activation.SuspendLayout();
            this.m_ogrp_rr66857.SuspendLayout();
            this.m_ogrp_rr66856.SuspendLayout();
            this.m_ogrp_rr20005.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_olbl_Ohm
            // 
            resources.ApplyResources(this.m_olbl_Ohm, "m_olbl_Ohm");
            this.m_olbl_Ohm.Name = "m_olbl_Ohm";
            // 
            // m_olbl_Second2
            // 
            resources.ApplyResources(this.m_olbl_Second2, "m_olbl_Second2");
            this.m_olbl_Second2.Name = "m_olbl_Second2";
            // 
            // m_otxti_rr20030
            // 
            resources.ApplyResources(this.m_otxti_rr20030, "m_otxti_rr20030");
            this.m_otxti_rr20030.Name = "m_otxti_rr20030";
            // 
            // m_ogrp_label
            // 
            resources.ApplyResources(this.m_ogrp_label, "m_ogrp_label");
            this.m_ogrp_label.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_label.Name = "m_ogrp_label";
            this.m_ogrp_label.TabStop = false;
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_ocmb_TimeValue
            // 
            resources.ApplyResources(this.m_ocmb_TimeValue, "m_ocmb_TimeValue");
            this.m_ocmb_TimeValue.Name = "m_ocmb_TimeValue";
            // 
            // m_ochk_rr20029
            // 
            this.m_ochk_rr20029.AutoCheck = false;
            resources.ApplyResources(this.m_ochk_rr20029, "m_ochk_rr20029");
            this.m_ochk_rr20029.Name = "m_ochk_rr20029";
            // 
            // m_ogrp_rr64653
            // 
            this.m_ogrp_rr64653.Controls.Add(this.m_otxti_rr64653);
            this.m_ogrp_rr64653.Controls.Add(this.m_olbl_Seconds);
            resources.ApplyResources(this.m_ogrp_rr64653, "m_ogrp_rr64653");
            this.m_ogrp_rr64653.Name = "m_ogrp_rr64653";
            this.m_ogrp_rr64653.TabStop = false;
            // 
            // m_otxti_rr64653
            // 
            resources.ApplyResources(this.m_otxti_rr64653, "m_otxti_rr64653");
            this.m_otxti_rr64653.Name = "m_otxti_rr64653";
            // 
            // m_olbl_Seconds
            // 
            resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
            this.m_olbl_Seconds.Name = "m_olbl_Seconds";
            // 
            // m_ogrp_rr66858
            // 
            this.m_ogrp_rr66858.Controls.Add(this.m_olbl_Ohm);
            this.m_ogrp_rr66858.Controls.Add(this.m_otxti_rr66858);
            resources.ApplyResources(this.m_ogrp_rr66858, "m_ogrp_rr66858");
            this.m_ogrp_rr66858.Name = "m_ogrp_rr66858";
            this.m_ogrp_rr66858.TabStop = false;
            // 
            // m_otxti_rr66858
            // 
            resources.ApplyResources(this.m_otxti_rr66858, "m_otxti_rr66858");
            this.m_otxti_rr66858.Name = "m_otxti_rr66858";
            // 
            // m_ochk_rr66854
            // 
            resources.ApplyResources(this.m_ochk_rr66854, "m_ochk_rr66854");
            this.m_ochk_rr66854.Name = "m_ochk_rr66854";
            // 
            // m_ochk_Steady
            // 
            resources.ApplyResources(this.m_ochk_Steady, "m_ochk_Steady");
            this.m_ochk_Steady.Name = "m_ochk_Steady";
            // 
            // m_ogrp_Feedback
            // 
            resources.ApplyResources(this.m_ogrp_Feedback, "m_ogrp_Feedback");
            this.m_ogrp_Feedback.Controls.Add(this.m_ocmb_TimeValue);
            this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
            this.m_ogrp_Feedback.TabStop = false;
            // 
            // m_ogrp_rr20030
            // 
            this.m_ogrp_rr20030.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.m_ogrp_rr20030, "m_ogrp_rr20030");
            this.m_ogrp_rr20030.Controls.Add(this.m_ogrp_Feedback);
            this.m_ogrp_rr20030.Controls.Add(this.m_olbl_Second2);
            this.m_ogrp_rr20030.Controls.Add(this.m_otxti_rr20030);
            this.m_ogrp_rr20030.Controls.Add(this.m_ochk_rr20029);
            this.m_ogrp_rr20030.Name = "m_ogrp_rr20030";
            this.m_ogrp_rr20030.TabStop = false;
            // 
            // m_ogrp_activation
            // 
            this.m_ogrp_activation.Controls.Add(this.m_ogrp_rr64653);
            this.m_ogrp_activation.Controls.Add(this.m_ochk_rr66854);
            this.m_ogrp_activation.Controls.Add(this.m_ochk_Steady);
            resources.ApplyResources(this.m_ogrp_activation, "m_ogrp_activation");
            this.m_ogrp_activation.Name = "m_ogrp_activation";
            this.m_ogrp_activation.TabStop = false;
            // 
            // m_ogrp_rr66857
            // 
            resources.ApplyResources(this.m_ogrp_rr66857, "m_ogrp_rr66857");
            this.m_ogrp_rr66857.Controls.Add(this.m_ocmb_rr66857);
            this.m_ogrp_rr66857.Name = "m_ogrp_rr66857";
            this.m_ogrp_rr66857.TabStop = false;
            // 
            // m_ocmb_rr66857
            // 
            resources.ApplyResources(this.m_ocmb_rr66857, "m_ocmb_rr66857");
            this.m_ocmb_rr66857.Name = "m_ocmb_rr66857";
            // 
            // m_ogrp_rr66856
            // 
            this.m_ogrp_rr66856.Controls.Add(this.m_ocmb_rr66856);
            resources.ApplyResources(this.m_ogrp_rr66856, "m_ogrp_rr66856");
            this.m_ogrp_rr66856.Name = "m_ogrp_rr66856";
            this.m_ogrp_rr66856.TabStop = false;
            // 
            // m_ocmb_rr66856
            // 
            resources.ApplyResources(this.m_ocmb_rr66856, "m_ocmb_rr66856");
            this.m_ocmb_rr66856.Name = "m_ocmb_rr66856";
            // 
            // m_ogrp_rr20005
            // 
            this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
            resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
            this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
            this.m_ogrp_rr20005.TabStop = false;
            this.m_ogrp_rr20005.Tag = "";
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_ochk_rr91421
            // 
            resources.ApplyResources(this.m_ochk_rr91421, "m_ochk_rr91421");
            this.m_ochk_rr91421.Name = "m_ochk_rr91421";
            this.m_ochk_rr91421.UseVisualStyleBackColor = true;
            // 
            // ECtie_2_8
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_ochk_rr91421);
            this.Controls.Add(this.m_ogrp_label);
            this.Controls.Add(this.m_ogrp_rr66858);
            this.Controls.Add(this.m_ogrp_rr20030);
            this.Controls.Add(this.m_ogrp_activation);
            this.Controls.Add(this.m_ogrp_rr66857);
            this.Controls.Add(this.m_ogrp_rr66856);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ECtie_2_8";
            this.ShowInTaskbar = false;
            this.m_ogrp_label.ResumeLayout(false);
            this.m_ogrp_label.PerformLayout();
            this.m_ogrp_rr64653.ResumeLayout(false);
            this.m_ogrp_rr64653.PerformLayout();
            this.m_ogrp_rr66858.ResumeLayout(false);
            this.m_ogrp_rr66858.PerformLayout();
            this.m_ogrp_Feedback.ResumeLayout(false);
            this.m_ogrp_rr20030.ResumeLayout(false);
            this.m_ogrp_rr20030.PerformLayout();
            this.m_ogrp_activation.ResumeLayout(false);
            this.m_ogrp_rr66857.ResumeLayout(false);
            this.m_ogrp_rr66856.ResumeLayout(false);
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
