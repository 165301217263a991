/*
 * A modal dialog that asks the user for a reboot timeout value. The text box only lets digits and
 * backspace be typed. The OK handler parses the text and checks that it fits 0 to 65535. If it
 * does not, it shows an error and keeps the dialog open. If it does, it closes the dialog with
 * DialogResult.OK. Callers read TimeOutValue afterwards, which parses the text again into a
 * ushort.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    /// <summary>
    /// This class is to capture the Reboot TimeOut from the user.
    /// </summary>
    public class CRebootPanel : CGeneralForm
    {
        #region Member Variables

        private GroupBox m_ogrp_RebootPanel;
        private TextBox m_otxt_RebootTime;
        private Label m_olbl_Seconds;
        private Button m_ocmdCancel;
        private Button m_ocmdOK;
        private Label m_olbl_RebootLabel;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

        /// <summary>
        /// Read-only property to expose the Reboot TimeOut value which is value present on the Dialog content.
        /// </summary>
        public ushort TimeOutValue
        {
            // Parses again from the text box on every read instead of storing the value accepted
            // by the OK handler.
            get
            {
                ushort usTimeOut = 0;
                string sText = m_otxt_RebootTime.Text;
                try
                {
                    if (sText != null)
                    {
                        sText = sText.Trim();
                        // Trimming removes surrounding spaces before parsing. If the text is empty
                        // or does not fit a ushort, Parse throws, the empty catch swallows it, and
                        // the getter returns 0. For example, "" gives 0.
                        usTimeOut = UInt16.Parse(sText);
                    }
                }
                catch (Exception)
                {
                }

                return usTimeOut;
            }
        }

        #endregion

        #region Constructors / Destructors
        /// <summary>
        /// Constructor CRebootPanel 
        /// </summary>
        public CRebootPanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Constructor CRebootPanel 
        /// </summary>
        /// <param name="oEnv">Environment Manager</param>
        public CRebootPanel(BRATEZA.PanelConfig.Common.IEnvironment oEnv)
            : base(oEnv)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// The designer components container is released only when disposing is true. The base form
        /// is disposed in both cases.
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
        /// Creates the controls of the dialog form
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRATEZA.PanelConfig.MagicPanelToolbar.CRebootPanel));

            this.m_ogrp_RebootPanel = new GroupBox();
            this.m_olbl_Seconds = new Label();
            this.m_otxt_RebootTime = new TextBox();
            this.m_olbl_RebootLabel = new Label();
            this.m_ocmdCancel = new Button();
            this.m_ocmdOK = new Button();
            this.m_ogrp_RebootPanel.SuspendLayout();
            base.SuspendLayout();

            //
            // m_ogrp_RebootPanel
            //
            this.m_ogrp_RebootPanel.Controls.Add(this.m_olbl_Seconds);
            this.m_ogrp_RebootPanel.Controls.Add(this.m_otxt_RebootTime);
            this.m_ogrp_RebootPanel.Controls.Add(this.m_olbl_RebootLabel);
            resources.ApplyResources(this.m_ogrp_RebootPanel, "m_ogrp_RebootPanel");
            this.m_ogrp_RebootPanel.Name = "m_ogrp_RebootPanel";
            this.m_ogrp_RebootPanel.TabStop = false;

            //
            // m_olbl_Seconds
            //
            resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
            this.m_olbl_Seconds.Name = "m_olbl_Seconds";

            //
            // m_otxt_RebootTime
            //
            resources.ApplyResources(this.m_otxt_RebootTime, "m_otxt_RebootTime");
            this.m_otxt_RebootTime.Name = "m_otxt_RebootTime";
            this.m_otxt_RebootTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_RebootTime_KeyPress);

            //
            // m_olbl_RebootLabel
            //
            resources.ApplyResources(this.m_olbl_RebootLabel, "m_olbl_RebootLabel");
            this.m_olbl_RebootLabel.Name = "m_olbl_RebootLabel";
            this.m_olbl_RebootLabel.Tag = "";

            //
            // m_ocmdCancel
            //
            this.m_ocmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_ocmdCancel, "m_ocmdCancel");
            this.m_ocmdCancel.Name = "m_ocmdCancel";

            //
            // m_ocmdOK
            //
            resources.ApplyResources(this.m_ocmdOK, "m_ocmdOK");
            this.m_ocmdOK.Name = "m_ocmdOK";
            this.m_ocmdOK.Click += new System.EventHandler(this.m_ocmdOK_Click);

            //
            // CRebootPanel
            //
            base.AcceptButton = this.m_ocmdOK;
            resources.ApplyResources(this, "$this");
            base.CancelButton = this.m_ocmdCancel;
            base.Controls.Add(this.m_ocmdCancel);
            base.Controls.Add(this.m_ocmdOK);
            base.Controls.Add(this.m_ogrp_RebootPanel);
            base.Name = "CRebootPanel";
            base.ShowInTaskbar = false;
            base.Tag = "";
            this.m_ogrp_RebootPanel.ResumeLayout(false);
            this.m_ogrp_RebootPanel.PerformLayout();
            base.ResumeLayout(false);
        }
        #endregion
        #endregion

        /// <summary>
        /// Validates the entered value.
        /// </summary>
        /// <param name="sender">Container object</param>
        /// <param name="e">Arguments</param>
        private void m_otxt_RebootTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 0x08 is backspace, so it is allowed through. Any other non-digit, such as '-'
            // or a space, is marked handled and is not inserted.
            if (Char.IsDigit(e.KeyChar) ||
                    e.KeyChar == (char)(0x08))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates the entered value and close the dialog box.
        /// </summary>
        /// <param name="sender">Control which triggers dialog close</param>
        /// <param name="e">Click Event arguments</param>
        private void m_ocmdOK_Click(object sender, EventArgs e)
        {
            int iTimeOut = 0;
            // The upper bound matches ushort, so any value accepted here can also be parsed by
            // TimeOutValue.
            const int iMaxRebootTimeOut = (int)UInt16.MaxValue;
            bool bInvalid = false;
            if (m_otxt_RebootTime.Text != null)
            {
                try
                {
                    // If int.Parse throws, the text is handed to the helper conversion instead,
                    // and its result goes through the same range check below.
                    iTimeOut = int.Parse(m_otxt_RebootTime.Text);
                }
                catch (Exception)
                {
                    iTimeOut = CBasicHelperClass.ConvertToInt(m_otxt_RebootTime.Text);
                }

                // Example: "70000" parses to 70000, which is above 65535, so the entry is
                // rejected. "0" is accepted.
                if ((iTimeOut < 0) ||
                        (iTimeOut > iMaxRebootTimeOut))
                {
                    bInvalid = true;
                }
            }
            else
            {
                bInvalid = true;
            }

            if (bInvalid)
            {
                CMessageBox.Show(m_oEnv.GetResource(10290),
                    m_oEnv.m_sGeneralCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // The OK button carries no DialogResult (under Mono it closes the modal form at
                // once): None keeps the dialog open so the user can correct the value.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                // Setting the result before Close lets the caller that used ShowDialog see OK
                // rather than Cancel.
                this.DialogResult = DialogResult.OK;
                Close();
            }

        }
    }
}
