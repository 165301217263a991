namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class consists of all the key names that should be used to 
    /// Get or Put Objects from/to environment.
    /// </summary>
    public class CEnvironmentClassKeys
    {
        /// <summary>
        /// Every key here is a fixed string used to store and fetch shared objects in the
        /// environment, so the producer and the consumer must use the same key.
        /// </summary>
        public static string ColorSettings
        {
            get
            {
                return "ColorSettings";
            }
        }

        //// Header Object key name.
        public static string HeaderObject_XML
        {
            get
            {
                return "HeaderObject_XML";
            }
        }

        //// AskForCMSFileName
        public static string AskForCMSFileName
        {
            get
            {
                return "AskForCMSFileName";
            }
        }

        //// CMSOptionsParserObject
        public static string CMSOptionsParserObject
        {
            get
            {
                return "CMSOptionsParserObject";
            }
        }

        //// Config Header Object key name.
        public static string ConfigHeaderObject
        {
            get
            {
                return "ConfigHeaderObject";
            }
        }

        //// Copied/Moved Tree nodes key name.
        public static string CopiedMovedTreeNodes
        {
            get
            {
                return "CopiedMovedTreeNodes";
            }
        }

        //// Copied/Moved CTree nodes key name.
        public static string CopiedMovedCTreeNodes
        {
            get
            {
                return "CopiedMovedCTreeNodes";
            }
        }

        //// SelectNewGeneratedControlTreeNode key name.
        public static string NewSelectedCTreeNode
        {
            // The key text is different from the property name, so look up the string value, not
            // the identifier.
            get
            {
                return "NEW_SELECTED_CTREENODE";
            }
        }

        //// SelectNewGeneratedViewTreeNode key name.
        public static string NewSelectedTreeNode
        {
            get
            {
                return "NEW_SELECTED_TREENODE";
            }
        }

        //// CMessages key name.
        public static string MessagesObject
        {
            get
            {
                return "MESSAGES_OBJECT";
            }
        }

        //// mstrInitialState key name.
        public static string InitState
        {
            get
            {
                return "INIT_STATE";
            }
        }

        //// NodeControl object key name.
        public static string NodeControl
        {
            get
            {
                return "NODE_CONTROL";
            }
        }

        //// TreeView key name.
        public static string TreeViewKey
        {
            get
            {
                return "TREE_VIEW";
            }
        }

        //// Panel key name.
        public static string PanelViewKey
        {
            get
            {
                return "PANEL_VIEW";
            }
        }

        //// GUIManager key name.
        public static string GUIManagerKey
        {
            get
            {
                return "GUI_MANAGER";
            }
        }

        //// DependenceManager key name.
        public static string DependencyManagerKey
        {
            get
            {
                return "DEPENDENCY_MANAGER";
            }
        }

        /// SelectNewAddedNode key name.
        public static string SelectNewAddedNode
        {
            // Stored under an uppercase key, unlike the mixed-case keys used elsewhere in this
            // class.
            get
            {
                return "SELECT_NEW_ADDED_NODE";
            }
        }

        //// OperationsManager key name.
        public static string OperationsManagerKey
        {
            get
            {
                return "OPERATIONS_MANAGER";
            }
        }

        //// ReadWrite key name.
        public static string XMLReadWrite
        {
            get
            {
                return "XML_READ_WRITE";
            }
        }

        //// Add Object key name.
        public static string AdditionObject
        {
            get
            {
                return "ADDITION_OBJECT";
            }
        }

        //// DeletionObject key name.
        public static string DeletionObject
        {
            get
            {
                return "DELETION_OBJECT";
            }
        }

        //// NoNeedToShowConfirmation key name.
        public static string NoNeedToShowConfirmation
        {
            // The key text keeps its mixed case, and string keys are case-sensitive when compared.
            get
            {
                return "NoNeedToShowConfirmation";
            }
        }

        //// Communication object key name.
        public static string CommunicationObject
        {
            get
            {
                return "COMMUNICATION_OBJECT";
            }
        }

        //// ReplacedWithCTreeNode key name.
        public static string ReplacedWithCTreeNode
        {
            get
            {
                return "REPLACED_WITH_CTREENODE";
            }
        }

        //// CSiTypes key name.
        public static string SiTypes
        {
            get
            {
                return "SI_TYPES";
            }
        }

        //// NewOutputs key name.
        public static string NewOutputs
        {
            get
            {
                return "NEW_OUTPUTS";
            }
        }

        //// NewInputFire key name.
        public static string NewInputFire
        {
            get
            {
                return "NEW_INPUT_FIRE";
            }
        }

        //// key name for setting the sensors at the top of the combo
        public static string SensorTypesClass
        {
            get
            {
                return "SensorTypesClass";
            }
        }
    }
}
