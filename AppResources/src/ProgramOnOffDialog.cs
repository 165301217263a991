/*
 * Builds a dialog for choosing an ON time and an OFF time, each as an hour combo box and a minute
 * combo box inside its own group box with labels and a separator. InitializeComponent takes all
 * text and layout from the class's resources by control name. The OK and Cancel buttons carry
 * DialogResult values. Clicking either one closes a dialog opened with ShowDialog and returns that
 * result to the caller.
 */
namespace AppResources
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// ProgramOnOffDialog displays ON and/or OFF time for program
    /// </summary>
    public class ProgramOnOffDialog : Form
    {
        #region Member variables
        private GroupBox m_ogrp_OffTime;
        private Label m_olbl_Separator2;
        private Label m_olbl_MM2;
        private Label m_olbl_HH2;
        /// <summary>
        /// Suffix 2 marks the controls inside m_ogrp_OffTime; these combo boxes use DropDownList,
        /// so the user can only pick a listed item and cannot type a value.
        /// </summary>
        private ComboBox m_ocmb_MM2;
        private ComboBox m_ocmb_HH2;
        private GroupBox m_ogrp_OnTime;
        private Label m_olbl_Separator1;
        private Label m_olbl_MM1;
        private Label m_olbl_HH1;
        /// <summary>
        /// Suffix 1 marks the matching controls inside m_ogrp_OnTime, set up the same way as the
        /// OFF group.
        /// </summary>
        private ComboBox m_ocmb_MM1;
        private ComboBox m_ocmb_HH1;
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        #endregion //Member variables

        #region Construction
        /// <summary>
        /// Constructor for class
        /// </summary>
        public ProgramOnOffDialog()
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
                if( components != null )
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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramOnOffDialog));
            this.m_ogrp_OffTime = new System.Windows.Forms.GroupBox();
            this.m_olbl_Separator2 = new System.Windows.Forms.Label();
            this.m_olbl_MM2 = new System.Windows.Forms.Label();
            this.m_olbl_HH2 = new System.Windows.Forms.Label();
            this.m_ocmb_MM2 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_HH2 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_OnTime = new System.Windows.Forms.GroupBox();
            this.m_olbl_Separator1 = new System.Windows.Forms.Label();
            this.m_olbl_MM1 = new System.Windows.Forms.Label();
            this.m_olbl_HH1 = new System.Windows.Forms.Label();
            this.m_ocmb_MM1 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_HH1 = new System.Windows.Forms.ComboBox();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_OffTime.SuspendLayout();
            this.m_ogrp_OnTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_OffTime
            // 
            resources.ApplyResources(this.m_ogrp_OffTime, "m_ogrp_OffTime");
            this.m_ogrp_OffTime.Controls.Add(this.m_olbl_Separator2);
            this.m_ogrp_OffTime.Controls.Add(this.m_olbl_MM2);
            this.m_ogrp_OffTime.Controls.Add(this.m_olbl_HH2);
            this.m_ogrp_OffTime.Controls.Add(this.m_ocmb_MM2);
            this.m_ogrp_OffTime.Controls.Add(this.m_ocmb_HH2);
            this.m_ogrp_OffTime.Name = "m_ogrp_OffTime";
            this.m_ogrp_OffTime.TabStop = false;
            // 
            // m_olbl_Separator2
            // 
            resources.ApplyResources(this.m_olbl_Separator2, "m_olbl_Separator2");
            this.m_olbl_Separator2.Name = "m_olbl_Separator2";
            // 
            // m_olbl_MM2
            // 
            resources.ApplyResources(this.m_olbl_MM2, "m_olbl_MM2");
            this.m_olbl_MM2.Name = "m_olbl_MM2";
            // 
            // m_olbl_HH2
            // 
            resources.ApplyResources(this.m_olbl_HH2, "m_olbl_HH2");
            this.m_olbl_HH2.Name = "m_olbl_HH2";
            // 
            // m_ocmb_MM2
            // 
            this.m_ocmb_MM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_ocmb_MM2, "m_ocmb_MM2");
            this.m_ocmb_MM2.Name = "m_ocmb_MM2";
            // 
            // m_ocmb_HH2
            // 
            this.m_ocmb_HH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_ocmb_HH2, "m_ocmb_HH2");
            this.m_ocmb_HH2.Name = "m_ocmb_HH2";
            // 
            // m_ogrp_OnTime
            // 
            this.m_ogrp_OnTime.Controls.Add(this.m_olbl_Separator1);
            this.m_ogrp_OnTime.Controls.Add(this.m_olbl_MM1);
            this.m_ogrp_OnTime.Controls.Add(this.m_olbl_HH1);
            this.m_ogrp_OnTime.Controls.Add(this.m_ocmb_MM1);
            this.m_ogrp_OnTime.Controls.Add(this.m_ocmb_HH1);
            resources.ApplyResources(this.m_ogrp_OnTime, "m_ogrp_OnTime");
            this.m_ogrp_OnTime.Name = "m_ogrp_OnTime";
            this.m_ogrp_OnTime.TabStop = false;
            // 
            // m_olbl_Separator1
            // 
            resources.ApplyResources(this.m_olbl_Separator1, "m_olbl_Separator1");
            this.m_olbl_Separator1.Name = "m_olbl_Separator1";
            // 
            // m_olbl_MM1
            // 
            resources.ApplyResources(this.m_olbl_MM1, "m_olbl_MM1");
            this.m_olbl_MM1.Name = "m_olbl_MM1";
            // 
            // m_olbl_HH1
            // 
            resources.ApplyResources(this.m_olbl_HH1, "m_olbl_HH1");
            this.m_olbl_HH1.Name = "m_olbl_HH1";
            // 
            // m_ocmb_MM1
            // 
            this.m_ocmb_MM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_ocmb_MM1, "m_ocmb_MM1");
            this.m_ocmb_MM1.Name = "m_ocmb_MM1";
            // 
            // m_ocmb_HH1
            // 
            this.m_ocmb_HH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_ocmb_HH1, "m_ocmb_HH1");
            this.m_ocmb_HH1.Name = "m_ocmb_HH1";
            // 
            // m_obtn_cancel
            // 
            this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_ok
            // 
            this.m_obtn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // ProgramOnOffDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_OffTime);
            this.Controls.Add(this.m_ogrp_OnTime);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Name = "ProgramOnOffDialog";
            this.m_ogrp_OffTime.ResumeLayout(false);
            this.m_ogrp_OnTime.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion //Private methods
    }
}
