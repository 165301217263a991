/*
 * Builds a fixed-size dialog whose labels, text boxes, shift spinner and buttons are created from
 * resources by InitializeComponent, which also subscribes the handlers below.
 */
using System;
using System.Windows.Forms;

namespace AppResources
{
    public partial class GlobalOffsetTable_2_5 : System.Windows.Forms.Form
    {
        public GlobalOffsetTable_2_5()
        {
            // Must run before any code touches the control fields, which are null until this call
            // creates them.
            InitializeComponent();
        }

        private void m_obtn_ok_Click(object sender, EventArgs e)
        {

        }

        private void GlobalOffsetTable_2_5_Load(object sender, EventArgs e)
        {

        }

        private void m_ogrp_ShiftOffsets_Enter(object sender, EventArgs e)
        {

        }

        private void m_obtnReset_Click(object sender, EventArgs e)
        {

        }
    }
}
