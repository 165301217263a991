/*
 * Writes a tab-separated text table with one line per Entry container, built from a fixed set of
 * leaf fields: entry number, time, type, logical address and text. Export creates the file, writes
 * a header and walks the tree through WriteContainer. Leaf values are kept in instance fields as
 * they are visited and combined into a line when the Entry container holding them has been fully
 * walked. Because these fields persist, a field missing from one entry keeps the previous entry's
 * value, except the address and the admin and report flags, which are reset after each line.
 */
using System;
using System.IO;
using System.Globalization;
using Alrovik.BinaryCoder;


namespace HistoryTransformer
{
    sealed class TextExport : IHistoryExport
    {
        static readonly string stEventTypeString = "eventType";
        static readonly string stAdminTypeString = "adminType";
        static readonly string stReportActionString = "reportAction";
        static readonly string stEntryNumberString = "entryNumber";
        static readonly string stTimeString = "time";
        static readonly string stSITypeString = "siType";
        static readonly string stPanelIDString = "panelID";
        static readonly string stNetIDString = "netID";
        static readonly string stSINumberString = "siNumber";
        static readonly string stSUSubNumberString = "siSubNumber";
        static readonly string stTextString = "text";
        static readonly string stLogicalAddressString = "LogicalAddress";

        /// <summary>
        /// Only leaves with these eleven names are used, and inside a LogicalAddress container only
        /// these names feed the address column; siType is used only there.
        /// </summary>
        static readonly string[] elementToShow =
        {
            stEventTypeString,
            stAdminTypeString,
            stReportActionString,
            stEntryNumberString,
            stTimeString,
            stSITypeString,
            stPanelIDString,
            stNetIDString,
            stSINumberString,
            stSUSubNumberString,
            stTextString
        };

        public TextExport(string fileName)
        {
            outputFileName = fileName;
        }


        /// <summary>
        /// The file is created or overwritten by the StreamWriter and closed once WriteContainer
        /// returns normally; errors surface as exceptions rather than a false result.
        /// </summary>
        public bool Export(IDataContainer dataContainer)
        {
            writer = new StreamWriter(outputFileName);
            writer.WriteLine("Entry Number\tTime\t\t\tEvent Type\tLogical Address\t\tShort Text");
            writer.WriteLine("----------------------------------------------------------------------------------------------------------");
            string indent = "";
            WriteContainer(dataContainer, ref indent);
            writer.Close();
            return true;
        }


        /// <summary>
        /// The line parameter is passed by ref through the recursion, but it is rebuilt from the
        /// fields at the end of each Entry, so its incoming value is never read.
        /// </summary>
        private void WriteContainer(IDataContainer dataContainer, ref string line)
        {
            // loop through all leaves
            foreach (IDataNode node in dataContainer.GetNodes())
            {
                IDataContainer container = node as IDataContainer;
                if (null != container)
                {
                    // container
                    WriteContainer(container, ref line);
                }
                else
                {
                    // put together logical address string
                    // single element
                    if (IsValidElement(node.Name))
                    {
                        // Each listed leaf under a LogicalAddress container is appended followed
                        // by a hyphen, except siSubNumber, which ends the column with a tab.
                        // Example: panelID 1, netID 2, siNumber 3, siSubNumber 4 in that order
                        // give "1-2-3-4\t".
                        if (dataContainer.Name == stLogicalAddressString)
                        {
                            logicalAddressString += node.ReadableString;
                            if (node.Name != stSUSubNumberString)
                            {
                                logicalAddressString += '-';
                            }
                            else
                            {
                                logicalAddressString += '\t';
                            }
                        }
                        else if (node.Name == stEventTypeString)
                        {
                            eventTypeString = node.ReadableString;
                        }
                        else if (node.Name == stAdminTypeString)
                        {
                            adminTypeString = node.ReadableString;
                            adminTypePresent = true;
                        }
                        else if (node.Name == stReportActionString)
                        {
                            reportActionString = node.ReadableString;
                            reportActionPresent = true;
                        }
                        else if (node.Name == stTimeString)
                        {
                            // The value is read as seconds since the Unix epoch and shown in local
                            // time; 3600 becomes one hour past the epoch before zone conversion.
                            // Text that is not a number throws FormatException, and a value
                            // outside Int32 throws OverflowException.
                            int lt = Convert.ToInt32(node.ValueAsString,
                                                     NumberFormatInfo.InvariantInfo);
                            DateTime unixstart = new DateTime(1970, 1, 1);
                            DateTime unixlocal = unixstart.AddSeconds(lt);
                            unixlocal = unixlocal.ToLocalTime();
                            timeString = unixlocal.ToString(NumberFormatInfo.InvariantInfo) + '\t';
                        }
                        else if (node.Name == stTextString)
                        {
                            textString = node.ReadableString;
                        }
                        else if (node.Name == stEntryNumberString)
                        {
                            entryNumberString = node.ReadableString;
                        }
                    }
                }
            }

            // mark line as written
            if (entryContainerElement == dataContainer.Name)
            {
                // This runs after all of the Entry's children have been visited, so the fields
                // hold that entry's values.
                line = entryNumberString + "\t\t";
                line += (timeString);
                // The type column prefers adminType, then reportAction, then eventType, depending
                // on which of them appeared in this entry.
                if (adminTypePresent)
                {
                    line += adminTypeString + '\t';
                }
                else if (reportActionPresent)
                {
                    line += reportActionString + '\t';
                }
                else
                {
                    line += eventTypeString + '\t';
                }
                line += (logicalAddressString);
                line += (textString);
                // Every Entry container is counted, whatever leaves it held.
                ++totalNumber;
                if (line.Length != 0)
                {
                    writer.WriteLine(line);
                }

                // The address is built with +=, so clearing it keeps the next entry's address from
                // being appended to this one.
                logicalAddressString = "";
                adminTypePresent = false;
                reportActionPresent = false;
                line = "";
            }
        }

        /// <summary>
        /// Exact, case-sensitive linear search over the allowed names.
        /// </summary>
        private static bool IsValidElement(string elementString)
        {
            // check if element is excluded element
            foreach (string str in elementToShow)
            {
                if (str == elementString)
                {
                    return true;
                }
            }
            return false;
        }

        #region IHistoryExport Member



        public string Name
        {
            get
            {
                return "";
            }
        }

        public uint TotalNumber
        {
            get
            {
                return totalNumber;
            }
        }

        static readonly string entryContainerElement = "Entry";
        private readonly string outputFileName;
        private StreamWriter writer;

        #endregion

        /// <summary>
        /// Per-entry state gathered during the walk. logicalAddressString starts null, which string
        /// concatenation treats as empty.
        /// </summary>
        uint totalNumber;
        string eventTypeString;
        string adminTypeString;
        string reportActionString;
        string entryNumberString;
        string timeString;
        string logicalAddressString;
        string textString;
        bool adminTypePresent;
        bool reportActionPresent;
    }
}
