using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace BRATEZA.PanelConfig.Common.Domain.Device.Patterns;

/// <summary>
/// A link of the prioritized chain that works out the activation patterns of a notification circuit
/// (see NacActivationPatternService).
/// </summary>
public interface INacActivationPatternHandler : IHandlerPriority<ActivationPatternsRequest>
{
}
