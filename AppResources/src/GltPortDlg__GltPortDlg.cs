/*
 * Holds the handlers that InitializeComponent subscribes to the dialog's controls; every body is
 * empty, so these events change nothing.
 */
using System;
using System.Windows.Forms;


namespace AppResources
{
	public partial class GltPortDlg : System.Windows.Forms.Form
	{
        /// <summary>
        /// CheckedChanged also fires when code sets Checked, not only on user clicks.
        /// </summary>
        private void m_ochk_rr62463_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void m_ogrp_alarmVerify_Enter(object sender, EventArgs e)
        {

        }

        private void m_ogrp_grpBox_Enter(object sender, EventArgs e)
        {

        }

        private void m_olbl_rr62466_Click(object sender, EventArgs e)
        {

        }

        private void m_olbl_rr62464_Click(object sender, EventArgs e)
        {

        }

        private void m_ogrp_GLTPort_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only button given a Click handler.
        /// </summary>
        private void m_obtn_security_Click(object sender, EventArgs e)
        {

        }
    }
}
