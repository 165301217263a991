// Stand-in for the FeatureToggle library, which NuGet does not serve here. It holds only what
// 038's feature flags use: the IFeatureToggle contract and SimpleFeatureToggle, which reads its
// state from the application configuration's appSettings key "FeatureToggle.<ClassName>".
using System;
using System.Configuration;

namespace FeatureToggle
{
    public interface IFeatureToggle
    {
        bool FeatureEnabled { get; }
    }
}

namespace FeatureToggle.Toggles
{
    /// <summary>
    /// On or off as the appSettings entry "FeatureToggle.&lt;ClassName&gt;" says ("true"/"false").
    /// A missing or non-boolean entry throws, so the caller decides what that means.
    /// </summary>
    public abstract class SimpleFeatureToggle : IFeatureToggle
    {
        public virtual bool FeatureEnabled
        {
            get
            {
                string key = "FeatureToggle." + GetType().Name;
                string value = ConfigurationManager.AppSettings[key];

                if (value == null)
                {
                    throw new ConfigurationErrorsException($"The key '{key}' was not found in the appSettings.");
                }

                if (!bool.TryParse(value.Trim(), out bool enabled))
                {
                    throw new ConfigurationErrorsException($"The value '{value}' of '{key}' is not true or false.");
                }

                return enabled;
            }
        }
    }
}
