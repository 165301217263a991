namespace BRATEZA.PanelConfig.TransformerToolMessages
{

    // Message types exchanged with the transformer
    public enum MessageTypes : byte
    {
        /// <summary>
        /// Values are sent as the message type byte, so inserting a member shifts all the ones
        /// after it.
        /// </summary>
        Init = 1,
        ShutDown,
        ToBinary,
        ToXML,
        ToBinaryNet,
        ToXMLNet,
        Init_V2
    };

    // Valid Application Status Types
    public enum StatusTypeEnums : byte
    {
        /// <summary>
        /// Values follow in sequence from 0, ending at 12. Add new transformer statuses before the
        /// internal 0xFE and 0xFF markers.
        /// </summary>
        TR_OK = 0,
        TR_IN_PROGRESS,
        TR_VERSION_NOT_SUPPORTED,
        TR_TEMPPATH_INVALID,
        TR_SOURCE_PATH_INVALID,
        TR_FINISHED,
        TR_FINISHED_WITH_WARNINGS,
        TR_FINISHED_WITH_ERRORS,
        TR_ERROR,
        TR_DESTINATION_NOT_ACCESSIBLE,
        TR_NODE_NOT_FOUND,
        TR_NO_CONFIGDATA_IN_NODE,
        TR_SCHEMA_NOT_MATCHING,
        //  Other values before here are actual expected Status Types from our transformers, otherwise
        //  the ones below are 'pretend' ones used internally

        NOT_A_REPLY = 0xFF,
        NOT_AN_ERROR = 0xFE,
    };

}
