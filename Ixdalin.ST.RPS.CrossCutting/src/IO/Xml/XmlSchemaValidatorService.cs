/*
 * Checks an XML document against one XSD schema and returns each warning and error as a severity
 * with a formatted message instead of throwing. The stream overload compiles the schema and
 * attaches a handler that queues each validation event. It then reads the document to its end, and
 * the file overload just opens both files and delegates.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Xml
{
    internal class XmlSchemaValidatorService : IXmlSchemaValidator
    {
        public IEnumerable<Tuple<XmlSeverityType, string>> ValidateAgainst(string xmlFilename, string xsdSchemaFilename)
        {
            // Both files open read-only and close on return; the result is complete by then.
            using (FileStream xmlStream = File.Open(xmlFilename, FileMode.Open, FileAccess.Read))
            using (FileStream xsdStream = File.Open(xsdSchemaFilename, FileMode.Open, FileAccess.Read))
            {
                return ValidateAgainst(xmlStream, xsdStream);
            }
        }

        public IEnumerable<Tuple<XmlSeverityType, string>> ValidateAgainst(Stream xmlStream,
            Stream xsdSchemaStream)
        {
            ConcurrentQueue<Tuple<XmlSeverityType, string>> validationQueue =
                new ConcurrentQueue<Tuple<XmlSeverityType, string>>();
            XmlReaderSettings validationSettings = new XmlReaderSettings()
            {
                ValidationType = ValidationType.Schema,
                ValidationFlags = (XmlSchemaValidationFlags.ProcessInlineSchema |
                                   XmlSchemaValidationFlags.ProcessSchemaLocation |
                                   XmlSchemaValidationFlags.ReportValidationWarnings |
                                   XmlSchemaValidationFlags.ProcessIdentityConstraints |
                                   XmlSchemaValidationFlags.AllowXmlAttributes)
            };

            XmlReaderSettings schemaSettings = new XmlReaderSettings
            {
                XmlResolver = new XmlUrlResolver(),
                DtdProcessing = DtdProcessing.Parse,
                ValidationType = ValidationType.Schema
            };

            // A FileStream's path becomes the base URI, so relative includes and imports resolve
            // against the schema file. Other streams get an empty base URI.
            string baseUriString = (xsdSchemaStream as FileStream)?.Name ?? string.Empty;
            using (XmlReader schemaReader = XmlReader.Create(xsdSchemaStream, schemaSettings, baseUriString))
            {
                validationSettings.Schemas.Add(null, schemaReader);
            }

            // Loading and compiling the schema happen outside the try block, so a bad schema
            // throws to the caller.
            validationSettings.Schemas.Compile();

            // Handler to receive XSD validation events
            validationSettings.ValidationEventHandler += (sender, args) =>
                validationQueue.Enqueue(Tuple.Create(args.Severity,
                    BuildMessage(args.Severity.ToString(), args.Exception?.LineNumber ?? 0, args.Message)));

            try
            {
                using (XmlReader reader = XmlReader.Create(xmlStream, validationSettings))
                {
                    while (reader.Read())
                    {
                        // We don't build any element structure here --> just read through
                        // XmlReader.Read --> executes validation on a stream-based XmlReader, not an XmlDocument validation
                    }
                }
            }
            catch (Exception ex)
            {
                // A malformed document or read failure stops validation and is queued as one error
                // at line -1, after any events already queued.
                validationQueue.Enqueue(Tuple.Create(XmlSeverityType.Error,
                    BuildMessage(XmlSeverityType.Error.ToString(), -1, ex.Message)));
            }

            return validationQueue;
        }

        public static string BuildMessage(string severity, int lineNumber, string message)
        {
            return $"{severity} at line {lineNumber} `{message}`";
        }
    }
}
