/*
 * Internal factory that builds a RailSlotComposer for a given panel node.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;


using Ixdalin.BT.RPS.Domain;


internal interface IRailComposerFactory
{
    RailSlotComposer Create(IConfigurationNode panelNode);
}
