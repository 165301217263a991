/*
 * A fixed-border dialog whose controls take their layout and text from resources; its
 * combo-selection and OK-click handlers have empty bodies.
 */
using System;
using System.Windows.Forms;


namespace AppResources
{
	public partial class Net_InterfaceDlg_2_8 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The control fields stay null until InitializeComponent creates them, so nothing may use
		/// them before this call.
		/// </summary>
		public Net_InterfaceDlg_2_8()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void m_ocmb_rr70056_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void m_obtn_ok_Click_1(object sender, System.EventArgs e)
        {
        }

    }
}
