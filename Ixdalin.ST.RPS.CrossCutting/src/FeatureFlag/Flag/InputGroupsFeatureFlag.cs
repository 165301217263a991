/*
 * Feature flag kept permanently off by inheriting AlwaysOffFeatureFlag.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class InputGroupsFeatureFlag : AlwaysOffFeatureFlag, IInputGroupsFeatureFlag
    {
    }
}
