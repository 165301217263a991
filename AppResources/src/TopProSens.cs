using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for TopProSens.
	/// </summary>
	public partial class TopProSens : System.Windows.Forms.Form
	{
		#region ConstructorsOverridesDestructor

		/// <summary>
		/// Constructor of TopProSens class.
		/// </summary>
		public TopProSens()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion
		
		#region EventHandlers

        /// <summary>
        /// The group box cannot take focus itself, so this runs when focus moves into its combo
        /// box.
        /// </summary>
        private void m_ogrp_rr30101_Enter(object sender, System.EventArgs e)
        {
        }

        private void m_ogrp_resetaction_Enter(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Subscribed after resources are applied, so the initial text does not raise this, but any
        /// later Text assignment from code does, just as typing does.
        /// </summary>
        private void m_otxti_ComAdr_TextChanged(object sender, System.EventArgs e)
        {
           
        }

        private void m_ogrp_rr20023_Enter(object sender, System.EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Runs once before first display, and every control already exists because the constructor
        /// called InitializeComponent.
        /// </summary>
        private void TopProSens_Load(object sender, System.EventArgs e)
        {
          
        }

        private void m_ocmb_rr30100_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void m_ogrp_rr20099_Enter(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Also raised when code sets SelectedIndex, not only on a user's choice.
        /// </summary>
        private void m_ocmb_rr30101_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Event handler for the check box event.This method is triggered
        /// when the state of the checkbox is changed.
        /// </summary>
        /// <param name="sender">Trigs the object that is calling this method</param>
        /// <param name="e">Sets the event handler for the System.Widows.Forms.Control.CheckedChanged </param>
        private void m_ochk_rr62554_CheckedChanged(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Event handler for the check box event.This method is triggered 
        /// when the state of the checkbox is changed.
        /// </summary>
        /// <param name="sender">Trigs the object that is calling this method</param>
        /// <param name="e">Sets the event handler for the System.Widows.Forms.Control.CheckedChanged </param>
        private void m_ochk_rr62555_CheckedChanged(object sender, System.EventArgs e)
        {
           
        }

		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{
            
		}
	}
}
