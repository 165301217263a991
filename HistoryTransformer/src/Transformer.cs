/*
 * Checks that the binary file starts with the expected history ID and reads the version word that
 * follows it. It then has the Decoder build a data tree from the description file, the binary file
 * and that version, and passes the tree to each requested exporter in turn. The Decoder is created
 * with the object and released by Dispose, which Program calls after Start. A false result means
 * the header did not match or at least one exporter reported failure; a null tree raises
 * TransformerException.
 */
using System;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using Alrovik.BinaryCoder;


namespace HistoryTransformer
{
    sealed class Transformer : IDisposable
    {
        private readonly Decoder decoder;
        /// <summary>
        /// Expected value of the first four bytes of the binary file, read big-endian.
        /// </summary>
        private const uint historyID = 0xF207A1BC;

        public const string rootElement = "History";

        public Transformer()
        {
            decoder = new Decoder();
        }


        /// <summary>
        /// A failed export does not stop the loop; retVal only records it, so the result is false
        /// if one or more exporters returned false.
        /// </summary>
        public bool Start(string alrovikFileName, string binFileName, ExportItem[] exportItems)
        {
            bool retVal = true;
            string version64 = "";

            if (Program.transformerTraceSwitch.TraceInfo)
            {
                Trace.WriteLine("Accessing binary file: " + Path.GetFullPath(binFileName));
            }

            // The stream is used only for the eight-byte header and is closed before the file name
            // is handed to the decoder; a missing or locked file throws here.
            FileStream fileInfo = new FileStream(binFileName, FileMode.Open, FileAccess.Read);

            if (null != fileInfo)
            {
                uint historyVersion = 0;
                retVal = IsValidHistoryBinary(fileInfo, ref historyVersion);
                fileInfo.Close();

                if (retVal)
                {
                    // The version is formatted as eight upper-case hex digits for the decoder:
                    // version bytes 00 00 01 2A give 0x0000012A and "0000012A".
                    version64 = historyVersion.ToString("X8", 
                                                        NumberFormatInfo.InvariantInfo);
                    if (Program.transformerTraceSwitch.TraceInfo)
                    {
                        Trace.WriteLine("Required history version according to binary file is: "
                                        + version64);
                    }
                }
                else
                {
                    if (Program.transformerTraceSwitch.TraceError)
                    {
                        Trace.WriteLine("Given binary file is not a valid history file!");
                    }
                    return false;
                }
            }
            else
            {
                throw new TransformerException("Error reading id or version number from " +
                                               "binary file.");
            }

            // create XML
            IDataContainer rootContainer = decoder.Decode(alrovikFileName,
                                                          binFileName,
                                                          version64,
                                                          rootElement,
                                                          true);
            // A null tree is raised as an exception rather than returned as false, so Program maps
            // it to exit code -3.
            if (rootContainer == null)
            {
                throw new TransformerException("Decoding failed. Root container " +
                                               "element is a null reference");
            }


            // Every exporter receives the same root container and creates its own output.
            foreach (ExportItem exportItem in exportItems)
            {
                IHistoryExport exportType = null;

                switch (exportItem.Type)
                {
                    case ExportItem.ExportType.ConsoleOutput:
                        exportType = new ConsoleExport();
                        break;
                    case ExportItem.ExportType.TextOutput:
                        exportType = new TextExport(exportItem.FileName);
                        break;
                    case ExportItem.ExportType.XmlOutput:
                        exportType = new XmlExport(exportItem.FileName);
                        break;
                    // Unrecognised types fall back to console output.
                    default:
                        exportType = new ConsoleExport();
                        break;
                }
                if (null != exportType)
                {
                    if (Program.transformerTraceSwitch.TraceInfo)
                    {
                        // For the default console item this prints the working directory joined
                        // with the label "Console.Output".
                        Trace.WriteLine("Starting " + exportItem.TypeName + " export to " + 
                                        Path.GetFullPath(exportItem.FileName));
                    }

                    // measure time; do not include the above initialization
                    Stopwatch sw = Stopwatch.StartNew();   // Create and Start a timer

                    // Exceptions from an exporter are not caught here; they end the loop and reach
                    // Program.
                    bool exportResult = exportType.Export(rootContainer);

                    // measure time 
                    sw.Stop();

                    if (Program.transformerTraceSwitch.TraceVerbose)
                    {
                        Trace.WriteLine(" -> Export took: " 
                                        + sw.ElapsedMilliseconds.ToString(NumberFormatInfo.InvariantInfo) 
                                        + " ms");
                    }

                    if (!exportResult)
                    {
                        retVal = exportResult;
                        if (Program.transformerTraceSwitch.TraceError)
                        {
                            Trace.WriteLine("Export failed for: " + exportType.Name);
                        }
                    }
                    else
                    {
                        if (Program.transformerTraceSwitch.TraceInfo)
                        {
                            Trace.WriteLine(" -> Export of " + exportType.TotalNumber.ToString
                            (NumberFormatInfo.InvariantInfo)
                                            + " entries successful");
                        }
                    }
                }
            }
            return retVal;
        }



        /// <summary>
        /// Reads four ID bytes and then four version bytes, each combined big-endian. Bytes F2 07
        /// A1 BC match historyID, and version bytes 00 01 00 02 give 0x00010002. The buffers start
        /// zeroed, so bytes that a short read does not supply count as zero. On a mismatch
        /// historyVersion is set to 0.
        /// </summary>
        internal static bool IsValidHistoryBinary(Stream stream, ref uint historyVersion)
        {
            byte[] idArray = new byte[4];
            byte[] verArray = new byte[4];

            int readBytes = stream.Read(idArray, 0, 4);

            if (-1 != readBytes)
            {
                // successfull read of 4 bytes of id
                // try to read version information only when id was wokring
                readBytes = stream.Read(verArray, 0, 4);
            }

            uint id = ((uint)idArray[0] << 24) + ((uint)idArray[1] << 16) +
                      ((uint)idArray[2] << 8) + (uint)idArray[3];

            if ( id == HistoryTransformer.Transformer.historyID )
            {
                historyVersion = ((uint)verArray[0] << 24);
                historyVersion += ((uint)verArray[1] << 16);
                historyVersion += ((uint)verArray[2] << 8);
                historyVersion += (uint)verArray[3];
                return true;
            }
            historyVersion = 0;
            return false;
        }

        #region IDisposable Members

        /// <summary>
        /// Releases the decoder created in the constructor.
        /// </summary>
        public void Dispose()
        {
            decoder.Dispose();
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
