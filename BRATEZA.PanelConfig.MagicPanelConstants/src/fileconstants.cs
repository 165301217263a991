/*
 * Holds node setting key names, numeric limits and two security item bounds. The key names and
 * limits are strings, and the two bounds are ints.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Set of constants that are used for the file 
    /// processing
    /// contains the constants to be used for the 
    /// unary operators when the are being performed
    /// </summary>
    public static class FileConstants
    {
        public const string NODE_SETTING = "NodeSettings";
        public const string NO_Of_POSSIBLE_NODES = "NoOfPossibleNodes";
        public const string NO_Of_POSSIBLE_PCTRLNODES = "NoOfPossiblePCTRLNodes";
        public const string NO_Of_POSSIBLE_PCTRLNODES_RKNODES = "NoOfPossiblePCTRLandRKNodes";
        public const string MAX_POINTS_FOR_FPA5000NODE = "MaxPointsForFPA5000Node";
        public const string MAX_POINTS_FOR_NETWORK = "MaxPointsForNetwork";
        public const string MAX_POINTS_FOR_ONE_PANELNODE = "MaxPointsForOnePanelNode";
        public const string MAX_POINTS_FOR_ONE_PANELNODE_WITH_OPCS = "MaxPointsForOnePanelNodeWithOPCs";
        public const string MAX_RKS_FOR_ONE_PANELNODE = "MaxRKsforOnePanelNode";
        public const string MAX_VAS_TRIGGERS = "MaxVASTriggers";
        /// <summary>
        /// The limits are numeric text, so they need int.Parse before use as numbers. Compared as
        /// strings they sort wrongly: ordinal order puts "32768" before "4096", since '3' is below
        /// '4'.
        /// </summary>
        public const string PANEL_LIMIT = "32";
        public const string POINTS_FOR_FPA5000NODE_LIMIT = "2048";
        public const string POINTS_FOR_NETWORK_LIMIT = "32768";
        public const string POINTS_FOR_ONE_PANELNODE_LIMIT = "4096";
        public const string VAS_TRIGGERS_LIMIT = "120";
        public const string RKS_FOR_ONE_PANELNODE_LIMIT = "3";
        /// <summary>
        /// 65535 equals ushort.MaxValue, so every number from MIN_USED_SECURITY_ITEM_NUMBER up to
        /// this one fits in a ushort.
        /// </summary>
        public const int MAX_SECURITY_ITEM_NUMBER = 65535;
        public const int MIN_USED_SECURITY_ITEM_NUMBER = 1;
    }
}
