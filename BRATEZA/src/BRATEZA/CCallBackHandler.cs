using System;
using System.Windows.Forms;

namespace BRATEZA
{
    /// <summary>
    /// What the panel view calls back in its host (InterfaceModifiers.CallbackRamVMain): hide
    /// the host window, show a panel's history and pick a panel to compare with. The host
    /// window may be null (the improved interface has none).
    /// </summary>
    public class CCallBackHandler : ICallBack
    {
        private readonly Form m_oHost;

        public CCallBackHandler(Form oHost)
        {
            m_oHost = oHost;
        }

        public int HideMainApp(bool bHide)
        {
            if (m_oHost != null)
            {
                m_oHost.Visible = !bHide;
            }
            return 0;
        }

        public int ShowHistory(string sPanelID, string sPanelName)
        {
            using (CUnitHistory oHistory = new CUnitHistory())
            {
                oHistory.PanelID = sPanelID;
                oHistory.PanelName = sPanelName;
                oHistory.DisplayDialog();
            }
            return 0;
        }

        public int ShowCompareList(int iPanelTypeID, ref string sPanelID, ref string sPanelName, ref string sPifDatafile, ref object oPanelData)
        {
            using (CSelectPanel oSelectPanel = new CSelectPanel())
            {
                oSelectPanel.PanelType = iPanelTypeID;
                oSelectPanel.DisplayDialog();
                if (oSelectPanel.DialogResult != DialogResult.OK)
                {
                    return -1;
                }
                sPanelID = oSelectPanel.PanelID;
                sPanelName = oSelectPanel.PanelName;
                sPifDatafile = oSelectPanel.PifDataFile;
                return 0;
            }
        }
    }
}
