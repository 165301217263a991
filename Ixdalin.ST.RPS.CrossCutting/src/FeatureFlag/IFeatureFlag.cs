/*
 * A single feature flag that reports whether it is enabled.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag
{
    public interface IFeatureFlag
    {
        bool IsFeatureEnabled { get; }
    }
}
