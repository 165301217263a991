using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Personalized menu configuration. To load combo box and control related details.
    /// </summary>
    public static class PersonalizedMenuConfiguration
    {
        /// <summary>
        /// The m information cache
        /// </summary>
        private static IInfomationCache s_InformationCache;
        /// <summary>
        /// The personalized menu XML parser
        /// </summary>
        private static IPersonalizedMenuXmlParser s_XmlParser;
        /// <summary>
        /// Gets the controls information cache.
        /// </summary>
        /// <param name="enums">The enums.</param>
        /// <returns></returns>
        public static IInfomationCache GetInformationCache(ISiTypeTranslator enums)
        {
            // The parser is created once and reused; every later call re-runs Init and Parse on
            // that same instance.
            if (s_XmlParser == null)
            {
                s_XmlParser = new PersonalizedMenuXmlParser();
            }

            // Init runs on every call, so the translator passed most recently is the one the parse
            // uses.
            s_XmlParser.Init(enums);
            if (s_XmlParser.Parse())
            {
                // The cache is created lazily, only after the first successful parse.
                if (s_InformationCache == null)
                {
                    s_InformationCache = new ControlsInformationCache();
                }

                // Refills the single shared cache from the parser, so every earlier caller sees
                // the new data.
                s_InformationCache.CacheInformation(s_XmlParser);
            }
            else
            {
                // A failed parse is logged, not thrown. The earlier cache is returned unchanged,
                // or null if no parse has ever succeeded.
                CExceptionLogger.WriteException("PersonalizedMenuConfiguration", new System.Exception("Error while parsing Personalized menu XML"), false);
            }

            return s_InformationCache;
        }
    }
}
