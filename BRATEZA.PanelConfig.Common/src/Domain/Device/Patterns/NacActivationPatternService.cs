/*
 * Runs every registered NAC activation pattern handler, chained together, on a request wrapping
 * the given node. It returns the patterns the chain produced, or an empty ActivationPatterns.
 */
using System.Linq;
using Ixdalin.BT.RPS.Service;
using Ixdalin.BT.RPS.Service.Patterns;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace BRATEZA.PanelConfig.Common.Domain.Device.Patterns
{
    [RegisterAs(typeof(INacActivationPatternService))]
    internal class NacActivationPatternService : INacActivationPatternService
    {
        private readonly INacActivationPatternHandler _nacActivationPatternHandler;

        public NacActivationPatternService(INacActivationPatternHandler[] nacActivationPatternHandlers)
        {
            // If the chain head is not an INacActivationPatternHandler, the field stays null and
            // every call with a non-null node throws NoHandlerFoundException.
            _nacActivationPatternHandler = nacActivationPatternHandlers.CreateChain() as INacActivationPatternHandler;
        }

        public ActivationPatterns GetActivationPatterns(IConfigurationNode node)
        {
            // A null node returns empty patterns without running the handlers.
            if (node == null)
                return new ActivationPatterns();

            var request = new ActivationPatternsRequest {ConfigurationNode = node};
            (_nacActivationPatternHandler ?? throw new NoHandlerFoundException()).Handle(request);
            // Callers never get null: missing or empty results become a new empty
            // ActivationPatterns.
            return request.ActivationPatterns?.Any() != true
                ? new ActivationPatterns()
                : request.ActivationPatterns;
        }
    }
}
