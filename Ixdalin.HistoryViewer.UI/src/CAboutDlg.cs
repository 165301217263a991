/*
 * Shows an About dialog filled from the version information of the observer handed to the
 * constructor. When the form loads, it copies the supported panels and language DLLs into two list
 * boxes and shows the version and build date. F1 opens a fixed help topic through the helper,
 * using the observer's help path. The OK button just closes the form. All control text and layout
 * come from the form's resources, which InitializeComponent applies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.Data;
using System.Threading;

namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// Implement About dialog form
    /// </summary>
    public class CAboutDlg : Form
    {
        #region Fields
        /// <summary>
        /// Define key value of chm file.
        /// </summary>
        private const string m_sHelpKey = "HistoryViewer_Short_Information.htm";

        /// <summary>
        /// History Viewer  observer 
        /// </summary>
        CObserver m_oObs;

        /// <summary>
        /// Help object
        /// </summary>
        CHelper m_oHelper;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent; each control's resource key is its field name, so
        /// renaming a field also means renaming its resource entries.
        /// </summary>
        private Button m_obtn_Ok;
        private Label m_olbl_Title;
        private PictureBox m_oPictureBox;
        private GroupBox m_ogrp_About;
        private Label m_olbl_Version;
        private Label m_olbl_VersionValue;
        private Label m_olbl_Copyright;
        private Label m_olbl_Panels;
        private ListBox m_olsb_Panels;
        private Label m_olbl_LanguageDlls;
        private ListBox m_olsb_Language;
        private Label m_olbl_Warning;
        private Label m_olbl_BuildDate;
        private Label m_olbl_BuildDateValue;
        private Label m_olbl_Reference;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CAboutDlg()
        {
            // Sets neither the observer nor the helper and hooks no F1 handler, yet the Load
            // handler is still wired and reads m_oObs, so showing the form needs the observer
            // constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oObs">History Viewer observer</param>
        public CAboutDlg(CObserver oObs)
        {
            this.InitializeComponent();
            m_oObs = oObs;
            m_oHelper = new CHelper();

            // The F1 handler is hooked only here, so only forms built with an observer respond to
            // F1.
            KeyDown += CAboutDlg_KeyDown;
            // Lets the form see KeyDown before the focused child control, so F1 works even while
            // the OK button or a list box has focus.
            KeyPreview = true;

        }
        #endregion

        #region Event handling
        /// <summary>
        /// KeyDown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CAboutDlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // The fixed key selects the help topic page inside the help file found at the
                // observer's path.
                m_oHelper.ShowHelp(this, m_oObs.HistoryViewerHelpPath, CAboutDlg.m_sHelpKey);
            }
        }

        /// <summary>
        /// btnOk_Click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Nothing</param>
        private void m_obtn_Ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Load event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Nothing</param>
        private void CAboutDlg_Load(object sender, EventArgs e)
        {
            // Items are appended and the boxes are never cleared, so this relies on Load running
            // once per form instance.
            UpdateListBoxes(m_olsb_Panels, m_oObs.VersionInfo.SupportedPanels);
            UpdateListBoxes(m_olsb_Language, m_oObs.VersionInfo.LanguageDlls);

            string strVersion = "";
            // Joins the three parts with dots; for example, parts 2, 5 and 0 give the text
            // "2.5.0".
            strVersion = m_oObs.VersionInfo.MajorVersion + "."
                + m_oObs.VersionInfo.MinorVersion + "."
                + m_oObs.VersionInfo.SubMinorVersion;
            m_olbl_VersionValue.Text = strVersion;
            // Uses the current thread culture's short date pattern, so the same build date reads
            // differently under different locales.
            m_olbl_BuildDateValue.Text = m_oObs.VersionInfo.BuildDate.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern);

        }
        #endregion

        #region Other Helper Methods
        /// <summary>
        /// This function is to update the listboxes 
        /// </summary>
        /// <param name="oListBox">List bos instance</param>
        /// <param name="oItems">The items to be updated</param>
        private static void UpdateListBoxes(ListBox oListBox, List<string> oItems)
        {
            // Adds the items in list order, keeping duplicates; an empty list leaves the box
            // unchanged.
            foreach (string item in oItems)
            {
                oListBox.Items.Add(item);
            }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds only designer-created components; the controls themselves are
            // disposed by the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAboutDlg));
            this.m_obtn_Ok = new Button();
            this.m_olbl_Title = new Label();
            this.m_oPictureBox = new PictureBox();
            this.m_ogrp_About = new GroupBox();
            this.m_olbl_LanguageDlls = new Label();
            this.m_olsb_Language = new ListBox();
            this.m_olbl_Panels = new Label();
            this.m_olsb_Panels = new ListBox();
            this.m_olbl_Copyright = new Label();
            this.m_olbl_VersionValue = new Label();
            this.m_olbl_Version = new Label();
            this.m_olbl_Warning = new Label();
            this.m_olbl_BuildDate = new Label();
            this.m_olbl_BuildDateValue = new Label();
            this.m_olbl_Reference = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox)).BeginInit();
            this.m_ogrp_About.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_Ok
            // 
            resources.ApplyResources(this.m_obtn_Ok, "m_obtn_Ok");
            this.m_obtn_Ok.Name = "m_obtn_Ok";
            this.m_obtn_Ok.UseVisualStyleBackColor = true;
            this.m_obtn_Ok.Click += new EventHandler(this.m_obtn_Ok_Click);
            // 
            // m_olbl_Title
            // 
            resources.ApplyResources(this.m_olbl_Title, "m_olbl_Title");
            this.m_olbl_Title.Name = "m_olbl_Title";
            // 
            // m_oPictureBox
            // 
            resources.ApplyResources(this.m_oPictureBox, "m_oPictureBox");
            this.m_oPictureBox.Name = "m_oPictureBox";
            this.m_oPictureBox.TabStop = false;
            // 
            // m_ogrp_About
            // 
            this.m_ogrp_About.Controls.Add(this.m_olbl_LanguageDlls);
            this.m_ogrp_About.Controls.Add(this.m_olsb_Language);
            this.m_ogrp_About.Controls.Add(this.m_olbl_Panels);
            this.m_ogrp_About.Controls.Add(this.m_olsb_Panels);
            this.m_ogrp_About.Controls.Add(this.m_olbl_Copyright);
            this.m_ogrp_About.Controls.Add(this.m_olbl_VersionValue);
            this.m_ogrp_About.Controls.Add(this.m_olbl_Version);
            resources.ApplyResources(this.m_ogrp_About, "m_ogrp_About");
            this.m_ogrp_About.Name = "m_ogrp_About";
            this.m_ogrp_About.TabStop = false;
            // 
            // m_olbl_LanguageDlls
            // 
            resources.ApplyResources(this.m_olbl_LanguageDlls, "m_olbl_LanguageDlls");
            this.m_olbl_LanguageDlls.Name = "m_olbl_LanguageDlls";
            // 
            // m_olsb_Language
            // 
            this.m_olsb_Language.FormattingEnabled = true;
            resources.ApplyResources(this.m_olsb_Language, "m_olsb_Language");
            this.m_olsb_Language.Name = "m_olsb_Language";
            // 
            // m_olbl_Panels
            // 
            resources.ApplyResources(this.m_olbl_Panels, "m_olbl_Panels");
            this.m_olbl_Panels.Name = "m_olbl_Panels";
            // 
            // m_olsb_Panels
            // 
            this.m_olsb_Panels.FormattingEnabled = true;
            resources.ApplyResources(this.m_olsb_Panels, "m_olsb_Panels");
            this.m_olsb_Panels.Name = "m_olsb_Panels";
            // 
            // m_olbl_Copyright
            // 
            resources.ApplyResources(this.m_olbl_Copyright, "m_olbl_Copyright");
            this.m_olbl_Copyright.Name = "m_olbl_Copyright";
            // 
            // m_olbl_VersionValue
            // 
            resources.ApplyResources(this.m_olbl_VersionValue, "m_olbl_VersionValue");
            this.m_olbl_VersionValue.Name = "m_olbl_VersionValue";
            // 
            // m_olbl_Version
            // 
            resources.ApplyResources(this.m_olbl_Version, "m_olbl_Version");
            this.m_olbl_Version.Name = "m_olbl_Version";
            // 
            // m_olbl_Warning
            // 
            resources.ApplyResources(this.m_olbl_Warning, "m_olbl_Warning");
            this.m_olbl_Warning.Name = "m_olbl_Warning";
            // 
            // m_olbl_BuildDate
            // 
            resources.ApplyResources(this.m_olbl_BuildDate, "m_olbl_BuildDate");
            this.m_olbl_BuildDate.Name = "m_olbl_BuildDate";
            // 
            // m_olbl_BuildDateValue
            // 
            resources.ApplyResources(this.m_olbl_BuildDateValue, "m_olbl_BuildDateValue");
            this.m_olbl_BuildDateValue.Name = "m_olbl_BuildDateValue";
            // 
            // m_olbl_Reference
            // 
            resources.ApplyResources(this.m_olbl_Reference, "m_olbl_Reference");
            this.m_olbl_Reference.Name = "m_olbl_Reference";
            // 
            // CAboutDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.m_olbl_Reference);
            this.Controls.Add(this.m_olbl_BuildDateValue);
            this.Controls.Add(this.m_olbl_BuildDate);
            this.Controls.Add(this.m_olbl_Warning);
            this.Controls.Add(this.m_ogrp_About);
            this.Controls.Add(this.m_oPictureBox);
            this.Controls.Add(this.m_olbl_Title);
            this.Controls.Add(this.m_obtn_Ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "CAboutDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.CAboutDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox)).EndInit();
            this.m_ogrp_About.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
