/*
 * Follows the same pattern as the other unsupported-server listeners, configured here with the OPC
 * server node type and its own translation key. Construction only forwards dependencies to the
 * base.
 */
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    public class UnsupportedOpcServerExistingConsistencyCheckListener : UnsupportedServerExistingConsistencyCheckListener
    {
        public UnsupportedOpcServerExistingConsistencyCheckListener(IDomainContextProvider domainContextProvider, IConfigurationLimitsApi configurationLimitsApi, ITranslation translation)
            : base(domainContextProvider, configurationLimitsApi, translation)
        {
        }

        protected override PanelNodeType GetServerType()
        {
            return PanelNodeType.ServerOpc;
        }

        /// <summary>
        /// Returns a translation key, not display text.
        /// </summary>
        protected override string GetServerTranslation()
        {
            return "94846";
        }
    }
}
