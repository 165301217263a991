/*
 * Returns the activation patterns that apply to a configuration node.
 */
namespace BRATEZA.PanelConfig.Common.Domain.Device.Patterns;

using Ixdalin.BT.RPS.Service.Patterns;

public interface INacActivationPatternService
{
    ActivationPatterns GetActivationPatterns(IConfigurationNode node);
}
