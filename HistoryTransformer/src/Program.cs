/*
 * Runs the tool. Main first demands full security permission and returns -5 if that is refused;
 * Run then sets up tracing, parses the command line, drives the Transformer and maps each outcome
 * to an exit code. The exit codes are 0 for success, -1 for bad arguments, -2 when Start returns
 * false, -3 for a TransformerException and -4 for any other exception. The static trace switch is
 * read by every class and gates their diagnostic output.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics;
using System.Globalization;


namespace HistoryTransformer
{

    sealed class Program
    {
        /// <summary>
        /// Its level comes from application configuration when a switch named Transformer is
        /// defined there; Run raises it to Error only when no other listener is configured.
        /// </summary>
        public static TraceSwitch transformerTraceSwitch =
            new TraceSwitch("Transformer", "Enables tracing for the Transformer");

        /// <summary>
        /// Main entry point for HistoryTransformer.
        /// </summary>
        /// <param name="args"> Command line parameters</param>
        /// <returns> >= 0 means no error, < 0 means error</returns>
        static int Main(string[] args)
        {
            // check for insufficient security permissions due to run from network share
            try
            {
                // for simplicity we demand every security permission
                CodeAccessPermission permission = new SecurityPermission(SecurityPermissionFlag.AllFlags);
                DemandPermission(ref permission);
            }
            catch (System.Security.SecurityException)
            {
                System.Console.WriteLine("Start of HistoryTransformer failed due to insufficient " +
                                    "security permissions!\nThis can happen if you run the " +
                                    "application from a network share!");
                return -5;
            }
            return Run(args);
        }


        static int Run(string[] args)
        {
            Transformer transformer = null;
            try
            {
                // If no listener is left once the default one is removed, none was configured, so
                // console output at Error level is set up. Configured listeners keep the
                // configured switch level.
                Trace.Listeners.Remove("Default");
                if (Trace.Listeners.Count == 0)
                {
                    transformerTraceSwitch.Level = TraceLevel.Error;
                    Trace.Listeners.Add(new ConsoleTraceListener());
                }
                // Logs exceptions that escape to the runtime, such as ones raised on other
                // threads; exceptions on this thread are caught below.
                AppDomain.CurrentDomain.UnhandledException +=
                    new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                CommandLineParser cmdLine = new CommandLineParser();
                ExportItem[] exportItems = cmdLine.Init(args);
                if (null == exportItems)
                {
                    // The parser has already traced the reason for the failure.
                    return -1;
                }

                // measure time; do not include the above initialization
                Stopwatch sw = Stopwatch.StartNew();   // Create and Start a timer

                // The stopwatch started just above excludes argument parsing, so the reported time
                // covers header checking, decoding and export.
                transformer = new Transformer();
                if (!transformer.Start(cmdLine.AlrovikFileName, cmdLine.BinFileName, exportItems))
                {
                    return -2;
                }

                // measure time
                sw.Stop();
                // we made it
                if (transformerTraceSwitch.TraceInfo)
                {
                    Trace.WriteLine("");
                    Trace.WriteLine("Transformation process finished successfully.");
                }
                if (transformerTraceSwitch.TraceVerbose)
                {
                    Trace.WriteLine("Overall processing time: "
                                    + sw.ElapsedMilliseconds.ToString(NumberFormatInfo.InvariantInfo) + " ms");
                }
            }
            catch (TransformerException ex)
            {
                Trace.WriteLine("Transformation failed.");
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
                return -3;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Caught unhandled exception in Transformer module!");
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
                return -4;
            }
            finally
            {
                // Releases the decoder on every path once the Transformer exists, including the -2
                // return and both catch blocks.
                if (null != transformer)
                {
                    transformer.Dispose();
                }
            }
            return 0;
        }

        /// <summary>
        /// Demand checks the callers on the stack and throws SecurityException when one lacks the
        /// permission, which Main turns into exit code -5.
        /// </summary>
        static void DemandPermission(ref CodeAccessPermission permission)
        {
            permission.Demand();
        }

        private static void CurrentDomain_UnhandledException(object sender,
            UnhandledExceptionEventArgs e)
        {
            Trace.WriteLine("Caught unhandled exception in Transformer module!");
            Trace.WriteLine(e.ExceptionObject.ToString());
        }

    }   // Program
}   // namespace HistoryTransformer
