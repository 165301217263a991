/*
 * Exception about a null page element; a null message becomes an empty string.
 */
using System;

namespace Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;

public class NullPageElementException : Exception
{
    public NullPageElementException(string message) : base(message ?? "")
    {
        
    }
}
