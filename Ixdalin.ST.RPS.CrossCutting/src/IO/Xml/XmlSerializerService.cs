/*
 * Wraps XmlSerializer to write objects as indented XML without namespace declarations and to read
 * them back from streams. It supplies default reader and writer settings when the caller passes
 * none.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Xml
{
    internal class XmlSerializerService : IXmlSerializer
    {
        public void Serialize<T>(T value, Stream stream, XmlWriterSettings settings = null)
        {
            using (XmlWriter writer = XmlWriter.Create(stream, GetXmlWriterSettings(settings)))
            {
                Serialize(value, writer);
            }
        }

        public void Serialize<T>(T value, TextWriter stream, XmlWriterSettings settings = null)
        {
            using (XmlWriter writer = XmlWriter.Create(stream, GetXmlWriterSettings(settings)))
            {
                Serialize(value, writer);
            }
        }

        public T Deserialize<T>(Stream stream, XmlReaderSettings settings = null)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // With no settings given, whitespace-only nodes are skipped while reading.
            XmlReaderSettings readerSettings = settings ?? new XmlReaderSettings { IgnoreWhitespace = true };
            using (XmlReader reader = XmlReader.Create(stream, readerSettings))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        public void Serialize<T>(T value, XmlWriter writer)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // A namespace set holding only the empty name stops the serializer from adding its
            // default xsi and xsd declarations.
            serializer.Serialize(writer, value, new XmlSerializerNamespaces(new XmlQualifiedName[] { XmlQualifiedName.Empty }));
        }

        public static XmlWriterSettings GetXmlWriterSettings(XmlWriterSettings settings = null)
        {
            // Indent is set on the caller's own settings object, so a passed-in instance is
            // changed. The default settings also omit the XML declaration.
            XmlWriterSettings writerSettings = settings ?? new XmlWriterSettings { OmitXmlDeclaration = true };
            writerSettings.Indent = true;
            return writerSettings;
        }
    }
}
