/*
 * Dialog form whose grouped text boxes, combo box and buttons load from resources.
 */
namespace AppResources
{
    public partial class PortDlg : System.Windows.Forms.Form
    {
        public PortDlg()
        {
            InitializeComponent();
        }
    }
}
