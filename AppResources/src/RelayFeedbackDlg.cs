/*
 * Fixed-size dialog whose controls, resource-loaded text and layout, and group-box Enter handlers
 * are all created and wired by InitializeComponent in the designer partial.
 */
using System;
using System.Windows.Forms;

namespace AppResources
{
    public partial class RelayFeedbackDlg : Form
    {
        public RelayFeedbackDlg()
        {
            // Must run before any control field is touched, because InitializeComponent creates
            // them all.
            InitializeComponent();
        }

        /// <summary>
        /// This and the next three handlers are wired to group-box Enter events in
        /// InitializeComponent, so they must be kept for the form to compile.
        /// </summary>
        private void m_ogrp_Feedback2_Enter(object sender, EventArgs e)
        {
        }

        private void m_ogrp_Delay2_Enter(object sender, EventArgs e)
        {
        }

        private void m_ogrp_Activated2_Enter(object sender, EventArgs e)
        {

        }

        private void m_ogrp_rr20066_Enter(object sender, EventArgs e)
        {

        }
    }
}
