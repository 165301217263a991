using System.Runtime.InteropServices;

namespace TrafoSvrLib {
    /// <summary>
    /// Members take implicit values from zero upward in declaration order, and the server passes
    /// these integers, so inserting or reordering members changes what each value means.
    /// </summary>
    [TypeIdentifier("39c3381a-c197-4d42-8ba9-acc2d4b5ceec", "TrafoSvrLib.Operation")]
    public enum Operation {
        NOP,
        TRANSFORM_TO_BINARY,
        TRANSFORM_TO_XML,
        TRANSFORM_X2B2X,
        TRANSFORM_TO_EXPORT,
        XSLT_PROCESS_EXPORT
    }
}
