/*
 * Code-behind for a fixed dialog; its constructor only builds the designer-defined controls.
 */
namespace AppResources
{
    using System.Windows.Forms;

    public partial class VoiceAlarmSystem : Form
    {
        public VoiceAlarmSystem()
        {
            InitializeComponent();
        }
    }
}
