using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
    /// <summary>
    /// The layout files (resource folder) of the node dialogs whose security the set-security
    /// dialogs merge from two layouts: the main and the advanced dialog.
    /// </summary>
    public static class CConstants
    {
        public const string FATDLGMAIN = "FAT.resx";
        public const string FATDLGADVLD = "FATLD.resx";
        /// <summary>The advanced FAT layout up to account version 3 iteration 1.</summary>
        public const string FATDLGADVLD_3_1 = "FATLD_3_1.resx";
        public const string TRANSFERDLGMAIN = CCommunicationElementDependency.FIXED_RESX_FILE;
        public const string TRANSFERDLGMAINREMOTECONN = CCommunicationElementDependency.REMOTE_RESX_FILE;
        public const string TRANSFERDLGMAINREMOTECONN_IPTELESERVICE = CCommunicationElementDependency.IP_TELE_REMOTE_RESX_FILE;
        public const string TRANSFERDLGADVBASE = CCommunicationElementDependency.ExtendedRESXFile;
    }
}
