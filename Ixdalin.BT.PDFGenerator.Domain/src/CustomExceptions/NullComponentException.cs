/*
 * Exception about a null component; a null message becomes empty.
 */
using System;

namespace Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;

public class NullComponentException: Exception
{
    public NullComponentException(string message): base(message ?? "")
    {
        
    }
}
