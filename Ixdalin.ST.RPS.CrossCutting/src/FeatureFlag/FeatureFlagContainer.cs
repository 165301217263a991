/*
 * Answers whether a kind of feature flag is on by filtering the IFeatureFlag instances injected at
 * construction. It also logs a warning for each misconfigured flag reported by the injected state
 * validator.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag
{
    internal class FeatureFlagContainer : IFeatureFlagContainer
    {
        private readonly IFeatureFlag[] _featureFlags;

        private readonly ILogger _logger;

        public FeatureFlagContainer(IEnumerable<IFeatureFlag> featureFlags, IFeatureFlagStateValidator stateValidator, ILogger logger)
        {
            // Enumerated once, so every later query sees the same flag instances.
            _featureFlags = featureFlags.ToArray();
            StateValidator = stateValidator;
            _logger = logger;
        }

        public IFeatureFlagStateValidator StateValidator { get; }

        public bool IsFeatureEnabled<T>() where T : IFeatureFlag
        {
            // True when any injected flag of type T is enabled; false when none is, including when
            // no flag of that type was injected.
            return _featureFlags.OfType<T>().Any(flag => flag.IsFeatureEnabled);
        }

        /// <summary>
        /// Writes a warning for every misconfigured flag to the log.
        /// </summary>
        public void ValidateFeatureFlags()
        {
            // Writes nothing when the validator reports no invalid flags.
            foreach (IFeatureFlag flag in StateValidator.InvalidFeatureFlags)
            {
                _logger.Warn($"Feature flag {flag.GetType().Name} is misconfigured.");
            }
        }
    }
}
