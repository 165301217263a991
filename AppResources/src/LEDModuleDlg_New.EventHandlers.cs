/*
 * Holds the event handlers of the LED module dialog form. There are five combo box
 * SelectedIndexChanged handlers, six text box TextChanged handlers and one Enter handler for the
 * main group box. Each takes the standard sender and EventArgs pair, so it fits the WinForms
 * EventHandler delegate.
 */
namespace AppResources
{
	#region Namespaces
	using System;
	using System.Windows.Forms;
    #endregion Namespaces

    /// <summary>
    /// This is a form for LED Module.
    /// </summary>
    public partial class LEDModuleDlg_New : Form
	{
		#region Event_Handlers
		/// <summary>
		/// The sender argument is the control that raised the event.
		/// </summary>
		private void m_ocmb_comboBox4_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void m_ocmb_comboBox8_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void m_ocmb_comboBox11_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void m_ocmb_comboBox17_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void m_ocmb_comboBox26_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// TextChanged is raised on every edit and also when Text is assigned in code, so work
		/// placed here runs once per keystroke.
		/// </summary>
		private void m_otxt_textBox71_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void m_otxt_textBox72_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void m_otxt_textBox76_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void m_otxt_textBox78_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void m_otxt_textBox81_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void m_otxt_textBox83_TextChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Enter is raised when focus moves into the group box or any of its child controls.
		/// </summary>
		private void m_ogrp_MainContainer_Enter(object sender, System.EventArgs e)
		{

		}
        #endregion Event_Handlers
    }
}
