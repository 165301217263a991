/*
 * Defines a toolbar button operation whose ProcessButton ignores its tag and data and always
 * returns false.
 */
using BRATEZA.PanelConfig.Common;
using System.Collections.Generic;
using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    public class CDiagnostics : CToolBarButtonOperation
    {
        /// <summary>
        /// Passes the environment straight to the base operation and does nothing else.
        /// </summary>
        public CDiagnostics(IEnvironment Env)
            : base(Env)
        {
        }

        public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
        {
            return (false);
        }
    }
}
