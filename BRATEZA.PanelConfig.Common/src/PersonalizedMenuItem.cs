namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Personalized menu item.
    /// </summary>
    public class PersonalizedMenuItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PersonalizedMenuItem"/> class.
        /// </summary>
        public PersonalizedMenuItem(string saveName, string translatedText)
        {
            // Stores both values as given; the constructor does not check them for null or empty.
            this.SaveName = saveName;
            this.TranslatedText = translatedText;
        }

        /// <summary>
        /// Gets the name of the save.
        /// </summary>
        /// <value>
        /// The name of the save.
        /// </value>
        public string SaveName { get; private set; }

        /// <summary>
        /// Gets the translated text.
        /// </summary>
        /// <value>
        /// The translated text.
        /// </value>
        public string TranslatedText { get; private set; }
    }
}
