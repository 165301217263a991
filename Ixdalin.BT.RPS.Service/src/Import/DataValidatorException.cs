using System;

namespace Ixdalin.BT.RPS.Service.Import
{
    /// <summary>
    /// Eception for dat validator
    /// </summary>
    public class DataValidatorException : Exception
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataValidatorException()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="validationTarget">Type of validation target that caused exception</param>
        /// <param name="severity">Severity what must be for exception</param>
        public DataValidatorException(DataValidatorResult.ValidationTarget validationTarget, DataValidatorResult.Severity severity)
            : this()
        {
            // Chains to the parameterless constructor, so Message is the default exception text.
            this.ValidationTarget = validationTarget;
            this.Severity = severity;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">Some message.</param>
        /// <param name="validationTarget">Type of validation target that caused exception</param>
        /// <param name="severity">Severity what must be for exception</param>
        public DataValidatorException(string message, DataValidatorResult.ValidationTarget validationTarget, DataValidatorResult.Severity severity)
            : base(message)
        {
            // These values are fixed at construction; the properties have no setters and cannot be
            // changed later.
            this.ValidationTarget = validationTarget;
            this.Severity = severity;
        }

        /// <summary>
        /// Constructor with Inner Exception.
        /// </summary>
        /// <param name="message">Some message.</param>
        /// <param name="innerException">Inner exception object.</param>
        /// <param name="validationTarget">Type of validation target that caused exception</param>
        /// <param name="severity">Severity what must be for exception</param>
        public DataValidatorException(string message, DataValidatorResult.ValidationTarget validationTarget, DataValidatorResult.Severity severity,  Exception innerException)
            : base(message, innerException)
        {
            // The inner exception keeps the original failure, while target and severity describe
            // it for the validator.
            this.ValidationTarget = validationTarget;
            this.Severity = severity;
        }

        /// <summary>
        /// Gets or Sets Value for Generic(EXCEPTION HANDLING/UI guidelines requirement)
        /// </summary>
        public string GenericValue { get; set; }

        /// <summary>
        /// Gets type of validation target that was validated.
        /// </summary>
        public DataValidatorResult.ValidationTarget ValidationTarget { get; }

        /// <summary>
        /// Gets severity that cause exception.
        /// </summary>
        public DataValidatorResult.Severity Severity { get; } 
    }
}
