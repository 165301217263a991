using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.PanelView
{
    /// <summary>
    /// The configuration editor's main window, as far as its callers need it: created with the
    /// language (LCID text of the ini's LangId) and the panel type of the configuration, then set up
    /// through bModify(Init, {AccountInformation, CallbackRamVMain, AboutBox}) and bModify(InitOver).
    /// The editor's node tree, node controls and menus are not part of this window yet.
    /// </summary>
    public class CMagicPanelFrmPanelView : CGenericFrmPanelView
    {
        private readonly int m_iPanelType;
        private CAccountData m_oAccountData;
        private ICallBack m_oCallBack;

        public CMagicPanelFrmPanelView(string sLanguageId, int iPanelType, object oOwner)
        {
            m_iPanelType = iPanelType;
            if (int.TryParse(sLanguageId, out int iLcid))
            {
                CurrentUICulture = CultureInfo.GetCultureInfo(iLcid);
            }

            m_oMainTreeView.Dock = DockStyle.Fill;
            Controls.Add(m_oMainTreeView);
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
        }

        public int PanelType
        {
            get { return m_iPanelType; }
        }

        public CAccountData AccountData
        {
            get { return m_oAccountData; }
        }

        public ICallBack CallBack
        {
            get { return m_oCallBack; }
        }

        /// <summary>
        /// Init takes the configuration (AccountInformation, required), the main program's callback
        /// and the About menu entry; InitOver ends the setup. Returns false for a missing configuration
        /// or an unknown modifier.
        /// </summary>
        public bool bModify(string sModifier, SortedList oArguments)
        {
            if (sModifier == InterfaceModifiers.Init)
            {
                m_oAccountData = oArguments?[InterfaceModifiers.AccountInformation] as CAccountData;
                if (m_oAccountData == null)
                {
                    return false;
                }

                m_oCallBack = oArguments[InterfaceModifiers.CallbackRamVMain] as ICallBack;
                if (oArguments[InterfaceModifiers.AboutBox] is MenuItem oAboutBox)
                {
                    Menu = new MainMenu(new[] { new MenuItem("?", new[] { oAboutBox }) });
                }

                return true;
            }

            if (sModifier == InterfaceModifiers.InitOver)
            {
                Text = m_oAccountData.Name;
                m_oMainTreeView.Nodes.Clear();
                m_oMainTreeView.Nodes.Add(m_oAccountData.Name);
                return true;
            }

            return false;
        }
    }
}
