namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Reads and writes a configuration's node tree as XML (017's CMagicPanelXMLReadWrite derives
    /// from it). This piece holds the file-name modifiers of the copies kept beside a configuration.
    /// </summary>
    public partial class CXMLReadWrite
    {
        /// <summary>
        /// Marks the backup copy of the configuration that is open.
        /// </summary>
        public const string CurrentBackup_Modifier = "_Backup";

        /// <summary>
        /// Marks the copy of the configuration as it was before the last save.
        /// </summary>
        public const string PreviousState_Modifier = "_Previous";
    }
}
