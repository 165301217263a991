/*
 * Builds a dialog with two group boxes, one holding m_ocmb_Channel and one holding m_ocmb_Program,
 * plus four buttons. The constructor runs InitializeComponent. It creates every control and reads
 * its text, size and position from the class's resources by control name. It nests each combo box
 * in its group and adds everything to the form while layout is suspended. No event handler or
 * DialogResult is attached to any control here.
 */
namespace AppResources
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// ProgramActivity dialog
    /// </summary>
    public class ProgramActivityDlg : Form
    {
        #region Member variables

        private Button m_obtn_security;
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private Button m_obtn_help;
        /// <summary>
        /// Its only child is m_ocmb_Channel.
        /// </summary>
        private GroupBox m_ogrp_rr69712;
        /// <summary>
        /// Its only child is m_ocmb_Program.
        /// </summary>
        private GroupBox m_ogrp_rr69713;
        private ComboBox m_ocmb_Channel;
        private ComboBox m_ocmb_Program;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        #endregion //Member variables

        #region Construction
        /// <summary>
        /// Constructor for class
        /// </summary>
        public ProgramActivityDlg()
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
            // The components container is disposed only on an explicit Dispose call, while
            // base.Dispose runs in both cases so the form and its child controls still release
            // their resources.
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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramActivityDlg));
            this.m_ogrp_rr69712 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_Channel = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr69713 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_Program = new System.Windows.Forms.ComboBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr69712.SuspendLayout();
            this.m_ogrp_rr69713.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr69712
            // 
            resources.ApplyResources(this.m_ogrp_rr69712, "m_ogrp_rr69712");
            this.m_ogrp_rr69712.Controls.Add(this.m_ocmb_Channel);
            this.m_ogrp_rr69712.Name = "m_ogrp_rr69712";
            this.m_ogrp_rr69712.TabStop = false;
            // 
            // m_ocmb_Channel
            // 
            resources.ApplyResources(this.m_ocmb_Channel, "m_ocmb_Channel");
            this.m_ocmb_Channel.Name = "m_ocmb_Channel";
            // 
            // m_ogrp_rr69713
            // 
            resources.ApplyResources(this.m_ogrp_rr69713, "m_ogrp_rr69713");
            this.m_ogrp_rr69713.Controls.Add(this.m_ocmb_Program);
            this.m_ogrp_rr69713.Name = "m_ogrp_rr69713";
            this.m_ogrp_rr69713.TabStop = false;
            // 
            // m_ocmb_Program
            // 
            resources.ApplyResources(this.m_ocmb_Program, "m_ocmb_Program");
            this.m_ocmb_Program.Name = "m_ocmb_Program";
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
            // ProgramActivityDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr69713);
            this.Controls.Add(this.m_ogrp_rr69712);
            this.Name = "ProgramActivityDlg";
            this.m_ogrp_rr69712.ResumeLayout(false);
            this.m_ogrp_rr69713.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion //Private methods
    }
}
