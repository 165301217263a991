namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
    /// <summary>
    /// Numbers of the texts (string table) of the set-security dialogs' messages.
    /// </summary>
    public enum CStringId
    {
        /// <summary>A dialog layout file could not be read.</summary>
        STRID_ERRMSG_INVALID_CONTROL_NAME_IN_RESOURCE_FILE = 10405
    }
}
