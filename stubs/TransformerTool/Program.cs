// Stand-in for the transformer tool, the outside program that converts configurations between
// XML and the panel's binary form (032 BRATEZA.PanelConfig.TransformerToolMessages starts it as
// "<exe> -R <flags> -p<port>" and connects to that port). It listens on 127.0.0.1 only, serves one
// client and ends when the client closes the connection or sends ShutDown.
// Messages: 4-byte header (type, 0x80 = reply; sequence number; big-endian body length), body
// fields big endian, strings as a 16-bit byte count plus big-endian UTF-16 text; a reply body
// starts with the status byte. The conversion itself is plain: "to binary" checks that the
// source is well-formed XML and writes its bytes as <name>.dat; "to XML" writes the bytes of the
// binary file back as <name>.xml. It reports every schema and version it is asked for as
// supported.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;

namespace TransformerTool
{
    internal static class Program
    {
        // Message types and statuses of the transformer protocol (032 IntegrationConstants).
        private const byte Init = 1, ShutDown = 2, ToBinary = 3, ToXML = 4, ToBinaryNet = 5, ToXMLNet = 6, InitV2 = 7;
        private const byte TrOk = 0, TrInProgress = 1, TrTempPathInvalid = 3, TrSourcePathInvalid = 4,
            TrFinished = 5, TrFinishedWithErrors = 7, TrDestinationNotAccessible = 9;

        // Flash size the "size remaining" answer counts against.
        private const uint FlashSize = 0x100000;

        private static string s_sTempPath = "";

        private static int Main(string[] args)
        {
            int iPort = -1;
            foreach (string sArg in args)
            {
                if (sArg.StartsWith("-p", StringComparison.Ordinal) && int.TryParse(sArg.Substring(2), out int iValue))
                {
                    iPort = iValue;
                }
            }
            if (iPort <= 0)
            {
                Console.Error.WriteLine("usage: TransformerTool -R <flags> -p<port>");
                return 2;
            }

            TcpListener oListener = new TcpListener(IPAddress.Loopback, iPort);
            oListener.Start();
            // A tool nobody connects to does not stay behind.
            if (!oListener.Server.Poll(60 * 1000 * 1000, SelectMode.SelectRead))
            {
                return 1;
            }
            using (TcpClient oClient = oListener.AcceptTcpClient())
            using (NetworkStream oStream = oClient.GetStream())
            {
                oListener.Stop();
                byte[] oHeader = new byte[4];
                while (ReadAll(oStream, oHeader))
                {
                    byte[] oBody = new byte[(oHeader[2] << 8) | oHeader[3]];
                    if (!ReadAll(oStream, oBody))
                    {
                        break;
                    }
                    if (!Serve(oStream, (byte)(oHeader[0] & 0x7F), oHeader[1], oBody))
                    {
                        break;
                    }
                }
            }
            return 0;
        }

        /// <summary>Answers one request; false when the tool is to end.</summary>
        private static bool Serve(Stream oStream, byte iType, byte iSequence, byte[] oBody)
        {
            int iPos = 0;
            switch (iType)
            {
                case Init:
                case InitV2:
                    string sVersion = ReadString(oBody, ref iPos);
                    s_sTempPath = ReadString(oBody, ref iPos);
                    string sSchema = ReadString(oBody, ref iPos);
                    if (!Directory.Exists(s_sTempPath))
                    {
                        Reply(oStream, iType, iSequence, TrTempPathInvalid);
                    }
                    else if (iType == Init)
                    {
                        Reply(oStream, iType, iSequence, TrOk, "TransformerTool " + sVersion + " schema " + sSchema);
                    }
                    else
                    {
                        Reply(oStream, iType, iSequence, TrOk, sVersion, "", sSchema);
                    }
                    return true;
                case ShutDown:
                    Reply(oStream, iType, iSequence, TrOk);
                    return false;
                case ToBinary:
                case ToBinaryNet:
                case ToXML:
                case ToXMLNet:
                    bool bToBinary = iType == ToBinary || iType == ToBinaryNet;
                    string sSource = ReadString(oBody, ref iPos);
                    string sDestination = iPos < oBody.Length ? ReadString(oBody, ref iPos) : s_sTempPath;
                    Transform(oStream, iType, iSequence, sSource, sDestination, bToBinary);
                    return true;
                default:
                    // Unknown request: general error.
                    Reply(oStream, iType, iSequence, 8);
                    return true;
            }
        }

        private static void Transform(Stream oStream, byte iType, byte iSequence, string sSource, string sDestination, bool bToBinary)
        {
            if (!File.Exists(sSource))
            {
                Reply(oStream, iType, iSequence, TrSourcePathInvalid);
                return;
            }
            if (!Directory.Exists(sDestination))
            {
                Reply(oStream, iType, iSequence, TrDestinationNotAccessible);
                return;
            }
            Reply(oStream, iType, iSequence, TrInProgress);

            byte[] oData = File.ReadAllBytes(sSource);
            string sTarget = Path.Combine(sDestination, Path.GetFileNameWithoutExtension(sSource) + (bToBinary ? ".dat" : ".xml"));
            string sErrorFile = "";
            string sErrorText = "";
            byte iStatus = TrFinished;
            if (bToBinary)
            {
                try
                {
                    new XmlDocument().Load(sSource);
                }
                catch (XmlException oException)
                {
                    iStatus = TrFinishedWithErrors;
                    sErrorText = oException.Message;
                    sErrorFile = Path.Combine(sDestination, Path.GetFileNameWithoutExtension(sSource) + ".log");
                    File.WriteAllText(sErrorFile, sErrorText);
                }
            }
            if (iStatus == TrFinished)
            {
                File.WriteAllBytes(sTarget, oData);
            }
            else
            {
                sTarget = "";
            }
            uint iSize = iStatus == TrFinished ? (uint)oData.Length : 0;
            if (bToBinary)
            {
                // size in flash, size remaining, file, error file, error number, flags, error text, result
                Reply(oStream, iType, iSequence, iStatus, iSize, FlashSize - Math.Min(iSize, FlashSize), sTarget, sErrorFile,
                    (ushort)(iStatus == TrFinished ? 0 : 1), 0u, sErrorText, iStatus == TrFinished ? "OK" : "ERROR");
            }
            else
            {
                // error number (32 bit), flags, file, error file, error number, flags, error text, result
                Reply(oStream, iType, iSequence, iStatus, 0u, 0u, sTarget, sErrorFile, (ushort)0, 0u, sErrorText, "OK");
            }
        }

        private static void Reply(Stream oStream, byte iType, byte iSequence, byte iStatus, params object[] oFields)
        {
            List<byte> oBody = new List<byte> { iStatus };
            foreach (object oField in oFields)
            {
                switch (oField)
                {
                    case string sText:
                        byte[] oText = Encoding.BigEndianUnicode.GetBytes(sText);
                        oBody.Add((byte)(oText.Length >> 8));
                        oBody.Add((byte)oText.Length);
                        oBody.AddRange(oText);
                        break;
                    case ushort iShort:
                        oBody.Add((byte)(iShort >> 8));
                        oBody.Add((byte)iShort);
                        break;
                    case uint iLong:
                        oBody.Add((byte)(iLong >> 24));
                        oBody.Add((byte)(iLong >> 16));
                        oBody.Add((byte)(iLong >> 8));
                        oBody.Add((byte)iLong);
                        break;
                }
            }
            byte[] oMessage = new byte[4 + oBody.Count];
            oMessage[0] = (byte)(iType | 0x80);
            oMessage[1] = iSequence;
            oMessage[2] = (byte)(oBody.Count >> 8);
            oMessage[3] = (byte)oBody.Count;
            oBody.CopyTo(oMessage, 4);
            oStream.Write(oMessage, 0, oMessage.Length);
        }

        private static string ReadString(byte[] oBody, ref int iPos)
        {
            int iLength = (oBody[iPos] << 8) | oBody[iPos + 1];
            string sText = Encoding.BigEndianUnicode.GetString(oBody, iPos + 2, iLength);
            iPos += 2 + iLength;
            return sText;
        }

        private static bool ReadAll(Stream oStream, byte[] oBuffer)
        {
            int iDone = 0;
            while (iDone < oBuffer.Length)
            {
                int iRead = oStream.Read(oBuffer, iDone, oBuffer.Length - iDone);
                if (iRead <= 0)
                {
                    return false;
                }
                iDone += iRead;
            }
            return true;
        }
    }
}
