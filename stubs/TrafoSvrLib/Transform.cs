// Stand-in for the trafo server, an outside COM server (not available; there is no COM on Mono)
// that lists the installed trafo DLLs and runs conversion jobs with them. It offers only the
// members 015 TrafoServerService and 026 CExportMPP call (CExportMPP's MPP export, Mpp2, writes
// a plain node list). The trafo DLLs are represented by descriptor files: every *.trafo file in
// the folder the appSettings key "TrafoFolder" names (default: the "Trafo" folder beside this
// assembly) is one DLL, written as
// <Trafo file="name.dll" version="2.15.0.1" schemaVersion="1.0" cfgVersion="1" ifVersion="1" />.
// Each call that does work is a job with its own number; its outcome is raised as OnStatusEvent
// and GetResult describes the last one.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml;

namespace TrafoSvrLib
{
    /// <summary>One trafo DLL as the server lists it.</summary>
    public struct TrafoDllInfo
    {
        public int index;
        public string filename;
        public string path;
        public string version;
        public string schemaVersion;
        public uint cfgVersion;
        public int ifVersion;
        public DateTime filedate;
    }

    /// <summary>Outcome of the last job.</summary>
    public struct Result
    {
        public Status resultStatus;
        public string message;
        public string description;
    }

    public interface Transform
    {
        event _ITrafoConnectionEvents_OnStatusEventEventHandler OnStatusEvent;

        int numDlls { get; }

        ReturnStatus FindTrafoDLLs();

        TrafoDllInfo GetDllInfo(int index);

        Result GetResult();

        ReturnStatus Mpp2(string xmlPath, string destinationPath, string nodeList);

        ReturnStatus TransformToBinary(int dllIndex, string xmlPath, string destinationPath, bool localConfig, byte netGroup, byte netNode);
    }

    public class TransformClass : Transform
    {
        private readonly List<TrafoDllInfo> m_oDlls = new List<TrafoDllInfo>();
        private Result m_oResult;
        private uint m_iJobNumber;

        public event _ITrafoConnectionEvents_OnStatusEventEventHandler OnStatusEvent;

        public int numDlls => m_oDlls.Count;

        /// <summary>The folder the descriptors are read from.</summary>
        public static string TrafoFolder
        {
            get
            {
                string sFolder = ConfigurationManager.AppSettings["TrafoFolder"];
                return string.IsNullOrEmpty(sFolder)
                    ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Trafo")
                    : sFolder;
            }
        }

        /// <summary>
        /// Lists the trafo DLLs of the folder (by file name). PathNotFound when the folder is
        /// missing, EndOfFile when it lists none.
        /// </summary>
        public ReturnStatus FindTrafoDLLs()
        {
            m_oDlls.Clear();
            string sFolder = TrafoFolder;
            ReturnStatus eStatus;
            if (!Directory.Exists(sFolder))
            {
                eStatus = Finish(ReturnStatus.PathNotFound, Status.FILE_NOT_FOUND, "Trafo folder not found", sFolder);
            }
            else
            {
                string[] oFiles = Directory.GetFiles(sFolder, "*.trafo");
                Array.Sort(oFiles, StringComparer.OrdinalIgnoreCase);
                try
                {
                    foreach (string sFile in oFiles)
                    {
                        m_oDlls.Add(ReadDescriptor(sFile, m_oDlls.Count));
                    }
                    eStatus = m_oDlls.Count == 0
                        ? Finish(ReturnStatus.EndOfFile, Status.DLL_LIST_EMPTY, "No trafo DLL found", sFolder)
                        : Finish(ReturnStatus.OK, Status.Success, m_oDlls.Count + " trafo DLL(s) found", sFolder);
                }
                catch (Exception oException) when (oException is XmlException || oException is FormatException || oException is OverflowException)
                {
                    m_oDlls.Clear();
                    eStatus = Finish(ReturnStatus.FAILURE, Status.Xml, "Unreadable trafo descriptor", oException.Message);
                }
            }
            return eStatus;
        }

        public TrafoDllInfo GetDllInfo(int index)
        {
            return m_oDlls[index];
        }

        public Result GetResult()
        {
            return m_oResult;
        }

        /// <summary>
        /// MPP export of the given nodes ("group.node" list) of a configuration copy: the
        /// stand-in checks that the copy is readable XML and writes &lt;name&gt;.mpp, one node a line,
        /// into the destination folder. PathNotFound when the copy or the folder is missing.
        /// </summary>
        public ReturnStatus Mpp2(string xmlPath, string destinationPath, string nodeList)
        {
            if (!File.Exists(xmlPath) || !Directory.Exists(destinationPath))
            {
                return Finish(ReturnStatus.PathNotFound, Status.FILE_NOT_FOUND, "Path not found", File.Exists(xmlPath) ? destinationPath : xmlPath, Operation.Mpp2);
            }
            try
            {
                new XmlDocument().Load(xmlPath);
            }
            catch (XmlException oException)
            {
                return Finish(ReturnStatus.EndOfFile, Status.Xml, "Unreadable configuration", oException.Message, Operation.Mpp2);
            }
            string sMpp = Path.Combine(destinationPath, Path.GetFileNameWithoutExtension(xmlPath) + ".mpp");
            File.WriteAllLines(sMpp, nodeList.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            return Finish(ReturnStatus.Success, Status.Success, "MPP written", sMpp, Operation.Mpp2);
        }

        /// <summary>
        /// Conversion of a configuration to the panel's binary form with the listed DLL of that index: the stand-in
        /// checks that the configuration is readable XML and writes &lt;name&gt;.dat (the configuration's bytes; not the
        /// real format) and the job log &lt;name&gt;.log into the destination folder; the result's description is the
        /// log's path. PathNotFound when the file, the folder or the DLL is missing.
        /// </summary>
        public ReturnStatus TransformToBinary(int dllIndex, string xmlPath, string destinationPath, bool localConfig, byte netGroup, byte netNode)
        {
            if (!File.Exists(xmlPath) || !Directory.Exists(destinationPath) || dllIndex < 0 || dllIndex >= m_oDlls.Count)
            {
                return Finish(ReturnStatus.PathNotFound, Status.FILE_NOT_FOUND, "Path not found", xmlPath, Operation.TRANSFORM_TO_BINARY);
            }
            string sName = Path.Combine(destinationPath, Path.GetFileNameWithoutExtension(xmlPath));
            string sLog = sName + ".log";
            try
            {
                new XmlDocument().Load(xmlPath);
            }
            catch (XmlException oException)
            {
                File.WriteAllText(sLog, "Error: " + oException.Message + Environment.NewLine);
                return Finish(ReturnStatus.FAILURE, Status.Xml, "Unreadable configuration", sLog, Operation.TRANSFORM_TO_BINARY);
            }
            File.Copy(xmlPath, sName + ".dat", true);
            File.WriteAllText(sLog, string.Format("{0} -> {1}.dat with {2} ({3}, net group {4}, node {5})" + Environment.NewLine,
                xmlPath, sName, m_oDlls[dllIndex].filename, localConfig ? "local" : "network", netGroup, netNode));
            return Finish(ReturnStatus.Success, Status.Success, "Binary written", sLog, Operation.TRANSFORM_TO_BINARY);
        }

        private ReturnStatus Finish(ReturnStatus eStatus, Status eResult, string sMessage, string sDescription, Operation eOperation = Operation.NOP)
        {
            m_oResult = new Result { resultStatus = eResult, message = sMessage, description = sDescription };
            OnStatusEvent?.Invoke(eStatus, eOperation, ++m_iJobNumber);
            return eStatus;
        }

        private static TrafoDllInfo ReadDescriptor(string sFile, int iIndex)
        {
            XmlDocument oDocument = new XmlDocument();
            oDocument.Load(sFile);
            XmlElement oTrafo = oDocument.DocumentElement;
            string sDll = oTrafo.GetAttribute("file");
            string sDllPath = Path.Combine(Path.GetDirectoryName(sFile), sDll);
            return new TrafoDllInfo
            {
                index = iIndex,
                filename = sDll,
                path = Path.GetDirectoryName(sFile),
                version = oTrafo.GetAttribute("version"),
                schemaVersion = oTrafo.GetAttribute("schemaVersion"),
                cfgVersion = uint.Parse("0" + oTrafo.GetAttribute("cfgVersion")),
                ifVersion = int.Parse("0" + oTrafo.GetAttribute("ifVersion")),
                filedate = File.GetLastWriteTime(File.Exists(sDllPath) ? sDllPath : sFile),
            };
        }
    }
}
