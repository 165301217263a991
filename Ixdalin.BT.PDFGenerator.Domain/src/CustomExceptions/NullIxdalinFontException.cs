/*
 * Exception saying the named font file was not found or does not exist.
 */
using System;

namespace Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;

public class NullIxdalinFontException: Exception
{
    public NullIxdalinFontException(string fontFileName) : base($"{fontFileName} Ixdalin font file not found or not exists.")
    {
    }
}
