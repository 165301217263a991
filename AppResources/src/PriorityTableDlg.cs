/*
 * Builds a dialog whose group box holds sixteen check boxes, eight of them starting checked, next
 * to label and text box pairs, with OK, Cancel, help and security buttons. Texts, positions and
 * sizes come from the form's resource file through ApplyResources. The Cancel button is the form's
 * CancelButton, so Escape closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;


namespace AppResources
{
	/// <summary>
	/// Summary description for PriorityTableDlg.
	/// </summary>
	public partial class PriorityTableDlg : Form
	{
		/// <summary>
		/// Runs on the Load event, after the constructor's InitializeComponent call has set the
		/// layout and the starting check states.
		/// </summary>
		private void PriorityTableDlg_Load(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Each box's CheckedChanged handler is attached only after its starting Checked value is
        /// set, so construction raises none of these handlers. Later changes, from a click or from
        /// code, do raise them.
        /// </summary>
        private void m_ochk_Fire_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_FireIntern_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_Heat_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_Smoke_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_Water_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_ActFailed_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_Tamper_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_FirePrealarm_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_Supervisory_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_PaperOut_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_CoverOpen_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_Trouble_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_TroubleIndication_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_Powerfail_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_Warning_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_ochk_Pollution_CheckedChanged(object sender, EventArgs e)
        {

        }


	}
}
