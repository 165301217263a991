/*
 * Feature flag backed by KeyFileFeatureToggle, built with an IHashCompute passed to the base.
 * IsFeatureEnabled returns the base FeatureEnabled.
 */
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using FeatureToggle;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class EnableFpp5000IfmFeatureFlag : KeyFileFeatureToggle, IEnableFpp5000IfmFeatureFlag
    {
        public EnableFpp5000IfmFeatureFlag(IHashCompute hashCompute) : base(hashCompute)
        {
        }

        public bool IsFeatureEnabled => FeatureEnabled;
    }
}
