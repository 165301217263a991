/*
 * Checks that a WinPara account's version is one the parser supports. It returns null when the
 * version is supported and a critical result naming the version otherwise.
 */
namespace Ixdalin.BT.RPS.Service.Import.DataValidatorHandler
{
    using System.Linq;
    using Ixdalin.ST.RPS.CrossCutting.IO.WinPara;
    using Domain;
    using Domain.WinPara;

    /// <inheritdoc />
    /// <summary>
    /// Validates the WinPara configuration version.
    /// </summary>
    public class WinParaConfigurationVersionValidatorHandler : IValidatorHandler
    {
        /// <inheritdoc />
        public DataValidatorResult Validate<T>(T source)
        {
            // A source that is not a WinParaAccount throws NotSupportedException instead of
            // returning a result.
            if (!(source is WinParaAccount account))
            {
                throw new System.NotSupportedException();
            }

            var supportedVersions = WinParaParser.SupportedVersions;

            if (supportedVersions.Contains(account.Version))
            {
                // Null means this handler found no issue.
                return null;
            }

            // Detail holds only the version text, while Message adds context.
            return new DataValidatorResult
            {
                Message = $"Invalid WinPara configuration version: {account.Version}",
                Detail = account.Version.ToString(),
                Target = DataValidatorResult.ValidationTarget.WinParaConfigurationVersion,
                ResultSeverity = DataValidatorResult.Severity.Critical
            };
        }
    }
}
