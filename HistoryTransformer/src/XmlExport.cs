/*
 * Writes the decoded tree as indented UTF-8 XML, either to a named file or to a stream given to
 * the internal constructor. Export sets up the XmlWriter, and WriteXMLContainer walks the tree
 * recursively, turning containers into elements and leaves into text elements. Entry containers
 * are counted but produce no element, so their children appear directly under the parent, and a
 * fixed list of leaf names is dropped. The container named History also receives the namespace and
 * schema location attributes. ArgumentException and InvalidOperationException are rethrown as
 * TransformerException, and the writer is closed in every case.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using Alrovik.BinaryCoder;


namespace HistoryTransformer
{
    sealed class XmlExport: IHistoryExport
    {
        /// <summary>
        /// Default namespace written on the History element; the schemaLocation value pairs it with
        /// the schema file name.
        /// </summary>
        const string xmlNamespace = "http://www.ixdalin.com/fire/magicpanel/history";
        const string xmlSchema = "History.xsd";

        /// <summary>
        /// Containers with these names are counted or walked but get no element of their own.
        /// </summary>
        readonly static string[] containerToIgnore = { "Entry" };
        /// <summary>
        /// Leaves with these names are never written to the XML.
        /// </summary>
        readonly static string[] elementToIgnore = { "dataVersion", "id" , "typeOfEntry", "sizeOfEntry",
                                          "length"};

        const string entryContainerElement = "Entry";

        public XmlExport(string fileName)
        {
            outputFileName = fileName;
        }

        /// <summary>
        /// This constructor leaves outputFileName empty, which is what routes Export to the stream.
        /// </summary>
        internal XmlExport(Stream stream)
        {
            outputStream = stream;
        }



        public bool Export(IDataContainer dataContainer)
        {
            try
            {
                totalNumber = 0;

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.OmitXmlDeclaration = false;
                settings.Encoding = Encoding.UTF8;
                // An empty file name selects the stream; the file-name constructor leaves
                // outputStream null.
                if (outputFileName.Length != 0)
                {
                    writer = XmlWriter.Create(outputFileName, settings);
                }
                else
                {
                    writer = XmlWriter.Create(outputStream, settings);
                }

                WriteXMLContainer(dataContainer);
            }
            catch (ArgumentException ex)
            {
                throw new TransformerException("Export to xml failed because of: " + ex.Message, ex);
            }
            catch (InvalidOperationException ex)
            {
                throw new TransformerException("Export to xml failed because of: " + ex.Message, ex);
            }
            finally
            {
                // Runs after success and after an error, so a created writer is always closed.
                if (null != writer)
                {
                    writer.Close();
                }
            }
            return true;
        }

        public string Name
        {
            get
            {
                return "XmlExport to " + outputFileName;
            }
        }


        public uint TotalNumber
        {

            get
            {
                return totalNumber;
            }
        }

        /// <summary>
        /// Entry counting happens before the container filter, so TotalNumber includes Entry
        /// containers that produce no element. Example: History with two Entry children, each
        /// holding time and text, gives one History element with time, text, time and text as
        /// direct children, and TotalNumber 2.
        /// </summary>
        private void WriteXMLContainer(IDataContainer dataContainer)
        {
            // count entries
            if (entryContainerElement == dataContainer.Name)
            {
                ++totalNumber;
            }

            // Write container element
            if (IsValidContainer(dataContainer.Name))
            {
                // Only the container named History receives the namespace declaration and the xsi
                // attributes.
                if ("History" == dataContainer.Name)
                {
                    writer.WriteStartElement(dataContainer.Name, xmlNamespace);
                    // Declares the xsi prefix so that schemaLocation can be written with it on the
                    // next call.
                    writer.WriteAttributeString("xmlns", "xsi", 
                                                "http://www.w3.org/2000/xmlns/",
                                                "http://www.w3.org/2001/XMLSchema-instance");
                    writer.WriteAttributeString("xsi", "schemaLocation", null,
                                                "http://www.ixdalin.com/fire/magicpanel/history History.xsd");
                }
                else
                {
                    writer.WriteStartElement(dataContainer.Name);
                }
            }

            // loop through all leaves
            foreach (IDataNode node in dataContainer.GetNodes())
            {
                IDataContainer container = node as IDataContainer;
                if (null != container)
                {
                    // container
                    WriteXMLContainer(container);
                }
                else
                {
                    // single element
                    if (IsValidElement(node.Name))
                    {
                        writer.WriteElementString(node.Name, node.ReadableString);
                    }
                }
            }
            // This repeats the test made before the children, so an end tag is written exactly
            // when a start tag was.
            if (IsValidContainer(dataContainer.Name))
            {
                writer.WriteEndElement();
            }
        }



        // check if the element name is one which will not be exported.
        private static bool IsValidElement(string elementName)
        {
            // check if element is excluded element
            foreach (string str in elementToIgnore)
            {
                // Exact, case-sensitive match against the ignore list.
                if (str == elementName)
                {
                    return false;
                }
            }
            return true;
        }

        // check if the container name is one which will not be exported.
        private static bool IsValidContainer(string containerName)
        {
            // check if element is excluded element
            foreach (string str in containerToIgnore)
            {
                if (str == containerName)
                {
                    return false;
                }
            }
            return true;
        }

        private uint totalNumber;
        private XmlWriter writer;
        /// <summary>
        /// Starts empty so that Export can tell the stream constructor was used.
        /// </summary>
        private readonly string outputFileName = "";
        private Stream outputStream = null;
    }
}
