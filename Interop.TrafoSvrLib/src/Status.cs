

namespace TrafoSvrLib {
    public enum Status {
        /// <summary>
        /// TRAFO_SUCCESS and STATUS_SUCCESS share zero, so converting zero back to a name may yield
        /// either, and a switch cannot list both as separate cases.
        /// </summary>
        TRAFO_SUCCESS = 0,
        STATUS_SUCCESS = 0,
        /// <summary>
        /// Explicit numbers must stay as the server defines them; new codes need fresh values
        /// rather than reuse.
        /// </summary>
        SOURCE_PATH_INVALID = 1,
        DESTINATION_NOT_ACCESSIBLE = 2,
        NODE_WITHOUT_CONFIGDATA = 3,
        DLL_INDEX_INVALID = 4,
        DLL_LIST_EMPTY = 5,
        LOAD_LIBRARY_FAILED = 6,
        FILE_NOT_FOUND = 7,
        NO_CONFIG_XML_FILE = 8,
        NO_CONFIG_BINARY_FILE = 9,
        TRAFO_EXCEPTION = 10,
        TRAFO_WARNINGS = 11,
        TRAFO_ERRORS = 12,
        TRAFO_FAILED = 13,
        SCHEMA_ERROR = 14,
        XSLT_PROCESS_FAILED = 15,
        COM_SERVER_FAILED = 16,
        /// <summary>
        /// Result statuses of the newer server version (026 CExportMPP): Success is
        /// STATUS_SUCCESS; the others name where a job failed.
        /// </summary>
        Success = STATUS_SUCCESS,
        Internal = 17,
        Database = 18,
        Xml = 19
    }
}
