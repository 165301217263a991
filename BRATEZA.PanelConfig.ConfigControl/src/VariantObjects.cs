namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// Node names of the configuration (as in the node definitions) that the panel's
    /// addition and deletion rules look for.
    /// </summary>
    public static class VariantObjects
    {
        public const string OBJECT_TYPE_NETWORK = "NETWORK";
        public const string OBJECT_TYPE_PANEL = "PANEL";
        public const string OBJECT_TYPE_CONNECTABLE_PANEL = "CONNECTABLE_PANEL";
        public const string OBJECT_TYPE_COUNTER = "COUNTER";
        public const string OBJECT_TYPE_DEVCOUNTER = "DEVCOUNTER";
        public const string OBJECT_TYPE_REMOTECOUNTER = "REMOTE_COUNTER";
    }
}
