/*
 * Exception for unexpected property values; a null message becomes an empty string.
 */
using System;

namespace Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;

public class NotExpectedPropertyValuesException: Exception
{
    public NotExpectedPropertyValuesException(string message): base(message ?? "")
    {
        
    }
}
