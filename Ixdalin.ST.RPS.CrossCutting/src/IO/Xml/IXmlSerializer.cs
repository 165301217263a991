/*
 * Serializes values to a Stream or a TextWriter and deserializes from a Stream; each settings
 * argument defaults to null when it is omitted.
 */
using System.IO;
using System.Xml;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Xml
{
    public interface IXmlSerializer
    {
        void Serialize<T>(T value, Stream stream, XmlWriterSettings settings = null);

        void Serialize<T>(T value, TextWriter stream, XmlWriterSettings settings = null);

        T Deserialize<T>(Stream stream, XmlReaderSettings settings = null);
    }
}
