/*
 * Answers by flag type whether a feature is enabled and exposes a state validator.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag
{
    public interface IFeatureFlagContainer
    {
        IFeatureFlagStateValidator StateValidator { get; }

        bool IsFeatureEnabled<T>() where T : IFeatureFlag;

        void ValidateFeatureFlags();
    }
}
