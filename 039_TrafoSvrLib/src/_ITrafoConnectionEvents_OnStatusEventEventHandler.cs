using System.Runtime.InteropServices;

namespace TrafoSvrLib {
    /// <summary>
    /// The GUID and full name must match the server's type library, because interop identifies this
    /// delegate by them rather than by assembly; the parameter order follows the event's signature.
    /// </summary>
    [TypeIdentifier("39c3381a-c197-4d42-8ba9-acc2d4b5ceec", "TrafoSvrLib._ITrafoConnectionEvents_OnStatusEventEventHandler")]
    public delegate void _ITrafoConnectionEvents_OnStatusEventEventHandler([In] ReturnStatus Status, [In] Operation Operation, [In] uint jobNumber);
}
