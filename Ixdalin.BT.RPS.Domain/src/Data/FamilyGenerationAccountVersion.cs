namespace Ixdalin.BT.RPS.Domain.Data
{
    /// <summary>
    /// Relation of a panel family generation (e.g. FPA5000, FPA1200) to an account version and its
    /// panel type id (PIF id).
    /// </summary>
    public class FamilyGenerationAccountVersion
    {
        public int PifId { get; set; }

        public string FamilyGeneration { get; set; }

        public AccountVersion AccountVersion { get; set; }

        public string AccountVersionUid { get; set; }

        public string AccountVersionName { get; set; }

        public string GetAccountVersionName() => AccountVersionName ?? AccountVersion?.ToString();

        /// <summary>
        /// Label of a configuration of this relation, e.g. "FPA5000 4.7".
        /// </summary>
        public string GetConfigurationLabel() => $"{FamilyGeneration} {GetAccountVersionName()}".Trim();

        public override string ToString() => GetConfigurationLabel();
    }
}
