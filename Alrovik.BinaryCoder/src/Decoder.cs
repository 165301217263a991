using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Diagnostics;

using Alrovik.Parser.ObjectModel;
using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.BinaryCoder
{
    /** The decoder tool
    * Parses given ALROVIK file, decodes the content of given bin file
    * into a tree of DataElements
    */
    public sealed class Decoder: IDisposable
    {
        #region Static fields

        /// <summary>
        /// The switch for controling the tracing output of the decoder.
        /// </summary>
#if TRACE
        private static readonly TraceSwitch decoderTraceSwitch =
            new TraceSwitch("Decoder", "Tracing of binary decoder");
#endif

        #endregion Static fields


        #region Instance fields

        /// <summary>
        /// The binary stream to be processed.
        /// </summary>
        private readonly BinaryStream stream = new BinaryStream();

        private readonly Dictionary<IElement, IDataNode> elementTable =
            new Dictionary<IElement, IDataNode>();

        private IElement lastGoodElement = null;

        /// <summary>
        /// Number of bits available in the binary stream, or -1 if unknown.
        /// </summary>
        private long availableBits = -1;
        
        #endregion Instance fields


        /// <summary>
        /// Constructor.
        /// </summary>
        public Decoder()
		{
		}

        /// <summary>
        /// Decodes given binary ALROVIK file, using description file name and creating
        /// a tree of data element connected to root node.
        /// </summary>
        /// <param name="alrovikFileName">The name of the ALROVIK file.</param>
        /// <param name="binFileName">The name of the binary file.</param>
        /// <param name="moduleName">Name of the module.</param>
        /// <param name="mainData">Name f the main data of the module.</param>
        /// <param name="continueOnEOF">if set to <c>true</c> [continue on eof].</param>
        /// <returns></returns>
        public IDataContainer Decode(string alrovikFileName,
            string binFileName, 
            string moduleName, 
            string mainData,
            bool continueOnEOF)
        {
            if (!File.Exists(alrovikFileName))
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Given ALROVIK file name does not exist");
                }
#endif
                return null;
            }

            if (!File.Exists(binFileName))
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Given bin file name does not exist");
                }
#endif
                return null;
            }

            FileStream alrovikStream = null;
            FileStream binStream = null;

            IDataContainer decodeResult = null;

            try
            {
                alrovikStream = new FileStream(alrovikFileName, FileMode.Open, FileAccess.Read);
#if TRACE
                if (decoderTraceSwitch.TraceInfo)
                {
                    Trace.WriteLine("Parsing description file: " + Path.GetFullPath(alrovikFileName));
                }
#endif

                binStream = new FileStream(binFileName, FileMode.Open, FileAccess.Read);

                decodeResult = Decode(alrovikStream, binStream, moduleName, mainData, continueOnEOF);
            }
            catch (System.UnauthorizedAccessException e)
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Caught UnauthorizedAccessException:");
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine(e.StackTrace);
                }
#endif
                return null;
            }
            catch (System.Security.SecurityException e)
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Caught SecurityException:");
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine(e.StackTrace);
                }
#endif
                return null;
            }
            catch (ArgumentException e)
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Caught ArgumentException:");
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine(e.StackTrace);
                }
#endif
                return null;
            }
            catch (System.IO.IOException e)
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Caught IOException:");
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine(e.StackTrace);
                }
#endif
                return null;
            }
            finally
            {
                if (alrovikStream != null) alrovikStream.Close();
                if (binStream != null) binStream.Close();
            }

            return decodeResult;
        }

        /// <summary>
        /// Decodes the specified ALROVIK file stream.
        /// </summary>
        /// <param name="alrovikFileStream">The ALROVIK file stream.</param>
        /// <param name="binFileStream">The bin file stream.</param>
        /// <param name="moduleName">Name of the module.</param>
        /// <param name="mainData">The main data.</param>
        /// <param name="continueOnEOF">if set to <c>true</c> [continue on eof].</param>
        /// <returns></returns>
        public IDataContainer Decode(System.IO.Stream alrovikFileStream, 
            System.IO.Stream binFileStream, 
            string moduleName,
            string mainData, 
            bool continueOnEOF)
        {
            Parser.SNParser sn_parser = new Parser.SNParser();
            
            Stopwatch timer;
            IRootObject rootObject;
            
            IModule module;
            ISequence topLevelSequence;

            try
            {
                sn_parser.ParseFromStream(alrovikFileStream);
            }
            catch (Parser.ParserException e)
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Parsing of ALROVIK file failed: ");
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine("Program stack:");
                    Trace.WriteLine(e.StackTrace);
                }
#endif
                return null;
            }

            timer = Stopwatch.StartNew();

            this.availableBits = (binFileStream != null && binFileStream.CanSeek)
                ? Math.Max(0L, binFileStream.Length - binFileStream.Position) * 8
                : -1;

            if (!this.stream.Init(binFileStream))
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Initializing binary stream failed");
                }
#endif
                return null;
            }

            rootObject = sn_parser.RootObject;

            module = rootObject.GetModule(moduleName);

            // Try fallback with standard lookup if the requested module cannot be found.
            if (module == null)
            {
#if TRACE
                if (decoderTraceSwitch.TraceWarning)
                {
                    Trace.WriteLine("Requested module with name: " + moduleName +
                        " does not exist in the description file. Trying fallback to first available module.");
                }
#endif  
                module = rootObject.GetModules()[0];

                if (module == null)
                {
#if TRACE
                    if (decoderTraceSwitch.TraceError)
                    {
                        Trace.WriteLine("No valid module found in description file");
                    }
#endif
                    return null;
                }

#if TRACE
                if (decoderTraceSwitch.TraceWarning)
                {
                    Trace.WriteLine("Using fallback module with name: " + module.Name);
                }
#endif
            }

            topLevelSequence = module.GetSequence(mainData);

            if (topLevelSequence == null)
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("No main sequence with given name exists");
                }
#endif
                return null;
            }

#if TRACE
            if (decoderTraceSwitch.TraceInfo)
            {
                Trace.WriteLine("Starting decoding...");
            }
#endif

            DataContainer nodeTree = new DataContainer(mainData);

            try
            {
                CreateChilds(nodeTree, topLevelSequence);    
            }
            catch (ArgumentException e)
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("An error occured decoding binary data...");
                    if (this.lastGoodElement != null)
                    {
                        Trace.WriteLine("... while decoding element: " +
                            this.lastGoodElement.Name + " in: " +
                            this.lastGoodElement.Parent.Name);
                    }
                    Trace.WriteLine("Reason: An Argument exception was thrown:");
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine(e.StackTrace);
                }
#endif
                return null;
            }
            catch (BinaryDataAccessException e)
            {
#if TRACE

                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("An error occured decoding binary data...");
                    if (this.lastGoodElement != null)
                    {
                        Trace.WriteLine("... while decoding element: " +
                            this.lastGoodElement.Name + " in: " +
                            this.lastGoodElement.Parent.Name);
                    }
                    Trace.WriteLine("Reason: A Binary Data Access exception was thrown.");
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine(e.StackTrace);
                }
#endif
                return null;
            }
            catch (DataDecodeException e)
            {
#if TRACE
                if (decoderTraceSwitch.TraceError)
                {
                    Trace.WriteLine("An error occured decoding binary data...");
                    if (this.lastGoodElement != null)
                    {
                        Trace.WriteLine("... while decoding element: " +
                            this.lastGoodElement.Name + " in: " +
                            this.lastGoodElement.Parent.Name);
                    }
                    Trace.WriteLine("Reason: A Data decode exception was thrown.");
                    Trace.WriteLine(e.Message);
                    Trace.WriteLine(e.StackTrace);
                }
#endif
                return null;
            }
            catch (UnexpectedEndOfDataException e)
            {
                if (continueOnEOF)
                {
#if TRACE
                    if (decoderTraceSwitch.TraceWarning)
                    {
                        Trace.WriteLine("Warning:");
                        if (this.lastGoodElement != null)
                        {
                            Trace.WriteLine("... while decoding element: " +
                                this.lastGoodElement.Name + " in: " +
                                this.lastGoodElement.Parent.Name);
                        }
                        Trace.WriteLine("Reason: Unexpected end of binary data reached.");
                        Trace.WriteLine(e.Message);
                    }
#endif
                }
                else
                {
#if TRACE
                    if (decoderTraceSwitch.TraceError)
                    {
                        Trace.WriteLine("An error occured decoding binary data...");
                        if (this.lastGoodElement != null)
                        {
                            Trace.WriteLine("... while decoding element: " +
                                this.lastGoodElement.Name + " in: " +
                                this.lastGoodElement.Parent.Name);
                        }
                        Trace.WriteLine("Reason: Unexpected end of binary data reached.");
                        Trace.WriteLine(e.Message);
                        Trace.WriteLine(e.StackTrace);
                    }
#endif
                    return null;
                }
            }

            this.stream.Close();

            timer.Stop();

#if TRACE
            if (decoderTraceSwitch.TraceVerbose)
            {
                Trace.WriteLine(" -> Complete decoding took: " +
                    timer.ElapsedMilliseconds.ToString(CultureInfo.InvariantCulture) + " ms");
            }
#endif

            return (IDataContainer)nodeTree;
        }

        /// <summary>
        /// Creates the childs.
        /// </summary>
        /// <param name="parentContainer">The parent container.</param>
        /// <param name="parentSequence">The parent sequence.</param>
        private void CreateChilds(DataContainer parentContainer, ISequence parentSequence)
        {
            IElement[] parentElements = parentSequence.GetElements();
            foreach (IElement element in parentElements)
            {
                if (element.Type is IChoice)
                {
                    IDataNode parentValueElement = null;
           
                    IElement value =
                        element.Dependency;

                    if (value != null)
                    {
                        elementTable.TryGetValue(value, out parentValueElement);
                    }

                    if (parentValueElement != null)
                    {
                        string valueStr = parentValueElement.ValueAsString;

                        IElement innerElement =
                            GetInnerElement(element.Type as IChoice, valueStr);

                        if (innerElement != null)
                        {
                            CreateElement(parentContainer, innerElement);
                        }
                        else
                        {
                            throw new DataDecodeException("Could not find referenced inner element of a choice");
                        }
                    }
                    else
                    {
                        throw new DataDecodeException("Data node for a depended element is not available");
                    }
                }
                else
                {
                    CreateElement(parentContainer, element);   
                }
            }
        }

        /// <summary>
        /// Creates the element.
        /// </summary>
        /// <param name="parentContainer">The parent container.</param>
        /// <param name="element">The element.</param>
        private void CreateElement(DataContainer parentContainer, IElement element)
        {
            lastGoodElement = element;

            int numSeqElements = 1;
            IDataNode value = null;
            IElement valueDependency =
                element.Dependency;

            if (valueDependency != null)
            {
                elementTable.TryGetValue(valueDependency, out value);

                if (value != null)
                {
                    NumberFormatInfo formatInfo = NumberFormatInfo.InvariantInfo;
                    numSeqElements = Convert.ToInt32(value.ValueAsString, formatInfo);
                }
                else
                {
                    throw new DataDecodeException("Data node for a depended element is not available");
                }
            }

            if (value == null && element.Count != 0)
            {
                numSeqElements = (int)element.Count;
            }

            if (numSeqElements < 0)
            {
                throw new DataDecodeException("Element count must not be negative");
            }

            IDataNode newDataElement = null;
            ISequence sequence = element.Type as ISequence;
            if (sequence != null) // Is a sequence
            {
                numSeqElements = LimitToAvailableData(numSeqElements, 1);
                for (uint i = 0; i < numSeqElements; ++i)
                {
                    newDataElement = new DataContainer(sequence.Name);

                    parentContainer.Add(newDataElement);
                    elementTable[element] = newDataElement;
                    CreateChilds(newDataElement as DataContainer, sequence);
                }
                return;
            }

            numSeqElements = LimitToAvailableData(numSeqElements, element.Size);
                
            IEnumeration enumeration = element.Type as IEnumeration;
            if (enumeration != null)
            {
                newDataElement = GetDataElement(BaseTypeE.SignedType, element.Size, 
                    numSeqElements, element.Name, enumeration, 0);
            }
            else
            {
                IBaseType baseType = element.Type as IBaseType;
                if (baseType != null) // is basetype
                {
                    ushort codePage = 0;
                    if (baseType.Type == BaseTypeE.String)
                    {
                        codePage = GetCodePage(element);
                    }
                    newDataElement =
                        GetDataElement(baseType.Type, element.Size, 
                        numSeqElements, element.Name, baseType, codePage);
                }
            }

            if (newDataElement != null)
            {
                elementTable[element] = newDataElement;
                parentContainer.Add(newDataElement);
            }
            else
            {
                throw new DataDecodeException("Failed to create new data node");
            }
        }

        /// <summary>
        /// Gets the data element.
        /// </summary>
        /// <param name="baseTypeE">The base type E.</param>
        /// <param name="size">The size.</param>
        /// <param name="numberOfElements">The number of elements.</param>
        /// <param name="name">The name.</param>
        /// <param name="alrovikElement">The ALROVIK element.</param>
        /// <param name="codePage">The code page.</param>
        /// <returns></returns>
        private IDataNode GetDataElement(BaseTypeE baseTypeE, uint size, 
            int numberOfElements, string name, IObjectBase alrovikElement,
            ushort codePage)
        {
            IDataNode dataElement = null;

            int sizeInBytes = (int)size / 8 ;

            // check if bit parsing is needed or byte parsing is enough
            if (size % 8 != 0 || (sizeInBytes % 2 != 0 && sizeInBytes != 1))
            {
                if (numberOfElements == 1)
                {
                    int data = 0;
                    this.stream.ReadBits(ref data, (byte)size);
                    dataElement = new DataElement<int>(name,data, alrovikElement);
                }
                else
                {
                    int[] data = new int[numberOfElements];
                    this.stream.ReadBitsArray(ref data, (byte)size, numberOfElements);
                    dataElement = new DataElement<int[]>(name, data, alrovikElement);
                }
            }
            else // do byte parsing
            {
                if (numberOfElements == 1)
                {
                    if (sizeInBytes == 1)
                    {
                        if (baseTypeE == BaseTypeE.String)
                        {
                            string data = "";
                            this.stream.ReadString(ref data, numberOfElements, codePage);
                            dataElement = new DataElement<string>(name, data, alrovikElement);
                        }
                        else
                        {
                            byte data = 0;
                            this.stream.ReadByte(ref data);
                            dataElement = new DataElement<byte>(name, data, alrovikElement);
                        }
                    }
                    else if (baseTypeE == BaseTypeE.SignedType)
                    {
                        if (2 == sizeInBytes)
                        {
                            short data = 0;
                            this.stream.ReadInt16(ref data);
                            dataElement = new DataElement<short>(name, data, alrovikElement);
                        }
                        else if (4 == sizeInBytes)
                        {
                            int data = 0;
                            this.stream.ReadInt32(ref data);
                            dataElement = new DataElement<int>(name, data, alrovikElement);
                        }
                    }
                    else if (baseTypeE == BaseTypeE.UnsignedType)
                    {
                        if (2 == sizeInBytes)
                        {
                            ushort data = 0;
                            this.stream.ReadUInt16(ref data);
                            dataElement = new DataElement<ushort>(name, data, alrovikElement);
                        }
                        else if (4 == sizeInBytes)
                        {
                            uint data = 0;
                            this.stream.ReadUInt32(ref data);
                            dataElement = new DataElement<uint>(name, data, alrovikElement);
                        }
                    }
                }
                else
                {
                    if (sizeInBytes == 1)
                    {
                        if (baseTypeE == BaseTypeE.String)
                        {
                            string data = "";
                            this.stream.ReadString(ref data, numberOfElements, codePage);
                            dataElement = new DataElement<string>(name, data, alrovikElement);
                        }
                        else
                        {                     
                            byte[] data = new byte[numberOfElements];
                            this.stream.ReadBytes(ref data, numberOfElements);
                            dataElement = new DataElement<byte[]>(name, data, alrovikElement);
                        }
                    }
                    else if (baseTypeE == BaseTypeE.SignedType)
                    {
                        if (2 == sizeInBytes)
                        {
                            short[] data = new short[numberOfElements];
                            this.stream.ReadInt16Array(ref data, numberOfElements);
                            dataElement = new DataElement<short[]>(name, data, alrovikElement);
                        }
                        else if (4 == sizeInBytes)
                        {
                            int[] data = new int[numberOfElements];
                            this.stream.ReadInt32Array(ref data, numberOfElements);
                            dataElement = new DataElement<int[]>(name, data, alrovikElement);
                        }
                    }
                    else
                    {
                        if (2 == sizeInBytes)
                        {
                            ushort[] data = new ushort[numberOfElements];
                            this.stream.ReadUInt16Array(ref data, numberOfElements);
                            dataElement = new DataElement<ushort[]>(name, data, alrovikElement);
                        }
                        else if (4 == sizeInBytes)
                        {
                            uint[] data = new uint[numberOfElements];
                            this.stream.ReadUInt32Array(ref data, numberOfElements);
                            dataElement = new DataElement<uint[]>(name, data, alrovikElement);
                        }
                    }
                }
            }
            return dataElement;
        }

        /// <summary>
        /// Limits an element count to one more than the binary data can hold,
        /// so that reading past the data still ends with an end of data condition.
        /// </summary>
        /// <param name="count">The requested number of elements.</param>
        /// <param name="bitsPerElement">The minimum number of bits per element.</param>
        /// <returns></returns>
        private int LimitToAvailableData(int count, uint bitsPerElement)
        {
            if (this.availableBits < 0 || bitsPerElement == 0)
            {
                return count;
            }

            long maxCount = this.availableBits / bitsPerElement + 1;
            return count > maxCount ? (int)maxCount : count;
        }

        /// <summary>
        /// Gets the code page.
        /// </summary>
        /// <param name="alrovikElement">The ALROVIK element.</param>
        /// <returns></returns>
        private ushort GetCodePage(IObjectBase alrovikElement)
        {
            ushort codePage = 0;
            IElement element = alrovikElement as IElement;
            if (element != null)
            {
                if (element.CodePageDependency != null)
                {
                    IDataNode codePageNode;
                    if (!elementTable.TryGetValue(element.CodePageDependency, out codePageNode))
                    {
                        throw new DataDecodeException("Data node for a depended element is not available");
                    }
                    codePage = Convert.ToUInt16(
                        codePageNode.ValueAsString,
                        NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    codePage = element.CodePage;
                }

                // change to MS codepage numbering
                if (codePage != 0)
                {
                   codePage += element.CodePageOffset;
                }
            }
            return codePage;
        }

        /// <summary>
        /// Gets the inner element.
        /// </summary>
        /// <param name="iChoice">The i choice.</param>
        /// <param name="valueStr">The value string.</param>
        /// <returns></returns>
        private static IElement GetInnerElement(IChoice iChoice, string valueStr)
        {

            if (iChoice != null)
            {
                IElement[] innerElements = iChoice.GetElements();

                for (int i = 0; i < innerElements.Length; ++i)
                {
                    if (innerElements[i].ChoiceTag == valueStr)
                    {
                        return innerElements[i];
                    }
                }
            }

            return null;
        }
        #region IDisposable Members

        /// <summary>
        /// Disposes the resource.
        /// </summary>
        public void Dispose()
        {
            stream.Dispose();
        }

        #endregion
    }
}
