namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Contains supported magic panel configuration versions (='datastructures')
    /// </summary>
    public static class MagicPanelCongifVersions
    {
        /// <summary>
        /// Version of the magic panel datastructure
        /// release: BG1 (this or a successor release is not yet known)
        /// </summary>
        public const string ConfigVersion_1_0_0 = "1.0.0";
        /// <summary>
        /// Version of the magic panel datastructure
        /// release: MR-S rev 1
        /// </summary>
        public const string ConfigVersion_1_2_0 = "1.2.0";
    }
}
