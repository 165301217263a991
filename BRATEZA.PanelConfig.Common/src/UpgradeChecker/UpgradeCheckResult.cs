/*
 * Immutable record of one check outcome, holding source, target and details strings set once in
 * the constructor.
 */
namespace BRATEZA.PanelConfig.Common.UpgradeChecker
{
    public class UpgradeCheckResult
    {
        public UpgradeCheckResult(string source, string target, string details)
        {
            this.Source = source;
            this.Target = target;
            this.Details = details;
        }

        public string Source { get; }

        public string Target { get; }

        public string Details { get; }
    }
}
