/*
 * Declares an IDispatch COM event interface and a matching delegate, so managed code can handle
 * status notifications carrying a return status, operation and job number.
 */
namespace TrafoSvrLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("C8FF4545-0259-4CCA-A2A3-50926B6E0A32"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ITrafoConnectionEvents
    {
        /// <summary>
        /// The event is invoked by dispatch id 1, so this id must stay unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnStatusEvent([In] ReturnStatus Status, [In] Operation Operation, [In] uint jobNumber);
    }

    [ComVisible(false)] public delegate void _ITrafoConnectionEvents_OnStatusEventEventHandler([In] ReturnStatus Status, [In] Operation Operation, [In] uint jobNumber);
}
