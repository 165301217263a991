/*
 * Security dialog for GLT port nodes. It fixes both resource file names as literals and then runs
 * the shared advanced-dialog load, which merges the other file's options.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
    /// <summary>
    /// Summary description for CGLTZoneSetSecurityDlg.
    /// </summary>
    public class CGLTZoneSetSecurityDlg : CAdvDlgSetSecurityBaseClass
    {
        #region Public
        public CGLTZoneSetSecurityDlg()
        {
        }

        public CGLTZoneSetSecurityDlg(IEnvironment oEnv) : base(oEnv)
        {
        }
        #endregion
        #region Protected
        protected override void SetSecurityDlg_Load(object sender, EventArgs e)
        {
            // These must match the node's UsedRESXfile exactly, because the base compares them
            // with String.Compare.
            m_sMainDlgFileName = "GltPortDlg.resx";
            m_sAdvDlgFileName = "GltPortAdvDlg.resx";

            base.SetSecurityDlg_Load(sender, e);
        }
        #endregion
    }
}
