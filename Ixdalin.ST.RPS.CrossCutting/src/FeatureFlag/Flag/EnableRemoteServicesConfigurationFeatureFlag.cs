/*
 * Feature flag built on EnvironmentFeatureFlag that overrides EnableInDebug to return true.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class EnableRemoteServicesConfigurationFeatureFlag :
        EnvironmentFeatureFlag, IEnableRemoteServicesConfigurationFeatureFlag
    {
        public override bool EnableInDebug => true;
    }
}
