/*
 * Specialises the unsupported-server listener for FSI servers by supplying the panel node type and
 * translation key that the base class asks for. All dependencies pass straight to the base
 * constructor.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    public class UnsupportedFsiServerExistingConsistencyCheckListener : UnsupportedServerExistingConsistencyCheckListener
    {
        public UnsupportedFsiServerExistingConsistencyCheckListener(IDomainContextProvider domainContextProvider, IConfigurationLimitsApi configurationLimitsApi, ITranslation translation)
            : base(domainContextProvider, configurationLimitsApi, translation)
        {
        }

        protected override PanelNodeType GetServerType()
        {
            return PanelNodeType.ServerFsi;
        }

        /// <summary>
        /// Returns a translation key rather than display text, and the key differs from those of
        /// the OPC and UGM variants.
        /// </summary>
        protected override string GetServerTranslation()
        {
            return "94847";
        }
    }
}
