/*
 * Security dialog for RS232 nodes whose load override only forwards to the generic base load, so
 * it behaves like CGenericSecurityDlg. The factory in CMagicPanelSetSecurityManager has no case
 * that creates it.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
    /// <summary>
    /// Summary description for CRS232SecurityDlg.
    /// </summary>
    public class CRS232SecurityDlg : CGenericSecurityDlg
    {
        #region Public
        public CRS232SecurityDlg()
        {
        }

        public CRS232SecurityDlg(IEnvironment oEnv) : base(oEnv)
        {
        }
        #endregion
        #region Protected
        protected override void SetSecurityDlg_Load(object sender, EventArgs e)
        {
            base.SetSecurityDlg_Load(sender, e);
        }
        #endregion
    }
}
