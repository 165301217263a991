/*
 * Carries the node being resolved and the patterns that the handler chain fills in.
 */
using Ixdalin.BT.RPS.Service.Patterns;

namespace BRATEZA.PanelConfig.Common.Domain.Device.Patterns
{
    public class ActivationPatternsRequest
    {
        public IConfigurationNode ConfigurationNode { get; set; }
        public ActivationPatterns ActivationPatterns { get; set; }
    }
}
