namespace BRATEZA.PanelConfig.Common.Contracts
{
    /// <summary>
    /// The justification that the contract converters give for the code-analysis rules they
    /// suppress.
    /// </summary>
    internal static class FileHeader
    {
        public const string Reason = "Contract converters copy configuration values only; they hold no security-relevant logic.";
    }
}
