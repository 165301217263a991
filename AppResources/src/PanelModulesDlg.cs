/*
 * Fixed-border dialog form whose controls and text all come from localized resources.
 */
namespace AppResources
{
    public partial class PanelModulesDlg : System.Windows.Forms.Form
    {
        public PanelModulesDlg()
        {
            InitializeComponent();
        }
    }
}
