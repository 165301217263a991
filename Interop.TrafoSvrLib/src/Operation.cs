
namespace TrafoSvrLib {
    /// <summary>
    /// Members take implicit values from zero upward in declaration order, and the server passes
    /// these integers, so inserting or reordering members changes what each value means.
    /// </summary>
    public enum Operation {
        NOP,
        TRANSFORM_TO_BINARY,
        TRANSFORM_TO_XML,
        TRANSFORM_X2B2X,
        TRANSFORM_TO_EXPORT,
        XSLT_PROCESS_EXPORT,
        /// <summary>MPP export of the newer server version (026 CExportMPP)</summary>
        Mpp2
    }
}
