/*
 * Exception for an empty password, with the three usual constructors passing to System.Exception,
 * which is fully qualified because the enclosing namespace ends in Exception.
 */
using System;

namespace Ixdalin.BT.RPS.Service.CredentialManager.Exception
{
    public class PasswordEmptyException : System.Exception
    {
        public PasswordEmptyException()
        {
        }

        public PasswordEmptyException(string message) : base(message)
        {
        }

        public PasswordEmptyException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
