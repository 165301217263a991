using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    /// <summary>
    /// The OK button: the trafo server exports the MPP of the listed panels from a copy of the
    /// configuration into the chosen folder; its status event (TrafoOnStatusEvent) reports the outcome
    /// and closes the blank message.
    /// </summary>
    public partial class CExportMPP
    {
        private void m_obtn_ok_Click(object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            BlankMessage = new CBlankMessage();
            BlankMessage.Show();
            BlankMessage.m_oTextBox.Text = $"{Localization.Message.Exporting} {Localization.Message.PleaseWait___}";
            BlankMessage.Refresh();

            // The server reads the configuration from its copy beside it (ConfigurationFilePathForMpp).
            if (!_saveConfiguration.TrySave(request => request.FilePath = ConfigurationFilePathForMpp))
            {
                ShowNotification(m_oEnv.GetResource(94421), null);
                return;
            }

            m_oTrafo.OnStatusEvent -= TrafoOnStatusEvent;
            m_oTrafo.OnStatusEvent += TrafoOnStatusEvent;
            m_oTrafo.Mpp2(ConfigurationFilePathForMpp, sExportDirectory, m_sNodeList);
        }
    }
}
