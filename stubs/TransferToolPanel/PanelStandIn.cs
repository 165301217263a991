// Stand-in for the fire panel at the other end of the transfer tool link (031
// BRATEZA.PanelConfig.TransferToolMessages). It listens on 127.0.0.1 and serves one client at a time.
// Messages: 4-byte header (type, 0x80 = reply; sequence number; big-endian body length); body
// fields big endian, strings as a 16-bit byte count plus big-endian UTF-16 text; a reply body
// starts with the status byte (0 done, 5 still working, other values errors as 031's
// StatusTypeEnums). The codebase does not name the numbers of most message types, so the caller
// gives them (request name -> message type). Requests served:
//   LOGIN        panel, network, login id, passcode, callback -> panel, network (or an error status)
//   HISTORYCOUNT panel, network -> number of history entries (uint32)
//   LOGOUT       panel, network -> done;  DISCONNECT -> done, then the connection closes.
// The panel's operators and history entries are given to it; it keeps the login state itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TransferToolPanel
{
    public class PanelStandIn : IDisposable
    {
        private const byte StatusOk = 0, StatusOperatorUnknown = 8, StatusAuthFailed = 9, StatusPanelUnknown = 10,
            StatusNotConnected = 15, StatusFormatError = 18, StatusNoHandler = 35;

        private readonly Dictionary<byte, string> m_oRequests = new Dictionary<byte, string>();
        private readonly Dictionary<string, string> m_oOperators;
        private readonly IList<string> m_oHistory;
        private readonly byte m_iPanel, m_iNetwork;
        private readonly TcpListener m_oListener;
        private readonly Thread m_oThread;
        private bool m_bLoggedIn;

        public int Port => ((IPEndPoint)m_oListener.LocalEndpoint).Port;

        /// <param name="oRequests">request name (LOGIN, HISTORYCOUNT, LOGOUT, DISCONNECT) -> message type</param>
        /// <param name="oOperators">login id -> passcode</param>
        /// <param name="oHistory">the history entries the panel holds</param>
        public PanelStandIn(int iPort, byte iPanel, byte iNetwork, IDictionary<string, byte> oRequests,
            Dictionary<string, string> oOperators, IList<string> oHistory)
        {
            foreach (var oEntry in oRequests)
            {
                m_oRequests[oEntry.Value] = oEntry.Key;
            }
            m_iPanel = iPanel;
            m_iNetwork = iNetwork;
            m_oOperators = oOperators;
            m_oHistory = oHistory;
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
                        while (ReadAll(oStream, oHeader))
                        {
                            byte[] oBody = new byte[(oHeader[2] << 8) | oHeader[3]];
                            if (!ReadAll(oStream, oBody) || !Answer(oStream, (byte)(oHeader[0] & 0x7F), oHeader[1], oBody))
                            {
                                break;
                            }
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
            m_oRequests.TryGetValue(iType, out string sRequest);
            int iPos = 0;
            var oReply = new List<byte>();
            switch (sRequest)
            {
                case "LOGIN":
                    byte iPanel = Byte(oBody, ref iPos), iNetwork = Byte(oBody, ref iPos);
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
                    break;
                case "HISTORYCOUNT":
                    if (!m_bLoggedIn) oReply.Add(StatusNotConnected);
                    else if (Byte(oBody, ref iPos) != m_iPanel || Byte(oBody, ref iPos) != m_iNetwork) oReply.Add(StatusPanelUnknown);
                    else
                    {
                        uint iCount = (uint)m_oHistory.Count;
                        oReply.AddRange(new[] { StatusOk, (byte)(iCount >> 24), (byte)(iCount >> 16), (byte)(iCount >> 8), (byte)iCount });
                    }
                    break;
                case "LOGOUT":
                    m_bLoggedIn = false;
                    oReply.Add(StatusOk);
                    break;
                case "DISCONNECT":
                    m_bLoggedIn = false;
                    Reply(oStream, iType, iSequence, new List<byte> { StatusOk });
                    return false;
                default:
                    oReply.Add(StatusNoHandler);
                    break;
            }
            Reply(oStream, iType, iSequence, oReply);
            return true;
        }

        private static void Reply(Stream oStream, byte iType, byte iSequence, List<byte> oBody)
        {
            oBody.InsertRange(0, new[] { (byte)(iType | 0x80), iSequence, (byte)(oBody.Count >> 8), (byte)oBody.Count });
            oStream.Write(oBody.ToArray(), 0, oBody.Count);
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
        /// TransferToolPanel -p&lt;port&gt; -panel &lt;n&gt; -network &lt;n&gt; -t NAME=type ... -o id=passcode ... -h historyfile
        /// (one history entry per line). Runs until Enter is pressed.
        /// </summary>
        private static int Main(string[] args)
        {
            int iPort = 0;
            byte iPanel = 1, iNetwork = 0;
            var oRequests = new Dictionary<string, byte>();
            var oOperators = new Dictionary<string, string>();
            var oHistory = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string sArg = args[i], sNext = i + 1 < args.Length ? args[i + 1] : "";
                if (sArg.StartsWith("-p", StringComparison.Ordinal) && int.TryParse(sArg.Substring(2), out int iValue)) iPort = iValue;
                else if (sArg == "-panel") { iPanel = byte.Parse(sNext); i++; }
                else if (sArg == "-network") { iNetwork = byte.Parse(sNext); i++; }
                else if (sArg == "-t") { string[] o = sNext.Split('='); oRequests[o[0]] = byte.Parse(o[1]); i++; }
                else if (sArg == "-o") { string[] o = sNext.Split(new[] { '=' }, 2); oOperators[o[0]] = o[1]; i++; }
                else if (sArg == "-h") { oHistory.AddRange(File.ReadAllLines(sNext)); i++; }
            }
            using (var oPanel = new PanelStandIn(iPort, iPanel, iNetwork, oRequests, oOperators, oHistory))
            {
                Console.WriteLine("Panel stand-in on 127.0.0.1:" + oPanel.Port);
                Console.ReadLine();
            }
            return 0;
        }
    }
}
