/*
 * Code-behind half of a partial form whose controls, layout and the list's selection handler are
 * all created and wired by InitializeComponent in the designer half.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Operation;
using BRATEZA.PanelConfig.UTIL;

using Ixdalin.RPS.MagicPanelDependency;
using Ixdalin.RPS.MagicPanelGUI;

namespace BRATEZA.PanelConfig.PanelView
{
    public partial class New_MagicPanelFrmPanelView : CNew_GenericFormPanelView 
    {
        public New_MagicPanelFrmPanelView()
        {
            // Every control field stays null until InitializeComponent creates it, so it must run
            // before any of them is used.
            InitializeComponent();
        }

        private void m_oElementsThatCanBeAdded_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }  
}
