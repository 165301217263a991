
namespace TrafoSvrLib {
    /// <summary>
    /// Values are implicit and positional, starting at zero with SUCCESS; reordering members would
    /// misread the statuses the server reports.
    /// </summary>
    public enum ReturnStatus {
        SUCCESS,
        PARTIAL_SUCCESS,
        PROCESSING,
        FAILURE,
        PARTIAL_FAILURE,
        /// <summary>
        /// Names of the newer server version (015 TrafoServerService, 026 CExportMPP): OK and
        /// Success are SUCCESS; EndOfFile and PathNotFound end a job that found nothing to read.
        /// </summary>
        OK = SUCCESS,
        Success = SUCCESS,
        EndOfFile = PARTIAL_FAILURE + 1,
        PathNotFound = EndOfFile + 1
    }
}
