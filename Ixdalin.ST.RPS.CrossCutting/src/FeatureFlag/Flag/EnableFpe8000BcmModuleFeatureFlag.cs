/*
 * Surfaces the key-file toggle's inherited FeatureEnabled value as IsFeatureEnabled; the hash
 * computer is only forwarded to the base constructor.
 */
using Ixdalin.ST.RPS.CrossCutting.Cryptography;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class EnableFpe8000BcmModuleFeatureFlag : KeyFileFeatureToggle, IEnableFpe8000BcmModuleFeatureFlag
    {
        public EnableFpe8000BcmModuleFeatureFlag(IHashCompute hashCompute) : base(hashCompute)
        {
        }

        public bool IsFeatureEnabled => FeatureEnabled;
    }
}
