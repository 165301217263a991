/*
 * Public feature flag backed by KeyFileFeatureToggle, constructed with an IHashCompute for the
 * base. IsFeatureEnabled returns FeatureEnabled.
 */
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using FeatureToggle;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    public class ImprovedUserInterfaceFeatureFlag : KeyFileFeatureToggle, IImprovedUserInterfaceFeatureFlag
    {
        public ImprovedUserInterfaceFeatureFlag(IHashCompute hashCompute) : base(hashCompute)
        {
        }

        public bool IsFeatureEnabled => FeatureEnabled;
    }
}
