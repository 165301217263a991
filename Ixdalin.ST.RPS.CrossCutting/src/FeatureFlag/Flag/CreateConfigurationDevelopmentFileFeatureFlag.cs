/*
 * Enabled in DEBUG builds, or by its command-line argument, environment variable or base toggle.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class CreateConfigurationDevelopmentFileFeatureFlag
        : EnvironmentFeatureFlag, ICreateConfigurationDevelopmentFileFeatureFlag
    {
        public override bool EnableInDebug => true;
    }
}
