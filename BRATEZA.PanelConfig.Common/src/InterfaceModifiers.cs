/*
 * Holds modifier key strings as static read-only properties, each returning one fixed literal with
 * no stored state. Two naming styles are mixed: some keys repeat their property name in mixed
 * case, such as IsInCMSMode or CallbackRamVMain, while the rest are uppercase with underscores.
 * The exact literal must therefore be copied when matching. Panel and Template break both patterns
 * with one-letter values.
 */
namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class is used for holding the modifiers that will be passed over the exported 
    /// functions of COA for the Interface.
    /// </summary>
    public class InterfaceModifiers
    {
        /// <summary>
        /// The returned text equals the property name, case included, as with CMSAddr,
        /// CMSDataDirectory and CMSOptionsFile below.
        /// </summary>
        public static string IsInCMSMode
        {
            get
            {
                return "IsInCMSMode";
            }
        }

        public static string CMSAddr
        {
            get
            {
                return "CMSAddr";
            }
        }

        public static string CMSDataDirectory
        {
            get
            {
                return "CMSDataDirectory";
            }
        }

        public static string CMSOptionsFile
        {
            get
            {
                return "CMSOptionsFile";
            }
        }

        public static string AboutBox
        {
            get
            {
                return "ABOUT_BOX";
            }
        }

        /// <summary>
        /// Distinct from MODE_OF_OPERATION below, which this text merely ends with.
        /// </summary>
        public static string ReadWriteModeOfOperation
        {
            get
            {
                return "READ_WRITE_MODE_OF_OPERATION";
            }
        }

        /// <summary>
        /// INIT is a prefix of INIT_OVER, so only a whole-string comparison keeps the two keys
        /// apart.
        /// </summary>
        public static string Init
        {
            get
            {
                return "INIT";
            }
        }

        public static string Delegate
        {
            get
            {
                return "DELEGATE";
            }
        }

        public static string InitOver
        {
            get
            {
                return "INIT_OVER";
            }
        }

        public static string DatabaseObject
        {
            get
            {
                return "DATABASE_OBJECT";
            }
        }

        public static string Resources
        {
            get
            {
                return "RESOURCES";
            }
        }

        public static string AccountInformation
        {
            get
            {
                return "ACCOUNT_INFORMATION";
            }
        }

        public static string InputFileName
        {
            get
            {
                return "INPUT_FILE_NAME";
            }
        }

        public static string DefaultXMLFileName
        {
            get
            {
                return "DEFAULT_XML_FILE_NAME";
            }
        }

        public static string ModeOfOperation
        {
            get
            {
                return "MODE_OF_OPERATION";
            }
        }

        public static string CallbackRamVMain
        {
            get
            {
                return "CallbackRamVMain";
            }
        }

        /// <summary>
        /// Returns the single letter U, not a word, so any text compared with this key must be
        /// exactly that letter.
        /// </summary>
        public static string Panel
        {
            get
            {
                return "U";
            }
        }

        /// <summary>
        /// Likewise returns a single letter, T, alongside Panel's U.
        /// </summary>
        public static string Template
        {
            get
            {
                return "T";
            }
        }

        public static string LanguageId
        {
            get
            {
                return "LANGUAGE_ID";
            }
        }

        public static string SaveAsDelegate
        {
            get
            {
                return "SaveAsDelegate";
            }
        }

        public static string AccountOpen
        {
            get
            {
                return "AccountOpen";
            }
        }
    }
}
