/*
 * Exposes fixed option keys and values for panel settings: consistency check triggers and
 * prompting, yes and no values, the number of COM ports to check, address validation and override,
 * and logo use and file name. Each property returns the same literal on every call and holds no
 * state.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class MagicPanelOptions
    {
        public static string OnSaveConsistencyCheck
        {
            get { return "ON_SAVE_CC"; }    
        }
        public static string OnDownloadConsistencyCheck
        {
            get { return "ON_DOWNLOAD_CC"; }
        }

        public static string AskQuestionForConsistencyCheck
        {
          get{ return "ASK_CC_QUESTION";}          
        }

        public static string Yes {
        get { return "YES"; }
        }
        public static string No
        {
            get { return "NO"; }
        }

        /// <summary>
        /// Returns a zero-length string, not null.
        /// </summary>
        public static string Empty
        {
            get { return ""; }
        }

        public static string NumberOfCOMPortsToCheck
        {
            get { return "COMPORTS_TO_CHECK"; }
        }
     
        public static string DynamicAddressValidate
        {
            get { return "DYNAMIC_ADDRESS_VALIDATION"; }
        }

        public static string OverrideAddressChange
        {
            get { return "OVERRIDE_ADDRESS"; }
        }

        public static string UseLogo
        {
            get { return "USE_LOGO_CHECK"; }
        }

        public static string UseLogoImageName
        {
            get { return "OEM_LOGO_FILE_NAME"; }
        }
}
}
