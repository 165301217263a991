using System;
using System.Runtime.InteropServices;

namespace BRATEZA
{
    /// <summary>
    /// Win32 service start types (the values QueryServiceConfig returns).
    /// </summary>
    public enum ServiceType
    {
        SERVICE_AUTO_START = 2,
        SERVICE_DEMAND_START = 3,
        SERVICE_DISABLED = 4
    }

    /// <summary>
    /// The account a service logs on as.
    /// </summary>
    public enum AccountType
    {
        SystemAccount,
        ThisAccount
    }

    /// <summary>
    /// Logon name, domain and password of a service.
    /// </summary>
    public struct SLogonDetails
    {
        public string sName;
        public string sDomain;
        public string sPassword;
    }

    /// <summary>
    /// Layout of the Win32 QUERY_SERVICE_CONFIG structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct QUERY_SERVICE_CONFIG
    {
        public int dwServiceType;
        public int dwStartType;
        public int dwErrorControl;
        [MarshalAs(UnmanagedType.LPStr)] public string lpBinaryPathName;
        [MarshalAs(UnmanagedType.LPStr)] public string lpLoadOrderGroup;
        public int dwTagId;
        [MarshalAs(UnmanagedType.LPStr)] public string lpDependencies;
        [MarshalAs(UnmanagedType.LPStr)] public string lpServiceStartName;
        [MarshalAs(UnmanagedType.LPStr)] public string lpDisplayName;
    }

    /// <summary>
    /// Shell special folder identifiers (CSIDL) the folder browser can start at.
    /// </summary>
    public enum START_LOCATION
    {
        DESKTOP = 0x0000,
        PROGRAMS = 0x0002,
        PERSONAL = 0x0005,
        DRIVES = 0x0011,
        NETWORK = 0x0012
    }

    /// <summary>
    /// Callback of the shell folder browser.
    /// </summary>
    public delegate int BrowseCB(IntPtr hWnd, int uMsg, int lParam, int lpData);
}
