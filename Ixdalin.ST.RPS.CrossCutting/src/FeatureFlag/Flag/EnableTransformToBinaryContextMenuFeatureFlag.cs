/*
 * Feature flag for the transform-to-binary context menu. Its state comes from the
 * KeyFileFeatureToggle base, which is handed the IHashCompute, and IsFeatureEnabled forwards
 * FeatureEnabled.
 */
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using FeatureToggle;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class EnableTransformToBinaryContextMenuFeatureFlag : KeyFileFeatureToggle, IEnableTransformToBinaryContextMenuFeatureFlag
    {
        public EnableTransformToBinaryContextMenuFeatureFlag(IHashCompute hashCompute) : base(hashCompute)
        {
        }

        public bool IsFeatureEnabled => FeatureEnabled;
    }
}
