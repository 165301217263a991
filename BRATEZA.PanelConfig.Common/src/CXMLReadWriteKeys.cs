/*
 * Holds key and attribute name strings as static read-only getters, each returning a fixed
 * literal, with no shared state and no required call order. The casing varies between keys, from
 * camelCase such as "rpsLanguage" to PascalCase such as "Node" and the upper-case section names,
 * so any ordinal comparison against these keys is case-sensitive.
 */
namespace BRATEZA.PanelConfig.Common
{
    public class CXMLReadWriteKeys
    {
        /// <summary>
        /// Getter names and returned values do not always match: this getter returns "rpsLanguage",
        /// and FieldLevelSecurities returns "fieldSecurity", so callers must use the getter rather
        /// than its name as text.
        /// </summary>
        public static string RPSLanguageSetting
        {
            get { return "rpsLanguage"; }
        }

        public static string RPSDisplayName
        {
            get { return "rpsDisplayName"; }
        }

        /// <summary>
        /// The three Verify_ getters return their own names verbatim, suffix included.
        /// </summary>
        public static string Verify_rr20008 
        {
            get { return "Verify_rr20008"; }
        }

        public static string Verify_rr20012
        {
            get { return "Verify_rr20012"; }
        }

        public static string Verify_rr20005
        {
            get { return "Verify_rr20005"; }
        }


        public static string SortedComboBox
        {
            get { return "sortedComboBox"; }
        }

        public static string AlwaysEnabled
        {
            get { return "alwaysEnabled"; }
        }

        public static string SetToDefaultOnNull
        {
            get { return "setToDefaultOnNull"; }
        }


        public static string neverSave
        {
            get { return "neverSave"; }
        }

        public static string Node
        {
            get { return "Node"; }
        }

        /// <summary>
        /// Enable and Visible return the same literals as the like-named getters in
        /// DefaultProperties.
        /// </summary>
        public static string Enable
        {
            get { return "Enable"; }
        }

        public static string Visible
        {
            get { return "Visible"; }
        }

        /// <summary>
        /// Returns "Save", which differs in case from ButtonTags.Save ("SAVE"), so the two are not
        /// equal under an ordinal comparison.
        /// </summary>
        public static string Save
        {
            get { return "Save"; }
        }

        public static string multiple
        {
            get { return "multiple"; }
        }
        
        public static string resetOnDisable
        {
            get { return "resetOnDisable"; }
        }

        public static string CopyDisabledPropertiesTo
        {
            get { return "CopyDisabledPropertiesTo"; }
        }

        /// <summary>
        /// The lower-case "false" and "true" differ from bool.ToString(), which yields "False" and
        /// "True"; bool.Parse accepts either casing, but an ordinal string comparison does not.
        /// </summary>
        public static string falseKey
        {
            get { return "false"; }
        }

        public static string trueKey
        {
            get { return "true"; }
        }

        public static string FieldLevelSecurities
        {
            get { return "fieldSecurity"; }
        }

        public static string EnumAttribute
        {
            get { return "enum"; }
        }

        public static string ResourceNumberAttribute
        {
            get { return "resourceNumber"; }
        }

        public static string AlwaysSaveAttribute
        {
            get { return "alwaysSave"; }
        }

        /// <summary>
        /// The name and the value diverge here: the getter is IgnoreAttribute, but the text it
        /// returns is "ignoreEnumConversion".
        /// </summary>
        public static string IgnoreAttribute
        {
            get { return "ignoreEnumConversion"; }
        }

        public static string ReadOnlyAttribute
        {
            get { return "readOnly"; }
        }

        public static string DisplayNameAttribute
        {
            get { return "displayName"; }
        }

        /// <summary>
        /// This is a single comma-separated literal; splitting it on ',' gives two elements, each
        /// "5".
        /// </summary>
        public static string FLSDefaultValue
        {
            get{ return "5,5"; }
        }

        #region panelproperties

        /// <summary>
        /// The values in this region are upper-case and identical to their getter names.
        /// </summary>
        public static string DEFAULT_PROPERTIES
        {
            get { return "DEFAULT_PROPERTIES"; }
        }

        public static string SPECIAL_PROPERTIES
        {
            get { return "SPECIAL_PROPERTIES"; }
        }

        public static string COMPUTATIONAL_PROPERTIES
        {
            get { return "COMPUTATIONAL_PROPERTIES"; }
        }

        public static string DISABLED_PROPERTIES
        {
            get { return "DISABLED_PROPERTIES"; }
        }

        public static string TEMPLATES
        {
            get { return "TEMPLATES"; }
        }

        #endregion panelproperties

        public static string ResetOnReplace
        {
            get { return "resetOnReplace"; }
        }

        public static string Volatile
        {
            get { return "volatile"; }
        }

        public static string KeepOriginalEnum
        {
            get { return "keepOriginalEnum"; }
        }

        public static string ResetToDefault
        {
            get { return "resetToDefault"; }
        }
        
        public static string TranslateKey
        {
            get { return "translateKey"; }
        }

        public static string Optional
        {
            get { return "optional"; }
        }
    }
}
