/*
 * Security dialog for transfer (communication element) nodes. It picks which main dialog file
 * applies from the node's dependency object and the panel version, sets the advanced file, and
 * then hands off to the shared advanced-dialog load.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
    /// <summary>
    /// Summary description for CCommunicationElementSecurityDlg.
    /// </summary>
    public class CCommunicationElementSecurityDlg : CAdvDlgSetSecurityBaseClass
    {
        #region Public
        public CCommunicationElementSecurityDlg()
        {
        }

        public CCommunicationElementSecurityDlg(IEnvironment oEnv) : base(oEnv)
        {
        }
        #endregion
        #region Protected
        protected override void SetSecurityDlg_Load(object sender, EventArgs e)
        {
            //Take a Mapping b/w display name and property name of each control in the UI

            CCommunicationElementDependency oMagicTransferDepInfo;

            String sTransferNode = m_oTreeNode.GetNodeName();
            // If the dependency object for this node name is not a
            // CCommunicationElementDependency, the cast throws InvalidCastException.
            oMagicTransferDepInfo = (CCommunicationElementDependency)new CMagicPanelDependencyManager(m_oEnv).GetDependencyObject(sTransferNode);


            // Main file is chosen in priority order: a fixed sub number gives TRANSFERDLGMAIN,
            // otherwise panels at 2.12 or above get the IP teleservice remote-connection file, and
            // all other panels get the plain remote-connection file.
            if (oMagicTransferDepInfo.IsFixedSubNumber(m_oTreeNode)) // Main
            {
                m_sMainDlgFileName = CConstants.TRANSFERDLGMAIN;
            }
            else if (m_oEnv.IsPanel_2_12_And_Above)
            {
                m_sMainDlgFileName = CConstants.TRANSFERDLGMAINREMOTECONN_IPTELESERVICE;
            }
            else // Ad2
            {
                m_sMainDlgFileName = CConstants.TRANSFERDLGMAINREMOTECONN;
            }

            // The advanced file is the same in all three cases.
            m_sAdvDlgFileName = CConstants.TRANSFERDLGADVBASE;

            base.SetSecurityDlg_Load(sender, e);
        }
        #endregion
    }
}
