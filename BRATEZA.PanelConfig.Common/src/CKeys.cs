/*
 * Gathers fixed key strings as static read-only properties. Each getter returns the same literal
 * on every call and stores nothing. Any lookup sees the returned text, not the property name, so a
 * property can be renamed freely, but editing a literal changes the key itself. Several literals
 * do not echo their property names, so read the value before reusing one.
 */
namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class consists of all the keys that are used in
    /// various forms.
    /// </summary>
    public class CKeys
    {
        public static string General
        {
            get
            {
                return "GENERAL";
            }
        }

        /// <summary>
        /// The key text is just SECURITY, without the Dependency part of the property name.
        /// </summary>
        public static string SecurityDependency
        {
            get
            {
                return "SECURITY";
            }
        }

        /// <summary>
        /// The only value here that ends in an underscore.
        /// </summary>
        public static string Old_
        {
            get
            {
                return "OLD_";
            }
        }

        public static string ConsistencyCheck
        {
            get
            {
                return "CONSISTENCY_CHECK";
            }
        }

        public static string MainMenu
        {
            get
            {
                return "MAIN_MENU";
            }
        }

        public static string ToolBar
        {
            get
            {
                return "TOOL_BAR";
            }
        }

        public static string DefaultDependency
        {
            get
            {
                return "DEFAULT_DEPENDENCY";
            }
        }

        /// <summary>
        /// ParentCTreeNodeObject and ParentTreeNodeObject differ only by the C, in both name and
        /// value, and that letter is what keeps the two keys distinct.
        /// </summary>
        public static string ParentCTreeNodeObject
        {
            get
            {
                return "PARENT_CTREENODE_OBJECT";
            }
        }

        public static string ParentTreeNodeObject
        {
            get
            {
                return "PARENT_TREENODE_OBJECT";
            }
        }

        public static string PositionToInsert
        {
            get
            {
                return "POSITION_TO_INSERT";
            }
        }

        /// <summary>
        /// Its tail keeps mixed case (ppAlsoRefer), unlike the all-uppercase keys around it, so a
        /// case-sensitive match must copy it exactly.
        /// </summary>
        public static string SpecialProcessingInCaseOfppAlsoRefer
        {
            get
            {
                return "SPECIAL_PROCESSING_IN_CASE_OF_ppAlsoRefer";
            }
        }

        public static string NewNodeNameToUse
        {
            get
            {
                return "NEW_NODE_NAME_TO_USE";
            }
        }

        public static string NodeUnderConsideration
        {
            get
            {
                return "NODE_UNDER_CONSIDERATION";
            }
        }

        public static string NodeNameUnderConsideration
        {
            get
            {
                return "NODE_NAME_UNDER_CONSIDERATION";
            }
        }

        public static string GeneratedErrorMessage
        {
            get
            {
                return "GENERATED_ERROR_MESSAGE";
            }
        }

        public static string PropertyNumberThatProducedAnError
        {
            get
            {
                return "PROPERTY_NUMBER_THAT_PRODUCED_AN_ERROR";
            }
        }

        public static string LowerBound
        {
            get
            {
                return "LOWER_BOUND";
            }
        }

        public static string UpperBound
        {
            get
            {
                return "UPPER_BOUND";
            }
        }

        public static string ControlPropertyMapping
        {
            get
            {
                return "CONTROL_PROPERTY_MAPPING";
            }
        }

        public static string PropertyValue
        {
            get
            {
                return "PROPERTY_VALUE";
            }
        }

        public static string ControlList
        {
            get
            {
                return "CONTROL_LIST";
            }
        }

        public static string PropertyNames
        {
            get
            {
                return "PROPERTY_NAMES";
            }
        }

        public static string Exception
        {
            get
            {
                return "EXCEPTION";
            }
        }

        public static string ConnectedNode
        {
            get
            {
                return "CONNECTED_NODE";
            }
        }

        /// <summary>
        /// Returns the singular UI_SKIP_DIALOG, although the property name is plural.
        /// </summary>
        public static string UiSkipDialogs
        {
            get
            {
                return "UI_SKIP_DIALOG";
            }
        }
        /// <summary>
        /// The key is DUMP_CONFIG; the OnDelete part of the property name does not appear in the
        /// text.
        /// </summary>
        public static string DumpConfigOnDelete
        {
            get
            {
                return "DUMP_CONFIG";
            }
        }
    }
}
