using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag
{
    /// <summary>
    /// Lists the key-file flags whose key file is there but does not check out; a missing key
    /// file only means the feature is off.
    /// </summary>
    internal class FeatureFlagStateValidator : IFeatureFlagStateValidator
    {
        public FeatureFlagStateValidator(IEnumerable<IFeatureFlag> featureFlags)
        {
            InvalidFeatureFlags = featureFlags
                .Where(flag => flag is KeyFileFeatureToggle keyFileFlag && keyFileFlag.IsKeyFileInvalid)
                .ToArray();
        }

        public bool IsValid => InvalidFeatureFlags.Length == 0;

        public IFeatureFlag[] InvalidFeatureFlags { get; }
    }
}
