/*
 * Feature flag that reports disabled on every read; subclasses inherit this fixed off state.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class AlwaysOffFeatureFlag : IFeatureFlag
    {
        public bool IsFeatureEnabled => false;
    }
}
