/*
 * Configures the unsupported-server listener with the ServerMcp panel node type and a separate
 * translation key, and the constructor only forwards dependencies to the base.
 */
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    public class UnsupportedUgmServerExistingConsistencyCheckListener : UnsupportedServerExistingConsistencyCheckListener
    {
        public UnsupportedUgmServerExistingConsistencyCheckListener(IDomainContextProvider domainContextProvider, IConfigurationLimitsApi configurationLimitsApi, ITranslation translation)
            : base(domainContextProvider, configurationLimitsApi, translation)
        {
        }

        /// <summary>
        /// Returns ServerMcp, and no node type named after UGM is used here.
        /// </summary>
        protected override PanelNodeType GetServerType()
        {
            return PanelNodeType.ServerMcp;
        }

        protected override string GetServerTranslation()
        {
            return "94401";
        }
    }
}
