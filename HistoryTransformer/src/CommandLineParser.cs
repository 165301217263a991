/*
 * Checks the command line and turns it into a list of export targets. The first two arguments must
 * name existing files. Each later argument is parsed as a hyphen-prefixed option name, a colon and
 * a file name. Init is the entry point: it fills the exportItems list through ParseExportArgument
 * and records the two file names for AlrovikFileName and BinFileName. Every failure is written
 * through Trace and signalled by a null result, and when no option is given a single console
 * target is added.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Globalization;


namespace HistoryTransformer
{

    sealed class CommandLineParser
    {
        // 2 = history description file + export file
        private const uint MINIMUM_NUMBER_ARGUMENTS = 2;
        /// <summary>
        /// Assigned only after both file existence checks in Init pass, so it stays null when Init
        /// returns early for too few arguments or a missing file.
        /// </summary>
        private string alrovikFileName;
        private string binFileName;

        /// <summary>
        /// Items accumulate across calls to Init because the list is never cleared; each successful
        /// call returns a fresh array copied from it.
        /// </summary>
        private readonly List<ExportItem> exportItems;



        /// <summary>
        /// Class constructor.
        /// </summary>
        public CommandLineParser()
        {
            exportItems = new List<ExportItem>();
        }

        /// <summary>
        /// Returns null for too few arguments, a missing file or a bad export option, and otherwise
        /// a non-empty array. Example: {"h.xml", "h.dat", "-XML:out.xml"} gives one XmlOutput item
        /// with file name "out.xml".
        /// </summary>
        public ExportItem[] Init(string[] args)
        {
            // With fewer than two arguments only the usage text is written; no error message is
            // traced.
            if (args.Length < MINIMUM_NUMBER_ARGUMENTS)
            {
                PrintHelp();
                return null;
            }

            // check history description file
            if (!File.Exists(args[0]))
            {
                if (Program.transformerTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Given ALROVIK description file does not exist: " + args[0]);
                }
                return null;
            }

            // check binary file
            if (!File.Exists(args[1]))
            {
                if (Program.transformerTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Given binary file does not exist: " + args[1]);
                }
                return null;
            }

            // Both names are stored before the export options are parsed, so they are set even
            // when a later option makes Init return null.
            alrovikFileName = args[0];
            binFileName = args[1];

            // check export arguments
            for (uint index = 2; index < args.Length; ++index)
            {
                if (!ParseExportArgument(args[index]))
                {
                    return null;
                }
            }

            // This default target is used when nothing follows the two file names; the console
            // exporter ignores the file name, which serves only as a label.
            if (exportItems.Count == 0)
            {
                exportItems.Add(new ExportItem(ExportItem.ExportType.ConsoleOutput, "Console.Output"));
            }

            return exportItems.ToArray();
        }



        /// <summary>
        /// Parses one option of the form -name:file. Example: "-Text:log.txt" has its colon at
        /// index 5, gives option "text" after lowercasing with the current culture, and gives file
        /// name "log.txt". Returns false for a missing hyphen, a missing colon, an empty file name
        /// or a name not in ExportItem.exportOptions.
        /// </summary>
        private bool ParseExportArgument(string argument)
        {
            // Check option delimiter
            if (argument[0] != '-')
            {
                if (Program.transformerTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Unknown export option! Each option must begin with a hyphen. (-xml:)");
                }
                return false;
            };

            // Check file name delimiter
            int delimiterIndex = argument.IndexOf(':');
            if (-1 == delimiterIndex)
            {
                if (Program.transformerTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Unknown export option! Each option must end with a colon. (-xml:)");
                };
                return false;
            };

            // Only the text before the first colon is the option name, so later colons stay in the
            // file name: "-xml:C:\out.xml" gives file "C:\out.xml".
            string exportOption = argument.Substring(1, delimiterIndex - 1);

            // convert to lower case string
            exportOption = exportOption.ToLower(System.Globalization.CultureInfo.CurrentCulture);

            // find option
            ExportItem exportItem = null;

            // Every table entry is checked rather than stopping at a match; exportItem stays null
            // only when no option name matched.
            foreach (ExportItem.Option option in ExportItem.exportOptions)
            {
                if (exportOption == option.name)
                {
                    // get file name
                    string exportFileName = argument.Remove(0, delimiterIndex + 1);
                    if (0 == exportFileName.Length)
                    {
                        if (Program.transformerTraceSwitch.TraceError)
                        {
                            Trace.WriteLine("No output file name specified for option: " + option.name);
                        }
                        return false;
                    }

                    // try to get exportItem
                    exportItem = new ExportItem(option.exportType, exportFileName);
                    exportItems.Add(exportItem);
                }
            }

            if (null == exportItem)
            {

                if (Program.transformerTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Unknown option specified: " + exportOption);
                }
                return false;
            }

            return true;
        }


        /// <summary>
        /// Output goes through Trace, so it appears only where a listener is attached, such as the
        /// console listener Program adds.
        /// </summary>
        private static void PrintHelp()
        {
            Trace.WriteLine("At least " + MINIMUM_NUMBER_ARGUMENTS.ToString(NumberFormatInfo.InvariantInfo) +
                            " arguments are required");
            Trace.WriteLine("Usage:");
            Trace.WriteLine("HistoryTransformer.exe history.xml history.dat [ExportTargets 0..n]");
            Trace.WriteLine("  history.xml - history data description file");
            Trace.WriteLine("  history.dat - history binary file");
            Trace.WriteLine("  [ExportTargets] - specifies export targets which can be:");
            Trace.WriteLine("  -xml:output.xml    - export to XML to file output.xml");
            Trace.WriteLine("  -text:output.txt  - export to a text file output.txt");
        }


        public string AlrovikFileName
        {
            get
            {
                return alrovikFileName;
            }
        }

        public string BinFileName
        {
            get
            {
                return binFileName;
            }
        }
    }   // CommandLineParser
}    // namespace HistoryTransformer
