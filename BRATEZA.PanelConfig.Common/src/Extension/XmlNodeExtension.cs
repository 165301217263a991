/*
 * Writes a node's outer XML into a new memory stream and rewinds it to position 0, so a reader
 * starts at the beginning; null input gives null.
 */
using System.IO;
using System.Xml;

namespace BRATEZA.PanelConfig.Common.Extension
{
    public static class XmlNodeExtension
    {
        /// <summary>
        /// Creates stream from xml node outer xml.
        /// </summary>
        public static Stream CreateStreamFromOuterXml(this XmlNode xmlNode)
        {
            if (xmlNode == null)
            {
                return null;
            }
            var stream = new MemoryStream();
            // The writer is flushed but not disposed, because disposing it would also close the
            // returned stream.
            var streamWriter = new StreamWriter(stream);
            streamWriter.Write(xmlNode.OuterXml);
            streamWriter.Flush();
            stream.Position = 0;
            return stream;
        }
    }
}
