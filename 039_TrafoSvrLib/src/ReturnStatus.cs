using System.Runtime.InteropServices;

namespace TrafoSvrLib {
    /// <summary>
    /// Values are implicit and positional, starting at zero with SUCCESS; reordering members would
    /// misread the statuses the server reports.
    /// </summary>
    [TypeIdentifier("39c3381a-c197-4d42-8ba9-acc2d4b5ceec", "TrafoSvrLib.ReturnStatus")]
    public enum ReturnStatus {
        SUCCESS,
        PARTIAL_SUCCESS,
        PROCESSING,
        FAILURE,
        PARTIAL_FAILURE
    }
}
