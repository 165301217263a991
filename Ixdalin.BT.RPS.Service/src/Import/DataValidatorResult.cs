/*
 * Describes one failed validation: a message with its detail, what was checked and how severe it
 * is; each enum has a single member.
 */
namespace Ixdalin.BT.RPS.Service.Import
{
    public class DataValidatorResult
    {
        public enum ValidationTarget
        {
            WinParaConfigurationVersion
        }

        public enum Severity
        {
            Critical
        }

        public string Message { get; set; }

        public string Detail { get; set; }

        public ValidationTarget Target { get; set; }

        public Severity ResultSeverity { get; set; }
    }
}
