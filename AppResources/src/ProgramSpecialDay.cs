/*
 * Lays out a dialog with a text box, a day combo box and a month combo box, each in its own group
 * box, plus security, cancel, OK and help buttons. Accessible name and description are cleared
 * before ApplyResources, so resource values can still set them. Background image and font are
 * cleared after it, so each control takes its parent's font. The form has no minimize or maximize
 * box and does not show in the taskbar.
 */
namespace AppResources
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog to set the special day
    /// </summary>
    public class ProgramSpecialDay : Form
    {
        #region Member variables

        private Button m_obtn_security;
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private Button m_obtn_help;
        private GroupBox m_ogrp_rr69704;
        private TextBox m_otxt_rr69704;
        private GroupBox m_ogrp_rr69705;
        private ComboBox m_ocmb_Day;
        private GroupBox m_ogrp_Month;
        /// <summary>
        /// The only child of m_ogrp_Month, just as m_ocmb_Day is the only child of m_ogrp_rr69705.
        /// </summary>
        private ComboBox m_ocmb_month;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        #endregion //Member variables

        #region Construction
        /// <summary>
        /// Constructor for class
        /// </summary>
        public ProgramSpecialDay()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion //Construction
        #region Private methods
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramSpecialDay));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr69704 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr69704 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr69705 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_Day = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Month = new System.Windows.Forms.GroupBox();
            this.m_ocmb_month = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr69704.SuspendLayout();
            this.m_ogrp_rr69705.SuspendLayout();
            this.m_ogrp_Month.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_security
            // 
            this.m_obtn_security.AccessibleDescription = null;
            this.m_obtn_security.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.BackgroundImage = null;
            this.m_obtn_security.Font = null;
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // m_obtn_cancel
            // 
            this.m_obtn_cancel.AccessibleDescription = null;
            this.m_obtn_cancel.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.BackgroundImage = null;
            this.m_obtn_cancel.Font = null;
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_ok
            // 
            this.m_obtn_ok.AccessibleDescription = null;
            this.m_obtn_ok.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.BackgroundImage = null;
            this.m_obtn_ok.Font = null;
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // m_obtn_help
            // 
            this.m_obtn_help.AccessibleDescription = null;
            this.m_obtn_help.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.BackgroundImage = null;
            this.m_obtn_help.Font = null;
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_ogrp_rr69704
            // 
            this.m_ogrp_rr69704.AccessibleDescription = null;
            this.m_ogrp_rr69704.AccessibleName = null;
            resources.ApplyResources(this.m_ogrp_rr69704, "m_ogrp_rr69704");
            this.m_ogrp_rr69704.BackgroundImage = null;
            this.m_ogrp_rr69704.Controls.Add(this.m_otxt_rr69704);
            this.m_ogrp_rr69704.Font = null;
            this.m_ogrp_rr69704.Name = "m_ogrp_rr69704";
            this.m_ogrp_rr69704.TabStop = false;
            // 
            // m_otxt_rr69704
            // 
            this.m_otxt_rr69704.AccessibleDescription = null;
            this.m_otxt_rr69704.AccessibleName = null;
            resources.ApplyResources(this.m_otxt_rr69704, "m_otxt_rr69704");
            this.m_otxt_rr69704.BackgroundImage = null;
            this.m_otxt_rr69704.Font = null;
            this.m_otxt_rr69704.Name = "m_otxt_rr69704";
            // 
            // m_ogrp_rr69705
            // 
            this.m_ogrp_rr69705.AccessibleDescription = null;
            this.m_ogrp_rr69705.AccessibleName = null;
            resources.ApplyResources(this.m_ogrp_rr69705, "m_ogrp_rr69705");
            this.m_ogrp_rr69705.BackgroundImage = null;
            this.m_ogrp_rr69705.Controls.Add(this.m_ocmb_Day);
            this.m_ogrp_rr69705.Font = null;
            this.m_ogrp_rr69705.Name = "m_ogrp_rr69705";
            this.m_ogrp_rr69705.TabStop = false;
            // 
            // m_ocmb_Day
            // 
            this.m_ocmb_Day.AccessibleDescription = null;
            this.m_ocmb_Day.AccessibleName = null;
            resources.ApplyResources(this.m_ocmb_Day, "m_ocmb_Day");
            this.m_ocmb_Day.BackgroundImage = null;
            this.m_ocmb_Day.Font = null;
            this.m_ocmb_Day.Name = "m_ocmb_Day";
            // 
            // m_ogrp_Month
            // 
            this.m_ogrp_Month.AccessibleDescription = null;
            this.m_ogrp_Month.AccessibleName = null;
            resources.ApplyResources(this.m_ogrp_Month, "m_ogrp_Month");
            this.m_ogrp_Month.BackgroundImage = null;
            this.m_ogrp_Month.Controls.Add(this.m_ocmb_month);
            this.m_ogrp_Month.Font = null;
            this.m_ogrp_Month.Name = "m_ogrp_Month";
            this.m_ogrp_Month.TabStop = false;
            // 
            // m_ocmb_month
            // 
            this.m_ocmb_month.AccessibleDescription = null;
            this.m_ocmb_month.AccessibleName = null;
            resources.ApplyResources(this.m_ocmb_month, "m_ocmb_month");
            this.m_ocmb_month.BackgroundImage = null;
            this.m_ocmb_month.Font = null;
            this.m_ocmb_month.Name = "m_ocmb_month";
            // 
            // ProgramSpecialDay
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_ogrp_Month);
            this.Controls.Add(this.m_ogrp_rr69705);
            this.Controls.Add(this.m_ogrp_rr69704);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_security);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramSpecialDay";
            this.ShowInTaskbar = false;
            this.m_ogrp_rr69704.ResumeLayout(false);
            this.m_ogrp_rr69704.PerformLayout();
            this.m_ogrp_rr69705.ResumeLayout(false);
            this.m_ogrp_Month.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion //Private methods

    }
}
