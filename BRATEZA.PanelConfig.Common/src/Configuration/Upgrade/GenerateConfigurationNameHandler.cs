/*
 * Picks a unique configuration name of at most 32 characters for an upgrade and stores it on the
 * request before passing it on. The name is the source file's base name plus a _V suffix built
 * from the target panel type's account version. When that name clashes with an existing
 * configuration name, a numbered suffix is added, and a dash-free GUID is the last resort.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Service;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Configuration.Upgrade;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using System;
using System.IO;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Configuration.Upgrade
{
    [RegisterAs(typeof(IUpgradeConfigurationHandler))]
    public class GenerateConfigurationNameHandler : HandlerPriority<UpgradeConfigurationRequest>, IUpgradeConfigurationHandler
    {
        public GenerateConfigurationNameHandler(IFamilyAccountRelationApi familyAccountRelationApi, IConfigurationService configurationService)
        {
            _familyAccountRelationApi = familyAccountRelationApi;
            _configurationService = configurationService;
        }

        public override int Priority => 5;

        public override void Handle(UpgradeConfigurationRequest request)
        {
            var accountVersion = _familyAccountRelationApi.FindRelation(request.PanelTypeId).AccountVersion;

            var configurationName = Path.GetFileNameWithoutExtension(request.ConfigurationPath);
            // For an account version with Major 2 and Minor 12 the suffix is "_V212", so a file
            // "Site.xml" first tries "Site_V212".
            var prefix = $"_V{accountVersion.Major}{accountVersion.Minor}";
            var currentPrefix = prefix ?? string.Empty;
            // Existing names are matched with string's default equality, so the check is exact and
            // case-sensitive.
            var currentConfigurations = _configurationService.GetConfigurations().Select(a => a.Name).ToArray();
            var retries = 0;
            do
            {
                // The base name is cut so that the suffix always fits: a 30-character name with
                // "_V212" (35 > 32) keeps its first 27 characters and adds the 5-character suffix.
                var convertedName = configurationName.Length + currentPrefix.Length > MaxConfigurationNameLength
                    ? configurationName.Substring(0, MaxConfigurationNameLength - currentPrefix.Length) + currentPrefix
                    : configurationName + currentPrefix;

                if (!currentConfigurations.Contains(convertedName))
                {
                    request.ConvertedConfigurationName = convertedName;
                    base.Handle(request);
                    return;
                }

                // Each clash moves to the next numbered suffix, "_V212_0", "_V212_1" and so on;
                // with Retries at 100 the suffixes _0 through _99 are tried, 101 names in all.
                currentPrefix = $"{prefix}_{retries}";
            }
            while (++retries <= Retries);

            // A GUID without dashes is 32 hex characters, which exactly fits the length limit.
            request.ConvertedConfigurationName = Guid.NewGuid().ToString().Replace("-", "");
            base.Handle(request);
        }

        private const int MaxConfigurationNameLength = 32;
        private const int Retries = 100;
        private readonly IFamilyAccountRelationApi _familyAccountRelationApi;
        private readonly IConfigurationService _configurationService;
    }
}
