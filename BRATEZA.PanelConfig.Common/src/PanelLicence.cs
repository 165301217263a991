using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// A licence of a panel branch: its id (stored in the panel's "licence" property) and the features it unlocks.
    /// The licences a panel type supports come from the domain data; a licence the catalogue does not hold unlocks nothing.
    /// </summary>
    public sealed class PanelLicence : INamed
    {
        public PanelLicence(string uid, string name)
        {
            Uid = uid ?? string.Empty;
            Name = name ?? string.Empty;
        }

        public string Uid { get; }

        public string Name { get; }

        /// <summary>
        /// The panel node types (network node "nodeType") that offer this licence.
        /// </summary>
        public string[] PanelNodeTypes { get; set; } = new string[0];

        /// <summary>
        /// The first account version that offers this licence; null offers it on all.
        /// </summary>
        public AccountVersion MinimumAccountVersion { get; set; }

        public bool BuildingManagementSystem { get; set; }

        public bool HierarchyPanel { get; set; }

        public bool VoiceAlarmSystem { get; set; }

        public bool RedundantPanelController { get; set; }

        public bool IsEnabled(DomainContext domainContext) =>
            MinimumAccountVersion == null || !domainContext.AccountVersion.IsLessThan(MinimumAccountVersion);

        public string GetName() => Name;

        public string GetDisplayName(ITranslation translation) => translation.GetString(Name);

        public override bool Equals(object obj) => obj is PanelLicence other && string.Equals(Uid, other.Uid, System.StringComparison.InvariantCulture);

        public override int GetHashCode() => Uid.GetHashCode();

        public override string ToString() => Name;
    }
}
