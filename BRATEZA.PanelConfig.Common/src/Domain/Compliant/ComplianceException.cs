using System;

namespace BRATEZA.PanelConfig.Common.Domain.Compliant
{
    /// <summary>
    /// Thrown by a compliance rule asked to test or update a node it can not test (see ICompliant.CanTest).
    /// </summary>
    public class ComplianceException : Exception
    {
        public ComplianceException(string message) : base(message)
        {
        }
    }
}
