using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;

using Alrovik.Parser.ObjectModel;
using Alrovik.Parser.ObjectModel.Interfaces;
using AlrovikResources = Alrovik.Parser.Resources.StringResources;

namespace Alrovik.Parser
{
    /// <summary>
    /// This is the COM visible entry point for every ALROVIK file parsing.
    /// Use this class to load a structure description file (ALROVIK) and
    /// access the root element of the hierarchically built up object model.
    /// </summary>
    [ComVisible(true)]
    [Guid("96949E1A-E06D-4518-AE0F-3574DDF4430D")]
    public sealed class SNParser : IParser
    {
        /// <summary>
        /// Verbose tracing reports the total parse time, error tracing reports the failing node and
        /// stack, and info tracing announces each phase.
        /// </summary>
        static readonly TraceSwitch parserTraceSwitch = new TraceSwitch("Parser", "Enables tracing of the ALROVIK parser");
        readonly RootObject rootObject;
        readonly ResolveManager resolveManager;
        /// <summary>
        /// Updated before each node is turned into an object, so after a failure it names the node
        /// being processed when the error arose.
        /// </summary>
        XmlNode lastGoodNode;

        /// <summary>
        /// Constructor of the parser. Creates a root object.
        /// </summary>
        public SNParser()
        {
            // The resolve manager holds this root and passes it to every resolver, so the root
            // must exist first.
            rootObject = new RootObject();
            resolveManager = new ResolveManager(rootObject);
        }

        #region IParser Members

        /// <summary>
        /// Getter for the structure root object.
        /// </summary>
        /// <seealso cref="Alrovik.Parser.ObjectModel.Interfaces.IRootObject"/>
        public IRootObject RootObject { get { return (rootObject); } }

        /// <summary>
        /// Parses an ALROVIK file to create the structure object model.
        /// The structure can be accessed via the <see cref="RootObject"/> property
        /// after successful parsing.</summary>
        /// <param name="fileName">String containing the ALROVIK file name</param>
        public void Parse(string fileName)
        {
            FileStream fileStream = null;

            // Every failure leaves this method as a ParserException, so COM callers only need to
            // handle one exception type.
            try
            {
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // A constructor never returns null, so this branch cannot be taken; open failures
                // arrive as exceptions in the handler below.
                if (fileStream == null)
                    throw new ParserException("Error opening given description file: " + fileName);

                ParseFromStream(fileStream);
            }
            catch (ParserException)
            {
                // Rethrown unchanged so that messages and objects already attached by inner steps
                // are kept.
                throw;
            }
            catch (Exception ex)
            {
                // Only the message is carried over; the original exception type and stack are
                // lost.
                throw new ParserException(ex.Message);
            }
            finally
            {
                // The stream is closed on both success and failure, and the model is complete by
                // then, so nothing reads the file afterwards.
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// Parses an ALROVIK stream to create the structure object model.
        /// The structure can be accessed via the <see cref="RootObject"/> property
        /// after successful parsing.</summary>
        /// <param name="stream">Stream containing the ALROVIK file's contents</param>
        public void ParseFromStream(Stream stream)
        {
            try
            {
                // The same root object is refilled on every parse, so results from an earlier file
                // do not mix with the new one.
                rootObject.Reset();

                Stopwatch watch = Stopwatch.StartNew();

                // phase 1: create xml dom and validate schema
                XmlDocument xmlDoc = ParseStep1(stream);

                // ParseStep1 returns a document or throws, so this check always passes.
                if (xmlDoc != null)
                {
                    // phase 2: create object structure
                    ParseStep2(xmlDoc);

                    // phase 3: resolve references / detect cyclic dependencies
                    ParseStep3();

                    // The stopwatch is stopped only on success; a failed parse reports no time.
                    watch.Stop();
                    if (parserTraceSwitch.TraceVerbose)
                        Trace.WriteLine(" -> Complete parsing took: " + watch.ElapsedMilliseconds.ToString(NumberFormatInfo.InvariantInfo) + " ms");
                }
            }
            catch (ParserException ex)
            {
                if (parserTraceSwitch.TraceError)
                {
                    Trace.WriteLine("An error occurred parsing the given XML description file...");

                    // Stays null when the failure happens before any child node was visited, for
                    // example during schema validation.
                    if (lastGoodNode != null)
                    {
                        Trace.Write("at XML node: " + lastGoodNode.Name);
                        if (lastGoodNode.ParentNode != null)
                            Trace.Write(" under parent node: " + lastGoodNode.ParentNode.Name);
                        Trace.WriteLine(". Detailed description follows:");
                    }
                    Trace.WriteLine(ex.Message);
                    Trace.WriteLine("Program stack:");
                    Trace.WriteLine(ex.StackTrace);
                }
                // Rethrown after tracing, so the caller still receives the error.
                throw;
            }
        }
        #endregion

        /// <summary>
        /// XML Validator, creates a DOM tree and checks it against the schema.
        /// </summary>
        private XmlDocument ParseStep1(Stream alrovikFileStream)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                if (parserTraceSwitch.TraceInfo)
                    Trace.WriteLine("Executing Parser Step 1... reading XML DOM");

                // The schema is an embedded resource; if it is renamed or missing from the build,
                // every parse fails here.
                XmlSchema schema = XmlSchema.Read(Assembly.GetExecutingAssembly().GetManifestResourceStream("Alrovik.Parser.Schema.Format.xsd"), new ValidationEventHandler(settings_ValidationEventHandler));

                XmlReaderSettings settings = new XmlReaderSettings();

                // Warnings also reach the handler, and the handler throws, so a warning fails the
                // parse just as an error does.
                settings.ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings;
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.Add(schema);
                // This handler throws on the first event, so validation stops at the first problem
                // instead of collecting all of them.
                settings.ValidationEventHandler += new ValidationEventHandler(settings_ValidationEventHandler);

                // Create the XmlReader object with validator data
                XmlReader reader = XmlReader.Create(alrovikFileStream, settings);

                // read entire file and check every aspect of it w/ the validator object
                xmlDoc.Load(reader);
            }
            catch (XmlSchemaException ex)
            {
                // Schema and XML errors are converted so callers see a single exception type.
                throw new ParserException(ex.Message);
            }
            catch (XmlException ex)
            {
                throw new ParserException(ex.Message);
            }
            catch (FileNotFoundException ex)
            {
                throw new ParserException("Given ALROVIK XML file not found: " + ex.Message);
            }

            return (xmlDoc);
        }

        /// <summary>
        /// Parses all childs of the given xml node and fills appropriate fields
        /// in the parent objects. Creates missing objects.
        /// </summary>
        private void ParseStep2(XmlDocument xmlDoc)
        {
            if (parserTraceSwitch.TraceInfo)
                Trace.WriteLine("Executing Parser Step 2... creating objects and relationships");

            // Compared by local name, so a namespace prefix on the root does not matter.
            var root = xmlDoc.DocumentElement;
            if (ObjectModel.RootObject.Tag != root.LocalName)
                throw new ParserException("Unknown root object in ALROVIK xml document");
            
            // Parsed children are attached to the existing root object; the RootObject that the
            // factory could create for this tag is not used.
            ParseChildNodes(root, rootObject);
        }

        void ParseStep3()
        {
            if (parserTraceSwitch.TraceInfo)
                Trace.WriteLine("Executing Parser Step 3... resolving dependencies");

            // Runs only after the whole tree is built, so references may point to items that are
            // declared later in the file.
            resolveManager.Resolve();
        }

        void ParseChildNodes(XmlNode parentNode, IObjectRelation parentObj)
        {
            foreach(XmlNode node in parentNode.ChildNodes)
            {
                // Set before the factory call, so a failure on this node is traced under its own
                // name.
                lastGoodNode = node;
                // Whitespace, comments and unknown tags make the factory return null, and those
                // nodes are skipped together with their subtree.
                IObjectRelation objRel = ObjectFactory.CreateObject(node.LocalName);
                if (objRel != null)
                {
                    IObjectBase objBase = objRel as IObjectBase;
                    if (objBase != null)
                    {
                        IObjectBase objParent = parentObj as IObjectBase;

                        objRel.SetParent(objParent);

                        // iterate all attributes and set values
                        foreach(XmlAttribute atr in node.Attributes)
                        {
                            // Try to set the attribute value, some attributes need
                            // special treatment, as they hold references to other objects.
                            bool resolve = !objRel.SetAttribute(atr.Name, atr.Value);
                            // A false return means the value is a reference that is not available
                            // yet, so the attribute name and value are queued for phase 3.
                            if (resolve)
                            {
                                ResolveData data = new ResolveData();
                                data.currentObject = objBase;
                                data.currentValue = atr.Value;
								data.typeName = atr.Name;
								resolveManager.AddData(data);
                            }
                        }

                        // The node is added only after all of its attributes are set, because
                        // AddChild may compare it by name with its siblings.
                        if (!parentObj.AddChild(objBase))
                            throw new ParserException("A child element with the same name already exists in the current parent container!", objBase);

                        // Inner text is read as a decimal Int32 using invariant culture; for
                        // example "42" gives 42, while "0x2A" fails with a FormatException.
                        if (objRel.SupportsInnerValue)
                        {
                            try
                            {
                                NumberFormatInfo culture = NumberFormatInfo.InvariantInfo;
                                Int32 value = Convert.ToInt32(node.InnerText, culture);
                                objRel.SetValue(value);
                            }
                            catch (FormatException ex)
                            {
                                throw new ParserException(ex.Message + " Incorrect value is: " + node.InnerText, objBase);
                            }
                            catch (OverflowException ex)
                            {
                                throw new ParserException(ex.Message + " Incorrect value is: " + node.InnerText, objBase);
                            }
                        }

                        // Some objects ask for resolution even when their attribute is absent,
                        // such as deriving a default size; these requests carry an empty value.
                        string[] tags = objRel.GetAttributesToResolve();
                        if (tags != null)
                        {
                            foreach (string tag in tags)
                            {
                                ResolveData data = new ResolveData();
                                data.currentObject = objBase;
                                data.currentValue = "";
                                data.typeName = tag;
                                resolveManager.AddData(data);
                            }
                        }

                        // Recursion depth follows the XML nesting depth.
                        ParseChildNodes(node, objRel);
                    }
                }
            }
        }

        void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Throwing here aborts the Load call in progress; ParseStep1 does not catch
            // ParserException, so it passes straight through.
            throw new ParserException("Validation of XML file failed. " + e.Message);
        }
    }
}
