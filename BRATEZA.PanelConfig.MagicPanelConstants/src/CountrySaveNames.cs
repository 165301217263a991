namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Constants that contain the save names of 
    /// the countries/The constants are selectican cihc values
    /// </summary>

    public static class CountrySaveNames
    {
        /// <summary>
        /// Upper-case two-letter ISO 3166 codes; Great Britain is "GB", not "UK".
        /// </summary>
        public const string GreatBritain = "GB";
        public const string Germany = "DE";
        public const string USA = "US";
        public const string Austria = "AT";
    }
}
