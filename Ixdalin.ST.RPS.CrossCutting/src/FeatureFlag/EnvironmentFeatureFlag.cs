using System;
using System.Linq;
using FeatureToggle.Toggles;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag
{
    internal abstract class EnvironmentFeatureFlag : SimpleFeatureToggle, IFeatureFlag
    {
        private readonly Lazy<bool> _isFeatureEnabled;

        public abstract bool EnableInDebug { get; }
        public bool IsFeatureEnabled => _isFeatureEnabled.Value;

        protected EnvironmentFeatureFlag()
        {
            _isFeatureEnabled = new Lazy<bool>(() =>
            {
                if ((EnableInDebug && IsInDebug())
                    || HasCommandLineArgument()
                    || HasEnvironmentVariable())
                {
                    return true;
                }

                try
                {
                    return FeatureEnabled;
                }
                catch
                {
                    return false;
                }
            });
        }

        private bool IsInDebug()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }

        private bool HasCommandLineArgument()
        {
            var argument = $"--{GetType().Name.ToSnakeCase('-')}";
            var args = Environment.GetCommandLineArgs();

            return args?.Any(a => a.Equals(argument, StringComparison.OrdinalIgnoreCase)) == true;
        }

        private bool HasEnvironmentVariable()
        {
            return bool.TryParse(Environment.GetEnvironmentVariable(GetType().Name.ToSnakeCase('_') ?? string.Empty), out var value) && value;
        }
    }
}
