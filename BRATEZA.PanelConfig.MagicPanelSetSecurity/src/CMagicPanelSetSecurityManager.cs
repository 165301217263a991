/*
 * Chooses the security dialog class for a configuration node by its node name. Three names map to
 * specialised dialogs, and any other name falls back to CGenericSecurityDlg built with the same
 * environment.
 */
using System;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
    /// <summary>
    /// Summary description for CMagicPanelSetSecurityManager.
    /// </summary>
    public class CMagicPanelSetSecurityManager
    {
        IEnvironment m_oEnv;

        public CMagicPanelSetSecurityManager(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
        }

        public CGenericSecurityDlg GetSetSecurityObject(String sNodeName)
        {
            CGenericSecurityDlg oSecurityDlg = null;
            // Matching is exact and case-sensitive, so "fat" reaches the default branch. A null
            // name also reaches the default branch and gets a generic dialog.
            switch (sNodeName)
            {
                case "GLTPORT":
                    oSecurityDlg = new CGLTZoneSetSecurityDlg(m_oEnv);
                    break;

                case "FAT":
                    oSecurityDlg = new CFATSetSecurityDlg(m_oEnv);
                    break;

                case "TRANSFER":
                    oSecurityDlg = new CCommunicationElementSecurityDlg(m_oEnv);
                    break;

                default:
                    oSecurityDlg = new CGenericSecurityDlg(m_oEnv);
                    break;
            }
            return oSecurityDlg;
        }
    }
}
