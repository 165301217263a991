namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;


using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.DynamicConfig.Interface;
using Ixdalin.BT.RPS.Domain.Interface.Device;
using Ixdalin.BT.RPS.UTIL;


internal interface IRailComposerFactory
{
    /// <summary>
    /// Builds a slot composer for the rail of the given panel node.
    /// </summary>
    RailSlotComposer Create(IConfigurationNode panelNode);
}
