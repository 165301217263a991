/*
 * Exposes the inherited FeatureEnabled value of a key-file toggle as IsFeatureEnabled, passing the
 * hash computer to its base.
 */
using Ixdalin.ST.RPS.CrossCutting.Cryptography;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class BypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag : KeyFileFeatureToggle, IBypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag
    {
        public BypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag(IHashCompute hashCompute) : base(hashCompute)
        {
        }

        /// <summary>
        /// Read on every access; nothing is cached here and no exception from FeatureEnabled is
        /// caught.
        /// </summary>
        public bool IsFeatureEnabled => FeatureEnabled;
    }
}
