/*
 * Refreshes the checksum of the converted configuration file during an upgrade, but only when the
 * target panel type's account version is at least Version2Iteration13. The request is passed on to
 * the next handler either way. The handler reads ConvertedConfigurationPath, so that path must
 * already be set when it runs.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Service.ConfigurationPacker;
using Ixdalin.BT.RPS.Service.Configuration.Upgrade;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace BRATEZA.PanelConfig.Common.Configuration.Upgrade
{
    [RegisterAs(typeof(IUpgradeConfigurationHandler))]
    public class UpdateConfigurationChecksumHandler : HandlerPriority<UpgradeConfigurationRequest>, IUpgradeConfigurationHandler
    {
        private readonly IFamilyAccountRelationApi _familyAccountRelationApi;
        private readonly IConfigurationPacker _configurationPacker;

        public override int Priority => 1;

        public UpdateConfigurationChecksumHandler(IFamilyAccountRelationApi familyAccountRelationApi, IConfigurationPacker configurationPacker)
        {
            _familyAccountRelationApi = familyAccountRelationApi;
            _configurationPacker = configurationPacker;
        }

        public override void Handle(UpgradeConfigurationRequest request)
        {
            var relation = _familyAccountRelationApi.FindRelation(request.PanelTypeId);

            if (relation.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2Iteration13))
            {
                // Older account versions leave the converted file as it is.
                _configurationPacker.UpdateChecksum(request.ConvertedConfigurationPath);
            }

            base.Handle(request);
        }
    }
}
