/*
 * Exception stating that the given element name does not exist as an element.
 */
using System;

namespace Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;

public class ElementNotRegisteredException: Exception
{
    public ElementNotRegisteredException(string elementName) : base($"{elementName} does not exists as an element.")
    {
    }
}
