using System.Windows.Forms;

namespace AppResources
{
    public partial class Transfer_RemoteConnection_IPManaged : Form
    {
    }
}
