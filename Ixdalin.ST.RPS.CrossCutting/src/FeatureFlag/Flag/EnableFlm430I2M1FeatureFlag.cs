/*
 * Feature flag whose state comes from the KeyFileFeatureToggle base, which receives the
 * IHashCompute. IsFeatureEnabled forwards FeatureEnabled.
 */
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using FeatureToggle;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class EnableFlm430I2M1FeatureFlag : KeyFileFeatureToggle, IEnableFlm430I2M1FeatureFlag
    {
        public EnableFlm430I2M1FeatureFlag(IHashCompute hashCompute) : base(hashCompute)
        {
        }

        public bool IsFeatureEnabled => FeatureEnabled;
    }
}
