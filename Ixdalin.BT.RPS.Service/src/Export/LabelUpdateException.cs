namespace Ixdalin.BT.RPS.Service.Export
{
    using System;

    /// <summary>
    /// Defines an error when updating a label.
    /// </summary>
    public class LabelUpdateException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelUpdateException"/> class.
        /// </summary>
        public LabelUpdateException()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelUpdateException"/> class.
        /// </summary>
        /// <param name="error">Error when updating the label.</param>
        public LabelUpdateException(LabelUpdateExceptionError error)
            : this()
        {
            // The parameterless constructor leaves the default message; only the error value is
            // set.
            this.Error = error;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelUpdateException"/> class.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="error">Error when updating the label.</param>
        public LabelUpdateException(string message, LabelUpdateExceptionError error)
            : base(message)
        {
            // Error is read-only after construction, so it must be supplied through one of these
            // constructors.
            this.Error = error;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelUpdateException"/> class.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Internal original exception object.</param>
        public LabelUpdateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Gets the error when updating the label.
        /// </summary>
        public LabelUpdateExceptionError Error { get; }
    }
}
