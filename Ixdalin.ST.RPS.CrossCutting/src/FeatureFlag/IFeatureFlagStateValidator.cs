/*
 * Reports whether flag state is valid and lists the flags judged invalid.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag
{
    public interface IFeatureFlagStateValidator
    {
        bool IsValid { get; }

        IFeatureFlag[] InvalidFeatureFlags { get; }
    }
}
