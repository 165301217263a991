/*
 * Code-behind for the IP settings dialog; its constructor only builds the designer controls.
 */
namespace AppResources
{
    using System.Windows.Forms;

    public partial class VoiceAlarmSystemIpSettings : Form
    {
        public VoiceAlarmSystemIpSettings()
        {
            InitializeComponent();
        }
    }
}
