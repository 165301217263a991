/*
 * Starts the history viewer window with either no arguments or three strings taken from the
 * command line. When arguments exist, ParseRPSArguments fills the shared static map first, and
 * Main then reads all three keys from it for the form's constructor.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

using Ixdalin.HistoryViewer.Data;

namespace Ixdalin.HistoryViewer.UI
{
    public class Program
    {
        private const String BASE_DIRECTORY = "BASE_DIRECTORY";
        private const String XML_FILE = "XML_FILE";
        private const String LANGUAGE_ID = "LANGUAGE_ID";

        /// <summary>
        /// Filled only by ParseRPSArguments; stays null when Main starts without arguments.
        /// </summary>
        private static Dictionary<String, String> s_m_oRPS = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] sArgs)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (sArgs == null || sArgs.Length == 0)
            {
                Application.Run(new MainFormHistoryViewer());
            }
            else
            {
                ParseRPSArguments(sArgs);
                Application.Run(new MainFormHistoryViewer(s_m_oRPS[BASE_DIRECTORY], s_m_oRPS[XML_FILE], s_m_oRPS[LANGUAGE_ID]));
            }

        }

        private static void ParseRPSArguments(String[] sArgs)
        {
            s_m_oRPS = new Dictionary<String, String>();

            // Seeding every key with an empty string lets Main index all three without a
            // missing-key exception, even when only one argument is given.
            s_m_oRPS.Add(BASE_DIRECTORY, "");
            s_m_oRPS.Add(XML_FILE, "");
            s_m_oRPS.Add(LANGUAGE_ID, "");

            for (int iIndex = 0; iIndex < sArgs.Length; iIndex++)
            {
                String sArgument = sArgs[iIndex];

                if (iIndex == 0)
                {
                    // The first argument fills at most one path value: an existing directory goes
                    // to BASE_DIRECTORY, an existing file to XML_FILE, and anything else to
                    // neither.
                    if (Directory.Exists(sArgument))
                    {
                        s_m_oRPS[BASE_DIRECTORY] = sArgument;
                    }
                    else if (File.Exists(sArgument))
                    {
                        s_m_oRPS[XML_FILE] = sArgument;
                    }

                    continue;
                }

                // The second argument is stored as the language id unchecked, and any arguments
                // after it are ignored.
                if (iIndex == 1)
                {
                    s_m_oRPS[LANGUAGE_ID] = sArgument;
                    continue;
                }                
            }
        }        
    }
}
