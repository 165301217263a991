using System.Runtime.InteropServices;

namespace TrafoSvrLib {
    /// <summary>
    /// The parameter order follows the event's signature in the server's type library.
    /// </summary>
    public delegate void _ITrafoConnectionEvents_OnStatusEventEventHandler([In] ReturnStatus Status, [In] Operation Operation, [In] uint jobNumber);
}
