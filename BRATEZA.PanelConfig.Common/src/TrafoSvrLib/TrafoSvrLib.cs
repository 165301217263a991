#pragma warning disable 1591

namespace TrafoSvrLib {
    
    
    /// <summary>
    /// The scope GUID and type name let the runtime treat this enum as equivalent to the type
    /// library's own type.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("39c3381a-c197-4d42-8ba9-acc2d4b5ceec", "TrafoSvrLib.Operation")]
    public enum Operation {
        
        NOP = 0,
        
        TRANSFORM_TO_BINARY = 1,
        
        TRANSFORM_TO_XML = 2,
        
        TRANSFORM_X2B2X = 3,
        
        TRANSFORM_TO_EXPORT = 4,
        
        XSLT_PROCESS_EXPORT = 5,
    }
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute("39c3381a-c197-4d42-8ba9-acc2d4b5ceec", "TrafoSvrLib.ReturnStatus")]
    public enum ReturnStatus {
        
        SUCCESS = 0,
        
        PARTIAL_SUCCESS = 1,
        
        PROCESSING = 2,
        
        FAILURE = 3,
        
        PARTIAL_FAILURE = 4,
    }
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute("39c3381a-c197-4d42-8ba9-acc2d4b5ceec", "TrafoSvrLib._ITrafoConnectionEvents_OnStatusEventEventHandler")]
    public delegate void _ITrafoConnectionEvents_OnStatusEventEventHandler([System.Runtime.InteropServices.In] ReturnStatus Status, [System.Runtime.InteropServices.In] Operation Operation, [System.Runtime.InteropServices.In] uint jobNumber);
}

#pragma warning restore 1591
