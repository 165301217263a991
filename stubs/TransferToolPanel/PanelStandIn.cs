// Stand-in for the fire panel at the other end of the transfer tool link (020's
// CMagicPanelCommunicationHandler with 031's message processors). It listens on 127.0.0.1 and
// serves one client at a time. Messages: 4-byte header (type, 0x80 = reply; sequence number;
// big-endian body length); body fields big endian, strings as a 16-bit byte count plus
// big-endian UTF-16 text; a reply body starts with the status byte (0 done, 5 still working, other
// values errors as 031's StatusTypeEnums). Message types are those of 031's MessageTypes.
// Requests served (each starts with panel and network number, except disconnect):
//   3 login      + login id, passcode, callback -> panel, network (or an error status)
//   4 logout     -> done;  2 disconnect -> done, then the connection closes
//   5 configuration to the panel   + file name -> the panel keeps the file's bytes (progress, done)
//   6 configuration from the panel + file name -> the panel writes the bytes it keeps there
//   7 reboot     + timeout (uint16) -> done; the session ends
//   8 configuration information -> version (a string: the number of downloads so far)
//   9 history    + file name, request ("from=..;to=..") -> writes those entries as history XML
//                  (the history viewer's format), then length and CRC32 of the file
//  10 history count -> number of history entries (uint32)
//  11 locate LEDs + on (byte), then per device SI type (byte), number (uint16), sub number (byte)
// The panel's operators and history (the history viewer's XML) are given to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace TransferToolPanel
{
    public class PanelStandIn : IDisposable
    {
        private const byte StatusOk = 0, StatusInProgress = 5, StatusOperatorUnknown = 8, StatusAuthFailed = 9,
            StatusPanelUnknown = 10, StatusFileError = 13, StatusNotConnected = 15, StatusFormatError = 18, StatusNoHandler = 35;

        private const byte Disconnect = 2, Login = 3, Logout = 4, ConfigurationIn = 5, ConfigurationOut = 6, Reboot = 7,
            ConfigurationInfo = 8, History = 9, HistoryCount = 10, LocateLed = 11;

        private static readonly XNamespace HistoryNamespace = "http://www.ixdalin.com/fire/magicpanel/history";

        private readonly Dictionary<string, string> m_oOperators;
        private readonly List<XElement> m_oHistory;
        private readonly byte m_iPanel, m_iNetwork;
        private readonly TcpListener m_oListener;
        private readonly Thread m_oThread;
        private bool m_bLoggedIn;

        public int Port => ((IPEndPoint)m_oListener.LocalEndpoint).Port;

        /// <summary>The configuration the panel holds (null before the first download)</summary>
        public byte[] Configuration { get; private set; }

        public int Downloads { get; private set; }

        public int Reboots { get; private set; }

        /// <summary>The timeout (seconds) of the last reboot</summary>
        public int RebootTimeout { get; private set; }

        public int Disconnects { get; private set; }

        /// <summary>Devices whose locate LED is on, as "type.number.sub"</summary>
        public HashSet<string> LedsOn { get; } = new HashSet<string>();

        /// <param name="oOperators">login id -> passcode</param>
        /// <param name="sHistoryFile">history XML of the panel (the history viewer's format: every element with an entry number is an entry), null for none</param>
        public PanelStandIn(int iPort, byte iPanel, byte iNetwork, Dictionary<string, string> oOperators, string sHistoryFile)
        {
            m_iPanel = iPanel;
            m_iNetwork = iNetwork;
            m_oOperators = oOperators;
            m_oHistory = sHistoryFile == null ? new List<XElement>() : XDocument.Load(sHistoryFile).Root.Elements().Where(e => e.Element(HistoryNamespace + "entryNumber") != null).ToList();
            m_oListener = new TcpListener(IPAddress.Loopback, iPort);
            m_oListener.Start();
            m_oThread = new Thread(Serve) { IsBackground = true };
            m_oThread.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient oClient = m_oListener.AcceptTcpClient())
                    using (NetworkStream oStream = oClient.GetStream())
                    {
                        m_bLoggedIn = false;
                        byte[] oHeader = new byte[4];
                        try
                        {
                            while (ReadAll(oStream, oHeader))
                            {
                                byte[] oBody = new byte[(oHeader[2] << 8) | oHeader[3]];
                                if (!ReadAll(oStream, oBody) || !Answer(oStream, (byte)(oHeader[0] & 0x7F), oHeader[1], oBody))
                                {
                                    break;
                                }
                            }
                        }
                        catch (IOException)
                        {
                        }
                    }
                }
            }
            catch (Exception oException) when (oException is SocketException || oException is ObjectDisposedException || oException is InvalidOperationException)
            {
            }
        }

        /// <summary>Answers one request; false when the connection is to close.</summary>
        private bool Answer(Stream oStream, byte iType, byte iSequence, byte[] oBody)
        {
            int iPos = 0;
            var oReply = new List<byte>();
            if (iType == Disconnect)
            {
                m_bLoggedIn = false;
                Disconnects++;
                Reply(oStream, iType, iSequence, new List<byte> { StatusOk });
                return false;
            }
            byte iPanel = Byte(oBody, ref iPos), iNetwork = Byte(oBody, ref iPos);
            if (iType == Login)
            {
                string sLogin = Text(oBody, ref iPos), sPasscode = Text(oBody, ref iPos);
                Text(oBody, ref iPos);
                if (iPos < 0) oReply.Add(StatusFormatError);
                else if (iPanel != m_iPanel || iNetwork != m_iNetwork) oReply.Add(StatusPanelUnknown);
                else if (!m_oOperators.TryGetValue(sLogin, out string sExpected)) oReply.Add(StatusOperatorUnknown);
                else if (sExpected != sPasscode) oReply.Add(StatusAuthFailed);
                else
                {
                    m_bLoggedIn = true;
                    oReply.AddRange(new[] { StatusOk, m_iPanel, m_iNetwork });
                }
            }
            else if (iPos < 0 || iPanel != m_iPanel || iNetwork != m_iNetwork) oReply.Add(StatusPanelUnknown);
            else if (!m_bLoggedIn) oReply.Add(StatusNotConnected);
            else
            {
                switch (iType)
                {
                    case Logout:
                        m_bLoggedIn = false;
                        oReply.Add(StatusOk);
                        break;
                    case ConfigurationIn:
                    case ConfigurationOut:
                        string sFile = Text(oBody, ref iPos);
                        try
                        {
                            if (iType == ConfigurationIn)
                            {
                                Configuration = File.ReadAllBytes(sFile);
                                Downloads++;
                            }
                            else
                            {
                                File.WriteAllBytes(sFile, Configuration ?? new byte[0]);
                            }
                            Reply(oStream, iType, iSequence, new List<byte> { StatusInProgress, 0, 0, 0, 100, 0, 0, 0, 100 });
                            oReply.Add(StatusOk);
                        }
                        catch (Exception oException) when (oException is IOException || oException is UnauthorizedAccessException || oException is ArgumentException)
                        {
                            oReply.Add(StatusFileError);
                        }
                        break;
                    case Reboot:
                        Reboots++;
                        RebootTimeout = (Byte(oBody, ref iPos) << 8) | Byte(oBody, ref iPos);
                        m_bLoggedIn = false;
                        oReply.Add(StatusOk);
                        break;
                    case ConfigurationInfo:
                        oReply.Add(StatusOk);
                        AddText(oReply, Downloads.ToString());
                        break;
                    case History:
                        string sHistoryFile = Text(oBody, ref iPos), sRequest = Text(oBody, ref iPos);
                        try
                        {
                            byte[] oFile = HistoryFile(sRequest);
                            File.WriteAllBytes(sHistoryFile, oFile);
                            oReply.Add(StatusOk);
                            AddNumber(oReply, (uint)oFile.Length);
                            AddNumber(oReply, Crc32(oFile));
                        }
                        catch (Exception oException) when (oException is IOException || oException is UnauthorizedAccessException || oException is ArgumentException)
                        {
                            oReply.Add(StatusFileError);
                        }
                        break;
                    case HistoryCount:
                        oReply.Add(StatusOk);
                        AddNumber(oReply, (uint)m_oHistory.Count);
                        break;
                    case LocateLed:
                        bool bOn = Byte(oBody, ref iPos) != 0;
                        while (iPos >= 0 && iPos < oBody.Length)
                        {
                            string sDevice = Byte(oBody, ref iPos) + "." + ((Byte(oBody, ref iPos) << 8) | Byte(oBody, ref iPos)) + "." + Byte(oBody, ref iPos);
                            if (bOn) LedsOn.Add(sDevice); else LedsOn.Remove(sDevice);
                        }
                        oReply.Add(iPos < 0 ? StatusFormatError : StatusOk);
                        break;
                    default:
                        oReply.Add(StatusNoHandler);
                        break;
                }
            }
            Reply(oStream, iType, iSequence, oReply);
            return true;
        }

        /// <summary>The entries the request names (from, to: entry numbers from 1), as history XML</summary>
        private byte[] HistoryFile(string sRequest)
        {
            var oKeys = sRequest.Split(';').Select(s => s.Split('=')).Where(a => a.Length == 2).ToDictionary(a => a[0].Trim(), a => a[1].Trim());
            int iFrom = oKeys.TryGetValue("from", out string sFrom) && int.TryParse(sFrom, out int i) ? i : 1;
            int iTo = oKeys.TryGetValue("to", out string sTo) && int.TryParse(sTo, out int j) ? j : m_oHistory.Count;
            List<XElement> oEntries = m_oHistory.Skip(iFrom - 1).Take(Math.Max(0, iTo - iFrom + 1)).ToList();
            var oDocument = new XDocument(new XElement(HistoryNamespace + "History",
                new XElement(HistoryNamespace + "language", "EN"),
                new XElement(HistoryNamespace + "codePage", 0),
                new XElement(HistoryNamespace + "numberOfEntries", oEntries.Count),
                oEntries));
            using (var oMemory = new MemoryStream())
            {
                oDocument.Save(oMemory);
                return oMemory.ToArray();
            }
        }

        private static uint Crc32(byte[] oData)
        {
            uint iCrc = 0xFFFFFFFF;
            foreach (byte iByte in oData)
            {
                iCrc ^= iByte;
                for (int i = 0; i < 8; i++)
                {
                    iCrc = (iCrc & 1) != 0 ? (iCrc >> 1) ^ 0xEDB88320 : iCrc >> 1;
                }
            }
            return ~iCrc;
        }

        private static void Reply(Stream oStream, byte iType, byte iSequence, List<byte> oBody)
        {
            oBody.InsertRange(0, new[] { (byte)(iType | 0x80), iSequence, (byte)(oBody.Count >> 8), (byte)oBody.Count });
            oStream.Write(oBody.ToArray(), 0, oBody.Count);
        }

        private static void AddNumber(List<byte> oBody, uint iValue)
        {
            oBody.AddRange(new[] { (byte)(iValue >> 24), (byte)(iValue >> 16), (byte)(iValue >> 8), (byte)iValue });
        }

        private static void AddText(List<byte> oBody, string sText)
        {
            byte[] oText = Encoding.BigEndianUnicode.GetBytes(sText);
            oBody.AddRange(new[] { (byte)(oText.Length >> 8), (byte)oText.Length });
            oBody.AddRange(oText);
        }

        private static byte Byte(byte[] oBody, ref int iPos)
        {
            if (iPos < 0 || iPos >= oBody.Length) { iPos = -1; return 0; }
            return oBody[iPos++];
        }

        private static string Text(byte[] oBody, ref int iPos)
        {
            if (iPos < 0 || iPos + 2 > oBody.Length) { iPos = -1; return ""; }
            int iLength = (oBody[iPos] << 8) | oBody[iPos + 1];
            if (iPos + 2 + iLength > oBody.Length) { iPos = -1; return ""; }
            string sText = Encoding.BigEndianUnicode.GetString(oBody, iPos + 2, iLength);
            iPos += 2 + iLength;
            return sText;
        }

        private static bool ReadAll(Stream oStream, byte[] oBuffer)
        {
            int iRead = 0;
            while (iRead < oBuffer.Length)
            {
                int iCount = oStream.Read(oBuffer, iRead, oBuffer.Length - iRead);
                if (iCount <= 0)
                {
                    return false;
                }
                iRead += iCount;
            }
            return true;
        }

        public void Dispose()
        {
            m_oListener.Stop();
        }

        /// <summary>
        /// TransferToolPanel -p&lt;port&gt; -panel &lt;n&gt; -network &lt;n&gt; -o id=passcode ... -h history.xml
        /// Runs until Enter is pressed.
        /// </summary>
        private static int Main(string[] args)
        {
            int iPort = 0;
            byte iPanel = 1, iNetwork = 0;
            var oOperators = new Dictionary<string, string>();
            string sHistory = null;
            for (int i = 0; i < args.Length; i++)
            {
                string sArg = args[i], sNext = i + 1 < args.Length ? args[i + 1] : "";
                if (sArg.StartsWith("-p", StringComparison.Ordinal) && int.TryParse(sArg.Substring(2), out int iValue)) iPort = iValue;
                else if (sArg == "-panel") { iPanel = byte.Parse(sNext); i++; }
                else if (sArg == "-network") { iNetwork = byte.Parse(sNext); i++; }
                else if (sArg == "-o") { string[] o = sNext.Split(new[] { '=' }, 2); oOperators[o[0]] = o[1]; i++; }
                else if (sArg == "-h") { sHistory = sNext; i++; }
            }
            using (var oPanel = new PanelStandIn(iPort, iPanel, iNetwork, oOperators, sHistory))
            {
                Console.WriteLine("Panel stand-in on 127.0.0.1:" + oPanel.Port);
                Console.ReadLine();
            }
            return 0;
        }
    }
}
