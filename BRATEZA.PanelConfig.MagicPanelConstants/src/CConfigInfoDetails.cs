
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// This class holds the Configuration Compatibility changes information for the RPS Editor
    /// </summary>
    public class CConfigInfoDetails
    {
        /// <summary>
        /// Gets or Sets the Configuration Version
        /// </summary>
        public string ConfigurationVersion { get; set; }

        /// <summary>
        /// Gets the Configuration Version in the format expected by transformer tool
        /// </summary>
        public string ConfigurationVersion_For_TransformerToolCommand
        {
            // Returns null rather than ":" when no version is set, so callers can leave the
            // argument out entirely.
            get
            {
                if (string.IsNullOrEmpty(this.ConfigurationVersion))
                    return null;

                // Adds a colon prefix, for example "5.1" becomes ":5.1".
                return @":" + this.ConfigurationVersion;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CConfigInfoDetails()
        {
            // Starts empty, so the transformer property returns null until a version is set.
            this.ConfigurationVersion = string.Empty;
        }
    }
}
