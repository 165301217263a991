/*
 * Turns history XML files into rows of the viewer's record table, one file at a time, and stores
 * each file's rows serialized in the observer under the file name. For each file, every element
 * below the root is passed depth first through the validator, threading one error value through
 * the file. Only the recognised record elements become rows; their fields are read leniently, so
 * missing elements give empty text or 0. Once the whole file is read, its error is stamped on
 * every row, the table is serialized, and the first file error seen is reported to the caller. A
 * cancellation request on either the main or the panel worker ends the loop before the next file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Ixdalin.HistoryViewer.Data
{
    /// <summary>
    /// Reads history XML files (root History; records EventData, AdminData and ReportAdminData)
    /// into the viewer's record table, checking each record with CHistoryFileValidator. The records
    /// of each file are kept serialized in CObserver.SerializeTables under the file name, every row
    /// carrying the file name and the file's first validation error (ErrorType).
    /// </summary>
    public class CHistoryFileReader
    {
        /// <summary>
        /// One validator serves all files and records. Each call gets the error found so far.
        /// </summary>
        private readonly CHistoryFileValidator m_oValidator = new CHistoryFileValidator();

        /// <summary>Reads the files; eError gets the first validation error found.</summary>
        public void ReadHistoryFile(List<string> oFiles, ref ValidationErrors eError, CObserver oObs)
        {
            foreach (string sFileName in oFiles)
            {
                // Files already read before a cancellation keep their entries in SerializeTables.
                if (oObs.MainBackgroundWorker.CancellationPending || oObs.PanelBackgroundWorker.CancellationPending)
                {
                    return;
                }
                XElement oRoot;
                try
                {
                    // XElement.Load parses the whole file at once. Only XmlException is caught
                    // here, so other failures, such as a missing file, reach the caller.
                    oRoot = XElement.Load(sFileName);
                    oObs.XMLloadError = true;
                }
                catch (XmlException oEx)
                {
                    oObs.XMLloadError = false;
                    oObs.LogFile("Reading " + sFileName + " failed: " + oEx.Message);
                    // A file that does not parse sets Others even when an earlier file already set
                    // an error. It also adds nothing to SerializeTables.
                    eError = ValidationErrors.Others;
                    continue;
                }
                // eFileError holds this file's error only and starts at None for each file.
                ValidationErrors eFileError = ValidationErrors.None;
                DataTable oTable = new DataTable(XmlTags.History);
                CHelper.DataColumnsHistory(oTable);
                foreach (XElement oNode in oRoot.Elements())
                {
                    // Validation runs before the name check. Elements skipped below as unknown
                    // still count toward the file's error, although they add no row.
                    eFileError = Validate(oNode, eFileError);
                    DataType eType;
                    string sName = oNode.Name.LocalName;
                    if (sName == XmlTags.EventData)
                        eType = DataType.Event;
                    else if (sName == XmlTags.AdminData)
                        eType = DataType.Administration;
                    else if (sName == XmlTags.ReportAdminData)
                        eType = DataType.ReportAdministration;
                    else
                        continue;
                    oTable.Rows.Add(ReadRecord(oTable, oNode, eType, sFileName));
                }
                // ErrorType can only be filled once the whole file is validated. An error found in
                // the last record is therefore stamped on the first record too.
                foreach (DataRow oRow in oTable.Rows)
                {
                    // The error is stored as the enum's numeric value in invariant text.
                    oRow["ErrorType"] = ((int)eFileError).ToString(CultureInfo.InvariantCulture);
                }
                // This commits the ErrorType edits, so every row is in the Unchanged state when it
                // is serialized.
                oTable.AcceptChanges();
                // Assigning by file name replaces the bytes of an earlier read of the same file.
                oObs.SerializeTables[sFileName] = CObserver.SerializeTable(oTable);
                // Across files, eError keeps the first non-None file error, and later files do not
                // overwrite it.
                if (eError == ValidationErrors.None)
                {
                    eError = eFileError;
                }
            }
        }

        /// <summary>Validates a node and its element children; the first error is kept.</summary>
        private ValidationErrors Validate(XElement oNode, ValidationErrors ePrevious)
        {
            // The node is validated first, then each child subtree in document order. The error
            // after one subtree is the input for the next.
            ValidationErrors eError = m_oValidator.ValidateNode(oNode, ePrevious);
            foreach (XElement oChild in oNode.Elements())
            {
                eError = Validate(oChild, eError);
            }
            return eError;
        }

        private static DataRow ReadRecord(DataTable oTable, XElement oRecord, DataType eType, string sFileName)
        {
            // NewRow gives a row with the table's columns that is not yet in the table.
            // ReadRecord's caller adds it.
            DataRow oRow = oTable.NewRow();
            // A missing address element is null. Child and Text accept a null parent, so its
            // fields read as empty text and its numbers as 0.
            XElement oLogical = Child(oRecord, XmlTags.LogicalAddress);
            XElement oPhysical = Child(oRecord, XmlTags.PhysicalAddress);
            XElement oIsoString = Child(oRecord, XmlTags.ISO_String);

            // The time is a count of seconds; a missing or non-numeric value gives 0.
            long lSeconds = Number(Text(oRecord, XmlTags.time));
            oRow["time"] = lSeconds.ToString(CultureInfo.InvariantCulture);
            DateTime oTime = CHelper.GetIxdalinDateTime(lSeconds, Constants.BaseDateTime.Ticks, true);
            // timeDisplay and timeMax both start from the same converted time.
            oRow["timeDisplay"] = oTime;
            oRow["timeMax"] = oTime;
            oRow["entryNumber"] = (int)Number(Text(oRecord, XmlTags.entryNumber));

            CLogicalAddress oLogAddr = new CLogicalAddress
            {
                PanelID = (int)Number(Text(oLogical, XmlTags.panelID)),
                NetID = (int)Number(Text(oLogical, XmlTags.netID)),
                SiType = Text(oLogical, XmlTags.siType),
                SiNumber = (int)Number(Text(oLogical, XmlTags.siNumber)),
                SubNumber = (int)Number(Text(oLogical, XmlTags.siSubNumber))
            };
            oRow["panelID"] = oLogAddr.PanelID;
            oRow["netID"] = oLogAddr.NetID;
            oRow["nodeID"] = oLogAddr.NodId();
            oRow["nodeIDExport"] = oLogAddr.NodId();
            // For example, net 2 and panel 15 display as 2015.
            oRow["nodeIDDisplay"] = oLogAddr.NetID * 1000 + oLogAddr.PanelID;
            oRow["siType"] = oLogAddr.SiType;
            oRow["deviceType"] = oLogAddr.SiType;
            oRow["deviceTypeSaved"] = oLogAddr.SiType;
            oRow["siNumber"] = oLogAddr.SiNumber;
            oRow["siSubNumber"] = oLogAddr.SubNumber;
            oRow["logicalAddress"] = oLogAddr.LogAddr();
            oRow["logicalAddressExport"] = oLogAddr.LogAddr();
            // For example, number 12 and sub number 3 give 12003. The long cast keeps the
            // arithmetic in 64 bits.
            oRow["logicalAddressDisplay"] = (long)oLogAddr.SiNumber * 1000 + oLogAddr.SubNumber;

            CPhysicalAddress oPhysAddr = new CPhysicalAddress
            {
                ModuleNumber = (int)Number(Text(oPhysical, XmlTags.moduleNumber)),
                LoopNumber = (int)Number(Text(oPhysical, XmlTags.loopNumber)),
                DeviceNumber = (int)Number(Text(oPhysical, XmlTags.deviceNumber)),
                PortNumber = (int)Number(Text(oPhysical, XmlTags.portNumber))
            };
            oRow["moduleNumber"] = oPhysAddr.ModuleNumber;
            oRow["loopNumber"] = oPhysAddr.LoopNumber;
            oRow["deviceNumber"] = oPhysAddr.DeviceNumber;
            oRow["portNumber"] = oPhysAddr.PortNumber;
            oRow["physicalAddress"] = oPhysAddr.ToString('-');
            oRow["physicalAddressExport"] = oPhysAddr.ToString('-');
            // For example, module 1, loop 2, device 3 and port 4 give 1002003004. From module 3
            // upward the value exceeds int.MaxValue, so the long cast is needed.
            oRow["physicalAddressDisplay"] = ((((long)oPhysAddr.ModuleNumber * 1000) + oPhysAddr.LoopNumber) * 1000 + oPhysAddr.DeviceNumber) * 1000 + oPhysAddr.PortNumber;

            oRow["text"] = Text(oIsoString, XmlTags.text);

            string sEventType = Text(oRecord, XmlTags.eventType);
            string sAdminType = Text(oRecord, XmlTags.adminType);
            string sAdminAction = Text(oRecord, XmlTags.adminAction);
            string sReportAction = Text(oRecord, XmlTags.reportAction);
            // Event records take eventType, administration records take adminType, and report
            // records take reportAction. For report records, reportAction therefore fills both
            // type and action.
            string sType = eType == DataType.Event ? sEventType : eType == DataType.Administration ? sAdminType : sReportAction;
            // Event records get an empty action.
            string sAction = eType == DataType.Administration ? sAdminAction : eType == DataType.ReportAdministration ? sReportAction : string.Empty;
            oRow["type"] = sType;
            oRow["typeDisplay"] = sType;
            oRow["typeSaved"] = sType;
            oRow["eventtypeType"] = eType.ToString();
            oRow["eventSaved"] = sEventType;
            oRow["adminType"] = sAdminType;
            oRow["adminTypeSaved"] = sAdminType;
            oRow["adminAction"] = sAdminAction;
            oRow["adminActionSaved"] = sAdminAction;
            oRow["reportAction"] = sReportAction;
            oRow["reportActionSaved"] = sReportAction;
            oRow["additionalInfo"] = Text(oRecord, XmlTags.additionalInfo);
            oRow["action"] = sAction;
            oRow["actionDisplay"] = sAction;
            string sOperator = Text(oRecord, XmlTags.operatorID);
            // An empty operator ID leaves the operatorID column unassigned. Non-numeric text is
            // stored as 0, while operatorIDDisplay keeps the raw text.
            if (sOperator.Length > 0)
            {
                oRow["operatorID"] = (int)Number(sOperator);
            }
            oRow["operatorIDDisplay"] = sOperator;
            oRow["FileName"] = sFileName;
            return oRow;
        }

        private static XElement Child(XElement oParent, string sLocalName)
        {
            // Only direct children are searched, and names match by local name, so namespaces are
            // ignored. A null parent gives null.
            return oParent?.Elements().FirstOrDefault(e => e.Name.LocalName == sLocalName);
        }

        private static string Text(XElement oParent, string sLocalName)
        {
            XElement oChild = Child(oParent, sLocalName);
            // Value joins the text of all descendants, and the result is trimmed.
            return oChild == null ? string.Empty : oChild.Value.Trim();
        }

        private static long Number(string sText)
        {
            long lValue;
            // Leading or trailing white space and a sign are accepted, so " -5 " gives -5. Text
            // such as "12a", empty text or an overflowing value gives 0.
            return long.TryParse(sText, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue) ? lValue : 0;
        }
    }
}
