namespace BRATEZA.PanelConfig.DiagramReports
{
    /// <summary>
    /// Resource ids (keys into the text tables GetResource reads, which are not shipped: a key the tables do not hold
    /// gives the key back) of the topology editor. IDS_ETH_NODE1_TYPE is the node type property (70054, as the node
    /// type box m_ocmb_rr70054 of the node info dialog names it); all other numbers are our own, distinct, in the
    /// block 989000-989099 (023's own numbers are 990000-999999).
    /// </summary>
    public static class RPSCommonMessages
    {
        public const int IDS_ETH_NODE1_TYPE = 70054;
        public const int IDS_LINEAR_TOPOLOGY = 989001;
        public const int IDS_RING_TOPOLOGY = 989002;
        public const int IDS_TREE_TOPOLOGY = 989003;
        public const int IDS_OWN_CONFIG = 989004;
        public const int IDS_FULL_CONFIG = 989005;
        public const int IDS_INCOMPLETE_CONFIG = 989006;
        public const int IDS_NONE = 989007;
        public const int IDS_REDUNDANT_BACKBONE_CONFIG = 989008;
        public const int IDS_SIMPLE_BACKBONE_CONFIG = 989009;
        public const int IDS_NAME = 989010;
        public const int IDS_ADDRESS = 989011;
        public const int IDS_TYPE_SELECTION = 989012;
        public const int IDS_INSTALLATION_POSITION = 989013;
        public const int IDS_COMBO_MSGS = 989014;
        public const int IDS_RAS = 989015;
        public const int IDS_SAVE = 989016;
        public const int IDS_DELETE = 989017;
        public const int IDS_SHOWHIDE_ETH_LINES = 989018;
        public const int IDS_SHOWHIDE_CAN_LINES = 989019;
        public const int IDS_SHOWHIDE_SWITCHES = 989020;
        public const int IDS_SHOWHIDE_SERVERS = 989021;
        public const int IDS_AUTOMATIC_ARRANGE = 989022;
        public const int IDS_EDIT_ETHERNET_SETTINGS = 989023;
        public const int IDS_REVERSE_ETH_INTERFACES = 989024;
        public const int IDS_REVERSE_CAN_INTERFACES = 989025;
    }

    /// <summary>
    /// The roles of the topology editor's main tool bar buttons (their Tag).
    /// </summary>
    public enum MainToolStripButtonType
    {
        Save,
        Delete
    }

    /// <summary>
    /// The roles of the topology editor's filter tool bar buttons (their Tag).
    /// </summary>
    public enum FilterToolStripButtonType
    {
        ShowHideCanLines,
        ShowHideEthLines,
        ShowHideSwitches,
        ShowHideServers,
        AutoArrange,
        EditEthSettings
    }
}
