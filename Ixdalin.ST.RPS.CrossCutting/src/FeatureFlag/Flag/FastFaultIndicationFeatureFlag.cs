/*
 * Feature flag backed by KeyFileFeatureToggle, constructed with an IHashCompute for the base.
 * IsFeatureEnabled simply returns FeatureEnabled.
 */
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using FeatureToggle;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class FastFaultIndicationFeatureFlag : KeyFileFeatureToggle, IFastFaultIndicationFeatureFlag
    {
        public FastFaultIndicationFeatureFlag(IHashCompute hashCompute) : base(hashCompute)
        {
        }

        public bool IsFeatureEnabled => FeatureEnabled;
    }
}
