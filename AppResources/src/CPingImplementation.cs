namespace AppResources
{
    using System;
    using System.Runtime.InteropServices;
    using System.Net;

    public class CPingImplementation
    {
        public const int IP_SUCCESS = 0;
        public const int IP_BUF_TOO_SMALL = 11001;                 //(0x2AF9)
        public const int IP_REQ_TIMED_OUT = 11010;                // (0x2B02)

		[DllImport("icmp.dll", EntryPoint = "IcmpCreateFile")]
        public static extern IntPtr IcmpCreateFile();

        /// <summary>
        /// Sends an ICMP echo request to the specified address.
        /// </summary>
        /// <param name="icmpHandle">The ICMP handle.</param>
        /// <param name="ipAddr">The target address.</param>
        /// <param name="requestData">The request data.</param>
        /// <param name="requestSize">The request size.</param>
        /// <param name="optionInfo">The option info.</param>
        /// <param name="replyBuffer">The reply buffer.</param>
        /// <param name="replySize">The reply size.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns>uint.</returns>
		[DllImport("icmp.dll", EntryPoint = "IcmpSendEcho")]
        public static extern uint IcmpSendEcho(IntPtr icmpHandle, uint ipAddr,
        ref int requestData, UInt16 requestSize, IntPtr optionInfo,
        ref ICMP_ECHO_REPLY replyBuffer, uint replySize, int timeout);

		[DllImport("icmp.dll", EntryPoint = "IcmpCloseHandle")]
        public static extern bool IcmpCloseHandle(IntPtr icmpHandle);

        /// <summary>
        /// Pings the specified host.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <returns>bool.</returns>
        public static bool Ping(string host)
        {
            uint uintAddress;
            uintAddress = BitConverter.ToUInt32(IPAddress.Parse(host).GetAddressBytes(), 0);
            IntPtr IntHandle;
            IntHandle = IcmpCreateFile();
            int sendData;
            sendData = 123456789;
            // The reply buffer must hold one reply, the 4 bytes sent and 8 bytes more, so two
            // replies' room is given; the first one receives the response.
            ICMP_ECHO_REPLY[] udtReply;
            udtReply = new ICMP_ECHO_REPLY[2];
            uint buff;
            // Sends the 4 bytes of sendData as payload and waits at most a second; the return value
            // is the number of replies, 0 when none arrived.
            buff = IcmpSendEcho(IntHandle, uintAddress, ref sendData, 4, IntPtr.Zero, ref udtReply[0], (uint)(2 * Marshal.SizeOf(typeof(ICMP_ECHO_REPLY))), 1000);
            IcmpCloseHandle(IntHandle);
            bool bRet;
            bRet = false;
            // Status counts as success only when at least one reply came back.
            if ((buff != 0) && (udtReply[0].Status == IP_SUCCESS)) bRet = true;
            return bRet;
        }
    }
}
