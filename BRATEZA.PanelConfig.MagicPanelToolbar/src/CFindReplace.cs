/*
 * Toolbar operation that, on a button press, lets the base class process the button and then shows
 * a find dialog modally, reporting any failure through a configuration exception dialog.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    public class CFindReplace : CToolBarButtonOperation
    {
        public CFindReplace(IEnvironment Env) : base(Env)
        {
            
        }

        public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
        {
            try
            {
                CFindDialog oFind = new CFindDialog(m_oEnv);
                base.ProcessButton(ButtonTag, DataToBePassed);
                oFind.ShowDialog();
                oFind.Dispose();
                return true;
            }
            catch (System.Exception )
            {
                // Any exception from the steps above ends here: error 10246 is shown and false is
                // returned.
                CConfigurationException oExp = new CConfigurationException((int)ErrorType.ERROR, 10246, "CFindReplace::ProcessButton()", m_oEnv);
                oExp.ShowExceptionDialog();
                return false;
            }
        }
    }
}
