/*
 * Plain holder for a configuration creation: a created flag, the current list, the guid as a
 * string and a data view.
 */
using BRATEZA;

namespace Ixdalin.BT.RPS.UI.Common.WindowsForms
{
    public class ConfigurationCreationResult
    {
        public bool IsConfigurationCreated { get; set; }
        public CBaseList CurrentList { get; set; }
        public string ConfigurationGuid { get; set; }
        public CPanelDataView DataView { get; set; }
    }
}
