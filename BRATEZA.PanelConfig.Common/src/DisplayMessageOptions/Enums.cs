using System;

namespace BRATEZA.PanelConfig.Common.DisplayMessageOptions
{
    /// <summary>
    /// Display messages control types
    /// </summary>
    public enum DisplayMessageControl
    {
        /// <summary>
        /// Form.
        /// </summary>
        FormMessage = 1,
        /// <summary>
        /// Environment class.
        /// </summary>
        GetMessageFromEnvironmentClass = 2,
        /// <summary>
        /// Save and load from environment class.
        /// </summary>
        SaveMessageToEnvironmentClass = 3
    }

    /// <summary>
    /// Indicates the type of message to be displayed.
    /// </summary>
    public enum Modifier
    {

        /// <summary>
        /// Use none.
        /// </summary>
        None = 0,
        /// <summary>
        /// Indicates that the message to be displayed should consider problems related to node addition.
        /// </summary>
        AdditionDependency,
        /// <summary>
        /// Indicates that the message to be displayed should consider problems related to node deletion.
        /// </summary>
        DeletionDependency,
        /// <summary>
        /// Indicates that the message to be displayed should consider problems related to node deletion.
        /// </summary>
        CheckDependency,
        /// <summary>
        /// Indicates that the message to be displayed should consider problems related to node updation.
        /// </summary>
        UpdateDependency,
        /// <summary>
        /// Indicates that all the questions which are loaded from RESX are only the objective of messagebox.
        /// </summary>
        Question,
        /// <summary>
        /// This is also question.
        /// </summary>
        Question_Exit,
        /// <summary>
        /// This is also question.
        /// </summary>
        Init_Failure,
        /// <summary>
        /// Dialog.
        /// </summary>
        Dialog,
        /// <summary>
        /// LISTVIEW_COLUMN_NAME_PANEL_NO,PANEL_TYPE etc 
        /// </summary>
        DialogRESXFiles,
        /// <summary>
        /// Loading.
        /// </summary>
        DialogLoading,
        /// <summary>
        /// Showing.
        /// </summary>
        DialogShowing,
        /// <summary>
        /// Indicates that the message is of default configuration file.
        /// </summary>
        DefaultXMLFile,
        /// <summary>
        /// Indicates that question should pop up while saving configuration file.
        /// </summary>
        DefaultXMLFile_Question,
        /// <summary>
        /// Indicates that the message is of configuration file.
        /// </summary>
        ConfigurationFile,
        /// <summary>
        /// indicates that question should pop up while saving configuration file.
        /// </summary>
        ConfigurationFile_Question,
        /// <summary>
        /// Configuration file saving.
        /// </summary>
        DefaultXMLFile_Saving,
        /// <summary>
        /// Configuration file saving.
        /// </summary>
        ConfigurationFile_Saving,
        /// <summary>
        /// Information.
        /// </summary>
        Information,
        /// <summary>
        /// Indicates if the consistency check should continue.
        /// </summary>
        ConsistencyCheck_Question,
    }

    /// <summary>
    /// Operation error types.
    /// </summary>
    public enum OperationErrorType
    {
        /// <summary>
        /// When there is no error.
        /// </summary>
        None = 0,
        /// <summary>
        /// When operation is not possible
        /// </summary>
        NotPossible,
        /// <summary>
        /// When there is no parent found.
        /// </summary>
        ParentsNotFound,
        /// <summary>
        /// When usecount is reached at its peak.
        /// </summary>
        MaxLimitReached,
        /// <summary>
        /// When the value in study is not unique.
        /// </summary>
        ValueNotUnique,
        /// <summary>
        /// Lowest value breached.
        /// </summary>
        LowerBoundBreach,
        /// <summary>
        /// Max value breached.
        /// </summary>
        UpperBoundBreach,
        /// <summary>
        /// When there is a problem.
        /// </summary>
        Problem,
        /// <summary>
        /// When there is a load problem.
        /// </summary>
        LoadProblem,
        /// <summary>
        /// File not found.
        /// </summary>
        FileNotFound,
        /// <summary>
        /// File is readonly
        /// </summary>
        FileReadOnly,
        /// <summary>
        /// File not saved.
        /// </summary>
        FileNotSaved,
        /// <summary>
        /// Configuration file is readonly errortype.
        /// </summary>
        ConfigReadOnlyError,
        /// <summary>
        /// The value to be added is not present.
        /// </summary>
        ValueNotPresent,
        /// <summary>
        /// When the value to be changed is the same as the node property.
        /// </summary>
        ValueSameAsCurrentNodesProperty,
        /// <summary>
        /// When paste operation is
        /// </summary>
        PasteAbove
    }

    /// <summary>
    /// Indicates the type of operation that has been performed.
    /// </summary>
    public enum OperationPerformed
    {

        /// <summary>
        /// None
        /// </summary>
        None = 0,
        /// <summary>
        /// Nodes are added.
        /// </summary>
        Addition,
        /// <summary>
        /// Nodes are deleted.
        /// </summary>
        Deletion,
        /// <summary>
        /// Nodes are moved.
        /// </summary>
        Move,
        /// <summary>
        /// Indicates that nodes are copied.
        /// </summary>
        Copy,
        /// <summary>
        /// Indicates that nodes from listview are drag dropped to treeview.
        /// </summary>
        DragDropFromListView,
        /// <summary>
        /// Indicates that dependgency node execution operation has taken palce.
        /// </summary>
        DependencyExecution,
        /// <summary>
        /// Update siren name or detector number operations has taken place.
        /// </summary>
        PropertiesUpdated,
        /// <summary>
        /// Open panel.
        /// </summary>
        PanelView,
        /// <summary>
        /// File reading and writing(loading and saving)
        /// </summary>
        FileReadingWriting,
        /// <summary>
        /// When operations being general.
        /// </summary>
        General,
        /// <summary>
        /// When exception occurs.
        /// </summary>
        Exception
    }

    /// <summary>
    /// Special messages.
    /// </summary>
    public enum SpecialMessages
    {
        /// <summary>
        /// Please wait.
        /// </summary>
        PleaseWait = 0,
        /// <summary>
        /// Saving.
        /// </summary>
        SavingConfigurationFiles = 1,
        /// <summary>
        /// Please wait while move operation is in progress.
        /// </summary>
        MoveOperation = 2,
        /// <summary>
        /// Please wait while copying operation is in progress.
        /// </summary>
        CopyOperation = 3

    }
}
