using System.Linq;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Localization;

namespace BRATEZA.PanelConfig.Common.Domain.Panel
{
    /// <summary>
    /// Panel changes within the limits of the open configuration: a panel type the network offers no node of
    /// (IConfigurationLimitsApi.MaxNodesOf is 0) is refused, and so is a licence that the panel type does not offer
    /// or that the account version of the configuration does not enable.
    /// </summary>
    [RegisterAs(typeof(IPanelApi))]
    internal class PanelApi : IPanelApi
    {
        private readonly IConfigurationLimitsApi _configurationLimitsApi;
        private readonly IPanelQuery _panelQuery;
        private readonly IDomainContextProvider _domainContextProvider;

        public PanelApi(IConfigurationLimitsApi configurationLimitsApi, IPanelQuery panelQuery, IDomainContextProvider domainContextProvider)
        {
            _configurationLimitsApi = configurationLimitsApi;
            _panelQuery = panelQuery;
            _domainContextProvider = domainContextProvider;
        }

        public bool CanChangeTo(IConfigurationNode node, PanelNodeType panelNodeType, out string reason)
        {
            reason = _configurationLimitsApi.MaxNodesOf(panelNodeType) > 0 ? null : string.Format(Message.PanelXIsNotSupported, panelNodeType.Name);
            return reason == null;
        }

        public bool CanChangeTo(IConfigurationNode node, PanelNodeType panelNodeType, PanelLicence licence, out string reason)
        {
            var offered = _panelQuery.GetSupportedLicences(panelNodeType.Name).Contains(licence);
            reason = offered && licence.IsEnabled(_domainContextProvider.GetDomainContext()) ? null : Message.FeatureNotSupportedInCurrentRpsConfiguration.Replace("<X>", licence.Name);
            return reason == null;
        }
    }
}
