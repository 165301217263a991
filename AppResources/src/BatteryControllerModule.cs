/*
 * Builds a fixed dialog whose controls, layout and text come from the designer part's
 * InitializeComponent, which also hooks the tab, text and group events to the handlers below.
 */
using System;
using System.Windows.Forms;

namespace AppResources
{
    public partial class BatteryControllerModule : System.Windows.Forms.Form
    {
        #region Class Constructors and Destructors
        /// <summary>
        /// InitializeComponent must run before any control field is used, since it creates every
        /// control and applies its resource values.
        /// </summary>
        public BatteryControllerModule()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        private void m_otbc_MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_otxt_Battery1Label_TextChanged(object sender, EventArgs e)
        {

        }

        private void m_otxti_Battery1Address_TextChanged(object sender, EventArgs e)
        {

        }

        private void m_ogrp_Aux3Properties_Enter(object sender, EventArgs e)
        {

        }
    }
}
