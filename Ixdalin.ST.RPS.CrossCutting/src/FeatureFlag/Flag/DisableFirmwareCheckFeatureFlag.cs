/*
 * Feature flag that exposes the library SimpleFeatureToggle's FeatureEnabled value through
 * IDisableFirmwareCheckFeatureFlag.
 */
using FeatureToggle.Toggles;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
    internal class DisableFirmwareCheckFeatureFlag : SimpleFeatureToggle, IDisableFirmwareCheckFeatureFlag
    {
        public bool IsFeatureEnabled => FeatureEnabled;
    }
}
