/*
 * Memberless marker under which FeatureFlagContainerRegister registers its matching flag class.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    public interface IEnableFpe8000BcmModuleFeatureFlag : IFeatureFlag
    {
    }
}
