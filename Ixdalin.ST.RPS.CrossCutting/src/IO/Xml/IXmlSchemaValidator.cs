/*
 * Validates XML against an XSD given either as file names or as streams, returning each finding as
 * a severity paired with its message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Schema;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Xml
{
    public interface IXmlSchemaValidator
    {
        IEnumerable<Tuple<XmlSeverityType, string>> ValidateAgainst(string xmlFilename, string xsdSchemaFilename);

        IEnumerable<Tuple<XmlSeverityType, string>> ValidateAgainst(Stream xmlStream, Stream xsdSchemaStream);
    }
}
