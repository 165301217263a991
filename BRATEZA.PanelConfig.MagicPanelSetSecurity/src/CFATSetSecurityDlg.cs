/*
 * Security dialog for FAT nodes. It sets the main and advanced resource file names, choosing the
 * advanced file by account version, and then runs the shared advanced-dialog load.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.Common;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
    /// <summary>
    /// Summary description for CFATSetSecurityDlg.
    /// </summary>
    public class CFATSetSecurityDlg : CAdvDlgSetSecurityBaseClass
    {
        #region Public
        public CFATSetSecurityDlg()
        {
        }

        public CFATSetSecurityDlg(IEnvironment oEnv) : base(oEnv)
        {
        }
        #endregion
        #region Protected
        protected override void SetSecurityDlg_Load(object sender, EventArgs e)
        {
            m_sMainDlgFileName = CConstants.FATDLGMAIN;
            // Accounts at or below Version3Iteration1 get the FATDLGADVLD_3_1 layout, and later
            // versions get FATDLGADVLD.
            m_sAdvDlgFileName = m_oEnv.GetCurrentAccountVersion.IsLessThanOrEqualTo(AccountVersion.Version3Iteration1) ? CConstants.FATDLGADVLD_3_1 : CConstants.FATDLGADVLD;
            base.SetSecurityDlg_Load(sender, e);
        }
        #endregion
    }
}
