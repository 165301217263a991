using System;

namespace BRATEZA.PanelConfig.Common
{	
	/// <summary>
	/// Defines the Property Indicators
	/// </summary>
    public enum PropertyModifiers : byte
	{		
		/// <summary>
		/// Indecates the property is available in the current node itself.
		/// </summary>
		CurrentNode	= 1,
		/// <summary>
		/// Indicates the property of a node is set in any of its parent node.
		/// </summary>
		ParentReferenceSet,
		/// <summary>
		/// Indicates the property of a node is set in any other than the current node or its parent.
		/// </summary>
		AnotherNodeReferenceSet,

		//Property Types
		/// <summary>
		/// The property of a node is of type Dollar.
		/// </summary>
		PropertyType_Dollar = 10,
		/// <summary>
		/// The property of a node is of type Percentage
		/// </summary>
		PropertyType_Percentage = 11,
		/// <summary>
		/// The property of a node is of type Direct_rr
		/// </summary>
		PropertyType_Direct_rr	= 12,
		/// <summary>
		/// The property of a node is of type Direct_rr_or_Percentage
		/// </summary>
		PropertyType_Direct_rr_or_Percentage = 13,
		/// <summary>
		/// The property of a node is of type Quote
		/// </summary>
		PropertyType_Quote = 14,
		/// <summary>
		/// The property of a node is of type NN
		/// </summary>
		PropertyType_NN = 15,
		/// <summary>
		/// The property of a node is of type Nitrogen Time
		/// </summary>
		PropertyType_NTM = 16,

		/// <summary>
		/// Undefined property type
		/// </summary>
		PropertyType_UnDefined=200
	}

    /// <summary>
    /// Specifies the read and write mode.
    /// </summary>
    public enum ReadWriteOptions : short
    {
        /// <summary>
        /// Read and write the node properties. Also modify any. 
        /// </summary>
        All = 0,

        /// <summary>
        /// Only read the node properties. Do not modify.
        /// </summary>
        ReadOnly = 1,

        /// <summary>
        /// Read and modify the node properties.
        /// </summary>
        Modify = 2
    }

    /// <summary>
    /// Operator with authority to delete/edit data set
    /// </summary>
    public enum SecurityValues
    {
        /// <summary>
        /// Accessible to operator with administrator level
        /// </summary>
        Administrator = 15
    }

    /// <summary>
    /// SensorCountryType enum values
    /// </summary>
    public enum SensorCountryType
    {
        /// <summary>
        /// Unknown Sensor Type
        /// </summary>
        NotDefined = -1,

        /// <summary>
        /// Detector list does not contain EN or UL sensors type
        /// </summary>
        None = 1,

        /// <summary>
        /// Detector list contains only EN sensors
        /// </summary>
        ENSensor = 2,

        /// <summary>
        /// Detector list contains only UL sensors
        /// </summary>
        ULSensor = 3,

        /// <summary>
        /// Detector list contains EN and UL sensors
        /// </summary>
        ENandULSensor = 4,

    }

    /// <summary>
    /// Progress bar delegate for setting the value of DB validation progress.
    /// </summary>
    /// <param name="iValueToBeSet"></param>
    public delegate void SetProgressValueDelegate(int iValueToBeSet);

    /// <summary>
    /// Different types of operations supported.
    /// </summary>
    public enum TypeOfOperationPerformed
    {
        /// <summary>
        /// Values start at 1, so default(TypeOfOperationPerformed), which is 0, is not a named
        /// member. Uninitialised fields will therefore not equal any case.
        /// </summary>
        Addition = 1,
        /// <summary>
        /// Explicit values fix the stored number. Reordering the members does not change them, but
        /// renumbering does.
        /// </summary>
        Deletion = 2,
        /// <summary>
        /// Explicit number, so the value stays the same even if members are reordered.
        /// </summary>
        DoubleClick = 3,
        /// <summary>
        /// Highest defined value. Any value above 4 is outside the named set.
        /// </summary>
        DragAndDrop = 4
    }

    /// <summary>
	/// Update ProcessText delegate.
	/// </summary>
	/// <param name="sText">The text to be updated</param>
	public delegate void UpdateProcessTextDelegate( string sText );

    /// <summary>
    /// Provides instance to update tree view.
    /// </summary>
    public delegate void UpdateTreeViewDelegate(System.Windows.Forms.TreeView oTreeView);

    /// <summary>
    /// The process to be canceled delegate
    /// </summary>
    public delegate void ProcessCancelDelegate();
}
