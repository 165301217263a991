/*
 * Shows a fixed, top-most dialog that tells the user the installed version is not the latest and
 * offers to run a setup program. The caller constructs it, calls SetDeatails with the setup folder
 * and both version strings, then shows it. SetDeatails builds the setup path, fills both labels,
 * and disables Set Up when that file does not exist. Set Up starts the stored path as a process
 * and returns OK, while Cancel closes with Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA;
using BRATEZA.UTIL;
using System.IO;
using Ixdalin.ST.RPS.CrossCutting.DI;
using System.Diagnostics;

namespace RAMVMain
{
    /// <summary>
    /// Summary description for CInstallOptionDialog.
    /// </summary>
    public class CInstallOptionDialog : BaseDialog
    {
        #region private member

        private System.Windows.Forms.Button m_obtnSetUp;
        private System.Windows.Forms.Button m_obtnClose;
        private System.Windows.Forms.Label m_olblMessage1;
        private System.Windows.Forms.Label m_olblMessage2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private string m_sSetUpEXEFilePath;
        private string m_sCurrentVersion;
        private string m_sLatestVersion;

        #endregion
        public CInstallOptionDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            CAccessibilityControl objAC = new CAccessibilityControl();
            InitializeComponent();
            // Runs after InitializeComponent because the controls it names must already exist.
            objAC.UpdateAccessibilityNames(this);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.m_obtnSetUp = new System.Windows.Forms.Button();
            this.m_obtnClose = new System.Windows.Forms.Button();
            this.m_olblMessage1 = new System.Windows.Forms.Label();
            this.m_olblMessage2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_obtnSetUp
            // 
            this.m_obtnSetUp.Location = new System.Drawing.Point(16, 134);
            this.m_obtnSetUp.Name = "m_obtnSetUp";
            this.m_obtnSetUp.Size = new System.Drawing.Size(96, 24);
            this.m_obtnSetUp.TabIndex = 0;
            this.m_obtnSetUp.Text = "Set Up";
            this.m_obtnSetUp.Click += new System.EventHandler(this.m_obtnSetUp_Click);
            // 
            // m_obtnClose
            // 
            this.m_obtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtnClose.Location = new System.Drawing.Point(344, 134);
            this.m_obtnClose.Name = "m_obtnClose";
            this.m_obtnClose.Size = new System.Drawing.Size(104, 24);
            this.m_obtnClose.TabIndex = 1;
            this.m_obtnClose.Text = "Cancel";
            this.m_obtnClose.Click += new System.EventHandler(this.m_obtnClose_Click);
            // 
            // m_olblMessage1
            // 
            this.m_olblMessage1.Location = new System.Drawing.Point(16, 16);
            this.m_olblMessage1.Name = "m_olblMessage1";
            this.m_olblMessage1.Size = new System.Drawing.Size(432, 16);
            this.m_olblMessage1.TabIndex = 2;
            // 
            // m_olblMessage2
            // 
            this.m_olblMessage2.Location = new System.Drawing.Point(16, 40);
            this.m_olblMessage2.Name = "m_olblMessage2";
            this.m_olblMessage2.Size = new System.Drawing.Size(432, 88);
            this.m_olblMessage2.TabIndex = 3;
            // 
            // CInstallOptionDialog
            // 
            this.AcceptButton = this.m_obtnSetUp;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_obtnClose;
            this.ClientSize = new System.Drawing.Size(458, 165);
            this.Controls.Add(this.m_olblMessage2);
            this.Controls.Add(this.m_olblMessage1);
            this.Controls.Add(this.m_obtnClose);
            this.Controls.Add(this.m_obtnSetUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CInstallOptionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Install Option";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion


        #region Private Methods

        #region Event Handlers


        private void m_obtnClose_Click(object sender, System.EventArgs e)
        {
            // The Cancel button also carries DialogResult.Cancel from the designer, so a modal
            // caller sees Cancel on this path too.
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region overridden methods

        #endregion
        #region public methods .
        /// <summary>
        /// Must be called before the dialog is shown, because the Set Up click handler reads the
        /// path stored here.
        /// </summary>
        public void SetDeatails(string sSetUpPath, string sCurrentVersion, string sLatestVersion)
        {
            try
            {
                // For example, a folder of C:\Updates yields C:\Updates\setup.exe.
                m_sSetUpEXEFilePath = sSetUpPath + @"\setup.exe";
                m_sCurrentVersion = sCurrentVersion;
                m_sLatestVersion = sLatestVersion;
                m_olblMessage1.Text = "The Current Version is not the Latest Version";
                // File.Exists returns false for a missing, inaccessible or null path, which leads
                // to the not-found message.
                if (File.Exists(m_sSetUpEXEFilePath))
                {
                    m_olblMessage2.Text = "Current version:   " + sCurrentVersion + "\n" + "Latest version:   " + sLatestVersion + "\n\n" + "To install latest version please click the SetUp button. It will execute " + m_sSetUpEXEFilePath;
                }
                else
                {
                    m_olblMessage2.Text = "Current version: " + sCurrentVersion + "\n" + "Latest version: " + sLatestVersion + "\n" + "Latest Version Setup details ( " + m_sSetUpEXEFilePath + ") not found. Please Check and Install.";
                    // With Set Up disabled, the user can only close the dialog.
                    m_obtnSetUp.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #endregion

        private void m_obtnSetUp_Click(object sender, System.EventArgs e)
        {
            // The stored path is started without checking that it still exists, so the file must
            // still be there when clicked.
            Process.Start(m_sSetUpEXEFilePath);
            // Setting DialogResult closes a modally shown form and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }


    }
}
