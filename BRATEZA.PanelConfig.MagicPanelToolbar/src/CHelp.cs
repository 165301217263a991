/*
 * Toolbar operation that opens the environment's help file over the panel view window.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CHelp : CToolBarButtonOperation
	{
        public CHelp(IEnvironment oEnv) : base(oEnv)
        {
        }

        public override bool ProcessButton(string oButtonTag, SortedList oDataToBePassed)
        {
            //show help file.
            CGenericFrmPanelView oPView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			// Help opens only for a non-blank file name; either way true is returned.
			if(m_oEnv.m_sFileName != null && m_oEnv.m_sFileName.Trim() != "")
				Help.ShowHelp(oPView,m_oEnv.m_sFileName);
			return true;
        }
	}
}
