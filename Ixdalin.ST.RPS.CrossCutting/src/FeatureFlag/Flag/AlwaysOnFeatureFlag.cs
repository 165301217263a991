/*
 * Feature flag whose IsFeatureEnabled returns true on every read, with no configuration.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class AlwaysOnFeatureFlag : IFeatureFlag
    {
        public bool IsFeatureEnabled => true;
    }
}
