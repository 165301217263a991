using BRATEZA.PanelConfig.Common;
using Ixdalin.BT.RPS.Domain.Panel;

#nullable enable
namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Parameters for creating a panel node under Parent in the panel tree.
    /// </summary>
    public class CreatePanelConfiguration
    {
        /// <summary>
        /// true: the call of creating panel on the panel tree did not come from the GUI
        /// </summary>
        public bool IsAutomated { get; set; }
        /// <summary>
        /// Nullable; this class does not check whether it is set.
        /// </summary>
        public IConfigurationNode? Parent { get; set; }
        public PanelNodeType PanelType { get; set; }
        public string? Label { get; set; }
    }
}
#nullable restore
