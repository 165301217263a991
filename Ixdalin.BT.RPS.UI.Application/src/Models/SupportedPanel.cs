/*
 * Bindable model of a supported panel: its name, an integer order index and its account version
 * strings; the setters raise no change notifications.
 */
using System.Collections.ObjectModel;
using Ixdalin.BT.RPS.UI.Theme;

namespace Ixdalin.BT.RPS.UI.Application.Models
{
    public class SupportedPanel : NotifyPropertyChangeBase
    {
        public string Panel { get; set; }

        public int PanelOrderIndex { get; set; }

        public ObservableCollection<string> AccountVersions { get; set; }
    }
}
